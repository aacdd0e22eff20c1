/*
 * Drives the group list through the form harness: adding, selecting and deleting groups, and
 * checking that each group keeps its own settings. Every test opens a fresh harness in a using
 * block, so each starts from the single "Group #1" and disposes the harness at the end, and no
 * state carries from one test to the next.
 */
using System.Windows.Forms;
using Xunit;

namespace MultiDut.Tests
{
    public class GroupTests
    {
        [Fact]
        public void AddSelectAndDeleteGroups()
        {
            using (var h = new FormHarness())
            {
                var list = h.Find<ListBox>("m_listGroups");
                var shown = h.Find<GroupBox>("m_grpGroupItem");
                // Group #1 gets 3 ports before the adds, so later checks can tell its value from
                // the new groups' default of 1.
                h.Set("m_numDutPorts", 3);
                h.Click("m_btnGroupAdd");
                h.Click("m_btnGroupAdd");
                Assert.Equal(new[] { "Group #1", "Group #2", "Group #3" }, h.Items("m_listGroups"));

                // Selecting by index switches the shown group, and the group box title and the
                // spin boxes follow the selection.
                list.SelectedIndex = 1;
                Assert.Equal("Group #2", shown.Text);
                Assert.Equal(1, h.Find<NumericUpDown>("m_numDutPorts").Value);

                // Delete removes the shown group, Group #2. Index 1 then falls to Group #3, which
                // becomes the one shown.
                h.Click("m_btnGroupDelete");
                Assert.Equal(new[] { "Group #1", "Group #3" }, h.Items("m_listGroups"));
                Assert.Equal("Group #3", shown.Text);

                // Coming back to Group #1 restores its 3 ports, so each group stores its own
                // value.
                list.SelectedIndex = 0;
                Assert.Equal(3, h.Find<NumericUpDown>("m_numDutPorts").Value);
                h.Click("m_btnGroupAdd");
                // Numbering keeps counting past deleted groups: with #1 and #3 left, the next add
                // is #4, not #2.
                Assert.Equal("Group #4", h.Items("m_listGroups")[2]);
            }
        }

        [Fact]
        public void EditingOneGroupLeavesTheGroupsShownBeforeAsTheyWere()
        {
            using (var h = new FormHarness())
            {
                var list = h.Find<ListBox>("m_listGroups");
                var ports = h.Find<NumericUpDown>("m_numDutPorts");
                h.Click("m_btnGroupAdd");
                list.SelectedIndex = 1;
                // Only the selected Group #2 is changed, to 3 ports and a start of 2e6.
                h.Edit(ports, () => ports.Value = 3);
                h.Type("m_txtStartFreq", "2e6");
                // Group #1 still shows its own 1 port. In the setup its channel 1 keeps the
                // default start, while Group #2's channel 2 carries the typed value in its stored,
                // formatted form.
                list.SelectedIndex = 0;
                Assert.Equal(1, ports.Value);
                string[] sent = h.Setup();
                Assert.Contains(":SENS1:FREQ:STARt 1e6", sent);
                Assert.Contains(":SENS2:FREQ:STARt 2.000000E+006", sent);
                Assert.Equal(new[] { "Group #1", "Group #2" }, h.Items("m_listGroups"));
            }
        }

        [Fact]
        public void DeleteRightAfterAddRemovesTheGroupShown()
        {
            using (var h = new FormHarness())
            {
                // An add leaves the shown group unchanged, so the delete right after it removes
                // Group #1, and Group #2 is left and shown.
                h.Click("m_btnGroupAdd");
                h.Click("m_btnGroupDelete");
                Assert.Equal(new[] { "Group #2" }, h.Items("m_listGroups"));
                Assert.Equal("Group #2", h.Find<GroupBox>("m_grpGroupItem").Text);
            }
        }

        [Fact]
        public void Delete_NeverRemovesTheLastGroup()
        {
            using (var h = new FormHarness())
            {
                h.Click("m_btnGroupAdd");
                h.Find<ListBox>("m_listGroups").SelectedIndex = 1;
                h.Click("m_btnGroupDelete");
                // The second delete finds one group left and does nothing.
                h.Click("m_btnGroupDelete");
                Assert.Equal(new[] { "Group #1" }, h.Items("m_listGroups"));
                Assert.Equal("Group #1", h.Find<GroupBox>("m_grpGroupItem").Text);
            }
        }
    }
}
