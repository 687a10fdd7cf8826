/*
 * Drives a PCIe motion-control master from a Windows Forms test panel. Each handler fills the
 * shared NEXTWPCIe command buffer (slot 0 for the master, slots 1–64 for slaves by slave number,
 * slot 65 for SDO requests) and sends it through PCIeTxRx, which stamps a CRC and runs one
 * write-read under a lock. A BackgroundWorker keeps reading under the same lock and reports to the
 * UI thread every 50 polls; bgwGetResp_ProgressChanged then shows the response, confirms requested
 * state changes, counts slaves and follows homing. slaveTypeSelected holds one type code per slave
 * (0 drive, 1 IO, 2 HSP, 3 Step), is edited 16 slaves at a time through the select icons, and is
 * saved to userdata.ini on close and loaded on Shown. Continuous jog and Motion run their send
 * loops on the UI thread, kept responsive with DoEvents, and set motionSending so other handlers
 * only write into the buffer and leave the sending to the loop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ECM_PCIeITE
{
	public partial class frmITE : Form
	{
		public frmITE()
		{
			InitializeComponent();
            // Selecting index 0 in every drop-down makes the text-based parsing in btnSetDC_Click
            // and btnDriveMode_Click work before any saved settings are loaded.
            cmbCycleTime.SelectedIndex = cmbOffset.SelectedIndex = cmbDriveMode.SelectedIndex = cmbDCMode.SelectedIndex = 0;
            // 增加select icon
            for (int i = 0; i < 16; i++)
            {
                // The 16 icons sit side by side, 25 pixels apart, and always show one group of 16
                // slaves; cmbGroup_SelectedIndexChanged relabels and refills them.
                selectIcon[i] = new select();
                selectIcon[i].Location = new Point(130 + 25 * i, 32);
                selectIcon[i].AutoSize = false;
                selectIcon[i].Size = new System.Drawing.Size(20, 113);                
                selectIcon[i].labNum.Text = (i+1).ToString();
                gbNetSetup.Controls.Add(selectIcon[i]);
            }
            // These are sized for the full 64 slaves; TargetPosition is indexed by slave number
            // minus one. outputValue is sized later, by checkTopology.
            IOSlaves = new byte[64];
            DriveSlaves = new byte[64];
            TargetPosition = new int[64];
            motionSending = false;
        }

        /// <summary>
        /// Enables the panels that suit the confirmed master state: Init allows only state changes,
        /// PreOP adds network setup and SDO access, SafeOP adds homing setup without Go Home, and
        /// OP enables everything except network setup. Fault states and other values fall through
        /// and change nothing but gbState.
        /// </summary>
        private void buttonControl(state s)
        {
            switch (s)
            {
                case state.Init:
                    gbNetSetup.Enabled = gbOutput.Enabled = gbServo.Enabled = gbCSC.Enabled = gbMotion.Enabled = gbHome.Enabled = gbObject.Enabled = gbClearAlm.Enabled = false;
                    break;
                case state.PreOP:
                    gbOutput.Enabled = gbServo.Enabled = gbCSC.Enabled = gbMotion.Enabled = gbHome.Enabled = gbClearAlm.Enabled= false;
                    gbNetSetup.Enabled = gbObject.Enabled = true;
                    break;
                case state.SafeOP:
                    btnGoHome.Enabled = false;
                    gbNetSetup.Enabled = gbOutput.Enabled = gbServo.Enabled = gbCSC.Enabled = gbMotion.Enabled = gbClearAlm.Enabled = false;
                    gbHome.Enabled = gbObject.Enabled = true;
                    btnAbortHome.Enabled = numHoming.Enabled = true;
                    break;
                case state.OP:
                    gbNetSetup.Enabled = false;
                    btnAbortHome.Enabled = numHoming.Enabled = true;
                    btnGoHome.Enabled = true;
                    gbObject.Enabled = gbServo.Enabled=gbClearAlm.Enabled =true;
                    gbCSC.Enabled = gbMotion.Enabled = gbHome.Enabled = true;
                    // outputValue is created in checkTopology with one entry per IO slave, so the
                    // Slave I/O panel opens only when at least one IO slave is configured.
                    gbOutput.Enabled = outputValue.Length > 0;
                    break;
            }
            gbState.Enabled = true;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // OpenECMPCIe returns 0 on success; any other value leaves every panel disabled.
            if (NEXTWPCIe_dotNET.NEXTWPCIe.OpenECMPCIe() == 0)
            {
                isOpen = true;
                btnConnect.Enabled = false;
                btnReset.Enabled=btnDisConn.Enabled = gbState.Enabled = gbMasterIO.Enabled = gbCRC.Enabled = true;
                resetCmd();
                // The master slot carries command 0xF0 in two frames; stateCheck = 1 then makes
                // the next progress report read the state and kit version from the response and
                // update the title.
                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 0xF0;
                PCIeTxRx();
                PCIeTxRx();
                stateCheck = 1;
                // The worker is started only once; a second connect after a disconnect restarts it
                // only if the earlier run has already ended.
                if (!bgwGetResp.IsBusy) bgwGetResp.RunWorkerAsync();
                checkTopology();
                logMessage("Connect");
            }
            else
            { 
                System.Windows.Forms.MessageBox.Show("Open Failed."+Environment.NewLine+"No Slaves found.");
                logMessage("Connect Failed",true);
            }
        }        
        internal void logMessage(string msg, bool isError = false)
        {
            // Setting SelectionColor with nothing selected colours the text appended next, so each
            // log line keeps its own red or black.
            richtxtLog.SelectionColor = isError? Color.Red: Color.Black;
            richtxtLog.AppendText(DateTime.Now.ToString("MM-dd HH:mm:ss ") + " " + msg + "\r\n");
        }

        private void btnDisConn_Click(object sender, EventArgs e)
        {
            // Unchecking the continuous button makes the loop in cbCSPCont_CheckedChanged exit;
            // isOpen = false also makes the worker return on its next pass.
            cbCSPCont.Checked = false;
            bgwGetResp.CancelAsync();
            btnReset.Enabled = btnDisConn.Enabled = isOpen = false;
            gbNetSetup.Enabled = gbState.Enabled = gbServo.Enabled = gbCSC.Enabled = gbMotion.Enabled = gbOutput.Enabled = gbHome.Enabled = gbObject.Enabled = gbClearAlm.Enabled=gbMasterIO.Enabled=gbCRC.Enabled= false;
            btnConnect.Enabled = true;
            NEXTWPCIe_dotNET.NEXTWPCIe.CloseECMPCIe();
            logMessage("Closed");
        }

        /// <summary>
        /// slavesCheck = 1 asks the next progress report to log the slave count if the master
        /// answers with response code 2.
        /// </summary>
        private void btnSetAxis_Click(object sender, EventArgs e)
        {
            slavesCheck = 1;
            checkTopology();

            resetCmd();
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 0x02;
            // One frame per topology word: Parm carries the word number 0–7 and Data1 packs eight
            // slaves, four bits each.
            for (ushort i = 0; i < 8; i++)
            {
                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Parm = i;
                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data1 = Topology[i];
                PCIeTxRx();
            }
            logMessage("Set Axis- " + Environment.NewLine + DriveCnt + " drive, " + IOCnt + " IO, " + HSPCnt + " HSP and " + StepCnt + " Step.");
        }

        /// <summary>
        /// Rebuilds the slave lists, counters and packed Topology words from slaveTypeSelected.
        /// Calling cmbGroup_SelectedIndexChanged first copies the 16 icons shown on screen back
        /// into slaveTypeSelected, so edits not yet committed by a group change are counted.
        /// </summary>
        private void checkTopology()
        {
            cmbGroup_SelectedIndexChanged(null, null);
            HSPCnt = StepCnt = IOCnt= DriveCnt = 0;
            for (int i = 0; i < Topology.Length; i++) Topology[i] = 0;
            // cbSlave lists only configured slaves, so btnRead and btnWrite use list position + 1
            // as the slave number; this matches while the configured slaves run consecutively from
            // slave 1. cbSlave2 keeps "All Slaves" at index 0 for the same reason.
            cbSlave.Items.Clear();
            cbSlave2.Items.Clear();
            cbSlave2.Items.Add("All Slaves");
            for (int i = 0; i < 64; i++)
            {
                // Type codes other than 0–3 are skipped and add nothing to the lists, counters or
                // Topology.
                switch (slaveTypeSelected[i])
                {
                    case 0:                        
                        DriveSlaves[DriveCnt] = (byte)(i + 1);
                        DriveCnt++;
                        cbSlave.Items.Add((i + 1) + " (Drive)");
                        cbSlave2.Items.Add((i + 1) + " (Drive)");
                        break;
                    case 1:
                        cbSlave.Items.Add((i + 1) + " (IO)");
                        cbSlave2.Items.Add((i + 1) + " (IO)");
                        IOSlaves[IOCnt] = (byte)(i + 1);
                        IOCnt++;
                        // Slave index i goes into word i / 8 at nibble i % 8 with the type code as
                        // its value. Example: slave 10 (i = 9) as HSP adds 2 × 16 = 32 to
                        // Topology[1]. Drives add 0, so an all-drive word stays 0.
                        Topology[i / 8] += (uint)(Math.Pow(16, i % 8));
                        break;
                    case 2:
                        HSPCnt++;
                        cbSlave.Items.Add((i + 1) + " (HSP)");
                        cbSlave2.Items.Add((i + 1) + " (HSP)");
                        Topology[i / 8] += (uint)(Math.Pow(16, (i % 8)) * 2);
                        break;
                    case 3:
                        StepCnt++;
                        cbSlave.Items.Add((i + 1) + " (Step)");
                        cbSlave2.Items.Add((i + 1) + " (Step)");
                        Topology[i / 8] += (uint)(Math.Pow(16, (i % 8)) * 3);
                        break;
                }
            }
            // These group entries are read by slaveAnalysis, which picks the slave range and type
            // from the text.
            if (DriveCnt > 0)
            {                
                cbSlave2.Items.Add("All Drive");
            }
            if (HSPCnt > 0)
            {                
                cbSlave2.Items.Add("All HSP");
            }
            if (StepCnt > 0)
            {                
                cbSlave2.Items.Add("All Step");
            }
            // The array is recreated, so output values set before a topology change are dropped.
            outputValue = new uint[IOCnt];
            cbSlave.SelectedIndex = cbSlave2.SelectedIndex = 0;
        }

        public static void resetCmd()
        {
            NEXTWPCIe_dotNET.NEXTWPCIe.ClearCmdData();
        }

        /// <summary>
        /// Walks the master up to OP. Each intermediate step is followed by a one-second pause and
        /// DoEvents, so queued progress reports can update nowState before the next check reads it.
        /// </summary>
        private void btnOP_Click(object sender, EventArgs e)
        {
            if (nowState == state.Init)
            {
                btnPreOP.PerformClick();
                System.Threading.Thread.Sleep(1000);
                System.Windows.Forms.Application.DoEvents();
            }
            gbState.Enabled = false;
            // From PreOP the axis layout, DC timing and drive mode are sent in that order before
            // the OP request; the existing comment notes that leaving out the pause makes the step
            // fail.
            if (nowState == state.PreOP)
            {
                btnSetAxis.PerformClick();
                System.Threading.Thread.Sleep(1000);//關掉會失敗
                System.Windows.Forms.Application.DoEvents();
                btnSetDC.PerformClick();
                System.Threading.Thread.Sleep(1000);
                System.Windows.Forms.Application.DoEvents();
                btnDriveMode.PerformClick();
                System.Threading.Thread.Sleep(1000);
                System.Windows.Forms.Application.DoEvents();
            }
            logMessage("Change to OP");
            resetCmd();
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 1;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Parm = 0;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data1 = (uint)state.OP;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data2 = 0;
            PCIeTxRx();
            requestedState = state.OP;
            // Values of 10 and above put ProgressChanged into confirm mode. Starting from 20 it
            // waits through eleven mismatching reports before giving up, at least about half a
            // second each (50 polls × 10 ms).
            stateCheck = 20;
        }

        /// <summary>
        /// Sends one drive-mode command to all 64 slave slots whatever their configured type. CSP
        /// maps to 8, CSV to 9 and CST to 10. The list is drop-down-only, so the default branch
        /// runs only when nothing is selected.
        /// </summary>
        private void btnDriveMode_Click(object sender, EventArgs e)
        {
            resetCmd();
            uint driveMode;
            switch(cmbDriveMode.Text)
            {
                case "CSP":
                    driveMode = 8;
                    // Only CSP shows the Jog button; the other modes rely on continuous sending or
                    // Motion.
                    btnJog.Visible = true;  //fix pulse
                    break;
                case "CSV":
                    driveMode = 9;
                    btnJog.Visible = false;
                    break;
                case "CST":
                    driveMode = 10;
                    btnJog.Visible = false;
                    break;
                default:
                    driveMode = 8;
                    break;  
            }
            // Data2 carries 0 for free run and 1 for DC sync.
            uint DCSync = (uint)(rbFreeRun.Checked ? 0 : 1);
            for (int i = 1; i < 65; i++)
            {                 
               NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 6;
               NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Parm = 0;
               NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = driveMode;
               NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data2 = DCSync;                    
            }
            PCIeTxRx();
            logMessage("Set Drive Mode = " + cmbDriveMode.Text + ", " + (rbFreeRun.Checked ? "FREERUN" : "DCSYNC"));
        }

        /// <summary>
        /// No resetCmd here, so slots other than 0 go out with whatever the previous call left in
        /// the buffer.
        /// </summary>
        private void btnSetDC_Click(object sender, EventArgs e)
        {
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 3;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Parm = 0;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data1 = uint.Parse(cmbCycleTime.Text);
            // The low 16 bits carry the offset and the high 16 bits the DC mode index. Example:
            // offset 65535 with mode index 0 gives 0x0000FFFF.
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data2 = uint.Parse(cmbOffset.Text) + (uint)cmbDCMode.SelectedIndex * 65536;
            PCIeTxRx();
            logMessage("Set Cycle Time = " + cmbCycleTime.Text + "\r\n Set Offset = " + cmbOffset.Text + "\r\n Set Mode = " + cmbDCMode.Text);
        }

        private void btnPreOP_Click(object sender, EventArgs e)
        {
            logMessage("Change to PreOP");
            resetCmd();
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 1;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Parm = 0;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data1 = (uint)state.PreOP;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data2 = 0;
            PCIeTxRx();
            gbState.Enabled = false;
            requestedState = state.PreOP;
            // Confirm mode with 14 leaves five mismatching reports before the request is reported
            // as failed.
            stateCheck = 14;
            // After the request goes out, an empty frame follows so the buffer no longer holds the
            // state command.
            resetCmd();
            PCIeTxRx();
        }

        /// <summary>
        /// Same sequence as btnOP_Click but stops at SafeOP and has no step up from Init.
        /// </summary>
        private void btnSafeOP_Click(object sender, EventArgs e)
        {
            gbState.Enabled = false;
            if (nowState == state.PreOP)
            {
                btnSetAxis.PerformClick();
                System.Threading.Thread.Sleep(1000);//關掉會失敗
                System.Windows.Forms.Application.DoEvents();
                btnSetDC.PerformClick();
                System.Threading.Thread.Sleep(1000);
                System.Windows.Forms.Application.DoEvents();
                btnDriveMode.PerformClick();
                System.Threading.Thread.Sleep(1000);
                System.Windows.Forms.Application.DoEvents();
            }
            logMessage("Change to SafeOP");
            resetCmd();
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 1;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Parm = 0;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data1 = (uint)state.SafeOP;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data2 = 0;
            PCIeTxRx();
            System.Threading.Thread.Sleep(10);
            requestedState = state.SafeOP;
            stateCheck = 20;
            resetCmd();
            PCIeTxRx();
        }

        /// <summary>
        /// Servo-on goes to the selected slaves. IO slaves are skipped and the loop stops at the
        /// first slave marked 15.
        /// </summary>
        private void btnServoOn_Click(object sender, EventArgs e)
        {
            resetCmd();
            int startSlave, endSlave, slaveType;
            bool allSlaves;
            slaveAnalysis(out allSlaves, out startSlave, out endSlave, out slaveType);
            for (int i = startSlave; i <= endSlave; i++)
            {
                if (slaveTypeSelected[i - 1] == 1) continue;
                if (slaveTypeSelected[i - 1] == 15) break;
                if (slaveTypeSelected[i - 1] == slaveType || allSlaves)
                    NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x11;
            }
            PCIeTxRx();
            // In CSP, slavesCheck = 13 counts down through progress reports that are not code 2;
            // on the third one ProgressChanged copies each motion slave's reported position into
            // TargetPosition, so later absolute targets start where the axis is. CSV and CST
            // instead send a velocity or torque command with Data1 = 0 to every drive, HSP and
            // step slave.
            switch (cmbDriveMode.Text)
            {
                case "CSP":
                    slavesCheck = 13;
                    break;
                case "CSV":
                case "CST":
                    resetCmd();
                    for (int i = 1; i < 65; i++)
                    {
                        if (slaveTypeSelected[i - 1] == 0 || slaveTypeSelected[i - 1] == 2 || slaveTypeSelected[i - 1] == 3)
                        {
                            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x16;
                            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = 0;
                        }
                    }
                    PCIeTxRx();
                    break;
            }

            logMessage(cbSlave2.Text + " Servo on");
        }

        private void btnServoOff_Click(object sender, EventArgs e)
        {
            // Unchecking first ends any continuous sending loop so it cannot overwrite the
            // servo-off command on its next frame.
            cbCSPCont.Checked = false;
            resetCmd();

            int startSlave, endSlave, slaveType;
            bool allSlaves;
            slaveAnalysis(out allSlaves, out startSlave, out endSlave, out slaveType);
            for (int i = startSlave; i <= endSlave; i++)
            {
                if (slaveTypeSelected[i - 1] == 1) continue;
                if (slaveTypeSelected[i - 1] == 15) break;
                if (slaveTypeSelected[i - 1] == slaveType || allSlaves)
                    NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x12;
            }
            PCIeTxRx();
            logMessage(cbSlave2.Text + " Servo off");
        }

        /// <summary>
        /// Sends numJog.Value steps of CSP_Value to the selected slaves, one frame per step.
        /// </summary>
        private void btnJog_Click(object sender, EventArgs e)
        {            
            // Integer division: 250 or 500 µs gives a 0 ms pause, 1000 gives 2 ms and 8000 gives
            // 16 ms. Unlike the other loops, there is no floor of 1 here.
            int cmdPause = int.Parse(cmbCycleTime.Text) / 1000 * 2;
            
            logMessage(cbSlave2.Text + " CSP - " + (int)CSP_Value + " pulse " + numJog.Value + " times");

            resetCmd();
            int startSlave, endSlave, slaveType;
            bool allSlaves;
            slaveAnalysis(out allSlaves, out startSlave, out endSlave, out slaveType);
            // The first pass only loads command 0x15 with the current target and output into each
            // selected slot. The step loop then changes only Data1.
            tempCnt = 0;
            for (int i = startSlave; i <= endSlave; i++)
            {
                if (slaveTypeSelected[i - 1] == 1) continue;
                if (slaveTypeSelected[i - 1] == 15) break;
                if (slaveTypeSelected[i - 1] == slaveType || allSlaves)
                {
                    NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x15;
                    NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Parm = 0;
                    NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = (uint)TargetPosition[i - 1];
                    NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data2 = slaveOutput1;
                }
            }
            
            for (int j = 0; j < numJog.Value; j++)
            {
                for (int i = startSlave; i <= endSlave; i++)
                {
                    if (slaveTypeSelected[i - 1] == 1) continue;
                    if (slaveTypeSelected[i - 1] == 15) break;
                    if (slaveTypeSelected[i - 1] == slaveType || allSlaves)
                    {
                        // CSP_Value is the signed slider value stored as uint; the int cast
                        // restores the sign. Example: slider -5 turns a target of 1000 into 995.
                        TargetPosition[i - 1] += (int)CSP_Value;
                        switch (cmbDriveMode.Text)
                        {
                            case "CSP":
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = (uint)TargetPosition[i - 1];
                                break;
                            case "CSV":
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = (uint)CSP_Value;
                                break;
                            case "CST":
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = (uint)CSP_Value;
                                break;
                        }
                    }
                }
                PCIeTxRx();
                tempCnt++;
                // The loop pauses every fifth frame, or when the low 16 bits of the master's Data2
                // (shown as FIFO in ProgressChanged) drop below fifoRemain.
                if (tempCnt % 5 == 0 || NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].Data2 % 65536 < fifoRemain)  //Buffer滿或敲完
                {
                    System.Threading.Thread.Sleep(cmdPause);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        private void btnInit_Click(object sender, EventArgs e)
        {
            logMessage("Change to Init");
            resetCmd();
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 1;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Parm = 0;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data1 = (uint)state.Init;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data2 = 0;
            PCIeTxRx();
            gbState.Enabled = false;
            requestedState = state.Init;
            // Confirm mode with 15 allows six mismatching reports.
            stateCheck = 15;
            resetCmd();
            PCIeTxRx();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disconnecting first stops the worker and any continuous loop before the settings are
            // written.
            if (isOpen) btnDisConn.PerformClick();

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Commits the 16 icons on screen into the group they belong to, so unsaved edits reach
            // the file.
            for (int i = 0; i < selectIcon.Length; i++) slaveTypeSelected[preGroup * 16 + i] = selectIcon[i].selected;
            // File layout, one value per line: 64 slave types, then the cycle-time, offset,
            // DC-mode and drive-mode indices, then 0 for free run or 1 for DC sync, 69 lines in
            // all. Form1_Shown reads it back in the same order.
            for (int i = 0; i < slaveTypeSelected.Length; i++) sb.AppendLine(slaveTypeSelected[i].ToString());
            sb.AppendLine(cmbCycleTime.SelectedIndex.ToString());
            sb.AppendLine(cmbOffset.SelectedIndex.ToString());
            sb.AppendLine(cmbDCMode.SelectedIndex.ToString());
            sb.AppendLine(cmbDriveMode.SelectedIndex.ToString());
            sb.AppendLine(rbFreeRun.Checked ? "0" : "1");
            // The relative path resolves against the working directory, not the program folder.
            System.IO.File.WriteAllText("userdata.ini",sb.ToString());
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // checkDLL ends the process if the native library is absent. btnDisConn_Click then
            // puts the panels into the disconnected layout.
            checkDLL();
            btnDisConn_Click(null, null);
            if (System.IO.File.Exists("userdata.ini"))
            {
                try
                {
                    string[] datas = System.IO.File.ReadAllLines("userdata.ini");
                    // Shorter files are ignored. Values are applied one by one, so a parse error
                    // part way through leaves the earlier ones applied; the empty catch swallows
                    // that error.
                    if (datas.Length >= slaveTypeSelected.Length + 5)
                    {
                        for (int i = 0; i < slaveTypeSelected.Length; i++) slaveTypeSelected[i] = int.Parse(datas[i]);
                        cmbCycleTime.SelectedIndex = int.Parse(datas[slaveTypeSelected.Length]);
                        cmbOffset.SelectedIndex = int.Parse(datas[slaveTypeSelected.Length + 1]);
                        cmbDCMode.SelectedIndex = int.Parse(datas[slaveTypeSelected.Length + 2]);
                        cmbDriveMode.SelectedIndex = int.Parse(datas[slaveTypeSelected.Length + 3]);
                        rbFreeRun.Checked = datas[slaveTypeSelected.Length + 4] == "0";
                    }
                    // Loops stop at the first slave marked 15, so slave 1 is not allowed to keep
                    // that mark.
                    if (slaveTypeSelected[0] == 15) slaveTypeSelected[0] = 0;
                }
                catch (Exception) { }
            }
            // Changing cmbGroup from -1 to 0 fires cmbGroup_SelectedIndexChanged, which fills the
            // icons with slaves 1–16 from the data just loaded.
            cmbGroup.SelectedIndex = cmbSlave1.SelectedIndex = cmbSlave2.SelectedIndex = cmbSlave3.SelectedIndex = cmbSlave4.SelectedIndex = 0;
            this.Text = this.Text + "_" + System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion.ToString();
        }

        /// <summary>
        /// Runs the continuous sending loop inside the event handler on the UI thread. DoEvents
        /// lets the user uncheck the button, which runs this handler again re-entrantly: that inner
        /// call logs Stop, skips the loop, sends zero velocity in CSV and clears motionSending.
        /// Control then returns to the outer loop, which sees Checked false and exits.
        /// </summary>
        private void cbCSPCont_CheckedChanged(object sender, EventArgs e)
        {
            int cmdPause = int.Parse(cmbCycleTime.Text)/1000*2;
            if (cmdPause < 1) cmdPause = 1;

            int startSlave, endSlave, slaveType;
            bool allSlaves;
            slaveAnalysis(out allSlaves, out startSlave, out endSlave, out slaveType);
            if (cbCSPCont.Checked)
            {
                logMessage(cbSlave2.Text + " CSP - Start");
            }
            else
            {
                logMessage(cbSlave2.Text + " CSP - Stop");
            }
            // The master slot sends no command while the loop runs, so earlier master commands are
            // not repeated every frame.
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 0;
            motionSending = true;
            while (cbCSPCont.Checked)
            {
                for (int i = startSlave; i <= endSlave; i++)
                {
                    if (slaveTypeSelected[i - 1] == 1) continue;
                    if (slaveTypeSelected[i - 1] == 15) break;
                    if (slaveTypeSelected[i - 1] == slaveType || allSlaves)
                    {
                        TargetPosition[i - 1] += (int)CSP_Value;
                        switch (cmbDriveMode.Text)
                        {
                            case "CSP":
                                // CSP模式，回應的是位置
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x15;
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = (uint)TargetPosition[i - 1];
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data2 = slaveOutput1;
                                break;
                            case "CSV":
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x16;
                                // Drives get the slider value × 1000, other slaves the plain
                                // value. uint multiplication wraps, so a negative slider keeps its
                                // sign: -5 becomes the bit pattern of -5000.
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = CSP_Value * (ushort)(slaveTypeSelected[i - 1] == 0 ? 1000 : 1); //Delta加1000？
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data2 = slaveOutput1;
                                break;
                            case "CST":
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x17;
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = CSP_Value;
                                break;
                        }                        
                    }
                }
                // SDO handover: a request that another handler puts in slot 65 sets SDOClear when
                // it first goes out. The next pass clears CMD before sending, so each SDO command
                // rides exactly one frame.
                if (SDOClear)
                {
                    NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].CMD = 0;                    
                    SDOClear = false;
                }
                SDOClear = NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].CMD != 0;
                PCIeTxRx();
                tempCnt++;
                if (tempCnt % 5 == 0||NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].Data2 % 65536 < fifoRemain )  //Buffer滿或敲完
                {
                    System.Threading.Thread.Sleep(cmdPause);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            // In CSV the selected axes get a final velocity of 0 so they do not keep running after
            // the loop ends.
            if (!cbCSPCont.Checked && cmbDriveMode.Text=="CSV")
            {
                for (int i = startSlave; i <= endSlave; i++)
                {
                    if (slaveTypeSelected[i - 1] == 1) continue;
                    if (slaveTypeSelected[i - 1] == 15) break;
                    if (slaveTypeSelected[i - 1] == slaveType || allSlaves)
                    {
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x16;
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = 0;
                    }
                }
                PCIeTxRx();
            }
            motionSending = false;
        }

        /// <summary>
        /// Packs the 66 command slots of 12 bytes each into 792 bytes, computes a CRC8 over them
        /// with byte 3 zeroed, and stores the CRC in the high byte of the master slot's Parm before
        /// the library sends the buffer. Example: Parm low byte 0x00 with CRC 0x5A leaves Parm =
        /// 0x5A00.
        /// </summary>
        public void PCIeTxRx()
        {
            CRC8 crc = new CRC8();
            int size = 12 * 66;
            byte[] data = new byte[size];
            IntPtr pdata = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            for (int i = 0; i < 66; i++)
            {
                System.Runtime.InteropServices.Marshal.StructureToPtr(NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i], pdata, true);
                System.Runtime.InteropServices.Marshal.Copy(pdata, data, 12 * i, 12);
            }
            data[3] = 0;
            data[3] = crc.CRC(data);
            // The library sends cmdData, not the local byte array, so the CRC has to be written
            // back into the structure. Bytes 2 and 3 form Parm, low byte first.
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Parm = (ushort)(data[3] * 256 + data[2]);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(pdata);

            // The lock keeps this write-read from overlapping the worker's ECMPCIeRead. Any
            // failure, or a call while disconnected, shows a message and ends the process.
            lock (_TxLock)
            {
                if (!isOpen || NEXTWPCIe_dotNET.NEXTWPCIe.ECMPCIeWriteRead() != 0)
                {
                    System.Windows.Forms.MessageBox.Show(DateTime.Now.ToString("MM-dd HH:mm") + " Write Failed");
                    Environment.Exit(Environment.ExitCode);
                }
                // readOK tells the worker that a fresh response already came in, so it skips its
                // own read; it is also the progress value that ProgressChanged checks.
                readOK++;
            }
        }

        private static object _TxLock = new object();

        /// <summary>
        /// Shows the outgoing buffer instead of the response when Command display is chosen. Each
        /// drop-down picks a block of four slaves: index × 16 is added to the base, so cmbSlave2 at
        /// index 1 shows slaves 21–24.
        /// </summary>
        private void displayCmd()
        {
            txtMaster.Text = "[0] CMD=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD, 16).ToUpper() + "\r\n[0] Parm=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Parm, 16).ToUpper() + "\r\n[0] Data1=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data1, 16).ToUpper() + "\r\n[0] Data2=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data2, 16).ToUpper();
            //SDO
            txtSDO.Text =
           "[" + 65 + "] CMD=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].CMD, 16).ToUpper()
           + "\r\n[" + 65 + "] Slave=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Parm, 16).ToUpper()
                + "\r\n[" + 65 + "] Index=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Data1, 16).ToUpper()
                       + "\r\n[" + 65 + "] Value=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Data2, 16).ToUpper();
            txtSlave1.Text = checkCommand(cmbSlave1.SelectedIndex * 16 + 1, cmbSlave1.SelectedIndex * 16 + 4);
            txtSlave5.Text = checkCommand(cmbSlave2.SelectedIndex * 16 + 5, cmbSlave2.SelectedIndex * 16 + 8);
            txtSlave9.Text = checkCommand(cmbSlave3.SelectedIndex * 16 + 9, cmbSlave3.SelectedIndex * 16 + 12);
            txtSlave13.Text = checkCommand(cmbSlave4.SelectedIndex * 16 + 13, cmbSlave4.SelectedIndex * 16 + 16);
        }

        /// <summary>
        /// Plays a table of per-slave values, PosCmd[slave - 1, step], one frame per step.
        /// PosCmd.Length / 64 is the step count, so the first dimension must be 64.
        /// </summary>
        public void Motion(int[,] PosCmd)
        {            
            tempCnt = 0;
            int cmdPause = int.Parse(cmbCycleTime.Text) / 1000 * 2;
            if (cmdPause < 1) cmdPause = 1;

            motionSending = true;
            for (int j = 0; j < (PosCmd.Length / 64); j++)
            {
                for (int i = 1; i < 65; i++)
                {
                    // Only drive, HSP and step slaves are sent; in modes other than CSP and CSV
                    // only CMD is set and Data1 keeps its previous value.
                    if (slaveTypeSelected[i - 1] == 0 || slaveTypeSelected[i - 1] == 2 || slaveTypeSelected[i - 1] == 3)
                    {
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x15;
                        if (cmbDriveMode.Text == "CSP")
                        {
                            // In CSP each table value is an increment added to the running target;
                            // in CSV it is sent directly as the velocity.
                            TargetPosition[i - 1] += PosCmd[i - 1, j];
                            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = (uint)TargetPosition[i - 1];
                            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data2 = slaveOutput1;
                        }
                        else if (cmbDriveMode.Text == "CSV")
                        {
                            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x16;
                            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = (uint)PosCmd[i - 1, j] ;
                            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data2 = slaveOutput1;
                        }
                    }
                }
                if (SDOClear)
                {
                    NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].CMD = 0;
                    SDOClear = false;
                }
                SDOClear = NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].CMD != 0;
                PCIeTxRx();
                // The post-increment pauses on frames 0, 5, 10 and so on, one frame earlier than
                // the jog and continuous loops.
                if (tempCnt++ % 5 == 0 || NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].Data2 % 65536 < fifoRemain)  //Buffer滿或敲完
                {
                    System.Threading.Thread.Sleep(cmdPause);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            motionSending = false;
        }

        private void trackBarCSP_ValueChanged(object sender, EventArgs e)
        {
            // The slider spans -100 to 100, so with ×10 the value runs from -1000 to 1000. It is
            // stored as uint and cast back to int wherever it is used.
            CSP_Value = (uint)(trackBarCSP.Value * (CBValue10.Checked ? 10 : 1));
            label7.Text = (trackBarCSP.Value * (CBValue10.Checked ? 10 : 1)) + " x";
        }

        private void btnAbortHome_Click(object sender, EventArgs e)
        {
            resetCmd();
            int startSlave, endSlave, slaveType;
            bool allSlaves;
            slaveAnalysis(out allSlaves, out startSlave, out endSlave, out slaveType);
            for (int i = startSlave; i <= endSlave; i++)
            {
                if (slaveTypeSelected[i - 1] == 1) continue;
                if (slaveTypeSelected[i - 1] == 15) break;
                if (slaveTypeSelected[i - 1] == slaveType || allSlaves)
                {
                    NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x19;
                }
            }
            PCIeTxRx();
            logMessage(cbSlave2.Text + " Abort homing.");
        }

        /// <summary>
        /// Writes the homing setup to each selected motion slave by SDO, waits one second, then
        /// sends command 0x18 and sets goHomeStart, so ProgressChanged polls for completion.
        /// </summary>
        private void btnGoHome_Click(object sender, EventArgs e)
        {
            btnGoHome.Enabled = false;
            resetCmd();
            int startSlave, endSlave, slaveType;
            bool allSlaves;
            slaveAnalysis(out allSlaves, out startSlave, out endSlave, out slaveType);
            // SDO command 8 is the same write btnWrite_Click uses: Parm = size × 0x100 + slave,
            // and Data1 = object index × 0x10000 + subindex. The first two writes are one byte and
            // the offset write is four bytes. Value 6 goes first, then numHoming, then the offset.
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].CMD = 8;
            try
            {
                for (int i = startSlave; i <= endSlave; i++)
                {
                    if (slaveTypeSelected[i - 1] == 1) continue;
                    if (slaveTypeSelected[i - 1] == 15) break;
                    if (slaveTypeSelected[i - 1] == slaveType || allSlaves)
                    {
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Parm = (ushort)(0x100 + i);
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Data1 = 0x60600000;
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Data2 = 6;
                        PCIeTxRx();
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Parm = (ushort)(0x100 + i);
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Data1 = 0x60980000;
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Data2 = (uint)numHoming.Value;
                        PCIeTxRx();
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Parm = (ushort)(0x400 + i);
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Data1 = 0x607C0000;
                        // A negative offset is sent in two's complement. A non-numeric one throws
                        // only after the first two writes for the first slave have gone out; the
                        // catch then re-enables the button.
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Data2 = (uint)int.Parse(txtHomeOffset.Text);
                        PCIeTxRx();
                        logMessage(cbSlave2.Text + " Set home mode = " + numHoming.Value + ", offset = " + txtHomeOffset.Text);
                    }
                }
                System.Threading.Thread.Sleep(1000);
                System.Windows.Forms.Application.DoEvents();
                logMessage(cbSlave2.Text + " Go home start");
                resetCmd();
                for (int i = startSlave; i <= endSlave; i++)
                {
                    if (slaveTypeSelected[i-1] == 1) continue;
                    if (slaveTypeSelected[i - 1] == 15)  break;                    
                    // The start command checks only for a motion type, not for the type picked in
                    // cbSlave2, so every drive, HSP or step slave in the range is started.
                    if (slaveTypeSelected[i - 1] == 0 || slaveTypeSelected[i - 1] == 2 || slaveTypeSelected[i - 1] == 3)
                    {                        
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x18;
                        // The last slave started is the only one whose status ProgressChanged
                        // polls for the end of homing.
                        homingSlave = i;
                    }
                }
                PCIeTxRx();
                goHomeStart = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Input value error");
                btnGoHome.Enabled = true;
            }
        }
        
        private void btnOutput_Click(object sender, EventArgs e)
        {
            // While a send loop runs, the values are only written into the buffer and go out with
            // the loop's next frame.
            if (!motionSending) resetCmd();
            try
            {
                int valueCnt=0;
                uint value = Convert.ToUInt32(cbOutput.Text, 16);
                for (int i = 1; i < 65; i++)
                {
                    if (slaveTypeSelected[i - 1] == 1)
                    {
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x14;
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = value;
                        // Entries follow slave order, matching the IOSlaves order set in
                        // checkTopology; this assumes checkTopology ran with the same type
                        // selection.
                        outputValue[valueCnt++] = value;
                    }
                }
                if (!motionSending) PCIeTxRx();
                logMessage("Set output = 0x" + cbOutput.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Error output value");
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            resetCmd();
            // The subindex is padded to four hex digits after the index. Example: index "6099"
            // with subindex "1" becomes 0x60990001.
            string objectIndex = txtIndex.Text + txtSubIndex.Text.PadLeft(4, '0');
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].CMD = 7;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Parm = (ushort)(cbSlave.SelectedIndex + 1);
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Data1 = Convert.ToUInt32(objectIndex, 16);
            PCIeTxRx();
            logMessage("Read " + cbSlave.Text + " 0x" + txtIndex.Text + ":" + txtSubIndex.Text);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            resetCmd();
            string objectIndex = txtIndex.Text + txtSubIndex.Text.PadLeft(4, '0');
            try
            {
                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].CMD = 8;
                // Example: size 4 with the first listed slave gives Parm 0x401. The value is
                // parsed as signed decimal, so "-1" is sent as 0xFFFFFFFF.
                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Parm = (ushort)(ushort.Parse(txtSize.Text) * 0x100 + cbSlave.SelectedIndex + 1);
                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Data1 = Convert.ToUInt32(objectIndex, 16);
                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[65].Data2 = (uint)Int32.Parse(txtValue.Text);
                PCIeTxRx();
                logMessage("Write " + cbSlave.Text + " 0x" + txtIndex.Text + ":" + txtSubIndex.Text + " = " + txtValue.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Error value");
            }
        }

        /// <summary>
        /// Turns the cbSlave2 entry into a slave range and type filter. Entries starting with "All"
        /// cover slaves 1–64; any other entry uses its list index as the slave number. For a single
        /// slave such as "3 (Drive)" the text ends with ")", no suffix test matches, and allSlaves
        /// stays true, so the range alone picks the slave.
        /// </summary>
        private void slaveAnalysis(out bool allSlaves, out int startSlave, out int endSlave, out int slaveType)
        {
            slaveType = endSlave = startSlave = 0;
            allSlaves = true;
            if (cbSlave2.Text.StartsWith("All") )
            { 
                startSlave = 1;
                endSlave = 64;
            }
            else
                endSlave = startSlave = cbSlave2.SelectedIndex;
            if (cbSlave2.Text.EndsWith("Drive"))
            {
                allSlaves = false;
                slaveType = 0;
            }
            else if (cbSlave2.Text.EndsWith("IO"))
            {
                allSlaves = false;
                slaveType = 1;
            }
            else if (cbSlave2.Text.EndsWith("HSP"))
            {
                allSlaves = false;
                slaveType = 2;
            }
            else if (cbSlave2.Text.EndsWith("Step"))
            {
                allSlaves = false;
                slaveType = 3;
            }

        }

        /// <summary>
        /// Unlike the other slave commands, this loop does not skip IO slaves, so they also get
        /// 0x10 when they fall in the range.
        /// </summary>
        private void btnClearAlm_Click(object sender, EventArgs e)
        {
            resetCmd();
            int startSlave, endSlave, slaveType;
            bool allSlaves;
            slaveAnalysis(out allSlaves, out startSlave, out endSlave, out slaveType);
            for (int i = startSlave; i <= endSlave; i++)
            {
                if (slaveTypeSelected[i - 1] == 15) break;
                if (slaveTypeSelected[i - 1] == slaveType || allSlaves)
                    NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x10;
            }
            PCIeTxRx();
            logMessage("Clear " + cbSlave2.Text + " alarm");
        }

        /// <summary>
        /// Runs on the worker thread. Each pass reads the response only if no transfer has happened
        /// since the last report. Every timesToShow passes it reports the success count and resets
        /// it, about every half second given the 10 ms sleep.
        /// </summary>
        private void bgwGetResp_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            int cnt = 0;
            while (!bgwGetResp.CancellationPending)
            {
                // Returning ends the worker, so btnConnect_Click can start it again.
                if (!isOpen) return;
                try
                {
                    lock (_TxLock)
                    {
                        if (readOK == 0) if (NEXTWPCIe_dotNET.NEXTWPCIe.ECMPCIeRead() == 0) readOK++;
                        cnt++;
                        if (cnt % timesToShow == 0)
                        {
                            bgwGetResp.ReportProgress(readOK);
                            readOK = 0;   //實際速度每秒大概差2次之內
                            cnt = 0;
                        }
                    }
                }
                catch(Exception)
                {
                }
                System.Threading.Thread.Sleep(timeToRead);
            }
        }

        private void bgwGetResp_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Runs on the UI thread. A report with zero successful transfers is treated as a CRC
            // mismatch unless the check was turned off.
            if (disableCRCCheck || e.ProgressPercentage > 0)
            {
                byte resp, err, state, crc;
                // Example: CMD 0x0302 splits into response code 2 and error code 3. Parm and Data2
                // split the same way into state/CRC and FIFO/Full.
                resp = (byte)(NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].CMD % 256);   //CMD拆開為上=Error Code，下=CMD
                err = (byte)(NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].CMD / 256);
                state = (byte)(NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].Parm % 256);   //Parm拆開為上=CRC，下=State
                crc = (byte)(NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].Parm / 256);
                ushort fifo, depth;     //Data2拆開為上=FIFO Depth，下=FIFO State(Full)
                fifo = (ushort)(NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].Data2 % 65536);
                depth = (ushort)(NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].Data2 / 65536);
                if (rbResp.Checked)
                {
                    txtMaster.Text = "[0] CMD=0x" + Convert.ToString(resp, 16).ToUpper() + "\r\n[0] ErrCode=0x" + Convert.ToString(err, 16).ToUpper() + "\r\n[0] State=0x" + Convert.ToString(state, 16).ToUpper() + "\r\n[0] CRC=0x" + Convert.ToString(crc, 16).ToUpper() + "\r\n[0] Data1=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].Data1, 16).ToUpper() + "\r\n[0] FIFO=0x" + Convert.ToString(fifo, 16).ToUpper() + "\r\n[0] Full=0x" + Convert.ToString(depth, 16).ToUpper();
                    txtSDO.Text =
                    "[" + 65 + "] CMD=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[65].CMD, 16).ToUpper()
                    + "\r\n[" + 65 + "] Slave=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[65].Parm, 16).ToUpper()
                         + "\r\n[" + 65 + "] Index=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[65].Data1, 16).ToUpper()
                                + "\r\n[" + 65 + "] Value=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[65].Data2, 16).ToUpper();
                    txtSlave1.Text = checkResponse(cmbSlave1.SelectedIndex * 16 + 1, cmbSlave1.SelectedIndex * 16 + 4);
                    txtSlave5.Text = checkResponse(cmbSlave2.SelectedIndex * 16 + 5, cmbSlave2.SelectedIndex * 16 + 8);
                    txtSlave9.Text = checkResponse(cmbSlave3.SelectedIndex * 16 + 9, cmbSlave3.SelectedIndex * 16 + 12);
                    txtSlave13.Text = checkResponse(cmbSlave4.SelectedIndex * 16 + 13, cmbSlave4.SelectedIndex * 16 + 16);
                }
                if (rbCmd.Checked) displayCmd();

                // Confirm mode: a matching state is accepted at once. When the count reaches 10
                // the wait ends, the state panel is re-enabled, and a message appears only if the
                // reported state is 0 or above 8.
                if (stateCheck >= 10)
                {
                    if ((int)requestedState == state)
                    {
                        nowState = requestedState;
                        buttonControl(nowState);
                        stateCheck = 0;
                    }
                    else if (stateCheck == 10)
                    {
                        stateCheck = 0;
                        gbState.Enabled = true;
                        if (state > 8 || state == 0) MessageBox.Show("Requested state change fail.");
                    }
                    else
                        stateCheck--;
                }
                else if (stateCheck > 0)
                {
                    // Plain status mode keeps the low four bits, so fault state 0x12 shows as
                    // PreOP. The local byte named state hides the enum, hence the class-qualified
                    // cast.
                    nowState = (frmITE.state)(state % 16);
                    buttonControl(nowState);
                    stateCheck--;
                    this.Text = "TELTAVIA EMC PCIe Integrated Test Environment (12Byte) _ Kit Ver " + NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].Data1.ToString() + "_" + System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion.ToString();
                }
                // Response code 2 counts down to the slave-count log. Any other code counts down
                // from the value set by btnServoOn_Click, and at 11 the reported positions are
                // copied into TargetPosition.
                if (slavesCheck > 0)
                {
                    if (resp == 2)
                    {
                        if (--slavesCheck == 0) logMessage(NEXTWPCIe_dotNET.NEXTWPCIe.respData[0].Data1 + " slaves found.");
                    }
                    else
                    {
                        if (slavesCheck == 11)
                        {
                            for (int i = 1; i <= 64; i++)
                            {
                                if (slaveTypeSelected[i - 1] == 0 || slaveTypeSelected[i - 1] == 2 || slaveTypeSelected[i - 1] == 3)
                                {
                                    TargetPosition[i - 1] = (int)NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data1;
                                }
                            }
                            slavesCheck = 1;
                        }
                        slavesCheck--;
                    }
                }
                // Homing poll: one empty frame, a 100 ms pause and a direct read per report, until
                // bit 0x400 of the homing slave's Parm is set.
                if (goHomeStart)
                {
                    resetCmd();
                    PCIeTxRx();
                    System.Threading.Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();

                    lock (_TxLock) NEXTWPCIe_dotNET.NEXTWPCIe.ECMPCIeRead();
                    if ((NEXTWPCIe_dotNET.NEXTWPCIe.respData[homingSlave].Parm & 0x400) > 0)
                    {
                        goHomeStart = false;
                        goHomeFinish = true;
                    }
                }
                if (goHomeFinish)
                {
                    // After homing, targets are reloaded from the reported positions so the next
                    // CSP command does not jump back.
                    for (int i = 1; i <= 64; i++)
                    {
                        if (slaveTypeSelected[i-1]==0 || slaveTypeSelected[i - 1] == 2 || slaveTypeSelected[i - 1] == 3)
                            TargetPosition[i-1] = (int)NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data1;
                    }
                    goHomeFinish = false;
                    btnAbortHome.Enabled = true;
                    btnGoHome.Enabled = true;
                    logMessage("Go home finish.");
                }
            }
            else
            {
                // The count shown is the value before the increment. The prompt appears when the
                // count reaches 5, 105, 205 and so on; Cancel turns the check back on.
                logMessage("Read Failed. (CRC mismatch)"+ (CRCErrorCnt++), true);
                if (CRCErrorCnt % 100 == 5)
                {
                    disableCRCCheck = true;
                    if (MessageBox.Show("Disable CRC Check?", "CRC", MessageBoxButtons.OKCancel) == DialogResult.Cancel) disableCRCCheck = false;
                }
            }
        }

        /// <summary>
        /// Formats the response slots for one display block. The upper bound is capped at the
        /// number of configured slaves, so blocks beyond that stay empty. In OP the layout depends
        /// on the slave type; in other states it shows raw fields.
        /// </summary>
        private string checkResponse(int _start, int _end)
        {
            System.Text.StringBuilder st = new System.Text.StringBuilder();
            for (int i = _start; i <= Math.Min(_end, IOCnt + DriveCnt + HSPCnt + StepCnt); i++)
            {
                if (nowState == state.OP)
                {
                    // For a drive, Data1 is shown as a signed position, the low 16 bits of Data2
                    // as a signed torque and the high 16 bits as the alarm code.
                    if (slaveTypeSelected[i - 1] == 0) st.Append("[" + i + "] CMD=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].CMD, 16).ToUpper() + "\r\n[" + i + "] Statusword=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Parm, 16).ToUpper() + "\r\n[" + i + "] Position=" + ((int)NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data1).ToString() + "\r\n[" + i + "] Torque =" + ((short)NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data2).ToString()  + "\r\n[" + i + "] ALM Code =" + ((ushort)(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data2 / 65536)).ToString()+ "\r\n\r\n");
                    else if (slaveTypeSelected[i - 1] == 1) st.Append("[" + i + "] CMD=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].CMD, 16).ToUpper() + "\r\n[" + i + "] Reserved=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Parm, 16).ToUpper() + "\r\n[" + i + "] Input=" + (NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data1).ToString() + "\r\n[" + i + "] Reserved=" + (NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data2).ToString() + "\r\n\r\n");
                    else if (slaveTypeSelected[i - 1] == 2) st.Append("[" + i + "] CMD=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].CMD, 16).ToUpper() + "\r\n[" + i + "] Statusword=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Parm, 16).ToUpper() + "\r\n[" + i + "] Position1=" + ((int)NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data1).ToString() + "\r\n[" + i + "] Input1=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data2, 16).ToUpper() + "\r\n\r\n");
                    else if (slaveTypeSelected[i - 1] == 3) st.Append("[" + i + "] CMD=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].CMD, 16).ToUpper() + "\r\n[" + i + "] Statusword=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Parm, 16).ToUpper() + "\r\n[" + i + "] Position=" + ((int)NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data1).ToString() + "\r\n[" + i + "] Reserved=" + (NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data2).ToString() + "\r\n\r\n");
                }
                else
                    st.Append("[" + i + "] CMD=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].CMD, 16).ToUpper() + "\r\n[" + i + "] Reserved=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Parm, 16).ToUpper() + "\r\n[" + i + "] Data1=" + (NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data1).ToString() + "\r\n[" + i + "] Data2=" + (NEXTWPCIe_dotNET.NEXTWPCIe.respData[i].Data2).ToString() + "\r\n\r\n");
            }
            return st.ToString();
        }

        /// <summary>
        /// Unlike checkResponse, this shows all four slots of the block whether or not those slaves
        /// are configured.
        /// </summary>
        private string checkCommand(int _start, int _end)
        {
            System.Text.StringBuilder st = new System.Text.StringBuilder();
            for (int i = _start; i <= _end; i++)
            {
                st.Append("[" + i + "] CMD=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD, 16).ToUpper() + "\r\n[" + i + "] Parm=0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Parm, 16).ToUpper() + "\r\n[" + i + "] Data1=" + (NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1).ToString() + "\r\n[" + i + "] Data2=" + (NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data2).ToString() + "\r\n\r\n");
            }
            return st.ToString();
        }

        private void btnIOControl_Click(object sender, EventArgs e)
        {
            // Each click opens a new IO panel listing only slaves of type 1.
            frmIOControl frm = new frmIOControl(this);
            for (int i = 0; i < 64; i++)
                if (slaveTypeSelected[i] == 1) frm.cbSlave.Items.Add((i + 1) + " (IO)");
            frm.cbSlave.SelectedIndex = 0;
            frm.Show(this);
        }

        /// <summary>
        /// Recomputes CSP_Value so ×10 takes effect without moving the slider.
        /// </summary>
        private void CBValue10_CheckedChanged(object sender, EventArgs e)
        {
            trackBarCSP_ValueChanged(sender, e);
        }

        /// <summary>
        /// Shows the product name and the product version read from the executing assembly's file
        /// information.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("ECM PCIe Integrated Test Environment (12Byte)");
            sb.AppendLine("Ver " + System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).ProductVersion);
            sb.AppendLine();
            sb.AppendLine("(c)2018 TELTAVIA Corporation. All rights reserved.");
            sb.AppendLine("http://www.vendor.example/");
            MessageBox.Show(sb.ToString(), "About");
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richtxtLog.Clear();
        }

        /// <summary>
        /// The dialog's default extension is rtf, matching the rich-text format written.
        /// </summary>
        private void saveAsFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileLog.ShowDialog() == System.Windows.Forms.DialogResult.OK && saveFileLog.FileName.Length > 0)
            {
                richtxtLog.SaveFile(saveFileLog.FileName, RichTextBoxStreamType.RichText);
            }
        }
        
        /// <summary>
        /// Moves the icons to the newly selected group. The icons' current choices are first stored
        /// under preGroup, then the new group's types are loaded. preGroup = -1 on the first call
        /// skips the store. Called from checkTopology with the group unchanged, it simply commits
        /// the shown edits.
        /// </summary>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < 16; i++)
            {
                // Positions past slave 64 are shown as "-", disabled and marked 4, a code the type
                // switches ignore.
                if(cmbGroup.SelectedIndex*16+i+1>64)
                {
                    if (preGroup != -1) slaveTypeSelected[preGroup * 16 + i] = selectIcon[i].selected;
                    selectIcon[i].labNum.Text = "-";
                    selectIcon[i].selected = 4;
                    selectIcon[i].Enabled = false;
                    continue;
                }
                selectIcon[i].labNum.Text = (cmbGroup.SelectedIndex * 16 + i + 1).ToString();
                selectIcon[i].Enabled = true;              
                if (preGroup != -1) slaveTypeSelected[preGroup * 16 + i] = selectIcon[i].selected;

                if(cmbGroup.SelectedIndex != -1) selectIcon[i].selected = slaveTypeSelected[cmbGroup.SelectedIndex * 16 + i];
            }
            selectIcon[0].isFirst = cmbGroup.SelectedIndex == 0;
            preGroup = cmbGroup.SelectedIndex;
        }

        /// <summary>
        /// Reuses the open motion window and only refreshes its slave list; a new one is created
        /// when none exists or it has been closed.
        /// </summary>
        private void btnSetMotion_Click(object sender, EventArgs e)
        {
            if (frmMotion == null || frmMotion.IsDisposed)
                frmMotion = new frmMotionControl(this, slaveTypeSelected);
            else 
                frmMotion.setItems(slaveTypeSelected);
            frmMotion.Show();
        }

        private void btnUpdateOutput_Click(object sender, EventArgs e)
        {
            // The output value is stored even while a send loop runs, because those loops copy
            // slaveOutput1 into Data2 on every frame.
            slaveOutput1 = Convert.ToUInt32(txtOutput1.Text, 16);
            if (!motionSending)
            {
                int startSlave, endSlave, slaveType;
                bool allSlaves;
                slaveAnalysis(out allSlaves, out startSlave, out endSlave, out slaveType);
                for (int i = startSlave; i <= endSlave; i++)
                {
                    if (slaveTypeSelected[i - 1] == 1) continue;
                    if (slaveTypeSelected[i - 1] == 15) break;
                    // Only HSP slaves get the output. Data2 is cut to 16 bits; CSP keeps the
                    // current target so the axis does not move, and CSV or CST send 0.
                    if (slaveTypeSelected[i - 1] == 2 && (slaveType == 2 || allSlaves))
                    {
                        NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x15;
                        switch (cmbDriveMode.Text)
                        {
                            case "CSP":
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x15;
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Parm = 0;
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = (uint)TargetPosition[i - 1];
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data2 = (ushort)slaveOutput1;
                                break;
                            case "CSV":
                            case "CST":
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].CMD = 0x16;
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Parm = 0;
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data1 = 0;
                                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[i].Data2 = (ushort)slaveOutput1;
                                break;
                        }
                    }
                }
                PCIeTxRx();
            }
        }


        /// <summary>
        /// Holds the last slave started by btnGoHome_Click; ProgressChanged watches this slave's
        /// status for the end of homing.
        /// </summary>
        private int homingSlave = 0;
        private void btnMasterI_Click(object sender, EventArgs e)
        {
            if (!motionSending) resetCmd();
            // Master command 0x21 asks for the master inputs; the result appears in the next
            // response display.
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 0x21;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data1 = 0;
            if (!motionSending) PCIeTxRx();
        }

        private void checkDLL()
        {
            // The check uses the working directory, the same place the library is looked up by the
            // relative path.
            if (!System.IO.File.Exists("NEXTWPCIeLib.dll"))
            {
                MessageBox.Show("The NEXTWPCIeLib.dll file is missing.");
                Environment.Exit(Environment.ExitCode);
            }
        }
        private void btnMasterO_Click(object sender, EventArgs e)
        {
            if (!motionSending) resetCmd();
            try
            {
                // The value is parsed as hex; the panel label gives 0–3F as its range.
                uint value = Convert.ToUInt32(txtOutputM.Text, 16);
                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 0x22;
                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data1 = value;
                if (!motionSending) PCIeTxRx();
                logMessage("Set Master output = 0x" + txtOutputM.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Error output value");
            }
        }

        /// <summary>
        /// Sends an empty frame just to get a fresh response.
        /// </summary>
        private void btnGetStatus_Click(object sender, EventArgs e)
        {
            resetCmd();
            PCIeTxRx();
        }

        private void btnCRC_Click(object sender, EventArgs e)
        {
            resetCmd();
            uint checkBits = 0;
            // Bit 0 enables the command CRC and bit 4 the response CRC; both checked gives 17
            // (0x11).
            if (cbCRCCommand.Checked) checkBits += 1;
            if (cbCRCResponse.Checked) checkBits += 16;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 4;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Parm = 0;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data1 = checkBits;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].Data2 = 0;
            PCIeTxRx();
            MessageBox.Show("Warning: changes will take effect only at next reboot.");
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("PCIe will be Reset.", "Warning", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                resetCmd();
                // Sent only after OK in the warning box.
                NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[0].CMD = 0xBB;
                PCIeTxRx();
            }
        }
    }
}
