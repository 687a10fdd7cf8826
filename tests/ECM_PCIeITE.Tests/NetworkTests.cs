/*
 * Covers network setup and the state changes of the running form. This means choosing a type for
 * each slave position, sending topology, cycle time and drive mode to the card, and walking Init,
 * PreOP, SafeOP and OP. The types are held by the selectIcon selectors, which show one page of
 * positions chosen by cmbGroup and start from the userdata.ini given by Ini. Setup commands land
 * in record 0 of NEXTWPCIe.cmdData and drive mode in records 1 to 64.
 */
using System.Linq;
using System.Windows.Forms;
using NEXTWPCIe_dotNET;
using Xunit;
using static ECM_PCIeITE.Tests.Ui;

namespace ECM_PCIeITE.Tests
{
    // Net Setup and the states.
    [Collection("UI")]
    public class NetworkTests
    {
        /// <summary>
        /// Clicks the named radio button inside one type selector, as a user would.
        /// </summary>
        static void Pick(select icon, string button)
        {
            ((RadioButton)icon.Controls[button]).PerformClick();
        }

        [Fact]
        public void SlaveTypes_AreKeptAcrossPages_AndPosition1IsNeverNone()
        {
            Run(form =>
            {
                select[] icons = Get<select[]>(form, "selectIcon");
                var group = Get<ComboBox>(form, "cmbGroup");
                // Ini(15) asks for None at position 1, but that position comes up as Drive (0).
                Assert.Equal(0, icons[0].selected);
                ToPreOP(form);
                Assert.False(icons[0].Controls["rbNone"].Enabled);
                Pick(icons[1], "rbIO");
                Pick(icons[2], "rbNone");
                group.SelectedIndex = 1;
                // Page 1 of cmbGroup relabels the same selectors from position 17, where None is
                // allowed again.
                Assert.Equal("17", icons[0].labNum.Text);
                Assert.True(icons[0].Controls["rbNone"].Enabled);
                Assert.Equal(0, icons[1].selected);
                Pick(icons[3], "rbStep");
                Pick(icons[4], "rbHSP");
                group.SelectedIndex = 0;
                // Types picked on either page are kept: page 0 reads Drive, IO (1), None (15),
                // Drive, and page 1 shows Step (3) and HSP (2) at positions 20 and 21.
                Assert.Equal(new[] { 0, 1, 15, 0 }, icons.Take(4).Select(i => i.selected));
                group.SelectedIndex = 1;
                Assert.Equal(new[] { 0, 0, 0, 3, 2 }, icons.Take(5).Select(i => i.selected));
            }, Ini(15));
        }

        [Fact]
        public void SetAxis_SendsTopologyWords_AndLogsTheCounts()
        {
            Run(form =>
            {
                ToPreOP(form);
                form.btnSetAxis.PerformClick();
                // Each topology word holds eight positions at four bits each: word 0 is 0x320,
                // nibbles 0, 2 and 3 for positions 1 to 3 (Drive, HSP, Step), and word 1 is 0x10,
                // type 1 (IO) in its second nibble for position 10.
                Assert.Equal(new uint[] { 0x320, 0x10, 0, 0, 0, 0, 0, 0 }, Get<uint[]>(form, "Topology"));
                Assert.Equal(2, NEXTWPCIe.cmdData[0].CMD);
                Assert.Equal(7, NEXTWPCIe.cmdData[0].Parm & 0xFF);
                // The counts cover all 64 positions from the settings: 61 + 1 + 1 + 1.
                Assert.Contains("61 drive, 1 IO, 1 HSP and 1 Step.", Log(form));
                WaitFor(() => Log(form).Contains("4 slaves found."));
                // Once the card reports its slaves, cbSlave labels each one by the type set for
                // its position.
                Assert.Equal(new object[] { "1 (Drive)", "2 (HSP)", "3 (Step)", "4 (Drive)" }, Get<ComboBox>(form, "cbSlave").Items.Cast<object>().Take(4));
            }, Ini(0, 2, 3, 0, 0, 0, 0, 0, 0, 1));
        }

