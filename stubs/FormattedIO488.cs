// Stand-in for the VISA COM library's formatted I/O (Ivi.Visa.Interop.FormattedIO488), which can't
// be had here. It is the analyser's side of the session: each line written goes to the console.
using System;

namespace Ivi.Visa.Interop
{
    public class FormattedIO488
    {
        const string k_portCountQuery = ":SYSTem:CAPability:HARDware:PORT:COUNt?";
        const int k_portCount = 16;     // the test set that the stand-in simulates

        string m_lastLine = "";

        public void Write(string str)
        {
            m_lastLine = str;
            Console.WriteLine(str);
        }

        public string ReadString()
        {
            if (string.Equals(m_lastLine, k_portCountQuery, StringComparison.OrdinalIgnoreCase))
            {
                return k_portCount.ToString();
            }
            return "";
        }
    }
}
