/*
 * Defines the command sink the form talks to, plus a text implementation that writes each command
 * as one line to a writer.
 */
using System;
using System.IO;

namespace Scpi
{
    public interface IScpi : IDisposable
    {
        void Command(string str);
        string Query(string str);
        bool IsConnected();
    }

    public class TextOut : IScpi
    {
        TextWriter m_text = null;

        public TextOut(TextWriter textWriter)
        {
            m_text = textWriter;
        }

        public void Command(string str)
        {
            m_text.WriteLine(str);
        }

        public string Query(string str)
        {
            m_text.WriteLine(str);
            return "";
        }

        public void Dispose()
        {
            // The writer belongs to the caller, which closes it.
            ;//nop
        }

        public bool IsConnected()
        {
            return false;
        }
    }
}