        [Fact]
        public void SetDC_SendsCycleTimeOffsetAndMode()
        {
            Run(form =>
            {
                ToPreOP(form);
                // Entry 3 of cmbCycleTime is 2000, which goes out as Data1.
                form.cmbCycleTime.SelectedIndex = 3;
                form.btnSetDC.PerformClick();
                Assert.Equal(3, NEXTWPCIe.cmdData[0].CMD);
                Assert.Equal(2000u, NEXTWPCIe.cmdData[0].Data1);
                Assert.Equal(0xFFFFu, NEXTWPCIe.cmdData[0].Data2);
                Assert.Contains("Set Cycle Time = 2000", Log(form));
                Assert.Contains("Set Mode = Master Shift", Log(form));
            });
        }

        [Fact]
        public void DriveMode_GoesToAll64Slaves_AndJogOnlyInCSP()
        {
            Run(form =>
            {
                ToPreOP(form);
                form.cmbDriveMode.SelectedIndex = 1;
                Get<RadioButton>(form, "rbFreeRun").Checked = true;
                form.btnDriveMode.PerformClick();
                // Drive mode is written to each of the 64 slave records.
                for (int i = 1; i <= 64; i++)
                {
                    // Entry 1 is CSV, sent as 9, and Free Run gives Data2 0; entry 0 with DC Sync
                    // gives 8 and 1 below.
                    Assert.Equal(6, NEXTWPCIe.cmdData[i].CMD);
                    Assert.Equal(9u, NEXTWPCIe.cmdData[i].Data1);
                    Assert.Equal(0u, NEXTWPCIe.cmdData[i].Data2);
                }
                Assert.False(form.btnJog.Visible);
                Assert.Contains("Set Drive Mode = CSV, FREERUN", Log(form));

                form.cmbDriveMode.SelectedIndex = 0;
                Get<RadioButton>(form, "rbDCSync").Checked = true;
                form.btnDriveMode.PerformClick();
                Assert.Equal(8u, NEXTWPCIe.cmdData[64].Data1);
                Assert.Equal(1u, NEXTWPCIe.cmdData[64].Data2);
                // Jog is visible again only after going back to entry 0.
                Assert.True(form.btnJog.Visible);
            });
        }

        [Fact]
        public void StateChange_WalksTheNetwork_AndEnablesGroupsPerState()
        {
            Run(form =>
            {
                Open(form);
                // Net setup stays disabled until PreOP and is disabled again from SafeOP on.
                Assert.False(form.gbNetSetup.Enabled);
                State(form, form.btnPreOP, "0x2");
                Assert.True(form.gbNetSetup.Enabled);
                Assert.True(Get<GroupBox>(form, "gbObject").Enabled);
                Assert.False(Get<GroupBox>(form, "gbServo").Enabled);

                State(form, form.btnSafeOP, "0x4");
                string log = Log(form);
                // Going to SafeOP first sends the setup: axis, cycle time and drive mode, in that
                // order.
                Assert.True(log.IndexOf("Set Axis-") < log.IndexOf("Set Cycle Time"));
                Assert.True(log.IndexOf("Set Cycle Time") < log.IndexOf("Set Drive Mode"));
                Assert.True(log.IndexOf("Set Drive Mode") < log.IndexOf("Change to SafeOP"));
                Assert.True(Get<GroupBox>(form, "gbObject").Enabled);
                Assert.False(Get<GroupBox>(form, "gbServo").Enabled);
                Assert.False(form.gbNetSetup.Enabled);

                State(form, form.btnOP, "0x8");
                Assert.True(Get<GroupBox>(form, "gbServo").Enabled);
                Assert.True(Get<GroupBox>(form, "gbCSC").Enabled);
                Assert.False(Get<GroupBox>(form, "gbOutput").Enabled);

                State(form, form.btnInit, "0x1");
                Assert.False(Get<GroupBox>(form, "gbServo").Enabled);
                // Back in Init the servo and object groups are disabled again.
                Assert.False(Get<GroupBox>(form, "gbObject").Enabled);
            });

            // OP Mode straight from Init walks Pre OP and the setup first.
            Run(form =>
            {
                Open(form);
                State(form, form.btnOP, "0x8");
                string log = Log(form);
                int[] steps = new[] { "Change to PreOP", "Set Axis-", "Set Cycle Time", "Set Drive Mode", "Change to OP" }
                    .Select(step => log.IndexOf(step)).ToArray();
                Assert.True(steps[0] >= 0);
                // steps[0] must be found, and any later step that is missing gives -1, which would
                // sort before it and break the order.
                Assert.Equal(steps.OrderBy(at => at), steps);
            });
        }
    }
}
