using System.Windows.Forms;

namespace ECM_PCIeITE
{
    // The slave-type picker of one position in Net Setup: Drive 0, IO 1, HSP 2, Step 3, None 15.
    public partial class select : UserControl
    {
        private bool first;
        private readonly RadioButton[] buttons;

        public select()
        {
            InitializeComponent();
            buttons = new RadioButton[] { rbDrive, rbIO, rbHSP, rbStep, rbNone };
        }

        // The type of the checked button; 4 when none is checked.
        public int selected
        {
            get
            {
                foreach (RadioButton rb in buttons)
                    if (rb.Checked) return (int)rb.Tag;
                return 4;
            }
            set
            {
                foreach (RadioButton rb in buttons)
                    rb.Checked = (int)rb.Tag == value;
            }
        }

        // Position 1 cannot be the end marker 15, so its None button is disabled.
        public bool isFirst
        {
            get { return first; }
            set
            {
                first = value;
                rbNone.Enabled = !value;
            }
        }
    }
}
