// Stand-in for the IVI shared components (Ivi.Driver.Interop) and the analyser's IVI-COM driver,
// which can't be had here. The driver class is the analyser as well: a plain stand-in that lets
// Scpi.IviCom run. Set IVI_STANDIN_OFFLINE to make Initialize fail as if no instrument answered.
using System;
using System.Runtime.InteropServices;
using Ivi.Visa.Interop;

namespace Ivi.Driver.Interop
{
    public interface IIviDriver
    {
    }

    public interface IIviDriverOperation
    {
        void Invalidate();
    }

    public enum KeysightIoLibMode
    {
        BusInitParams = 1
    }

    public interface IKeysightTrueformFunctionGenerator : IIviDriver
    {
        IIviDriverOperation DriverOperation { get; }
        FormattedIO488 IO { get; }
        void Initialize(string ResourceName, bool IdQuery, bool Reset, string OptionString);
        void Close();
    }

    public class KeysightTrueformFunctionGeneratorClass : IKeysightTrueformFunctionGenerator, IIviDriverOperation
    {
        FormattedIO488 m_io = null;

        public IIviDriverOperation DriverOperation
        {
            get { return this; }
        }

        public FormattedIO488 IO
        {
            get { return m_io; }
        }

        public void Initialize(string ResourceName, bool IdQuery, bool Reset, string OptionString)
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("IVI_STANDIN_OFFLINE")))
            {
                throw new COMException("No instrument answered at " + ResourceName);
            }
            m_io = new FormattedIO488();
        }

        public void Invalidate()
        {
            m_io = null;
        }

        public void Close()
        {
            m_io = null;
        }
    }
}
