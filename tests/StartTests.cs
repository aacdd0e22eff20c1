/*
 * Checks start-up: the harness sees the port-count query, and the spin box maxima follow the
 * analyser's ports, or 8 ports when it is absent.
 */
using System.Windows.Forms;
using Xunit;

namespace MultiDut.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsThroughTheAnalyserAndLimitsToItsPorts()
        {
            using (var h = new FormHarness())
            {
                Assert.Contains(":SYSTem:CAPability:HARDware:PORT:COUNt?", h.TakeLines());
                Assert.Equal(new[] { "Group #1" }, h.Items("m_listGroups"));
                // 16 ports cap the port count and the DUT count at 16, and the offset at one less,
                // 15.
                Assert.Equal(16, h.Find<NumericUpDown>("m_numDutPorts").Maximum);
                Assert.Equal(16, h.Find<NumericUpDown>("m_numDutCount").Maximum);
                Assert.Equal(15, h.Find<NumericUpDown>("m_numPortOffset").Maximum);
            }
        }

        [Fact]
        public void WithTheAnalyserAbsentFallsBackToTheConsoleWithEightPorts()
        {
            using (var h = new FormHarness(offline: true))
            {
                Assert.Equal(8, h.Find<NumericUpDown>("m_numDutPorts").Maximum);
                Assert.Equal(7, h.Find<NumericUpDown>("m_numPortOffset").Maximum);
                // Even without the analyser the switch still sends its command, which TakeLines
                // returns.
                h.Find<CheckBox>("m_chkChanCouple").Checked = true;
                Assert.Contains(":SYST:CHAN:COUP:STATe 1", h.TakeLines());
            }
        }
    }
}
