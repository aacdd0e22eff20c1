/*
 * Sends SCPI text to an instrument through an IVI COM driver session that the constructor opens.
 * Connection settings come from a profile section named after the model and fall back to built-in
 * defaults. If opening fails, the constructor throws and no object is created. Commands are plain
 * writes, queries write and then read a string, and Dispose closes the session.
 */
using System;
using Ivi.Driver.Interop;
using Ivi.Visa.Interop;

namespace Scpi
{
    public class IviCom : IScpi
    {
        IKeysightTrueformFunctionGenerator m_instr = null;

        #region *** Constructor ***

        public IviCom()
        {
            const string DEFAULT_MODEL = "M9485A";

            string mr_driver_name = "";
            string trace_mode = "Off";
            int trace_window = 1;
            int trace_depth = 100;
            string io_resource_descriptor = "GPIB0::17::INSTR";
            KeysightIoLibMode id_query_options = KeysightIoLibMode.BusInitParams;
            string reset_options = "";
            string purpose = "";
            bool reset_device = false;

            // Any failure while reading or converting a setting, for example a non-numeric
            // IdQueryOptions, skips the remaining reads and leaves their defaults.
            try
            {
                mr_driver_name = GetProfileString(DEFAULT_MODEL, "MrDriverName", "");
                io_resource_descriptor = GetProfileString(DEFAULT_MODEL, "IoResourceDescriptor", "GPIB0::17::INSTR");
                id_query_options = (KeysightIoLibMode)Convert.ToInt32(GetProfileString(DEFAULT_MODEL, "IdQueryOptions", "1"));
                reset_options = GetProfileString(DEFAULT_MODEL, "ResetOptions", "");
                purpose = GetProfileString(DEFAULT_MODEL, "Purpose", "");
                reset_device = false;
            }
            catch
            {
                ;//nop
            }

            m_instr = new KeysightTrueformFunctionGeneratorClass();
            // Opens the session at the resource string. A failure here throws out of the
            // constructor, and Form1 catches it to fall back to console output.
            m_instr.Initialize(io_resource_descriptor, false, reset_device, "QueryInstrStatus=true");
        }
        #endregion

        #region *** Destructor ***
        ~IviCom()
        {
            Dispose(false);
        }
        #endregion

        #region *** Implementation of interface IDisposable ***

        bool IsDisposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose closes the COM session, while the finalizer path just marks the
        /// object disposed. IsDisposed makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    if (m_instr != null)
                    {
                        m_instr.DriverOperation.Invalidate();
                        m_instr.Close();
                        m_instr = null;
                    }
                }

                IsDisposed = true;
            }
        }

        #endregion

        const int k_times = 20;

        public bool IsConnected()
        {
            // Reports connected without checking, because an instance exists only after Initialize
            // succeeded.
            return true;
        }

        public string Query(string str)
        {
            string str_return = "";
            // The query is written and read k_times (20) times, and only the last reply is
            // returned.
            for (int i = 0; i < k_times; i++)
            {
                m_instr.IO.Write(str);
                str_return = m_instr.IO.ReadString();
            }
            return str_return;
        }

        public void Command(string str)
        {
            m_instr.IO.Write(str);
        }

        #region *** Private Method ***
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA", SetLastError = true,
            CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern uint GetPrivateProfileString(
            string lpApplicationName, // section name
            string lpKeyName, // key name
            string lpDefault,	// default string
            System.Text.StringBuilder lpReturnedString, // destination buffer
            uint nSize,	// size of destination buffer
            string lpFileName	// initialization file name
            );
        /// <summary>
        /// Reads a profile value into a 512-character buffer. The API returns defaultValue when the
        /// key or the file is missing.
        /// </summary>
        public static string GetProfileString(string section, string key, string defaultValue)
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder(512);

            GetPrivateProfileString(section, key, defaultValue, strBuilder, 512, "Keysight_IO.ini");

            return strBuilder.ToString();
        }
        #endregion

    }
}
