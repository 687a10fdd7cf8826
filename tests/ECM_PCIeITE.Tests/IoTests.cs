/*
 * Exercises object access, slave outputs and the live slave views of the running form on the
 * shared UI thread from Ui. Each test first steps the card through its states with Open, ToPreOP
 * or ToOP. It then checks the command records the form wrote into NEXTWPCIe.cmdData, the responses
 * in respData and the text of the log and views. Record 0 carries master commands, records 1 to 64
 * one slave each, and record 65 the object access.
 */
using System.Linq;
using System.Windows.Forms;
using NEXTWPCIe_dotNET;
using Xunit;
using static ECM_PCIeITE.Tests.Ui;

namespace ECM_PCIeITE.Tests
{
    // Objects, outputs and the views.
    [Collection("UI")]
    public class IoTests
    {
        [Fact]
        public void Sdo_WritesAndReadsAnObjectOfTheChosenSlave()
        {
            Run(form =>
            {
                ToPreOP(form);
                // Entry 1 of cbSlave is slave 2, which the default settings make a Drive, so the
                // log names "2 (Drive)".
                Get<ComboBox>(form, "cbSlave").SelectedIndex = 1;
                Get<TextBox>(form, "txtIndex").Text = "607C";
                Get<TextBox>(form, "txtSubIndex").Text = "0";
                form.txtValue.Text = "-5";
                form.btnWrite.PerformClick();
                // Data1 packs the index into the upper 16 bits and the sub-index below, 0x607C <<
                // 16 | 0 = 0x607C0000, and the low byte 0x02 of Parm matches slave number 2 in the
                // log.
                Assert.Equal(8, NEXTWPCIe.cmdData[65].CMD);
                Assert.Equal(0x0402, NEXTWPCIe.cmdData[65].Parm);
                Assert.Equal(0x607C0000u, NEXTWPCIe.cmdData[65].Data1);
                Assert.Contains("Write 2 (Drive) 0x607C:0 = -5", Log(form));

                form.btnRead.PerformClick();
                Assert.Equal(7, NEXTWPCIe.respData[65].CMD);
                Assert.Equal(2, NEXTWPCIe.respData[65].Parm);
                // The value written before comes back as its 32-bit two's complement: -5 reads as
                // 0xFFFFFFFB.
                WaitFor(() => Get<TextBox>(form, "txtSDO").Text.Contains("Value=0xFFFFFFFB"));
                Assert.Contains("Read 2 (Drive) 0x607C:0", Log(form));

                form.txtValue.Text = "five";
                // A value that isn't a number opens a message box and sends nothing; Answer closes
                // the box and returns its text.
                Assert.Equal(new[] { "Error value" }, Answer(() => form.btnWrite.PerformClick()));
            });
        }

        [Fact]
        public void SlaveOutputs_GoToEveryIOSlave_AndAreKept()
        {
            Run(form =>
            {
                ToOP(form);
                // Ini(0, 1, 1) makes positions 2 and 3 IO slaves and the rest Drives, so only
                // records 2 and 3 get the output command 0x14 below.
                Get<ComboBox>(form, "cbOutput").Text = "5A";
                Click(form, "btnOutput");
                Assert.Equal(new[] { 0, 0x14, 0x14, 0 }, Enumerable.Range(1, 4).Select(i => (int)NEXTWPCIe.cmdData[i].CMD));
                Assert.Equal(0x5Au, NEXTWPCIe.cmdData[3].Data1);
                Assert.Equal(new uint[] { 0x5A, 0x5A }, form.outputValue);
                Assert.Contains("Set output = 0x5A", Log(form));
                // 0x5A is 90 decimal; slave 3 reports the output it was given as its input.
                WaitFor(() => Get<TextBox>(form, "txtSlave1").Text.Contains("[3] Input=90"));

                Get<ComboBox>(form, "cbOutput").Text = "zz";
                Assert.Equal(new[] { "Error output value" }, Answer(() => Click(form, "btnOutput")));
                // A rejected value leaves the kept outputs as they were.
                Assert.Equal(new uint[] { 0x5A, 0x5A }, form.outputValue);
            }, Ini(0, 1, 1));
        }

        [Fact]
        public void IOPanel_SetsOneIOSlave_AndShowsItsInputs()
        {
            Run(form =>
            {
                ToOP(form);
                Click(form, "btnIOControl");
                var panel = Application.OpenForms.OfType<frmIOControl>().Single();
                // The panel lists only the IO slaves; entry 1 is slave 3, whose kept output starts
                // at 0.
                Assert.Equal(new object[] { "2 (IO)", "3 (IO)" }, panel.cbSlave.Items.Cast<object>());
                panel.cbSlave.SelectedIndex = 1;
                Assert.Equal("0", Get<TextBox>(panel, "txtOutput").Text);
                Get<TextBox>(panel, "txtOutput").Text = "3C";
                Click(panel, "btnSet");
                Assert.Equal(0, NEXTWPCIe.cmdData[2].CMD);
                Assert.Equal(0x14, NEXTWPCIe.cmdData[3].CMD);
                Assert.Equal(0x3Cu, NEXTWPCIe.cmdData[3].Data1);
                // outputValue keeps one entry per IO slave, here slaves 2 and 3, so only the
                // second one changes.
                Assert.Equal(new uint[] { 0, 0x3C }, form.outputValue);
                WaitFor(() => Get<Label>(panel, "labInput").Text == "0x3C");

                Get<TextBox>(panel, "txtOutput").Text = "zz";
                Assert.Equal(new[] { "Error output value" }, Answer(() => Click(panel, "btnSet")));
                panel.Close();
            }, Ini(0, 1, 1));
        }

        [Fact]
        public void Display_ShowsCommandsAndResponses_DecodedPerTypeInOP()
        {
            Run(form =>
            {
                Open(form);
                // Before PreOP the view shows raw Data1 words; in OP it decodes each slave's
                // response by the slave's type.
                WaitFor(() => Get<TextBox>(form, "txtSlave1").Text.Contains("[1] Data1=0"));
                State(form, form.btnPreOP, "0x2");
                State(form, form.btnOP, "0x8");
                WaitFor(() => Get<TextBox>(form, "txtSlave1").Text.Contains("Statusword"));
                string slaves = Get<TextBox>(form, "txtSlave1").Text;
                // With Ini(0, 1, 2, 3), slave 1 is a Drive, 2 IO, 3 HSP and 4 Step, and each type
                // shows its own field names.
                Assert.Contains("[1] Statusword=0x250", slaves);
                Assert.Contains("[2] Input=0", slaves);
                Assert.Contains("[3] Input1=0x0", slaves);
                Assert.Contains("[4] Reserved=0", slaves);

                Get<RadioButton>(form, "rbCmd").Checked = true;
                Get<ComboBox>(form, "cmbSlave1").SelectedIndex = 1;
                Click(form, "btnGetStatus");
                // Showing commands instead of responses, each view starts with CMD; entry 1 of
                // cmbSlave1 starts the slave view at slave 17, while the master and object views
                // start at records 0 and 65.
                WaitFor(() => Get<TextBox>(form, "txtSlave1").Text.StartsWith("[17] CMD=0x0"));
                Assert.StartsWith("[0] CMD=0x0", Master(form));
                Assert.Contains("[0] Parm=0x", Master(form));
                Assert.StartsWith("[65] CMD=0x0", Get<TextBox>(form, "txtSDO").Text);
            }, Ini(0, 1, 2, 3));
        }
    }
}
