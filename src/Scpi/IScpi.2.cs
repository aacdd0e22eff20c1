using System;
using System.IO;

namespace Scpi {
    /// <summary>
    /// Common surface for sending instrument commands and queries, so callers can target the live
    /// driver or a text echo interchangeably.
    /// </summary>
    public interface IScpi : IDisposable {
        bool IsConnected();
        string Query(string scpiqry);
        void Command(string scpicmd);
    }

    /// <summary>
    /// Echo target: writes each command or query as one line and never talks to an instrument.
    /// </summary>
    internal class TextOut : IScpi {
        private TextWriter m_textWriter;

        public TextOut(TextWriter streamWriter) {
            m_textWriter = streamWriter;
        }
        public void Dispose() {
            
        }
        public bool IsConnected() {
            // Always false, so callers can tell an echo from a live connection.
            return false;
        }
        public string Query(string scpiqry) {
            m_textWriter.WriteLine(scpiqry);

            // No instrument answers, so every query yields an empty string.
            return "";
        }
        public void Command(string scpicmd) {
            m_textWriter.WriteLine(scpicmd);
        }
    }
}
