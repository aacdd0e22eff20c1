/*
 * Hosts the main window: it keeps a list of measurement groups, binds the selected group's
 * settings into the controls, and turns all groups into instrument commands. Bindings only push
 * values from the group to the controls, so each control writes its edit back into the current
 * group (m_item) from its own change, validate or leave handler. BindItem must run whenever the
 * selection changes so that m_item, the bindings and the S-parameter and balanced lists all refer
 * to the same group. SetupDut walks every group and every DUT and sends the commands through the
 * IScpi interface, either to the live instrument or, for export, to a text file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace MultiDut
{
    public partial class Form1 : Form
    {
        #region *** Fields ***
        /// <summary>
        /// Groups shown in m_listGroups. Form1_Load adds the first one and delete refuses to remove
        /// the last, so BindItem has an entry to load.
        /// </summary>
        private BindingList<GroupItem> m_groups = new BindingList<GroupItem>();
        /// <summary>
        /// Command sink for every handler: the instrument driver when it opens, otherwise a console
        /// echo. It is set to null once the form closes.
        /// </summary>
        private Scpi.IScpi m_scpi = null;
        /// <summary>
        /// Group currently shown and edited. It is null until Form1_Load binds the first group,
        /// which is why m_cmbBalType_SelectedIndexChanged checks it.
        /// </summary>
        private GroupItem m_item = null;
        /// <summary>
        /// Number used in the next group's name. It only grows, so names are not reused after a
        /// delete: with Group #1 and #2, deleting #2 and adding again gives #3.
        /// </summary>
        private int m_groupId = 1;
        /// <summary>
        /// Upper limit for the port, DUT count and offset controls. It stays 8 unless a connected
        /// instrument reports its port count.
        /// </summary>
        private int m_maxPort = 8;

        #endregion

        #region *** Miscellaneous ***
        public Form1()
        {
            InitializeComponent();
            try
            {
                // Opening the driver throws when no instrument or driver is reachable. The
                // exception is only logged, and the form falls back to console output below.
                m_scpi = new Scpi.IviCom();
            }
            catch (Exception ex)
            {
                m_scpi = null;
                Console.WriteLine(ex.Message);
            }
            if (m_scpi == null)
            {
                // The fallback echoes commands to the console, so handlers can call m_scpi without
                // a null check.
                m_scpi = new Scpi.TextOut(Console.Out);
            }
            if (m_scpi.IsConnected())
            {
                // TextOut reports itself as not connected, so the hardware query only runs against
                // the driver. If the reply does not parse, TryParse leaves m_maxPort at 0.
                int.TryParse(m_scpi.Query(":SYSTem:CAPability:HARDware:PORT:COUNt?"), out m_maxPort);
            }
            m_numDutPorts.Maximum = m_maxPort;
            m_numDutCount.Maximum = m_maxPort;
            // The offset range is 0 to m_maxPort - 1, for example 0 to 7 for 8 ports.
            m_numPortOffset.Maximum = m_maxPort - 1;
            // Setting the index fires m_cmbBalType_SelectedIndexChanged while m_item is still
            // null, so only the combo text changes here.
            m_cmbBalType.SelectedIndex = 0;
            // Parallel measurement can only be toggled while channel coupling is checked.
            // m_chkChanCouple_CheckedChanged keeps the two in step afterwards.
            m_chkParallelMeas.Enabled = m_chkChanCouple.Checked;
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Dispose closes the driver session for IviCom. Clearing the field keeps a later close
            // from reaching the same object.
            if (m_scpi != null)
            {
                m_scpi.Dispose();
                m_scpi = null;
            }
        }
        #endregion


        #region *** Events Handler ***
        private void Form1_Load(object sender, EventArgs e)
        {
            // BindItem(0) loads the first group into the controls. Assigning DataSource can also
            // raise SelectedIndexChanged, which binds the same row.
            m_groups.Add(new GroupItem("Group #" + m_groupId, m_maxPort));
            m_groupId++;
            this.m_listGroups.DataSource = m_groups;
            this.BindItem(0);
        }

        private void m_btnGroupAdd_Click(object sender, EventArgs e)
        {
            int index = m_listGroups.SelectedIndex;
            // The new group gets default settings for m_maxPort ports and is appended at the end,
            // not after the selected row.
            m_groups.Add(new GroupItem("Group #" + m_groupId, m_maxPort));
            m_groupId++;
            // Keep the shown group selected; Mono clears the selection when the list changes.
            m_listGroups.SelectedIndex = index;
        }

        private void m_btnGroupDelete_Click(object sender, EventArgs e)
        {
            // At least one group is kept so there is always an item for BindItem and m_item.
            if (m_groups.Count <= 1)
            {
                return;
            }

            int index = m_listGroups.SelectedIndex;
            // The row index is clamped after removal, so deleting the last row selects the new
            // last row: with 3 groups, deleting index 2 selects Min(2, 1) = 1.
            m_groups.RemoveAt(m_listGroups.SelectedIndex);
            // Keep the selection on the same row; Mono clears it when the list changes.
            m_listGroups.SelectedIndex = Math.Min(index, m_groups.Count - 1);
            // Rebinding is explicit because the selected index may stay the same, for example when
            // deleting row 0 leaves row 0 selected. In that case SelectedIndexChanged may not
            // fire.
            BindItem(m_listGroups.SelectedIndex);
        }

        private void m_listGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindItem(m_listGroups.SelectedIndex);
        }

        /// <summary>
        /// Points m_item at the group and rebinds every editable control to it. Old bindings are
        /// cleared first, because adding a second binding for the same control property throws.
        /// m_item is set before binding because pushing values into the controls can raise their
        /// handlers, and those handlers act on m_item.
        /// </summary>
        private void BindItem(int index)
        {
            m_item = m_groups[index];

            m_grpGroupItem.DataBindings.Clear();
            this.m_numDutPorts.DataBindings.Clear();
            this.m_numDutCount.DataBindings.Clear();
            this.m_numPortOffset.DataBindings.Clear();
            this.m_txtStartFreq.DataBindings.Clear();
            this.m_txtStopFreq.DataBindings.Clear();
            this.m_txtPoints.DataBindings.Clear();
            this.m_txtIFBW.DataBindings.Clear();
            m_cmbBalType.DataBindings.Clear();

            m_grpGroupItem.DataBindings.Add("Text", m_item, "LabelName", false, DataSourceUpdateMode.Never);
            this.m_numDutPorts.DataBindings.Add("Value", m_item, "DutPorts", false, DataSourceUpdateMode.Never);
            this.m_numDutCount.DataBindings.Add("Value", m_item, "DutCount", false, DataSourceUpdateMode.Never);
            this.m_numPortOffset.DataBindings.Add("Value", m_item, "PortOffset", false, DataSourceUpdateMode.Never);
            this.m_txtStartFreq.DataBindings.Add("Text", m_item, "StartFreq", false, DataSourceUpdateMode.Never);
            this.m_txtStopFreq.DataBindings.Add("Text", m_item, "StopFreq", false, DataSourceUpdateMode.Never);
            this.m_txtPoints.DataBindings.Add("Text", m_item, "Points", false, DataSourceUpdateMode.Never);
            this.m_txtIFBW.DataBindings.Add("Text", m_item, "IFBW", false, DataSourceUpdateMode.Never);
            this.m_cmbBalType.DataBindings.Add("Text", m_item, "BalancedType", false, DataSourceUpdateMode.Never);
            // The two lists depend on the group's port count and topology, so they are rebuilt for
            // each group rather than bound.
            BuildSparaList();
            BuildBalancedList();
        }

        /// <summary>
        /// Lists every S-parameter for the port count as S_receive_source, grouped by source port:
        /// 2 ports give S_1_1, S_2_1, S_1_2, S_2_2. ConvSparaString later splits these names on
        /// '_', so the format must stay the same.
        /// </summary>
        private void BuildSparaList()
        {
            int count = (int)m_item.DutPorts;
            m_listSpara.Items.Clear();
            for (int i = 1; i <= count; i++)
            {
                for (int j = 1; j <= count; j++)
                {
                    m_listSpara.Items.Add("S_" + j + "_" + i);
                }
            }
            // Reapplies the group's stored selection to the new rows and drops names that no
            // longer exist.
            SyncSparaCheckState();
            m_listSpara.Invalidate();   //redraw
        }

        /// <summary>
        /// Makes the list selection and m_item.SParameter agree. It clears every row, selects the
        /// row each stored name matches, and replaces the stored list with only the names that
        /// matched. For example, a stored S_3_1 after the port count drops from 3 to 2 finds no row
        /// and is removed. FindString matches by prefix, so the first row starting with the name is
        /// chosen.
        /// </summary>
        private void SyncSparaCheckState()
        {
            for (int i = 0; i < m_listSpara.Items.Count; i++)
            {
                m_listSpara.SetSelected(i, false);
            }
            List<string> list = new List<string>();
            for (int i = 0; i < m_item.SParameter.Count; i++)
            {
                int index = m_listSpara.FindString(m_item.SParameter[i]);
                if (index >= 0)
                {
                    m_listSpara.SetSelected(index, true);
                    list.Add(m_item.SParameter[i]);
                }
            }
            m_item.SParameter = list;
        }

        /// <summary>
        /// The selection is read back only when focus leaves the list, so clicks are not stored
        /// until then. Names are stored in list order, not click order.
        /// </summary>
        private void m_listSpara_Leave(object sender, EventArgs e)
        {
            m_item.SParameter.Clear();
            for (int i = 0; i < m_listSpara.Items.Count; i++)
            {
                if (m_listSpara.GetSelected(i))
                {
                    m_item.SParameter.Add(m_listSpara.Items[i].ToString());
                }
            }
            SyncSparaCheckState();
        }

        /// <summary>
        /// Stores every row, and the resync then selects them all in the list.
        /// </summary>
        private void m_btnSparaSelectAll_Click(object sender, EventArgs e)
        {
            m_item.SParameter.Clear();
            for (int i = 0; i < m_listSpara.Items.Count; i++)
            {
                m_item.SParameter.Add(m_listSpara.Items[i].ToString());
            }
            SyncSparaCheckState();
        }

        private void m_btnSparaClearAll_Click(object sender, EventArgs e)
        {
            // An empty stored list makes the resync deselect every row.
            m_item.SParameter.Clear();
            SyncSparaCheckState();
        }

        /// <summary>
        /// Fills the balanced list with the parameter names for the group's topology. The list and
        /// its buttons are enabled only when the DUT has enough ports: 2 for BAL, 3 for SE-BAL and
        /// BAL-SE, 4 for SE-SE-BAL and BAL-BAL. These counts match actualPort in ConvBalancdEnum,
        /// which applies the same test when commands are built.
        /// </summary>
        private void BuildBalancedList()
        {
            bool enable = true;
            int portCount = (int)m_item.DutPorts;
            m_listBalanced.Items.Clear();
            switch (m_item.BalancedType)
            {
                case "SE-BAL":
                    m_listBalanced.Items.Add("Sss11");
                    m_listBalanced.Items.Add("Sds21");
                    m_listBalanced.Items.Add("Scs21");
                    m_listBalanced.Items.Add("Ssd12");
                    m_listBalanced.Items.Add("Ssc12");
                    m_listBalanced.Items.Add("Sdd22");
                    m_listBalanced.Items.Add("Scd22");
                    m_listBalanced.Items.Add("Sdc22");
                    m_listBalanced.Items.Add("Scc22");
                    m_listBalanced.Items.Add("Imb");
                    m_listBalanced.Items.Add("CMRR1");
                    m_listBalanced.Items.Add("CMRR2");
                    enable = (portCount >= 3);
                    break;
                case "SE-SE-BAL":
                    m_listBalanced.Items.Add("Sss11");
                    m_listBalanced.Items.Add("Sss21");
                    m_listBalanced.Items.Add("Sss12");
                    m_listBalanced.Items.Add("Sss22");
                    m_listBalanced.Items.Add("Sds31");
                    m_listBalanced.Items.Add("Scs31");
                    m_listBalanced.Items.Add("Sds32");
                    m_listBalanced.Items.Add("Scs32");
                    m_listBalanced.Items.Add("Ssd13");
                    m_listBalanced.Items.Add("Ssd23");
                    m_listBalanced.Items.Add("Ssc13");
                    m_listBalanced.Items.Add("Ssc23");
                    m_listBalanced.Items.Add("Sdd33");
                    m_listBalanced.Items.Add("Scd33");
                    m_listBalanced.Items.Add("Sdc33");
                    m_listBalanced.Items.Add("Scc33");
                    m_listBalanced.Items.Add("Imb1");
                    m_listBalanced.Items.Add("Imb2");
                    m_listBalanced.Items.Add("CMRR1");
                    m_listBalanced.Items.Add("CMRR2");
                    enable = (portCount >= 4);
                    break;
                case "BAL-BAL":
                    m_listBalanced.Items.Add("Sdd11");
                    m_listBalanced.Items.Add("Sdd21");
                    m_listBalanced.Items.Add("Sdd12");
                    m_listBalanced.Items.Add("Sdd22");
                    m_listBalanced.Items.Add("Scd11");
                    m_listBalanced.Items.Add("Scd21");
                    m_listBalanced.Items.Add("Scd12");
                    m_listBalanced.Items.Add("Scd22");
                    m_listBalanced.Items.Add("Sdc11");
                    m_listBalanced.Items.Add("Sdc21");
                    m_listBalanced.Items.Add("Sdc12");
                    m_listBalanced.Items.Add("Sdc22");
                    m_listBalanced.Items.Add("Scc11");
                    m_listBalanced.Items.Add("Scc21");
                    m_listBalanced.Items.Add("Scc12");
                    m_listBalanced.Items.Add("Scc22");
                    m_listBalanced.Items.Add("Imb1");
                    m_listBalanced.Items.Add("Imb2");
                    m_listBalanced.Items.Add("CMRR");
                    enable = (portCount >= 4);
                    break;
                case "BAL-SE":
                    m_listBalanced.Items.Add("Sdd11");
                    m_listBalanced.Items.Add("Scd11");
                    m_listBalanced.Items.Add("Sdc11");
                    m_listBalanced.Items.Add("Scc11");
                    m_listBalanced.Items.Add("Ssd21");
                    m_listBalanced.Items.Add("Ssc21");
                    m_listBalanced.Items.Add("Sds12");
                    m_listBalanced.Items.Add("Scs12");
                    m_listBalanced.Items.Add("Sss22");
                    m_listBalanced.Items.Add("Imb");
                    m_listBalanced.Items.Add("CMRR1");
                    m_listBalanced.Items.Add("CMRR2");
                    enable = (portCount >= 3);
                    break;
                case "BAL":
                    m_listBalanced.Items.Add("Sdd11");
                    m_listBalanced.Items.Add("Scd11");
                    m_listBalanced.Items.Add("Sdc11");
                    m_listBalanced.Items.Add("Scc11");
                    enable = (portCount >= 2);
                    break;
                // An unmatched topology leaves the list empty but enabled.
                default:
                    break;
            }

            m_listBalanced.Enabled = enable;
            m_btnBalSelectAll.Enabled = enable;
            m_btnBalClearAll.Enabled = enable;

            // The resync drops stored names that the new topology lacks, for example CMRR1 after
            // switching to BAL-BAL, which lists only CMRR.
            SyncBalancedCheckState();
            m_listBalanced.Invalidate();   //redraw
        }

        /// <summary>
        /// Does the same reconciliation as SyncSparaCheckState. FindStringExact requires a
        /// whole-name match, so a stored CMRR1 never selects a CMRR row or the reverse.
        /// </summary>
        private void SyncBalancedCheckState()
        {
            for (int i = 0; i < m_listBalanced.Items.Count; i++)
            {
                m_listBalanced.SetSelected(i, false);
            }
            List<string> list = new List<string>();
            for (int i = 0; i < m_item.Balanced.Count; i++)
            {
                int index = m_listBalanced.FindStringExact(m_item.Balanced[i]);
                if (index >= 0)
                {
                    m_listBalanced.SetSelected(index, true);
                    list.Add(m_item.Balanced[i]);
                }
            }
            m_item.Balanced = list;
        }

        /// <summary>
        /// Balanced selections are stored only when focus leaves the list, as in m_listSpara_Leave.
        /// </summary>
        private void m_listBalanced_Leave(object sender, EventArgs e)
        {
            m_item.Balanced.Clear();
            for (int i = 0; i < m_listBalanced.Items.Count; i++)
            {
                if (m_listBalanced.GetSelected(i))
                {
                    m_item.Balanced.Add(m_listBalanced.Items[i].ToString());
                }
            }
            SyncBalancedCheckState();
        }

        /// <summary>
        /// Stores every listed name, and the resync then selects them all.
        /// </summary>
        private void m_btnBalSelectAll_Click(object sender, EventArgs e)
        {
            m_item.Balanced.Clear();
            for (int i = 0; i < m_listBalanced.Items.Count; i++)
            {
                m_item.Balanced.Add(m_listBalanced.Items[i].ToString());
            }
            SyncBalancedCheckState();
        }

        private void m_btnBalClearAll_Click(object sender, EventArgs e)
        {
            m_item.Balanced.Clear();
            SyncBalancedCheckState();
        }

        /// <summary>
        /// The topology is stored before rebuilding because BuildBalancedList reads
        /// m_item.BalancedType.
        /// </summary>
        private void m_cmbBalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_item != null)
            {
                m_item.BalancedType = m_cmbBalType.Text;
                BuildBalancedList();
            }
        }

        private void m_numDutPorts_ValueChanged(object sender, EventArgs e)
        {
            // The port count changes both lists and the picture. The rebuild drops selected names
            // for ports that no longer exist.
            m_item.DutPorts = m_numDutPorts.Value;
            BuildSparaList();
            BuildBalancedList();
            m_pictBox.Invalidate();   //redraw
        }

        private void m_numDutCount_ValueChanged(object sender, EventArgs e)
        {
            // The DUT count does not change the list contents, but the lists are rebuilt and
            // resynced the same way before the picture redraws.
            m_item.DutCount = m_numDutCount.Value;
            BuildSparaList();
            BuildBalancedList();
            m_pictBox.Invalidate();   //redraw
        }

        private void m_numPortOffset_ValueChanged(object sender, EventArgs e)
        {
            // Only the picture depends on the offset. Stored port names stay relative until
            // SetupDut adds the offset.
            m_item.PortOffset = m_numPortOffset.Value;
            m_pictBox.Invalidate();   //redraw
        }

        private void m_txtStartFreq_Validated(object sender, EventArgs e)
        {
            // The text is stored as typed and later pasted into the command unparsed. Validated
            // fires only after the box loses focus and validation succeeds.
            m_item.StartFreq = m_txtStartFreq.Text;
        }

        private void m_txtStopFreq_Validated(object sender, EventArgs e)
        {
            m_item.StopFreq = m_txtStopFreq.Text;
        }

        private void m_txtPoints_Validated(object sender, EventArgs e)
        {
            m_item.Points = m_txtPoints.Text;
        }

        private void m_txtIFBW_Validated(object sender, EventArgs e)
        {
            m_item.IFBW = m_txtIFBW.Text;
        }

        private void m_pictBox_Paint(object sender, PaintEventArgs e)
        {
            // Painting reads m_item each time, so the value handlers only need to invalidate the
            // box.
            Pics.DrawPics(m_pictBox, e.Graphics, m_item);
        }

        private void m_chkChanCouple_CheckedChanged(object sender, EventArgs e)
        {
            // Sent immediately through m_scpi. With the console fallback the command is only
            // echoed.
            string str = ":SYST:CHAN:COUP:STATe " + (m_chkChanCouple.Checked ? "1" : "0");
            m_scpi.Command(str);
            m_chkParallelMeas.Enabled = m_chkChanCouple.Checked;
        }

        private void m_chkParallelMeas_CheckedChanged(object sender, EventArgs e)
        {
            string str = ":SYST:CHAN:COUP:PARallel:ENABle " + (m_chkParallelMeas.Checked ? "1" : "0");
            m_scpi.Command(str);
        }

        private void m_btnSetup_Click(object sender, EventArgs e)
        {
            // Programs the current sink, the instrument or the console fallback, with every group.
            SetupDut(ref m_scpi, ref m_groups);
        }
        private void m_btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "scpicmd.txt";
            dlg.Filter = "Text File(*.txt)|*.txt|All Files(*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Commands go to the chosen file through a TextOut, whose IsConnected is false, so
                // SetupDut leaves the coupling checkboxes alone. The writer is closed here because
                // TextOut.Dispose does not close it.
                TextWriter writer = new StreamWriter(dlg.FileName);
                Scpi.IScpi scpi = new Scpi.TextOut(writer);
                SetupDut(ref scpi, ref m_groups);
                writer.Close();
            }
        }
        #endregion

        #region *** Conv functions ***
        /// <summary>
        /// Turns a list name such as S_2_1 into the instrument parameter name, with both ports
        /// shifted by port_offset: S_2_1 with offset 4 gives S6_5. The text before the first '_' is
        /// kept, and a port number that does not parse counts as 0 before the shift.
        /// </summary>
        private string ConvSparaString(string spara, int port_offset)
        {
            string spara_mod = spara;
            string[] array = spara_mod.Split(new Char[] { '_' });
            string name;
            int dst, src;

            name = array[0];
            int.TryParse(array[1], out dst);
            int.TryParse(array[2], out src);
            dst += port_offset;
            src += port_offset;

            return name+dst+"_"+src;
        }

        /// <summary>
        /// Maps a topology to its calculation name and logical port count, reports whether the DUT
        /// has enough ports, and lists the ports after startPort as comma-separated text. For
        /// example, BAL-BAL with startPort 4 gives BBAL and assignStr 5,6,7,8, with balancedEn true
        /// only when dutPorts is 4 or more.
        /// </summary>
        private string ConvBalancdEnum(string toplogyName, int dutPorts, int startPort, out bool balancedEn, out string assignStr)
        {
            string calcName = "";
            int actualPort = 0;
            balancedEn = false;
            assignStr = "";

            switch (toplogyName)
            {
                case "SE-BAL":
                    calcName = "SBAL";
                    actualPort = 3;
                    break;
                case "SE-SE-BAL":
                    calcName = "SSB";
                    actualPort = 4;
                    break;
                case "BAL-BAL":
                    calcName = "BBAL";
                    actualPort = 4;
                    break;
                case "BAL-SE":
                    calcName = "BALS";
                    actualPort = 3;
                    break;
                case "BAL":
                    calcName = "BAL";
                    actualPort = 2;
                    break;
                default:
                    break;
            }
            // Uses the same thresholds as BuildBalancedList, so a topology that is disabled in the
            // form sends no balanced traces.
            balancedEn = (dutPorts >= actualPort);
            for (int i = 1; i <= actualPort; i++)
            {
                assignStr += (startPort + i);
                if (i != actualPort)
                {
                    assignStr += ",";
                }
            }
            return calcName;
        }

        /// <summary>
        /// Rebuilds the instrument setup from a preset and gives every DUT of every group its own
        /// channel and window, numbered consecutively across groups. Trace names tr1, tr2 and so on
        /// run across all channels, while trace slots restart at 1 in each window. Stimulus
        /// settings go to each group's first channel. A final coupling-group command lists each
        /// group's first and last channel, and then coupling and parallel measurement are switched
        /// on. Every path returns true.
        /// </summary>
        private bool SetupDut(ref Scpi.IScpi scpi, ref BindingList<GroupItem> groups)
        {
            int groupCount = m_groups.Count;
            int chanId = 1;
            int measTraceId = 1, measWinId = 1;
            // Starts with the group count, and each group appends its first and last channel
            // below. Two groups with 2 and 3 DUTs give :SYST:CHAN:COUP:GROUp 2,1,2,3,5.
            string couplingGroup = ":SYST:CHAN:COUP:GROUp " + groupCount;

            scpi.Command(":SYST:PRES");
            scpi.Command(":SYST:CHAN:DEL 1");
            for (int grp = 0; grp < groupCount; grp++)
            {
                int txPorts = (int)m_groups[grp].DutPorts;
                int count = (int)m_groups[grp].DutCount;
                int chanBase = chanId;
                for (int d = 0; d < count; d++)
                {
                    int traceCountInWin = 1;
                    // Each DUT occupies DutPorts consecutive ports after the group offset. With 2
                    // ports and offset 1, the third DUT (d = 2) gets portOffset 5, so S_2_1
                    // becomes S7_6.
                    int portOffset = d * txPorts + (int)m_groups[grp].PortOffset;
                    scpi.Command(":DISP:WIND" + measWinId + ":STAT 1");
                    for (int n = 0; n < m_groups[grp].SParameter.Count; n++)
                    {
                        string traceName = "\"tr" + measTraceId + "\"";
                        string param = "\"" + ConvSparaString(m_groups[grp].SParameter[n], portOffset) + "\"";
                        // Creates the trace on this DUT's channel and feeds it into the next free
                        // slot of the DUT's window.
                        scpi.Command(":CALC" + chanId + ":PAR:EXT " + traceName + "," + param);
                        scpi.Command(":DISP:WIND" + measWinId + ":TRAC" + traceCountInWin + ":FEED " + traceName);
                        measTraceId++;
                        traceCountInWin++;
                    }

                    bool enableBalanced = false;
                    string calcName = "";
                    string assignStr = "";
                    // portOffset is passed as startPort, so the balanced port assignment begins at
                    // the first port of this DUT.
                    calcName = ConvBalancdEnum(m_groups[grp].BalancedType, (int)m_groups[grp].DutPorts, portOffset, out enableBalanced, out assignStr);
                    if (enableBalanced)
                    {
                        for (int n = 0; n < m_groups[grp].Balanced.Count; n++)
                        {
                            string traceName = "\"tr" + measTraceId + "\"";

                            // Each balanced trace is created as a plain S11 trace and selected, so
                            // the FSIM commands that follow apply to this trace and redefine it.
                            scpi.Command(":CALC" + chanId + ":PAR:EXT " + traceName + ",\"S11\"");
                            scpi.Command(":CALC" + chanId + ":PAR:SEL " + traceName);
                            scpi.Command(":CALC" + chanId + ":FSIM:BAL:DEV " + calcName);
                            scpi.Command(":CALC" + chanId + ":FSIM:BAL:TOP:" + calcName + " " + assignStr);
                            scpi.Command(":CALC" + chanId + ":FSIM:BAL:PAR:STAT 1");

                            // The list name is upper-cased for the command, so Sdd21 is sent as
                            // SDD21.
                            scpi.Command(":CALC" + chanId + ":FSIM:BAL:PAR:" + calcName + ":DEF " + m_groups[grp].Balanced[n].ToUpper());
                            scpi.Command(":DISP:WIND" + measWinId + ":TRAC" + traceCountInWin + ":FEED " + traceName);
                            measTraceId++;
                            traceCountInWin++;
                        }
                    }
                    chanId++;
                    measWinId++;
                }
                // Sent to the group's first channel only.
                scpi.Command(":SENS" + chanBase + ":FREQ:STARt " + m_groups[grp].StartFreq);
                scpi.Command(":SENS" + chanBase + ":FREQ:STOP " + m_groups[grp].StopFreq);
                scpi.Command(":SENS" + chanBase + ":SWE:POINts " + m_groups[grp].Points);
                scpi.Command(":SENS" + chanBase + ":BWIDth " + m_groups[grp].IFBW);

                // chanId has already moved one past the group's last channel.
                int chanIdLast = chanId - 1;
                couplingGroup += ","+chanBase+","+chanIdLast;
            }
            scpi.Command(couplingGroup);
            scpi.Command(":SYST:CHAN:COUP:STATe 1");
            scpi.Command(":SYST:CHAN:COUP:PARallel:ENABle 1");
            // Only a connected sink updates the checkboxes. When a box changes, its handler sends
            // its command again through m_scpi.
            if (scpi.IsConnected())
            {
                this.m_chkChanCouple.Checked = true;
                this.m_chkParallelMeas.Checked = true;
            }
            return true;    //for success.
        }
        #endregion

    }
}
