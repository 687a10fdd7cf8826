namespace ECM_PCIeITE
{
	partial class frmITE
	{
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 清除任何使用中的資源。
		/// </summary>
		/// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form 設計工具產生的程式碼

		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisConn = new System.Windows.Forms.Button();
            this.btnSetAxis = new System.Windows.Forms.Button();
            this.btnOP = new System.Windows.Forms.Button();
            this.gbNetSetup = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbDCSync = new System.Windows.Forms.RadioButton();
            this.rbFreeRun = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDCMode = new System.Windows.Forms.ComboBox();
            this.cmbOffset = new System.Windows.Forms.ComboBox();
            this.cmbDriveMode = new System.Windows.Forms.ComboBox();
            this.cmbCycleTime = new System.Windows.Forms.ComboBox();
            this.btnSetDC = new System.Windows.Forms.Button();
            this.btnDriveMode = new System.Windows.Forms.Button();
            this.gbState = new System.Windows.Forms.GroupBox();
            this.btnSafeOP = new System.Windows.Forms.Button();
            this.btnPreOP = new System.Windows.Forms.Button();
            this.btnInit = new System.Windows.Forms.Button();
            this.gbServo = new System.Windows.Forms.GroupBox();
            this.btnServoOff = new System.Windows.Forms.Button();
            this.btnServoOn = new System.Windows.Forms.Button();
            this.gbCSC = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.btnUpdateOutput = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.txtOutput1 = new System.Windows.Forms.TextBox();
            this.CBValue10 = new System.Windows.Forms.CheckBox();
            this.numJog = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.cbCSPCont = new System.Windows.Forms.CheckBox();
            this.trackBarCSP = new System.Windows.Forms.TrackBar();
            this.btnJog = new System.Windows.Forms.Button();
            this.gbPCIe = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.gbHome = new System.Windows.Forms.GroupBox();
            this.numHoming = new System.Windows.Forms.NumericUpDown();
            this.btnGoHome = new System.Windows.Forms.Button();
            this.btnAbortHome = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.txtHomeOffset = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.gbObject = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbSlave = new System.Windows.Forms.ComboBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.txtSubIndex = new System.Windows.Forms.TextBox();
            this.txtIndex = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.gbOutput = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbOutput = new System.Windows.Forms.ComboBox();
            this.btnIOControl = new System.Windows.Forms.Button();
            this.btnOutput = new System.Windows.Forms.Button();
            this.gbClearAlm = new System.Windows.Forms.GroupBox();
            this.btnClearAlm = new System.Windows.Forms.Button();
            this.cbSlave2 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.bgwGetResp = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileLog = new System.Windows.Forms.SaveFileDialog();
            this.gbMasterIO = new System.Windows.Forms.GroupBox();
            this.btnMasterI = new System.Windows.Forms.Button();
            this.btnMasterO = new System.Windows.Forms.Button();
            this.txtOutputM = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.gbMotion = new System.Windows.Forms.GroupBox();
            this.btnSetMotion = new System.Windows.Forms.Button();
            this.rbResp = new System.Windows.Forms.RadioButton();
            this.rbCmd = new System.Windows.Forms.RadioButton();
            this.gbDisplay = new System.Windows.Forms.GroupBox();
            this.btnGetStatus = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.txtSDO = new System.Windows.Forms.TextBox();
            this.cmbSlave4 = new System.Windows.Forms.ComboBox();
            this.cmbSlave3 = new System.Windows.Forms.ComboBox();
            this.cmbSlave2 = new System.Windows.Forms.ComboBox();
            this.cmbSlave1 = new System.Windows.Forms.ComboBox();
            this.richtxtLog = new System.Windows.Forms.RichTextBox();
            this.labSlave13 = new System.Windows.Forms.Label();
            this.labSlave9 = new System.Windows.Forms.Label();
            this.labSlave5 = new System.Windows.Forms.Label();
            this.labSlave1 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtSlave13 = new System.Windows.Forms.TextBox();
            this.txtSlave9 = new System.Windows.Forms.TextBox();
            this.txtSlave5 = new System.Windows.Forms.TextBox();
            this.txtSlave1 = new System.Windows.Forms.TextBox();
            this.txtMaster = new System.Windows.Forms.TextBox();
            this.gbCRC = new System.Windows.Forms.GroupBox();
            this.btnCRC = new System.Windows.Forms.Button();
            this.cbCRCResponse = new System.Windows.Forms.CheckBox();
            this.cbCRCCommand = new System.Windows.Forms.CheckBox();
            this.gbNetSetup.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbState.SuspendLayout();
            this.gbServo.SuspendLayout();
            this.gbCSC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numJog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCSP)).BeginInit();
            this.gbPCIe.SuspendLayout();
            this.gbHome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHoming)).BeginInit();
            this.gbObject.SuspendLayout();
            this.gbOutput.SuspendLayout();
            this.gbClearAlm.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.contextMenuLog.SuspendLayout();
            this.gbMasterIO.SuspendLayout();
            this.gbMotion.SuspendLayout();
            this.gbDisplay.SuspendLayout();
            this.gbCRC.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(10, 20);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(64, 23);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.Text = "Open";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisConn
            // 
            this.btnDisConn.Enabled = false;
            this.btnDisConn.Location = new System.Drawing.Point(10, 49);
            this.btnDisConn.Name = "btnDisConn";
            this.btnDisConn.Size = new System.Drawing.Size(64, 23);
            this.btnDisConn.TabIndex = 2;
            this.btnDisConn.Text = "Close";
            this.btnDisConn.UseVisualStyleBackColor = true;
            this.btnDisConn.Click += new System.EventHandler(this.btnDisConn_Click);
            // 
            // btnSetAxis
            // 
            this.btnSetAxis.Location = new System.Drawing.Point(6, 19);
            this.btnSetAxis.Name = "btnSetAxis";
            this.btnSetAxis.Size = new System.Drawing.Size(88, 23);
            this.btnSetAxis.TabIndex = 3;
            this.btnSetAxis.Text = "SET_AXIS";
            this.btnSetAxis.UseVisualStyleBackColor = true;
            this.btnSetAxis.Click += new System.EventHandler(this.btnSetAxis_Click);
            // 
            // btnOP
            // 
            this.btnOP.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnOP.Location = new System.Drawing.Point(9, 128);
            this.btnOP.Name = "btnOP";
            this.btnOP.Size = new System.Drawing.Size(97, 46);
            this.btnOP.TabIndex = 4;
            this.btnOP.Text = "OP Mode";
            this.btnOP.UseVisualStyleBackColor = true;
            this.btnOP.Click += new System.EventHandler(this.btnOP_Click);
            // 
            // gbNetSetup
            // 
            this.gbNetSetup.Controls.Add(this.label26);
            this.gbNetSetup.Controls.Add(this.label24);
            this.gbNetSetup.Controls.Add(this.cmbGroup);
            this.gbNetSetup.Controls.Add(this.label21);
            this.gbNetSetup.Controls.Add(this.panel1);
            this.gbNetSetup.Controls.Add(this.label18);
            this.gbNetSetup.Controls.Add(this.label2);
            this.gbNetSetup.Controls.Add(this.label3);
            this.gbNetSetup.Controls.Add(this.label6);
            this.gbNetSetup.Controls.Add(this.label5);
            this.gbNetSetup.Controls.Add(this.label4);
            this.gbNetSetup.Controls.Add(this.label1);
            this.gbNetSetup.Controls.Add(this.cmbDCMode);
            this.gbNetSetup.Controls.Add(this.cmbOffset);
            this.gbNetSetup.Controls.Add(this.cmbDriveMode);
            this.gbNetSetup.Controls.Add(this.cmbCycleTime);
            this.gbNetSetup.Controls.Add(this.btnSetDC);
            this.gbNetSetup.Controls.Add(this.btnDriveMode);
            this.gbNetSetup.Controls.Add(this.btnSetAxis);
            this.gbNetSetup.Enabled = false;
            this.gbNetSetup.Location = new System.Drawing.Point(142, 31);
            this.gbNetSetup.Name = "gbNetSetup";
            this.gbNetSetup.Size = new System.Drawing.Size(592, 230);
            this.gbNetSetup.TabIndex = 6;
            this.gbNetSetup.TabStop = false;
            this.gbNetSetup.Text = "Net Setup";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(85, 103);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(32, 15);
            this.label26.TabIndex = 10;
            this.label26.Text = "Step";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(85, 84);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(33, 15);
            this.label24.TabIndex = 10;
            this.label24.Text = "HSP";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Items.AddRange(new object[] {
            "0 1",
            "2 3",
            "4 5",
            "6 7"});
            this.cmbGroup.Location = new System.Drawing.Point(9, 70);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(51, 23);
            this.cmbGroup.TabIndex = 9;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 52);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(43, 15);
            this.label21.TabIndex = 8;
            this.label21.Text = "Group";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbDCSync);
            this.panel1.Controls.Add(this.rbFreeRun);
            this.panel1.Location = new System.Drawing.Point(251, 192);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(215, 27);
            this.panel1.TabIndex = 6;
            // 
            // rbDCSync
            // 
            this.rbDCSync.AutoSize = true;
            this.rbDCSync.Checked = true;
            this.rbDCSync.Location = new System.Drawing.Point(108, 4);
            this.rbDCSync.Name = "rbDCSync";
            this.rbDCSync.Size = new System.Drawing.Size(84, 19);
            this.rbDCSync.TabIndex = 1;
            this.rbDCSync.TabStop = true;
            this.rbDCSync.Text = "DCSYNC";
            this.rbDCSync.UseVisualStyleBackColor = true;
            // 
            // rbFreeRun
            // 
            this.rbFreeRun.AutoSize = true;
            this.rbFreeRun.Location = new System.Drawing.Point(4, 3);
            this.rbFreeRun.Name = "rbFreeRun";
            this.rbFreeRun.Size = new System.Drawing.Size(76, 19);
            this.rbFreeRun.TabIndex = 0;
            this.rbFreeRun.TabStop = true;
            this.rbFreeRun.Text = "FreeRun";
            this.rbFreeRun.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(375, 158);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(63, 15);
            this.label18.TabIndex = 5;
            this.label18.Text = "DC Mode";
            this.label18.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(248, 158);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Offset";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(103, 200);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Drive Mode";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(85, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 15);
            this.label6.TabIndex = 5;
            this.label6.Text = "None";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(85, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 15);
            this.label5.TabIndex = 5;
            this.label5.Text = "IO";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(85, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 15);
            this.label4.TabIndex = 5;
            this.label4.Text = "Drive";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(104, 158);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Cycle Time";
            // 
            // cmbDCMode
            // 
            this.cmbDCMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDCMode.FormattingEnabled = true;
            this.cmbDCMode.Items.AddRange(new object[] {
            "Master Shift"});
            this.cmbDCMode.Location = new System.Drawing.Point(442, 155);
            this.cmbDCMode.Name = "cmbDCMode";
            this.cmbDCMode.Size = new System.Drawing.Size(98, 23);
            this.cmbDCMode.TabIndex = 4;
            this.cmbDCMode.Visible = false;
            // 
            // cmbOffset
            // 
            this.cmbOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOffset.FormattingEnabled = true;
            this.cmbOffset.Items.AddRange(new object[] {
            "65535"});
            this.cmbOffset.Location = new System.Drawing.Point(296, 155);
            this.cmbOffset.Name = "cmbOffset";
            this.cmbOffset.Size = new System.Drawing.Size(72, 23);
            this.cmbOffset.TabIndex = 4;
            this.cmbOffset.Visible = false;
            // 
            // cmbDriveMode
            // 
            this.cmbDriveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDriveMode.FormattingEnabled = true;
            this.cmbDriveMode.Items.AddRange(new object[] {
            "CSP",
            "CSV",
            "CST"});
            this.cmbDriveMode.Location = new System.Drawing.Point(183, 192);
            this.cmbDriveMode.Name = "cmbDriveMode";
            this.cmbDriveMode.Size = new System.Drawing.Size(59, 23);
            this.cmbDriveMode.TabIndex = 4;
            // 
            // cmbCycleTime
            // 
            this.cmbCycleTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCycleTime.FormattingEnabled = true;
            this.cmbCycleTime.Items.AddRange(new object[] {
            "250",
            "500",
            "1000",
            "2000",
            "4000",
            "8000"});
            this.cmbCycleTime.Location = new System.Drawing.Point(183, 154);
            this.cmbCycleTime.Name = "cmbCycleTime";
            this.cmbCycleTime.Size = new System.Drawing.Size(59, 23);
            this.cmbCycleTime.TabIndex = 4;
            // 
            // btnSetDC
            // 
            this.btnSetDC.Location = new System.Drawing.Point(6, 154);
            this.btnSetDC.Name = "btnSetDC";
            this.btnSetDC.Size = new System.Drawing.Size(88, 23);
            this.btnSetDC.TabIndex = 3;
            this.btnSetDC.Text = "Set DC";
            this.btnSetDC.UseVisualStyleBackColor = true;
            this.btnSetDC.Click += new System.EventHandler(this.btnSetDC_Click);
            // 
            // btnDriveMode
            // 
            this.btnDriveMode.Location = new System.Drawing.Point(6, 196);
            this.btnDriveMode.Name = "btnDriveMode";
            this.btnDriveMode.Size = new System.Drawing.Size(88, 23);
            this.btnDriveMode.TabIndex = 3;
            this.btnDriveMode.Text = "Drive Mode";
            this.btnDriveMode.UseVisualStyleBackColor = true;
            this.btnDriveMode.Click += new System.EventHandler(this.btnDriveMode_Click);
            // 
            // gbState
            // 
            this.gbState.Controls.Add(this.btnSafeOP);
            this.gbState.Controls.Add(this.btnPreOP);
            this.gbState.Controls.Add(this.btnInit);
            this.gbState.Controls.Add(this.btnOP);
            this.gbState.Enabled = false;
            this.gbState.Location = new System.Drawing.Point(741, 31);
            this.gbState.Name = "gbState";
            this.gbState.Size = new System.Drawing.Size(115, 184);
            this.gbState.TabIndex = 7;
            this.gbState.TabStop = false;
            this.gbState.Text = "State Control";
            // 
            // btnSafeOP
            // 
            this.btnSafeOP.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnSafeOP.Location = new System.Drawing.Point(19, 99);
            this.btnSafeOP.Name = "btnSafeOP";
            this.btnSafeOP.Size = new System.Drawing.Size(66, 23);
            this.btnSafeOP.TabIndex = 0;
            this.btnSafeOP.Text = "Safe OP";
            this.btnSafeOP.UseVisualStyleBackColor = true;
            this.btnSafeOP.Click += new System.EventHandler(this.btnSafeOP_Click);
            // 
            // btnPreOP
            // 
            this.btnPreOP.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnPreOP.Location = new System.Drawing.Point(6, 52);
            this.btnPreOP.Name = "btnPreOP";
            this.btnPreOP.Size = new System.Drawing.Size(102, 41);
            this.btnPreOP.TabIndex = 0;
            this.btnPreOP.Text = "Pre OP";
            this.btnPreOP.UseVisualStyleBackColor = true;
            this.btnPreOP.Click += new System.EventHandler(this.btnPreOP_Click);
            // 
            // btnInit
            // 
            this.btnInit.Location = new System.Drawing.Point(6, 24);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(102, 23);
            this.btnInit.TabIndex = 0;
            this.btnInit.Text = "Init";
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // gbServo
            // 
            this.gbServo.Controls.Add(this.btnServoOff);
            this.gbServo.Controls.Add(this.btnServoOn);
            this.gbServo.Enabled = false;
            this.gbServo.Location = new System.Drawing.Point(9, 64);
            this.gbServo.Name = "gbServo";
            this.gbServo.Size = new System.Drawing.Size(90, 93);
            this.gbServo.TabIndex = 8;
            this.gbServo.TabStop = false;
            this.gbServo.Text = "Servo";
            // 
            // btnServoOff
            // 
            this.btnServoOff.Location = new System.Drawing.Point(7, 54);
            this.btnServoOff.Name = "btnServoOff";
            this.btnServoOff.Size = new System.Drawing.Size(80, 23);
            this.btnServoOff.TabIndex = 0;
            this.btnServoOff.Text = "Servo Off";
            this.btnServoOff.UseVisualStyleBackColor = true;
            this.btnServoOff.Click += new System.EventHandler(this.btnServoOff_Click);
            // 
            // btnServoOn
            // 
            this.btnServoOn.Location = new System.Drawing.Point(6, 24);
            this.btnServoOn.Name = "btnServoOn";
            this.btnServoOn.Size = new System.Drawing.Size(80, 23);
            this.btnServoOn.TabIndex = 0;
            this.btnServoOn.Text = "Servo On";
            this.btnServoOn.UseVisualStyleBackColor = true;
            this.btnServoOn.Click += new System.EventHandler(this.btnServoOn_Click);
            // 
            // gbCSC
            // 
            this.gbCSC.Controls.Add(this.label28);
            this.gbCSC.Controls.Add(this.btnUpdateOutput);
            this.gbCSC.Controls.Add(this.label25);
            this.gbCSC.Controls.Add(this.txtOutput1);
            this.gbCSC.Controls.Add(this.CBValue10);
            this.gbCSC.Controls.Add(this.numJog);
            this.gbCSC.Controls.Add(this.label7);
            this.gbCSC.Controls.Add(this.cbCSPCont);
            this.gbCSC.Controls.Add(this.trackBarCSP);
            this.gbCSC.Controls.Add(this.btnJog);
            this.gbCSC.Location = new System.Drawing.Point(269, 56);
            this.gbCSC.Name = "gbCSC";
            this.gbCSC.Size = new System.Drawing.Size(279, 140);
            this.gbCSC.TabIndex = 8;
            this.gbCSC.TabStop = false;
            this.gbCSC.Text = "Cyclic Synchronous Command";
            // 
            // btnUpdateOutput
            // 
            this.btnUpdateOutput.Location = new System.Drawing.Point(218, 89);
            this.btnUpdateOutput.Name = "btnUpdateOutput";
            this.btnUpdateOutput.Size = new System.Drawing.Size(50, 25);
            this.btnUpdateOutput.TabIndex = 31;
            this.btnUpdateOutput.Text = "Set";
            this.btnUpdateOutput.UseVisualStyleBackColor = true;
            this.btnUpdateOutput.Click += new System.EventHandler(this.btnUpdateOutput_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 96);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(139, 15);
            this.label25.TabIndex = 30;
            this.label25.Text = "Output (0~0xFF)     0x";
            // 
            // txtOutput1
            // 
            this.txtOutput1.Location = new System.Drawing.Point(144, 91);
            this.txtOutput1.Name = "txtOutput1";
            this.txtOutput1.Size = new System.Drawing.Size(29, 25);
            this.txtOutput1.TabIndex = 29;
            this.txtOutput1.Text = "F";
            // 
            // CBValue10
            // 
            this.CBValue10.AutoSize = true;
            this.CBValue10.Location = new System.Drawing.Point(88, 66);
            this.CBValue10.Name = "CBValue10";
            this.CBValue10.Size = new System.Drawing.Size(57, 19);
            this.CBValue10.TabIndex = 5;
            this.CBValue10.Text = "X 10";
            this.CBValue10.UseVisualStyleBackColor = true;
            this.CBValue10.CheckedChanged += new System.EventHandler(this.CBValue10_CheckedChanged);
            // 
            // numJog
            // 
            this.numJog.Location = new System.Drawing.Point(226, 25);
            this.numJog.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numJog.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numJog.Name = "numJog";
            this.numJog.Size = new System.Drawing.Size(42, 25);
            this.numJog.TabIndex = 4;
            this.numJog.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(180, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 15);
            this.label7.TabIndex = 3;
            this.label7.Text = "0 x";
            // 
            // cbCSPCont
            // 
            this.cbCSPCont.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbCSPCont.AutoSize = true;
            this.cbCSPCont.Location = new System.Drawing.Point(24, 59);
            this.cbCSPCont.Name = "cbCSPCont";
            this.cbCSPCont.Size = new System.Drawing.Size(48, 25);
            this.cbCSPCont.TabIndex = 2;
            this.cbCSPCont.Text = "Cont.";
            this.cbCSPCont.UseVisualStyleBackColor = true;
            this.cbCSPCont.CheckedChanged += new System.EventHandler(this.cbCSPCont_CheckedChanged);
            // 
            // trackBarCSP
            // 
            this.trackBarCSP.Location = new System.Drawing.Point(79, 24);
            this.trackBarCSP.Maximum = 100;
            this.trackBarCSP.Minimum = -100;
            this.trackBarCSP.Name = "trackBarCSP";
            this.trackBarCSP.Size = new System.Drawing.Size(104, 56);
            this.trackBarCSP.TabIndex = 1;
            this.trackBarCSP.ValueChanged += new System.EventHandler(this.trackBarCSP_ValueChanged);
            // 
            // btnJog
            // 
            this.btnJog.Location = new System.Drawing.Point(23, 24);
            this.btnJog.Name = "btnJog";
            this.btnJog.Size = new System.Drawing.Size(49, 23);
            this.btnJog.TabIndex = 0;
            this.btnJog.Text = "Jog";
            this.btnJog.UseVisualStyleBackColor = true;
            this.btnJog.Click += new System.EventHandler(this.btnJog_Click);
            // 
            // gbPCIe
            // 
            this.gbPCIe.Controls.Add(this.btnReset);
            this.gbPCIe.Controls.Add(this.btnDisConn);
            this.gbPCIe.Controls.Add(this.btnConnect);
            this.gbPCIe.Location = new System.Drawing.Point(11, 35);
            this.gbPCIe.Name = "gbPCIe";
            this.gbPCIe.Size = new System.Drawing.Size(122, 80);
            this.gbPCIe.TabIndex = 9;
            this.gbPCIe.TabStop = false;
            this.gbPCIe.Text = "PCIe Connect";
            // 
            // btnReset
            // 
            this.btnReset.Enabled = false;
            this.btnReset.Font = new System.Drawing.Font("新細明體", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnReset.Location = new System.Drawing.Point(80, 25);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(31, 38);
            this.btnReset.TabIndex = 3;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // gbHome
            // 
            this.gbHome.Controls.Add(this.numHoming);
            this.gbHome.Controls.Add(this.btnGoHome);
            this.gbHome.Controls.Add(this.btnAbortHome);
            this.gbHome.Controls.Add(this.label17);
            this.gbHome.Controls.Add(this.txtHomeOffset);
            this.gbHome.Controls.Add(this.label16);
            this.gbHome.Enabled = false;
            this.gbHome.Location = new System.Drawing.Point(105, 53);
            this.gbHome.Name = "gbHome";
            this.gbHome.Size = new System.Drawing.Size(159, 137);
            this.gbHome.TabIndex = 10;
            this.gbHome.TabStop = false;
            this.gbHome.Text = "Home";
            // 
            // numHoming
            // 
            this.numHoming.Location = new System.Drawing.Point(110, 22);
            this.numHoming.Maximum = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.numHoming.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHoming.Name = "numHoming";
            this.numHoming.Size = new System.Drawing.Size(42, 25);
            this.numHoming.TabIndex = 4;
            this.numHoming.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnGoHome
            // 
            this.btnGoHome.Location = new System.Drawing.Point(25, 81);
            this.btnGoHome.Name = "btnGoHome";
            this.btnGoHome.Size = new System.Drawing.Size(111, 23);
            this.btnGoHome.TabIndex = 1;
            this.btnGoHome.Text = "Go Home";
            this.btnGoHome.UseVisualStyleBackColor = true;
            this.btnGoHome.Click += new System.EventHandler(this.btnGoHome_Click);
            // 
            // btnAbortHome
            // 
            this.btnAbortHome.Location = new System.Drawing.Point(25, 110);
            this.btnAbortHome.Name = "btnAbortHome";
            this.btnAbortHome.Size = new System.Drawing.Size(111, 23);
            this.btnAbortHome.TabIndex = 0;
            this.btnAbortHome.Text = "Abort Home";
            this.btnAbortHome.UseVisualStyleBackColor = true;
            this.btnAbortHome.Click += new System.EventHandler(this.btnAbortHome_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 58);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 15);
            this.label17.TabIndex = 0;
            this.label17.Text = "Home Offset";
            // 
            // txtHomeOffset
            // 
            this.txtHomeOffset.Location = new System.Drawing.Point(87, 53);
            this.txtHomeOffset.Name = "txtHomeOffset";
            this.txtHomeOffset.Size = new System.Drawing.Size(58, 25);
            this.txtHomeOffset.TabIndex = 2;
            this.txtHomeOffset.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(101, 15);
            this.label16.TabIndex = 0;
            this.label16.Text = "Homing Method";
            // 
            // gbObject
            // 
            this.gbObject.Controls.Add(this.label11);
            this.gbObject.Controls.Add(this.cbSlave);
            this.gbObject.Controls.Add(this.btnWrite);
            this.gbObject.Controls.Add(this.btnRead);
            this.gbObject.Controls.Add(this.txtSize);
            this.gbObject.Controls.Add(this.txtValue);
            this.gbObject.Controls.Add(this.txtSubIndex);
            this.gbObject.Controls.Add(this.txtIndex);
            this.gbObject.Controls.Add(this.label9);
            this.gbObject.Controls.Add(this.label14);
            this.gbObject.Controls.Add(this.label13);
            this.gbObject.Controls.Add(this.label12);
            this.gbObject.Controls.Add(this.label8);
            this.gbObject.Enabled = false;
            this.gbObject.Location = new System.Drawing.Point(572, 334);
            this.gbObject.Name = "gbObject";
            this.gbObject.Size = new System.Drawing.Size(287, 137);
            this.gbObject.TabIndex = 11;
            this.gbObject.TabStop = false;
            this.gbObject.Text = "SDO Read Write";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(75, 110);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 15);
            this.label11.TabIndex = 0;
            this.label11.Text = "SubIndex";
            // 
            // cbSlave
            // 
            this.cbSlave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSlave.Font = new System.Drawing.Font("細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbSlave.FormattingEnabled = true;
            this.cbSlave.Items.AddRange(new object[] {
            "All Slaves"});
            this.cbSlave.Location = new System.Drawing.Point(6, 35);
            this.cbSlave.Name = "cbSlave";
            this.cbSlave.Size = new System.Drawing.Size(114, 23);
            this.cbSlave.TabIndex = 1;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(203, 82);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(53, 23);
            this.btnWrite.TabIndex = 3;
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(109, 84);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(53, 23);
            this.btnRead.TabIndex = 3;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(218, 22);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(38, 25);
            this.txtSize.TabIndex = 2;
            this.txtSize.Text = "4";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(218, 52);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(39, 25);
            this.txtValue.TabIndex = 2;
            this.txtValue.Text = "0";
            // 
            // txtSubIndex
            // 
            this.txtSubIndex.Location = new System.Drawing.Point(54, 82);
            this.txtSubIndex.Name = "txtSubIndex";
            this.txtSubIndex.Size = new System.Drawing.Size(49, 25);
            this.txtSubIndex.TabIndex = 2;
            this.txtSubIndex.Text = "1";
            // 
            // txtIndex
            // 
            this.txtIndex.Location = new System.Drawing.Point(9, 81);
            this.txtIndex.Name = "txtIndex";
            this.txtIndex.Size = new System.Drawing.Size(39, 25);
            this.txtIndex.TabIndex = 2;
            this.txtIndex.Text = "6099";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(148, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 15);
            this.label9.TabIndex = 1;
            this.label9.Text = "Value(Dec)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(181, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(31, 15);
            this.label14.TabIndex = 1;
            this.label14.Text = "Size";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 17);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(38, 15);
            this.label13.TabIndex = 0;
            this.label13.Text = "Slave";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 109);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "Index(Hex)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 64);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 15);
            this.label8.TabIndex = 0;
            this.label8.Text = "Object";
            // 
            // gbOutput
            // 
            this.gbOutput.Controls.Add(this.label10);
            this.gbOutput.Controls.Add(this.cbOutput);
            this.gbOutput.Controls.Add(this.btnIOControl);
            this.gbOutput.Controls.Add(this.btnOutput);
            this.gbOutput.Enabled = false;
            this.gbOutput.Location = new System.Drawing.Point(571, 275);
            this.gbOutput.Name = "gbOutput";
            this.gbOutput.Size = new System.Drawing.Size(288, 51);
            this.gbOutput.TabIndex = 12;
            this.gbOutput.TabStop = false;
            this.gbOutput.Text = "Slave I/O";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(21, 15);
            this.label10.TabIndex = 2;
            this.label10.Text = "0x";
            // 
            // cbOutput
            // 
            this.cbOutput.Font = new System.Drawing.Font("細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbOutput.FormattingEnabled = true;
            this.cbOutput.Items.AddRange(new object[] {
            "0000",
            "5555",
            "AAAA",
            "FFFF"});
            this.cbOutput.Location = new System.Drawing.Point(34, 20);
            this.cbOutput.Name = "cbOutput";
            this.cbOutput.Size = new System.Drawing.Size(64, 23);
            this.cbOutput.TabIndex = 1;
            this.cbOutput.Text = "0000";
            // 
            // btnIOControl
            // 
            this.btnIOControl.Location = new System.Drawing.Point(198, 20);
            this.btnIOControl.Name = "btnIOControl";
            this.btnIOControl.Size = new System.Drawing.Size(84, 23);
            this.btnIOControl.TabIndex = 0;
            this.btnIOControl.Text = "IO Panel";
            this.btnIOControl.UseVisualStyleBackColor = true;
            this.btnIOControl.Click += new System.EventHandler(this.btnIOControl_Click);
            // 
            // btnOutput
            // 
            this.btnOutput.Location = new System.Drawing.Point(104, 20);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(89, 23);
            this.btnOutput.TabIndex = 0;
            this.btnOutput.Text = "Set Output";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // gbClearAlm
            // 
            this.gbClearAlm.Controls.Add(this.btnClearAlm);
            this.gbClearAlm.Controls.Add(this.cbSlave2);
            this.gbClearAlm.Controls.Add(this.label15);
            this.gbClearAlm.Controls.Add(this.gbCSC);
            this.gbClearAlm.Controls.Add(this.gbHome);
            this.gbClearAlm.Controls.Add(this.gbServo);
            this.gbClearAlm.Enabled = false;
            this.gbClearAlm.Location = new System.Drawing.Point(12, 267);
            this.gbClearAlm.Name = "gbClearAlm";
            this.gbClearAlm.Size = new System.Drawing.Size(554, 204);
            this.gbClearAlm.TabIndex = 14;
            this.gbClearAlm.TabStop = false;
            this.gbClearAlm.Text = "Drive";
            // 
            // btnClearAlm
            // 
            this.btnClearAlm.Location = new System.Drawing.Point(192, 27);
            this.btnClearAlm.Name = "btnClearAlm";
            this.btnClearAlm.Size = new System.Drawing.Size(88, 23);
            this.btnClearAlm.TabIndex = 0;
            this.btnClearAlm.Text = "Clear Alarm";
            this.btnClearAlm.UseVisualStyleBackColor = true;
            this.btnClearAlm.Click += new System.EventHandler(this.btnClearAlm_Click);
            // 
            // cbSlave2
            // 
            this.cbSlave2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSlave2.Font = new System.Drawing.Font("細明體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.cbSlave2.FormattingEnabled = true;
            this.cbSlave2.Items.AddRange(new object[] {
            "All Slaves"});
            this.cbSlave2.Location = new System.Drawing.Point(60, 25);
            this.cbSlave2.Name = "cbSlave2";
            this.cbSlave2.Size = new System.Drawing.Size(108, 23);
            this.cbSlave2.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(38, 15);
            this.label15.TabIndex = 0;
            this.label15.Text = "Slave";
            // 
            // bgwGetResp
            // 
            this.bgwGetResp.WorkerReportsProgress = true;
            this.bgwGetResp.WorkerSupportsCancellation = true;
            this.bgwGetResp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwGetResp_DoWork);
            this.bgwGetResp.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwGetResp_ProgressChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(873, 27);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.Text = "mainMenuStrip";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(63, 23);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // contextMenuLog
            // 
            this.contextMenuLog.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearAllToolStripMenuItem,
            this.saveAsFileToolStripMenuItem});
            this.contextMenuLog.Name = "contextMenuLog";
            this.contextMenuLog.Size = new System.Drawing.Size(161, 52);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(160, 24);
            this.clearAllToolStripMenuItem.Text = "Clear All";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // saveAsFileToolStripMenuItem
            // 
            this.saveAsFileToolStripMenuItem.Name = "saveAsFileToolStripMenuItem";
            this.saveAsFileToolStripMenuItem.Size = new System.Drawing.Size(160, 24);
            this.saveAsFileToolStripMenuItem.Text = "Save As File";
            this.saveAsFileToolStripMenuItem.Click += new System.EventHandler(this.saveAsFileToolStripMenuItem_Click);
            // 
            // saveFileLog
            // 
            this.saveFileLog.DefaultExt = "rtf";
            // 
            // gbMasterIO
            // 
            this.gbMasterIO.Controls.Add(this.btnMasterI);
            this.gbMasterIO.Controls.Add(this.btnMasterO);
            this.gbMasterIO.Controls.Add(this.txtOutputM);
            this.gbMasterIO.Controls.Add(this.label23);
            this.gbMasterIO.Enabled = false;
            this.gbMasterIO.Location = new System.Drawing.Point(12, 118);
            this.gbMasterIO.Name = "gbMasterIO";
            this.gbMasterIO.Size = new System.Drawing.Size(122, 72);
            this.gbMasterIO.TabIndex = 25;
            this.gbMasterIO.TabStop = false;
            this.gbMasterIO.Text = "Master I/O";
            // 
            // btnMasterI
            // 
            this.btnMasterI.Location = new System.Drawing.Point(63, 45);
            this.btnMasterI.Name = "btnMasterI";
            this.btnMasterI.Size = new System.Drawing.Size(53, 23);
            this.btnMasterI.TabIndex = 28;
            this.btnMasterI.Text = "Get I";
            this.btnMasterI.UseVisualStyleBackColor = true;
            this.btnMasterI.Click += new System.EventHandler(this.btnMasterI_Click);
            // 
            // btnMasterO
            // 
            this.btnMasterO.Location = new System.Drawing.Point(9, 45);
            this.btnMasterO.Name = "btnMasterO";
            this.btnMasterO.Size = new System.Drawing.Size(47, 23);
            this.btnMasterO.TabIndex = 28;
            this.btnMasterO.Text = "Set O";
            this.btnMasterO.UseVisualStyleBackColor = true;
            this.btnMasterO.Click += new System.EventHandler(this.btnMasterO_Click);
            // 
            // txtOutputM
            // 
            this.txtOutputM.Location = new System.Drawing.Point(81, 22);
            this.txtOutputM.Name = "txtOutputM";
            this.txtOutputM.Size = new System.Drawing.Size(29, 25);
            this.txtOutputM.TabIndex = 27;
            this.txtOutputM.Text = "3F";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 15);
            this.label23.TabIndex = 3;
            this.label23.Text = "(0~3F) 0x";
            // 
            // gbMotion
            // 
            this.gbMotion.Controls.Add(this.btnSetMotion);
            this.gbMotion.Location = new System.Drawing.Point(741, 221);
            this.gbMotion.Name = "gbMotion";
            this.gbMotion.Size = new System.Drawing.Size(120, 59);
            this.gbMotion.TabIndex = 9;
            this.gbMotion.TabStop = false;
            this.gbMotion.Text = "Motion Control";
            // 
            // btnSetMotion
            // 
            this.btnSetMotion.Location = new System.Drawing.Point(9, 23);
            this.btnSetMotion.Name = "btnSetMotion";
            this.btnSetMotion.Size = new System.Drawing.Size(104, 27);
            this.btnSetMotion.TabIndex = 0;
            this.btnSetMotion.Text = "Motion";
            this.btnSetMotion.UseVisualStyleBackColor = true;
            this.btnSetMotion.Click += new System.EventHandler(this.btnSetMotion_Click);
            // 
            // rbResp
            // 
            this.rbResp.AutoSize = true;
            this.rbResp.Checked = true;
            this.rbResp.Location = new System.Drawing.Point(98, 21);
            this.rbResp.Name = "rbResp";
            this.rbResp.Size = new System.Drawing.Size(80, 19);
            this.rbResp.TabIndex = 0;
            this.rbResp.TabStop = true;
            this.rbResp.Text = "Response";
            this.rbResp.UseVisualStyleBackColor = true;
            // 
            // rbCmd
            // 
            this.rbCmd.AutoSize = true;
            this.rbCmd.Location = new System.Drawing.Point(6, 21);
            this.rbCmd.Name = "rbCmd";
            this.rbCmd.Size = new System.Drawing.Size(86, 19);
            this.rbCmd.TabIndex = 1;
            this.rbCmd.TabStop = true;
            this.rbCmd.Text = "Command";
            this.rbCmd.UseVisualStyleBackColor = true;
            // 
            // gbDisplay
            // 
            this.gbDisplay.Controls.Add(this.btnGetStatus);
            this.gbDisplay.Controls.Add(this.label22);
            this.gbDisplay.Controls.Add(this.txtSDO);
            this.gbDisplay.Controls.Add(this.cmbSlave4);
            this.gbDisplay.Controls.Add(this.cmbSlave3);
            this.gbDisplay.Controls.Add(this.cmbSlave2);
            this.gbDisplay.Controls.Add(this.cmbSlave1);
            this.gbDisplay.Controls.Add(this.richtxtLog);
            this.gbDisplay.Controls.Add(this.labSlave13);
            this.gbDisplay.Controls.Add(this.labSlave9);
            this.gbDisplay.Controls.Add(this.labSlave5);
            this.gbDisplay.Controls.Add(this.labSlave1);
            this.gbDisplay.Controls.Add(this.label20);
            this.gbDisplay.Controls.Add(this.label19);
            this.gbDisplay.Controls.Add(this.txtSlave13);
            this.gbDisplay.Controls.Add(this.txtSlave9);
            this.gbDisplay.Controls.Add(this.txtSlave5);
            this.gbDisplay.Controls.Add(this.txtSlave1);
            this.gbDisplay.Controls.Add(this.txtMaster);
            this.gbDisplay.Controls.Add(this.rbResp);
            this.gbDisplay.Controls.Add(this.rbCmd);
            this.gbDisplay.Location = new System.Drawing.Point(2, 469);
            this.gbDisplay.Name = "gbDisplay";
            this.gbDisplay.Size = new System.Drawing.Size(857, 435);
            this.gbDisplay.TabIndex = 26;
            this.gbDisplay.TabStop = false;
            this.gbDisplay.Text = "Display";
            // 
            // btnGetStatus
            // 
            this.btnGetStatus.Location = new System.Drawing.Point(183, 17);
            this.btnGetStatus.Name = "btnGetStatus";
            this.btnGetStatus.Size = new System.Drawing.Size(75, 23);
            this.btnGetStatus.TabIndex = 43;
            this.btnGetStatus.Text = "Get Status";
            this.btnGetStatus.UseVisualStyleBackColor = true;
            this.btnGetStatus.Click += new System.EventHandler(this.btnGetStatus_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(3, 185);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 15);
            this.label22.TabIndex = 42;
            this.label22.Text = "SDO R/W";
            // 
            // txtSDO
            // 
            this.txtSDO.Location = new System.Drawing.Point(3, 202);
            this.txtSDO.Multiline = true;
            this.txtSDO.Name = "txtSDO";
            this.txtSDO.ReadOnly = true;
            this.txtSDO.Size = new System.Drawing.Size(161, 78);
            this.txtSDO.TabIndex = 41;
            this.txtSDO.TabStop = false;
            // 
            // cmbSlave4
            // 
            this.cmbSlave4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSlave4.FormattingEnabled = true;
            this.cmbSlave4.Items.AddRange(new object[] {
            "13~16",
            "29~32",
            "45~48",
            "61~64"});
            this.cmbSlave4.Location = new System.Drawing.Point(757, 39);
            this.cmbSlave4.Name = "cmbSlave4";
            this.cmbSlave4.Size = new System.Drawing.Size(70, 23);
            this.cmbSlave4.TabIndex = 39;
            // 
            // cmbSlave3
            // 
            this.cmbSlave3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSlave3.FormattingEnabled = true;
            this.cmbSlave3.Items.AddRange(new object[] {
            "09~12",
            "25~28",
            "41~44",
            "57~60"});
            this.cmbSlave3.Location = new System.Drawing.Point(583, 38);
            this.cmbSlave3.Name = "cmbSlave3";
            this.cmbSlave3.Size = new System.Drawing.Size(70, 23);
            this.cmbSlave3.TabIndex = 40;
            // 
            // cmbSlave2
            // 
            this.cmbSlave2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSlave2.FormattingEnabled = true;
            this.cmbSlave2.Items.AddRange(new object[] {
            "05~08",
            "21~24",
            "37~40",
            "53~56"});
            this.cmbSlave2.Location = new System.Drawing.Point(410, 39);
            this.cmbSlave2.Name = "cmbSlave2";
            this.cmbSlave2.Size = new System.Drawing.Size(70, 23);
            this.cmbSlave2.TabIndex = 37;
            // 
            // cmbSlave1
            // 
            this.cmbSlave1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSlave1.FormattingEnabled = true;
            this.cmbSlave1.Items.AddRange(new object[] {
            "01~04",
            "17~20",
            "33~36",
            "49~52"});
            this.cmbSlave1.Location = new System.Drawing.Point(239, 43);
            this.cmbSlave1.Name = "cmbSlave1";
            this.cmbSlave1.Size = new System.Drawing.Size(70, 23);
            this.cmbSlave1.TabIndex = 38;
            // 
            // richtxtLog
            // 
            this.richtxtLog.ContextMenuStrip = this.contextMenuLog;
            this.richtxtLog.HideSelection = false;
            this.richtxtLog.Location = new System.Drawing.Point(2, 299);
            this.richtxtLog.Name = "richtxtLog";
            this.richtxtLog.ReadOnly = true;
            this.richtxtLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.richtxtLog.Size = new System.Drawing.Size(168, 128);
            this.richtxtLog.TabIndex = 36;
            this.richtxtLog.Text = "";
            // 
            // labSlave13
            // 
            this.labSlave13.AutoSize = true;
            this.labSlave13.Location = new System.Drawing.Point(677, 46);
            this.labSlave13.Name = "labSlave13";
            this.labSlave13.Size = new System.Drawing.Size(74, 15);
            this.labSlave13.TabIndex = 34;
            this.labSlave13.Text = "Slave13~16";
            // 
            // labSlave9
            // 
            this.labSlave9.AutoSize = true;
            this.labSlave9.Location = new System.Drawing.Point(510, 46);
            this.labSlave9.Name = "labSlave9";
            this.labSlave9.Size = new System.Drawing.Size(67, 15);
            this.labSlave9.TabIndex = 35;
            this.labSlave9.Text = "Slave9~12";
            // 
            // labSlave5
            // 
            this.labSlave5.AutoSize = true;
            this.labSlave5.Location = new System.Drawing.Point(343, 47);
            this.labSlave5.Name = "labSlave5";
            this.labSlave5.Size = new System.Drawing.Size(60, 15);
            this.labSlave5.TabIndex = 31;
            this.labSlave5.Text = "Slave5~8";
            // 
            // labSlave1
            // 
            this.labSlave1.AutoSize = true;
            this.labSlave1.Location = new System.Drawing.Point(173, 47);
            this.labSlave1.Name = "labSlave1";
            this.labSlave1.Size = new System.Drawing.Size(60, 15);
            this.labSlave1.TabIndex = 32;
            this.labSlave1.Text = "Slave1~4";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(9, 47);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(46, 15);
            this.label20.TabIndex = 33;
            this.label20.Text = "Master";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 281);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 15);
            this.label19.TabIndex = 30;
            this.label19.Text = "Log";
            // 
            // txtSlave13
            // 
            this.txtSlave13.Location = new System.Drawing.Point(680, 64);
            this.txtSlave13.Multiline = true;
            this.txtSlave13.Name = "txtSlave13";
            this.txtSlave13.ReadOnly = true;
            this.txtSlave13.Size = new System.Drawing.Size(161, 363);
            this.txtSlave13.TabIndex = 26;
            this.txtSlave13.TabStop = false;
            // 
            // txtSlave9
            // 
            this.txtSlave9.Location = new System.Drawing.Point(513, 64);
            this.txtSlave9.Multiline = true;
            this.txtSlave9.Name = "txtSlave9";
            this.txtSlave9.ReadOnly = true;
            this.txtSlave9.Size = new System.Drawing.Size(161, 363);
            this.txtSlave9.TabIndex = 25;
            this.txtSlave9.TabStop = false;
            // 
            // txtSlave5
            // 
            this.txtSlave5.Location = new System.Drawing.Point(343, 64);
            this.txtSlave5.Multiline = true;
            this.txtSlave5.Name = "txtSlave5";
            this.txtSlave5.ReadOnly = true;
            this.txtSlave5.Size = new System.Drawing.Size(161, 363);
            this.txtSlave5.TabIndex = 27;
            this.txtSlave5.TabStop = false;
            // 
            // txtSlave1
            // 
            this.txtSlave1.Location = new System.Drawing.Point(176, 64);
            this.txtSlave1.Multiline = true;
            this.txtSlave1.Name = "txtSlave1";
            this.txtSlave1.ReadOnly = true;
            this.txtSlave1.Size = new System.Drawing.Size(161, 363);
            this.txtSlave1.TabIndex = 29;
            this.txtSlave1.TabStop = false;
            // 
            // txtMaster
            // 
            this.txtMaster.Location = new System.Drawing.Point(9, 64);
            this.txtMaster.Multiline = true;
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.ReadOnly = true;
            this.txtMaster.Size = new System.Drawing.Size(161, 114);
            this.txtMaster.TabIndex = 28;
            this.txtMaster.TabStop = false;
            // 
            // gbCRC
            // 
            this.gbCRC.Controls.Add(this.btnCRC);
            this.gbCRC.Controls.Add(this.cbCRCResponse);
            this.gbCRC.Controls.Add(this.cbCRCCommand);
            this.gbCRC.Enabled = false;
            this.gbCRC.Location = new System.Drawing.Point(12, 196);
            this.gbCRC.Name = "gbCRC";
            this.gbCRC.Size = new System.Drawing.Size(122, 72);
            this.gbCRC.TabIndex = 27;
            this.gbCRC.TabStop = false;
            this.gbCRC.Text = "CRC Setting";
            // 
            // btnCRC
            // 
            this.btnCRC.Location = new System.Drawing.Point(81, 43);
            this.btnCRC.Name = "btnCRC";
            this.btnCRC.Size = new System.Drawing.Size(39, 23);
            this.btnCRC.TabIndex = 27;
            this.btnCRC.Text = "Set";
            this.btnCRC.UseVisualStyleBackColor = true;
            this.btnCRC.Click += new System.EventHandler(this.btnCRC_Click);
            // 
            // cbCRCResponse
            // 
            this.cbCRCResponse.AutoSize = true;
            this.cbCRCResponse.Checked = true;
            this.cbCRCResponse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCRCResponse.Location = new System.Drawing.Point(6, 46);
            this.cbCRCResponse.Name = "cbCRCResponse";
            this.cbCRCResponse.Size = new System.Drawing.Size(81, 19);
            this.cbCRCResponse.TabIndex = 0;
            this.cbCRCResponse.Text = "Response";
            this.cbCRCResponse.UseVisualStyleBackColor = true;
            // 
            // cbCRCCommand
            // 
            this.cbCRCCommand.AutoSize = true;
            this.cbCRCCommand.Location = new System.Drawing.Point(7, 25);
            this.cbCRCCommand.Name = "cbCRCCommand";
            this.cbCRCCommand.Size = new System.Drawing.Size(87, 19);
            this.cbCRCCommand.TabIndex = 0;
            this.cbCRCCommand.Text = "Command";
            this.cbCRCCommand.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(144, 118);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(29, 15);
            this.label28.TabIndex = 33;
            this.label28.Text = "0~7";
            // 
            // frmITE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(873, 916);
            this.Controls.Add(this.gbCRC);
            this.Controls.Add(this.gbMotion);
            this.Controls.Add(this.gbMasterIO);
            this.Controls.Add(this.gbClearAlm);
            this.Controls.Add(this.gbOutput);
            this.Controls.Add(this.gbObject);
            this.Controls.Add(this.gbPCIe);
            this.Controls.Add(this.gbState);
            this.Controls.Add(this.gbNetSetup);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.gbDisplay);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmITE";
            this.Text = "TELTAVIA ECM PCIe Integrated Test Environment (12Byte)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.gbNetSetup.ResumeLayout(false);
            this.gbNetSetup.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbState.ResumeLayout(false);
            this.gbServo.ResumeLayout(false);
            this.gbCSC.ResumeLayout(false);
            this.gbCSC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numJog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCSP)).EndInit();
            this.gbPCIe.ResumeLayout(false);
            this.gbHome.ResumeLayout(false);
            this.gbHome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHoming)).EndInit();
            this.gbObject.ResumeLayout(false);
            this.gbObject.PerformLayout();
            this.gbOutput.ResumeLayout(false);
            this.gbOutput.PerformLayout();
            this.gbClearAlm.ResumeLayout(false);
            this.gbClearAlm.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuLog.ResumeLayout(false);
            this.gbMasterIO.ResumeLayout(false);
            this.gbMasterIO.PerformLayout();
            this.gbMotion.ResumeLayout(false);
            this.gbDisplay.ResumeLayout(false);
            this.gbDisplay.PerformLayout();
            this.gbCRC.ResumeLayout(false);
            this.gbCRC.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        internal System.Windows.Forms.Button btnConnect;
        internal System.Windows.Forms.Button btnDisConn;
        internal System.Windows.Forms.Button btnSetAxis;
        internal System.Windows.Forms.Button btnOP;
        internal System.Windows.Forms.GroupBox gbNetSetup;
        internal System.Windows.Forms.Button btnDriveMode;
        internal System.Windows.Forms.Button btnSetDC;
        private System.Windows.Forms.GroupBox gbState;
        internal System.Windows.Forms.Button btnSafeOP;
        internal System.Windows.Forms.Button btnPreOP;
        internal System.Windows.Forms.Button btnInit;
        private System.Windows.Forms.GroupBox gbServo;
        internal System.Windows.Forms.Button btnServoOff;
        internal System.Windows.Forms.Button btnServoOn;
        private System.Windows.Forms.GroupBox gbCSC;
        internal System.Windows.Forms.Button btnJog;
        internal System.Windows.Forms.TrackBar trackBarCSP;
        private System.Windows.Forms.GroupBox gbPCIe;
        internal System.Windows.Forms.ComboBox cmbCycleTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbOffset;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox cmbDriveMode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbFreeRun;
        private System.Windows.Forms.RadioButton rbDCSync;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbCSPCont;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gbHome;
        internal System.Windows.Forms.Button btnGoHome;
        internal System.Windows.Forms.Button btnAbortHome;
        internal System.Windows.Forms.NumericUpDown numJog;
        private System.Windows.Forms.GroupBox gbObject;
        internal System.Windows.Forms.Button btnWrite;
        internal System.Windows.Forms.Button btnRead;
        internal System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.TextBox txtIndex;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gbOutput;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbOutput;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.TextBox txtSubIndex;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox gbClearAlm;
        private System.Windows.Forms.ComboBox cbSlave;
        internal System.Windows.Forms.Button btnClearAlm;
        private System.Windows.Forms.ComboBox cbSlave2;
        private System.Windows.Forms.Label label15;
        private System.ComponentModel.BackgroundWorker bgwGetResp;
        internal System.Windows.Forms.NumericUpDown numHoming;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnIOControl;
        private System.Windows.Forms.Label label17;
        internal System.Windows.Forms.TextBox txtHomeOffset;
        private System.Windows.Forms.CheckBox CBValue10;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbDCMode;
        private System.Windows.Forms.ContextMenuStrip contextMenuLog;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsFileToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileLog;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.GroupBox gbMasterIO;
        internal System.Windows.Forms.Button btnMasterO;
        internal System.Windows.Forms.TextBox txtOutputM;
        private System.Windows.Forms.Label label23;
        internal System.Windows.Forms.Button btnMasterI;
        private System.Windows.Forms.GroupBox gbMotion;
        internal System.Windows.Forms.Button btnSetMotion;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnUpdateOutput;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtOutput1;
        private System.Windows.Forms.RadioButton rbResp;
        private System.Windows.Forms.RadioButton rbCmd;
        private System.Windows.Forms.GroupBox gbDisplay;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtSDO;
        private System.Windows.Forms.ComboBox cmbSlave4;
        private System.Windows.Forms.ComboBox cmbSlave3;
        private System.Windows.Forms.ComboBox cmbSlave2;
        private System.Windows.Forms.ComboBox cmbSlave1;
        private System.Windows.Forms.RichTextBox richtxtLog;
        private System.Windows.Forms.Label labSlave13;
        private System.Windows.Forms.Label labSlave9;
        private System.Windows.Forms.Label labSlave5;
        private System.Windows.Forms.Label labSlave1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtSlave13;
        private System.Windows.Forms.TextBox txtSlave9;
        private System.Windows.Forms.TextBox txtSlave5;
        private System.Windows.Forms.TextBox txtSlave1;
        private System.Windows.Forms.TextBox txtMaster;
        private System.Windows.Forms.Button btnGetStatus;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox gbCRC;
        private System.Windows.Forms.Button btnCRC;
        private System.Windows.Forms.CheckBox cbCRCResponse;
        private System.Windows.Forms.CheckBox cbCRCCommand;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label label28;

        private select[] selectIcon = new select[16];
        private int[] slaveTypeSelected = new int[64];
        private int preGroup=-1;
		private int fifoRemain=5;
        internal bool isOpen = false;
        internal bool inHomingMode = false;
        internal bool goHomeStart = false;
        internal bool goHomeFinish = false;
        internal byte DriveCnt = 0;
        internal byte IOCnt = 0;
        internal byte HSPCnt = 0;
        internal byte StepCnt = 0;
        private byte stateCheck = 0;
        private byte slavesCheck = 0;
        private uint[] Topology = new uint[8];
        internal int timeToRead = 10;     //短一點會讀取失敗，讀失敗的話會全block
        internal int timesToShow = 50;   //多少次Tick更新畫面，0會淹沒畫面、程式反應會慢
	
        internal enum state : int
        {
            Init = 0x01,
            PreOP = 0x02,
            SafeOP = 0x04,
            OP = 0x08,
            FI = 0x11,
            FP = 0x12,
            FS = 0x14,
            FO = 0x18
        }
        
        private int[] TargetPosition;
        private frmMotionControl frmMotion;
        public static bool motionSending = false;

        private uint slaveOutput1 = 0;
        private uint CSP_Value = 0;
        private int tempCnt = 0;
        private state requestedState;
        private bool SDOClear = false;
        internal uint[] outputValue;
        internal byte[] IOSlaves;
        internal byte[] DriveSlaves;
        private int readOK = 0;
        private int CRCErrorCnt = 0;
        private bool disableCRCCheck = false;
        private state nowState;
    }
}
