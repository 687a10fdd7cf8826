namespace ECM_PCIeITE
{
    partial class frmIOControl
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSlave = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.labInput = new System.Windows.Forms.Label();
            this.tmrInput = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Slave";
            // 
            // cbSlave
            // 
            this.cbSlave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSlave.FormattingEnabled = true;
            this.cbSlave.Location = new System.Drawing.Point(80, 12);
            this.cbSlave.Name = "cbSlave";
            this.cbSlave.Size = new System.Drawing.Size(100, 23);
            this.cbSlave.TabIndex = 1;
            this.cbSlave.SelectedIndexChanged += new System.EventHandler(this.cbSlave_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Output 0x";
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(80, 44);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(64, 25);
            this.txtOutput.TabIndex = 3;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(150, 43);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(50, 25);
            this.btnSet.TabIndex = 4;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Input";
            // 
            // labInput
            // 
            this.labInput.AutoSize = true;
            this.labInput.Location = new System.Drawing.Point(80, 80);
            this.labInput.Name = "labInput";
            this.labInput.Size = new System.Drawing.Size(21, 15);
            this.labInput.TabIndex = 6;
            this.labInput.Text = "0x";
            // 
            // tmrInput
            // 
            this.tmrInput.Enabled = true;
            this.tmrInput.Interval = 200;
            this.tmrInput.Tick += new System.EventHandler(this.tmrInput_Tick);
            // 
            // frmIOControl
            // 
            this.ClientSize = new System.Drawing.Size(215, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbSlave);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmIOControl";
            this.Text = "IO Panel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbSlave;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labInput;
        private System.Windows.Forms.Timer tmrInput;
    }
}
