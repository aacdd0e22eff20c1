using System;

namespace Scpi {
    /// <summary>
    /// Live target that drives the analyser through the IVI-COM driver, serialising all I/O on one
    /// lock.
    /// </summary>
    internal class IviCom : IScpi {
        private Agilent.AgNA.Interop.IAgNA m_Driver;
        private object m_Sync;

        public IviCom() {
            m_Sync = new object();
            m_Driver = (Agilent.AgNA.Interop.IAgNA)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("DA826A78-A8AB-43BC-90F7-838E17F323C3")));
            // Connects over HiSLIP on the local host with no ID query and no reset.
            m_Driver.Initialize("TCPIP0::localhost::hislip0::INSTR", false, false, "");
        }
        public void Dispose() {
            m_Driver.Close();
        }
        public bool IsConnected() {
            return m_Driver != null;
        }

        public string Query(string scpiqry) {
            // Without a driver, queries return the same empty string as a failed read.
            if (m_Driver == null) return "";
            // The write and its read must not interleave with another thread's command, or a reply
            // could be read by the wrong caller.
            lock (m_Sync) {
                try {
                    m_Driver.System.IO.WriteString(scpiqry, true);
                    return m_Driver.System.IO.ReadString();
                } catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                    return "";
                }
            }
        }
        public void Command(string scpicmd) {
            if (m_Driver == null) return;
            lock (m_Sync) {
                try {
                    m_Driver.System.IO.WriteString(scpicmd, true);
                } catch (Exception ex) {
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}
