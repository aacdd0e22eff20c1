/*
 * Checks the SCPI lines sent for the stimulus, the coupling switches, channel and trace numbering
 * across DUTs and groups, and the export to a file. s_defaultSetup is the plan a fresh harness
 * sends. It serves both as the prefix of Setup's lines and as the exported file's whole content.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MultiDut.Tests
{
    public class SetupTests
    {
        static readonly string[] s_defaultSetup =
        {
            ":SYST:PRES",
            ":SYST:CHAN:DEL 1",
            ":DISP:WIND1:STAT 1",
            ":CALC1:PAR:EXT \"tr1\",\"S1_1\"",
            ":DISP:WIND1:TRAC1:FEED \"tr1\"",
            ":SENS1:FREQ:STARt 1e6",
            ":SENS1:FREQ:STOP 9e9",
            ":SENS1:SWE:POINts 201",
            ":SENS1:BWIDth 1e5",
            ":SYST:CHAN:COUP:GROUp 1,1,1",
            ":SYST:CHAN:COUP:STATe 1",
            ":SYST:CHAN:COUP:PARallel:ENABle 1",
        };

        [Fact]
        public void StimulusEntriesAreSentFormatted()
        {
            using (var h = new FormHarness())
            {
                // Typed values other than points are sent in six-decimal scientific form, and
                // "wide", which does not parse, is sent as zero.
                h.Type("m_txtStartFreq", "2e6");
                h.Type("m_txtStopFreq", "3000000000");
                h.Type("m_txtPoints", "401");
                h.Type("m_txtIFBW", "wide");
                string[] sent = h.Setup();
                Assert.Contains(":SENS1:FREQ:STARt 2.000000E+006", sent);
                Assert.Contains(":SENS1:FREQ:STOP 3.000000E+009", sent);
                Assert.Contains(":SENS1:SWE:POINts 401", sent);
                Assert.Contains(":SENS1:BWIDth 0.000000E+000", sent);
            }
        }

        [Fact]
        public void CouplingSwitchesAreSentAndParallelNeedsCoupling()
        {
            using (var h = new FormHarness())
            {
                var couple = h.Find<CheckBox>("m_chkChanCouple");
                var parallel = h.Find<CheckBox>("m_chkParallelMeas");
                // Parallel stays disabled until coupling is on.
                Assert.False(parallel.Enabled);
                // Drains the lines sent so far, so the next TakeLines holds only the switch
                // commands.
                h.TakeLines();
                couple.Checked = true;
                parallel.Checked = true;
                // Each switch sends its command at once. Clearing coupling sends STATe 0 and
                // disables parallel without any parallel-off line.
                couple.Checked = false;
                Assert.False(parallel.Enabled);
                Assert.Equal(new[] { ":SYST:CHAN:COUP:STATe 1", ":SYST:CHAN:COUP:PARallel:ENABle 1", ":SYST:CHAN:COUP:STATe 0" }, h.TakeLines());
            }
        }

        [Fact]
        public void SetupSendsThePlanAndTicksBothSwitches()
        {
            using (var h = new FormHarness())
            {
                string[] sent = h.Setup();
                Assert.Equal(s_defaultSetup, sent.Take(s_defaultSetup.Length));
                Assert.True(h.Find<CheckBox>("m_chkChanCouple").Checked);
                Assert.True(h.Find<CheckBox>("m_chkParallelMeas").Checked);
            }
        }

        [Fact]
        public void SetupNumbersChannelsWindowsAndTracesAcrossDutsAndGroups()
        {
            using (var h = new FormHarness())
            {
                // Group 1 has 2 DUTs of 2 ports picking S_2_1, and group 2 has 3 DUTs of 1 port
                // after offset 5.
                h.Set("m_numDutPorts", 2);
                h.Set("m_numDutCount", 2);
                h.Pick("m_listSpara", "S_2_1");
                h.Click("m_btnGroupAdd");
                h.Find<ListBox>("m_listGroups").SelectedIndex = 1;
                h.Set("m_numDutCount", 3);
                h.Set("m_numPortOffset", 5);
                string[] sent = h.Setup();

                // Channels count on across groups, one per DUT. DUT 2 of group 1 sits on ports 3
                // and 4, so S2_1 becomes S4_3, and group 2's DUTs use ports 6, 7 and 8.
                Assert.Equal(new[]
                {
                    ":CALC1:PAR:EXT \"tr1\",\"S2_1\"", ":CALC2:PAR:EXT \"tr2\",\"S4_3\"",
                    ":CALC3:PAR:EXT \"tr3\",\"S6_6\"", ":CALC4:PAR:EXT \"tr4\",\"S7_7\"", ":CALC5:PAR:EXT \"tr5\",\"S8_8\"",
                }, sent.Where(l => l.Contains(":PAR:EXT ")));
                Assert.Equal(Enumerable.Range(1, 5).Select(n => ":DISP:WIND" + n + ":STAT 1"), sent.Where(l => l.EndsWith(":STAT 1")));
                // The stimulus is sent once per group, on its first channel: 1 and 3.
                Assert.Equal(new[] { ":SENS1:FREQ:STARt 1e6", ":SENS3:FREQ:STARt 1e6" }, sent.Where(l => l.Contains(":FREQ:STARt")));
                // Gives the group count, then each group's first and last channel: 2 groups,
                // channels 1 to 2 and 3 to 5. The default 1,1,1 is one group on channel 1 alone.
                Assert.Contains(":SYST:CHAN:COUP:GROUp 2,1,2,3,5", sent);
            }
        }

        [Fact]
        public void ExportWritesTheSetupToTheChosenFile()
        {
            // A fresh temporary folder becomes the current directory, where scpicmd.txt is then
            // looked for. The finally block restores the old directory and deletes the folder.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                using (var h = new FormHarness())
                {
                    var timer = new Timer { Interval = 200 };
                    // The export click does not return while the dialog is open. So the timer,
                    // polling every 200 ms, finds the other open form with an accept button and
                    // presses it.
                    timer.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != h.Form && f.AcceptButton != null);
                        if (dialog != null)
                        {
                            timer.Stop();
                            dialog.AcceptButton.PerformClick();
                        }
                    };
                    timer.Start();
                    h.Click("m_btnExport");
                    timer.Dispose();
                }
                // The file holds exactly the default plan, with no lines before or after it.
                Assert.Equal(s_defaultSetup, File.ReadAllLines(Path.Combine(dir, "scpicmd.txt")));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }
    }
}
