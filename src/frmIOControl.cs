/*
 * Writes an output word to the chosen IO slave with command 0x14 and shows that slave's input
 * word, which the timer reads from respData every 200 ms without sending anything. While
 * frmITE.motionSending is set, btnSet only fills the shared command buffer and sends no frame
 * itself.
 */
using System;
using System.Windows.Forms;

namespace ECM_PCIeITE
{
    // The IO Panel: sets the output of one IO slave and shows its inputs. cbSlave lists the IO
    // slaves in the order of frmITE.IOSlaves and frmITE.outputValue.
    public partial class frmIOControl : Form
    {
        private frmITE owner;

        public frmIOControl(frmITE owner)
        {
            InitializeComponent();
            this.owner = owner;
        }

        private void cbSlave_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtOutput.Text = Convert.ToString(owner.outputValue[cbSlave.SelectedIndex], 16).ToUpper();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            uint value;
            try
            {
                // Hex text, so "A5" gives 165; text that doesn't parse throws, and then nothing is
                // sent or stored.
                value = Convert.ToUInt32(txtOutput.Text, 16);
            }
            catch (Exception)
            {
                MessageBox.Show("Error output value");
                return;
            }
            int position = owner.IOSlaves[cbSlave.SelectedIndex];
            // While motion is sending, the buffer is neither reset nor exchanged here, so commands
            // already in it stay.
            if (!frmITE.motionSending) frmITE.resetCmd();
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[position].CMD = 0x14;
            NEXTWPCIe_dotNET.NEXTWPCIe.cmdData[position].Data1 = value;
            owner.outputValue[cbSlave.SelectedIndex] = value;
            if (!frmITE.motionSending) owner.PCIeTxRx();
            owner.logMessage("Set output of " + cbSlave.Text + " = 0x" + txtOutput.Text);
        }

        private void tmrInput_Tick(object sender, EventArgs e)
        {
            // No slave chosen gives -1, so the tick does nothing.
            if (cbSlave.SelectedIndex < 0) return;
            int position = owner.IOSlaves[cbSlave.SelectedIndex];
            labInput.Text = "0x" + Convert.ToString(NEXTWPCIe_dotNET.NEXTWPCIe.respData[position].Data1, 16).ToUpper();
        }
    }
}
