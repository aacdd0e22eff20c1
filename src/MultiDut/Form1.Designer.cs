namespace MultiDut
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.m_chkChanCouple = new System.Windows.Forms.CheckBox();
            this.m_chkParallelMeas = new System.Windows.Forms.CheckBox();
            this.m_btnSetup = new System.Windows.Forms.Button();
            this.m_grpGroupList = new System.Windows.Forms.GroupBox();
            this.m_btnGroupDelete = new System.Windows.Forms.Button();
            this.m_btnGroupAdd = new System.Windows.Forms.Button();
            this.m_listGroups = new System.Windows.Forms.ListBox();
            this.m_grpGroupItem = new System.Windows.Forms.GroupBox();
            this.m_numPortOffset = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.m_pictBox = new System.Windows.Forms.PictureBox();
            this.m_tabMeasParam = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.m_listSpara = new System.Windows.Forms.ListBox();
            this.m_btnSparaClearAll = new System.Windows.Forms.Button();
            this.m_btnSparaSelectAll = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.m_btnBalClearAll = new System.Windows.Forms.Button();
            this.m_btnBalSelectAll = new System.Windows.Forms.Button();
            this.m_listBalanced = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cmbBalType = new System.Windows.Forms.ComboBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.m_txtPoints = new System.Windows.Forms.TextBox();
            this.m_txtIFBW = new System.Windows.Forms.TextBox();
            this.m_txtStopFreq = new System.Windows.Forms.TextBox();
            this.m_txtStartFreq = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_numDutCount = new System.Windows.Forms.NumericUpDown();
            this.m_numDutPorts = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_btnExport = new System.Windows.Forms.Button();
            this.m_grpGroupList.SuspendLayout();
            this.m_grpGroupItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numPortOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictBox)).BeginInit();
            this.m_tabMeasParam.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numDutCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numDutPorts)).BeginInit();
            this.SuspendLayout();
            // 
            // m_chkChanCouple
            // 
            this.m_chkChanCouple.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_chkChanCouple.AutoSize = true;
            this.m_chkChanCouple.Location = new System.Drawing.Point(14, 446);
            this.m_chkChanCouple.Name = "m_chkChanCouple";
            this.m_chkChanCouple.Size = new System.Drawing.Size(145, 17);
            this.m_chkChanCouple.TabIndex = 4;
            this.m_chkChanCouple.Text = "Enable Channel Coupling";
            this.m_chkChanCouple.UseVisualStyleBackColor = true;
            this.m_chkChanCouple.CheckedChanged += new System.EventHandler(this.m_chkChanCouple_CheckedChanged);
            // 
            // m_chkParallelMeas
            // 
            this.m_chkParallelMeas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_chkParallelMeas.AutoSize = true;
            this.m_chkParallelMeas.Location = new System.Drawing.Point(14, 470);
            this.m_chkParallelMeas.Name = "m_chkParallelMeas";
            this.m_chkParallelMeas.Size = new System.Drawing.Size(163, 17);
            this.m_chkParallelMeas.TabIndex = 5;
            this.m_chkParallelMeas.Text = "Enable Parallel Measurement";
            this.m_chkParallelMeas.UseVisualStyleBackColor = true;
            this.m_chkParallelMeas.CheckedChanged += new System.EventHandler(this.m_chkParallelMeas_CheckedChanged);
            // 
            // m_btnSetup
            // 
            this.m_btnSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnSetup.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnSetup.Location = new System.Drawing.Point(512, 446);
            this.m_btnSetup.Name = "m_btnSetup";
            this.m_btnSetup.Size = new System.Drawing.Size(120, 41);
            this.m_btnSetup.TabIndex = 51;
            this.m_btnSetup.Text = "Setup";
            this.m_btnSetup.UseVisualStyleBackColor = true;
            this.m_btnSetup.Click += new System.EventHandler(this.m_btnSetup_Click);
            // 
            // m_grpGroupList
            // 
            this.m_grpGroupList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.m_grpGroupList.Controls.Add(this.m_btnGroupDelete);
            this.m_grpGroupList.Controls.Add(this.m_btnGroupAdd);
            this.m_grpGroupList.Controls.Add(this.m_listGroups);
            this.m_grpGroupList.Location = new System.Drawing.Point(14, 13);
            this.m_grpGroupList.Name = "m_grpGroupList";
            this.m_grpGroupList.Size = new System.Drawing.Size(141, 419);
            this.m_grpGroupList.TabIndex = 100;
            this.m_grpGroupList.TabStop = false;
            this.m_grpGroupList.Text = "Group List";
            // 
            // m_btnGroupDelete
            // 
            this.m_btnGroupDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnGroupDelete.Location = new System.Drawing.Point(72, 384);
            this.m_btnGroupDelete.Name = "m_btnGroupDelete";
            this.m_btnGroupDelete.Size = new System.Drawing.Size(60, 25);
            this.m_btnGroupDelete.TabIndex = 3;
            this.m_btnGroupDelete.Text = "Delete";
            this.m_btnGroupDelete.UseVisualStyleBackColor = true;
            this.m_btnGroupDelete.Click += new System.EventHandler(this.m_btnGroupDelete_Click);
            // 
            // m_btnGroupAdd
            // 
            this.m_btnGroupAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnGroupAdd.Location = new System.Drawing.Point(6, 384);
            this.m_btnGroupAdd.Name = "m_btnGroupAdd";
            this.m_btnGroupAdd.Size = new System.Drawing.Size(60, 25);
            this.m_btnGroupAdd.TabIndex = 2;
            this.m_btnGroupAdd.Text = "Add";
            this.m_btnGroupAdd.UseVisualStyleBackColor = true;
            this.m_btnGroupAdd.Click += new System.EventHandler(this.m_btnGroupAdd_Click);
            // 
            // m_listGroups
            // 
            this.m_listGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listGroups.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_listGroups.FormattingEnabled = true;
            this.m_listGroups.ItemHeight = 16;
            this.m_listGroups.Location = new System.Drawing.Point(6, 20);
            this.m_listGroups.Name = "m_listGroups";
            this.m_listGroups.Size = new System.Drawing.Size(129, 340);
            this.m_listGroups.TabIndex = 1;
            this.m_listGroups.SelectedIndexChanged += new System.EventHandler(this.m_listGroups_SelectedIndexChanged);
            // 
            // m_grpGroupItem
            // 
            this.m_grpGroupItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grpGroupItem.Controls.Add(this.m_numPortOffset);
            this.m_grpGroupItem.Controls.Add(this.label5);
            this.m_grpGroupItem.Controls.Add(this.m_pictBox);
            this.m_grpGroupItem.Controls.Add(this.m_tabMeasParam);
            this.m_grpGroupItem.Controls.Add(this.m_numDutCount);
            this.m_grpGroupItem.Controls.Add(this.m_numDutPorts);
            this.m_grpGroupItem.Controls.Add(this.label3);
            this.m_grpGroupItem.Controls.Add(this.label2);
            this.m_grpGroupItem.Location = new System.Drawing.Point(161, 13);
            this.m_grpGroupItem.Name = "m_grpGroupItem";
            this.m_grpGroupItem.Size = new System.Drawing.Size(471, 419);
            this.m_grpGroupItem.TabIndex = 9;
            this.m_grpGroupItem.TabStop = false;
            this.m_grpGroupItem.Text = "Group #1";
            // 
            // m_numPortOffset
            // 
            this.m_numPortOffset.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_numPortOffset.Location = new System.Drawing.Point(104, 100);
            this.m_numPortOffset.Maximum = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.m_numPortOffset.Name = "m_numPortOffset";
            this.m_numPortOffset.Size = new System.Drawing.Size(60, 23);
            this.m_numPortOffset.TabIndex = 12;
            this.m_numPortOffset.ValueChanged += new System.EventHandler(this.m_numPortOffset_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "Port Offset";
            // 
            // m_pictBox
            // 
            this.m_pictBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pictBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pictBox.Location = new System.Drawing.Point(175, 20);
            this.m_pictBox.Name = "m_pictBox";
            this.m_pictBox.Size = new System.Drawing.Size(286, 105);
            this.m_pictBox.TabIndex = 13;
            this.m_pictBox.TabStop = false;
            this.m_pictBox.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pictBox_Paint);
            // 
            // m_tabMeasParam
            // 
            this.m_tabMeasParam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabMeasParam.Controls.Add(this.tabPage2);
            this.m_tabMeasParam.Controls.Add(this.tabPage3);
            this.m_tabMeasParam.Controls.Add(this.tabPage1);
            this.m_tabMeasParam.Location = new System.Drawing.Point(8, 135);
            this.m_tabMeasParam.Name = "m_tabMeasParam";
            this.m_tabMeasParam.SelectedIndex = 0;
            this.m_tabMeasParam.Size = new System.Drawing.Size(457, 273);
            this.m_tabMeasParam.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_tabMeasParam.TabIndex = 20;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.m_listSpara);
            this.tabPage2.Controls.Add(this.m_btnSparaClearAll);
            this.tabPage2.Controls.Add(this.m_btnSparaSelectAll);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(449, 247);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "S-Parameter";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // m_listSpara
            // 
            this.m_listSpara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.m_listSpara.FormattingEnabled = true;
            this.m_listSpara.Location = new System.Drawing.Point(6, 7);
            this.m_listSpara.Name = "m_listSpara";
            this.m_listSpara.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.m_listSpara.Size = new System.Drawing.Size(120, 225);
            this.m_listSpara.TabIndex = 21;
            this.m_listSpara.Leave += new System.EventHandler(this.m_listSpara_Leave);
            // 
            // m_btnSparaClearAll
            // 
            this.m_btnSparaClearAll.Location = new System.Drawing.Point(140, 51);
            this.m_btnSparaClearAll.Name = "m_btnSparaClearAll";
            this.m_btnSparaClearAll.Size = new System.Drawing.Size(75, 25);
            this.m_btnSparaClearAll.TabIndex = 23;
            this.m_btnSparaClearAll.Text = "Clear All";
            this.m_btnSparaClearAll.UseVisualStyleBackColor = true;
            this.m_btnSparaClearAll.Click += new System.EventHandler(this.m_btnSparaClearAll_Click);
            // 
            // m_btnSparaSelectAll
            // 
            this.m_btnSparaSelectAll.Location = new System.Drawing.Point(140, 17);
            this.m_btnSparaSelectAll.Name = "m_btnSparaSelectAll";
            this.m_btnSparaSelectAll.Size = new System.Drawing.Size(75, 25);
            this.m_btnSparaSelectAll.TabIndex = 22;
            this.m_btnSparaSelectAll.Text = "Select All";
            this.m_btnSparaSelectAll.UseVisualStyleBackColor = true;
            this.m_btnSparaSelectAll.Click += new System.EventHandler(this.m_btnSparaSelectAll_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.m_btnBalClearAll);
            this.tabPage3.Controls.Add(this.m_btnBalSelectAll);
            this.tabPage3.Controls.Add(this.m_listBalanced);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.m_cmbBalType);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(449, 247);
            this.tabPage3.TabIndex = 4;
            this.tabPage3.Text = "Balanced";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // m_btnBalClearAll
            // 
            this.m_btnBalClearAll.Location = new System.Drawing.Point(140, 51);
            this.m_btnBalClearAll.Name = "m_btnBalClearAll";
            this.m_btnBalClearAll.Size = new System.Drawing.Size(75, 25);
            this.m_btnBalClearAll.TabIndex = 34;
            this.m_btnBalClearAll.Text = "Clear All";
            this.m_btnBalClearAll.UseVisualStyleBackColor = true;
            this.m_btnBalClearAll.Click += new System.EventHandler(this.m_btnBalClearAll_Click);
            // 
            // m_btnBalSelectAll
            // 
            this.m_btnBalSelectAll.Location = new System.Drawing.Point(140, 17);
            this.m_btnBalSelectAll.Name = "m_btnBalSelectAll";
            this.m_btnBalSelectAll.Size = new System.Drawing.Size(75, 25);
            this.m_btnBalSelectAll.TabIndex = 33;
            this.m_btnBalSelectAll.Text = "Select All";
            this.m_btnBalSelectAll.UseVisualStyleBackColor = true;
            this.m_btnBalSelectAll.Click += new System.EventHandler(this.m_btnBalSelectAll_Click);
            // 
            // m_listBalanced
            // 
            this.m_listBalanced.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.m_listBalanced.FormattingEnabled = true;
            this.m_listBalanced.Location = new System.Drawing.Point(6, 7);
            this.m_listBalanced.Name = "m_listBalanced";
            this.m_listBalanced.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.m_listBalanced.Size = new System.Drawing.Size(120, 225);
            this.m_listBalanced.TabIndex = 32;
            this.m_listBalanced.Leave += new System.EventHandler(this.m_listBalanced_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(138, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Topology";
            // 
            // m_cmbBalType
            // 
            this.m_cmbBalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbBalType.FormattingEnabled = true;
            this.m_cmbBalType.Items.AddRange(new object[] {
            "SE-BAL",
            "SE-SE-BAL",
            "BAL-BAL",
            "BAL-SE",
            "BAL"});
            this.m_cmbBalType.Location = new System.Drawing.Point(140, 114);
            this.m_cmbBalType.Name = "m_cmbBalType";
            this.m_cmbBalType.Size = new System.Drawing.Size(92, 21);
            this.m_cmbBalType.TabIndex = 31;
            this.m_cmbBalType.SelectedIndexChanged += new System.EventHandler(this.m_cmbBalType_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.m_txtPoints);
            this.tabPage1.Controls.Add(this.m_txtIFBW);
            this.tabPage1.Controls.Add(this.m_txtStopFreq);
            this.tabPage1.Controls.Add(this.m_txtStartFreq);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(449, 247);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "Stimulus";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // m_txtPoints
            // 
            this.m_txtPoints.Location = new System.Drawing.Point(100, 80);
            this.m_txtPoints.Name = "m_txtPoints";
            this.m_txtPoints.Size = new System.Drawing.Size(140, 20);
            this.m_txtPoints.TabIndex = 43;
            this.m_txtPoints.Text = "201";
            this.m_txtPoints.Validated += new System.EventHandler(this.m_txtPoints_Validated);
            // 
            // m_txtIFBW
            // 
            this.m_txtIFBW.Location = new System.Drawing.Point(100, 115);
            this.m_txtIFBW.Name = "m_txtIFBW";
            this.m_txtIFBW.Size = new System.Drawing.Size(140, 20);
            this.m_txtIFBW.TabIndex = 44;
            this.m_txtIFBW.Text = "1e5";
            this.m_txtIFBW.Validated += new System.EventHandler(this.m_txtIFBW_Validated);
            // 
            // m_txtStopFreq
            // 
            this.m_txtStopFreq.Location = new System.Drawing.Point(100, 47);
            this.m_txtStopFreq.Name = "m_txtStopFreq";
            this.m_txtStopFreq.Size = new System.Drawing.Size(140, 20);
            this.m_txtStopFreq.TabIndex = 42;
            this.m_txtStopFreq.Text = "9e9";
            this.m_txtStopFreq.Validated += new System.EventHandler(this.m_txtStopFreq_Validated);
            // 
            // m_txtStartFreq
            // 
            this.m_txtStartFreq.Location = new System.Drawing.Point(100, 14);
            this.m_txtStartFreq.Name = "m_txtStartFreq";
            this.m_txtStartFreq.Size = new System.Drawing.Size(140, 20);
            this.m_txtStartFreq.TabIndex = 41;
            this.m_txtStartFreq.Text = "1e6";
            this.m_txtStartFreq.Validated += new System.EventHandler(this.m_txtStartFreq_Validated);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 118);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 24;
            this.label8.Text = "IFBW (Hz)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 83);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Points";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Stop Freq (Hz)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Start Freq (Hz)";
            // 
            // m_numDutCount
            // 
            this.m_numDutCount.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_numDutCount.Location = new System.Drawing.Point(104, 64);
            this.m_numDutCount.Maximum = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.m_numDutCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numDutCount.Name = "m_numDutCount";
            this.m_numDutCount.Size = new System.Drawing.Size(60, 23);
            this.m_numDutCount.TabIndex = 11;
            this.m_numDutCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numDutCount.ValueChanged += new System.EventHandler(this.m_numDutCount_ValueChanged);
            // 
            // m_numDutPorts
            // 
            this.m_numDutPorts.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_numDutPorts.Location = new System.Drawing.Point(104, 28);
            this.m_numDutPorts.Maximum = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.m_numDutPorts.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numDutPorts.Name = "m_numDutPorts";
            this.m_numDutPorts.Size = new System.Drawing.Size(60, 23);
            this.m_numDutPorts.TabIndex = 10;
            this.m_numDutPorts.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numDutPorts.ValueChanged += new System.EventHandler(this.m_numDutPorts_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Number of DUTs";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "DUT ports";
            // 
            // m_btnExport
            // 
            this.m_btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnExport.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnExport.Location = new System.Drawing.Point(378, 446);
            this.m_btnExport.Name = "m_btnExport";
            this.m_btnExport.Size = new System.Drawing.Size(120, 41);
            this.m_btnExport.TabIndex = 50;
            this.m_btnExport.Text = "Export to File";
            this.m_btnExport.UseVisualStyleBackColor = true;
            this.m_btnExport.Click += new System.EventHandler(this.m_btnExport_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 501);
            this.Controls.Add(this.m_btnExport);
            this.Controls.Add(this.m_grpGroupItem);
            this.Controls.Add(this.m_grpGroupList);
            this.Controls.Add(this.m_btnSetup);
            this.Controls.Add(this.m_chkParallelMeas);
            this.Controls.Add(this.m_chkChanCouple);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(660, 430);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "M9485A Multi DUT";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.m_grpGroupList.ResumeLayout(false);
            this.m_grpGroupItem.ResumeLayout(false);
            this.m_grpGroupItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numPortOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictBox)).EndInit();
            this.m_tabMeasParam.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numDutCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numDutPorts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox m_chkChanCouple;
        private System.Windows.Forms.CheckBox m_chkParallelMeas;
        private System.Windows.Forms.Button m_btnSetup;
        private System.Windows.Forms.GroupBox m_grpGroupList;
        private System.Windows.Forms.Button m_btnGroupDelete;
        private System.Windows.Forms.Button m_btnGroupAdd;
        private System.Windows.Forms.ListBox m_listGroups;
        private System.Windows.Forms.GroupBox m_grpGroupItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown m_numDutCount;
        private System.Windows.Forms.NumericUpDown m_numDutPorts;
        private System.Windows.Forms.TabControl m_tabMeasParam;
        private System.Windows.Forms.Button m_btnExport;
        private System.Windows.Forms.PictureBox m_pictBox;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListBox m_listSpara;
        private System.Windows.Forms.Button m_btnSparaClearAll;
        private System.Windows.Forms.Button m_btnSparaSelectAll;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.NumericUpDown m_numPortOffset;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox m_txtStopFreq;
        private System.Windows.Forms.TextBox m_txtStartFreq;
        private System.Windows.Forms.TextBox m_txtIFBW;
        private System.Windows.Forms.TextBox m_txtPoints;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox m_cmbBalType;
        private System.Windows.Forms.ListBox m_listBalanced;
        private System.Windows.Forms.Button m_btnBalClearAll;
        private System.Windows.Forms.Button m_btnBalSelectAll;
    }
}
