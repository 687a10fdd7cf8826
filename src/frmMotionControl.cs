using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ECM_PCIeITE
{
    // The Motion window: moves the checked axes by one distance over a number of frames through
    // frmITE.Motion.
    public partial class frmMotionControl : Form
    {
        private frmITE owner;
        private List<int> axes = new List<int>();

        public frmMotionControl(frmITE owner, int[] slaveTypes)
        {
            InitializeComponent();
            this.owner = owner;
            setItems(slaveTypes);
        }

        // Lists the Drive, HSP and Step positions up to the first end marker 15.
        public void setItems(int[] slaveTypes)
        {
            clbAxis.Items.Clear();
            axes.Clear();
            string[] names = { "Drive", "IO", "HSP", "Step" };
            for (int i = 0; i < slaveTypes.Length; i++)
            {
                if (slaveTypes[i] == 15) break;
                if (slaveTypes[i] != 0 && slaveTypes[i] != 2 && slaveTypes[i] != 3) continue;
                axes.Add(i + 1);
                clbAxis.Items.Add((i + 1) + " (" + names[slaveTypes[i]] + ")");
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            int distance, frames;
            if (!int.TryParse(txtDistance.Text, out distance) || !int.TryParse(txtFrames.Text, out frames) || frames < 1)
            {
                MessageBox.Show("Input value error");
                return;
            }
            // Each frame holds a step of every checked axis; the last one takes the remainder, so
            // the steps add up to the distance.
            int[,] PosCmd = new int[64, frames];
            List<string> moved = new List<string>();
            foreach (int index in clbAxis.CheckedIndices)
            {
                for (int j = 0; j < frames; j++) PosCmd[axes[index] - 1, j] = distance / frames;
                PosCmd[axes[index] - 1, frames - 1] += distance % frames;
                moved.Add(clbAxis.Items[index].ToString());
            }
            owner.logMessage("Motion " + string.Join(", ", moved) + ": " + distance + " pulse in " + frames + " frames");
            owner.Motion(PosCmd);
        }
    }
}
