/*
 * Tests the S-parameter and balanced parameter lists: how their items follow the port count and
 * topology, how picks, select-all and clear-all reach the setup, and which ports balanced
 * definitions use. Two helpers pull the relevant parts out of the setup lines, so each test
 * compares only the trace parameters or the balanced definitions it sent.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MultiDut.Tests
{
    public class ParameterTests
    {
        /// <summary>
        /// Takes the quoted text after the comma of each trace line, so :CALC1:PAR:EXT "tr1","S3_3"
        /// gives S3_3.
        /// </summary>
        static string[] Traces(string[] sent)
        {
            return sent.Where(l => l.Contains(":PAR:EXT ")).Select(l => l.Split(',')[1].Trim('"')).ToArray();
        }

        /// <summary>
        /// Takes the word after the first space of each definition line, so
        /// :CALC2:FSIM:BAL:PAR:BBAL:DEF SDD21 gives SDD21.
        /// </summary>
        static string[] BalancedDefs(string[] sent)
        {
            return sent.Where(l => l.Contains(":DEF ")).Select(l => l.Split(' ')[1]).ToArray();
        }

        [Fact]
        public void SParametersArePickedSelectedAllAndCleared()
        {
            using (var h = new FormHarness())
            {
                h.Set("m_numDutPorts", 2);
                // With 2 ports the first index runs fastest, and the sent name drops the first
                // underscore, so S_2_1 goes out as S2_1.
                Assert.Equal(new[] { "S_1_1", "S_2_1", "S_1_2", "S_2_2" }, h.Items("m_listSpara"));

                h.Pick("m_listSpara", "S_2_1", "S_1_2");
                Assert.Equal(new[] { "S2_1", "S1_2" }, Traces(h.Setup()));
                // Select all sends every item in list order, and clear all leaves no trace line.
                h.Click("m_btnSparaSelectAll");
                Assert.Equal(new[] { "S1_1", "S2_1", "S1_2", "S2_2" }, Traces(h.Setup()));
                h.Click("m_btnSparaClearAll");
                Assert.Empty(Traces(h.Setup()));
            }
        }

        [Fact]
        public void APickThatThePortsNoLongerHoldDropsOut()
        {
            using (var h = new FormHarness())
            {
                h.Set("m_numDutPorts", 2);
                h.Pick("m_listSpara", "S_1_1", "S_2_2");
                // Dropping to 1 port removes S_2_2 from the list and from the pick. Raising the
                // count brings the item back unpicked, so only S_1_1 is sent.
                h.Set("m_numDutPorts", 1);
                h.Set("m_numDutPorts", 2);
                Assert.Equal(new[] { "S_1_1" }, h.Find<ListBox>("m_listSpara").SelectedItems.Cast<string>());
                Assert.Equal(new[] { "S1_1" }, Traces(h.Setup()));
            }
        }

        [Fact]
        public void BalancedParametersArePickedSelectedAllAndCleared()
        {
            using (var h = new FormHarness())
            {
                h.Set("m_numDutPorts", 3);
                h.Click("m_btnSparaClearAll");
                h.Pick("m_listBalanced", "Sds21", "Imb");
                // Picks are sent upper-cased, so Sds21 goes out as SDS21.
                Assert.Equal(new[] { "SDS21", "IMB" }, BalancedDefs(h.Setup()));
                h.Click("m_btnBalSelectAll");
                Assert.Equal(h.Items("m_listBalanced").Select(s => s.ToUpper()), BalancedDefs(h.Setup()));
                h.Click("m_btnBalClearAll");
                Assert.Empty(BalancedDefs(h.Setup()));
            }
        }

        [Theory]
        [InlineData("SE-BAL", 3, 12, "Sss11")]
        [InlineData("SE-SE-BAL", 4, 20, "Sss11")]
        [InlineData("BAL-BAL", 4, 19, "Sdd11")]
        [InlineData("BAL-SE", 3, 12, "Sdd11")]
        [InlineData("BAL", 2, 4, "Sdd11")]
        public void EachTopologyFillsItsListAndNeedsItsPorts(string topology, int ports, int count, string first)
        {
            using (var h = new FormHarness())
            {
                // Each topology fills the list with its own items and needs its own port count.
                // One port short disables the list and both buttons, and the exact count enables
                // them again.
                h.Topology(topology);
                Assert.Equal(count, h.Items("m_listBalanced").Length);
                Assert.Equal(first, h.Items("m_listBalanced")[0]);

                string[] buttons = { "m_listBalanced", "m_btnBalSelectAll", "m_btnBalClearAll" };
                h.Set("m_numDutPorts", ports - 1);
                Assert.All(buttons, b => Assert.False(h.Find<Control>(b).Enabled));
                h.Set("m_numDutPorts", ports);
                Assert.All(buttons, b => Assert.True(h.Find<Control>(b).Enabled));
            }
        }

        [Fact]
        public void BalancedSetupNamesTheDeviceAndAssignsThePortsAfterTheOffset()
        {
            using (var h = new FormHarness())
            {
                // BAL-BAL with 4 ports is sent as device BBAL. With offset 1, DUT 1 takes ports 2
                // to 5 and DUT 2 ports 6 to 9, each on its own channel, and the pick is defined on
                // DUT 2's channel too.
                h.Topology("BAL-BAL");
                h.Set("m_numDutPorts", 4);
                h.Set("m_numDutCount", 2);
                h.Set("m_numPortOffset", 1);
                h.Pick("m_listBalanced", "Sdd21");
                string[] sent = h.Setup();
                Assert.Contains(":CALC1:FSIM:BAL:DEV BBAL", sent);
                Assert.Contains(":CALC1:FSIM:BAL:TOP:BBAL 2,3,4,5", sent);
                Assert.Contains(":CALC2:FSIM:BAL:TOP:BBAL 6,7,8,9", sent);
                Assert.Contains(":CALC2:FSIM:BAL:PAR:BBAL:DEF SDD21", sent);
            }
        }

        [Fact]
        public void BalancedPicksAreNotSentWithoutEnoughPortsOrForAnotherTopology()
        {
            using (var h = new FormHarness())
            {
                h.Set("m_numDutPorts", 4);
                h.Pick("m_listBalanced", "Imb", "Sds21");
                // Too few ports for the topology means no balanced (FSIM) line is sent at all,
                // even though picks were made.
                h.Set("m_numDutPorts", 2);
                Assert.DoesNotContain(h.Setup(), l => l.Contains("FSIM"));

                h.Set("m_numDutPorts", 4);
                // Changing topology clears the picks, so nothing balanced is sent even with enough
                // ports.
                h.Topology("SE-SE-BAL");
                Assert.Empty(h.Find<ListBox>("m_listBalanced").SelectedItems);
                Assert.DoesNotContain(h.Setup(), l => l.Contains("FSIM"));
            }
        }
    }
}
