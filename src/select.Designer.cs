namespace ECM_PCIeITE
{
    partial class select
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labNum = new System.Windows.Forms.Label();
            this.rbDrive = new System.Windows.Forms.RadioButton();
            this.rbIO = new System.Windows.Forms.RadioButton();
            this.rbHSP = new System.Windows.Forms.RadioButton();
            this.rbStep = new System.Windows.Forms.RadioButton();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // labNum
            // 
            this.labNum.Location = new System.Drawing.Point(0, 0);
            this.labNum.Name = "labNum";
            this.labNum.Size = new System.Drawing.Size(20, 15);
            this.labNum.TabIndex = 0;
            this.labNum.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rbDrive
            // 
            this.rbDrive.Location = new System.Drawing.Point(3, 15);
            this.rbDrive.Name = "rbDrive";
            this.rbDrive.Size = new System.Drawing.Size(15, 15);
            this.rbDrive.TabIndex = 1;
            this.rbDrive.Tag = 0;
            this.rbDrive.UseVisualStyleBackColor = true;
            // 
            // rbIO
            // 
            this.rbIO.Location = new System.Drawing.Point(3, 35);
            this.rbIO.Name = "rbIO";
            this.rbIO.Size = new System.Drawing.Size(15, 15);
            this.rbIO.TabIndex = 2;
            this.rbIO.Tag = 1;
            this.rbIO.UseVisualStyleBackColor = true;
            // 
            // rbHSP
            // 
            this.rbHSP.Location = new System.Drawing.Point(3, 52);
            this.rbHSP.Name = "rbHSP";
            this.rbHSP.Size = new System.Drawing.Size(15, 15);
            this.rbHSP.TabIndex = 3;
            this.rbHSP.Tag = 2;
            this.rbHSP.UseVisualStyleBackColor = true;
            // 
            // rbStep
            // 
            this.rbStep.Location = new System.Drawing.Point(3, 71);
            this.rbStep.Name = "rbStep";
            this.rbStep.Size = new System.Drawing.Size(15, 15);
            this.rbStep.TabIndex = 4;
            this.rbStep.Tag = 3;
            this.rbStep.UseVisualStyleBackColor = true;
            // 
            // rbNone
            // 
            this.rbNone.Location = new System.Drawing.Point(3, 88);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(15, 15);
            this.rbNone.TabIndex = 5;
            this.rbNone.Tag = 15;
            this.rbNone.UseVisualStyleBackColor = true;
            // 
            // select
            // 
            this.Controls.Add(this.labNum);
            this.Controls.Add(this.rbDrive);
            this.Controls.Add(this.rbIO);
            this.Controls.Add(this.rbHSP);
            this.Controls.Add(this.rbStep);
            this.Controls.Add(this.rbNone);
            this.Name = "select";
            this.Size = new System.Drawing.Size(20, 113);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Label labNum;
        private System.Windows.Forms.RadioButton rbDrive;
        private System.Windows.Forms.RadioButton rbIO;
        private System.Windows.Forms.RadioButton rbHSP;
        private System.Windows.Forms.RadioButton rbStep;
        private System.Windows.Forms.RadioButton rbNone;
    }
}
