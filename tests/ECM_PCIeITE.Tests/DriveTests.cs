/*
 * Clicks through frmITE against the card stub and checks the frames left in NEXTWPCIe.cmdData, the
 * positions the stub reports and the log text. The arguments of Ini are slave types by position,
 * as the expected commands show. Each assertion follows right after its click, since the click's
 * frame is still in cmdData. The xUnit collection "UI" keeps these tests from running in parallel
 * with each other, which matters because cmdData and respData are static.
 */
using System.Linq;
using System.Windows.Forms;
using NEXTWPCIe_dotNET;
using Xunit;
using static ECM_PCIeITE.Tests.Ui;

namespace ECM_PCIeITE.Tests
{
    // The Drive group and the Motion window in OP.
    [Collection("UI")]
    public class DriveTests
    {
        [Fact]
        public void Servo_OnAndOff_GoToTheChosenSlaves_AndSkipIO()
        {
            Run(form =>
            {
                ToOP(form);
                ServoOn(form);
                // Ini(0, 1, 2, 0, 15) gives Drive, IO, HSP, Drive and the end marker at 5, so
                // servo on reaches 1, 3 and 4 while the IO slave and position 5 get nothing.
                Assert.Equal(new[] { 0x11, 0, 0x11, 0x11, 0 }, Enumerable.Range(1, 5).Select(i => (int)NEXTWPCIe.cmdData[i].CMD));
                Assert.Contains("All Slaves Servo on", Log(form));
                // The stub answers 0x11 with statusword 0x237 in Parm.
                WaitFor(() => NEXTWPCIe.respData[1].Parm == 0x237);

                Choose(form, "All HSP");
                form.btnServoOff.PerformClick();
                // Each click starts from a cleared buffer: All HSP sends 0x12 to slave 3 only, and
                // after 4 (Drive) slave 3 is back at 0.
                Assert.Equal(new[] { 0, 0, 0x12, 0 }, Enumerable.Range(1, 4).Select(i => (int)NEXTWPCIe.cmdData[i].CMD));
                Choose(form, "4 (Drive)");
                form.btnServoOff.PerformClick();
                Assert.Equal(new[] { 0, 0, 0, 0x12 }, Enumerable.Range(1, 4).Select(i => (int)NEXTWPCIe.cmdData[i].CMD));
                Assert.Contains("4 (Drive) Servo off", Log(form));
            }, Ini(0, 1, 2, 0, 15));
        }

        [Fact]
        public void ServoOn_InCSP_TakesActualPositionsAsTargets()
        {
            Run(form =>
            {
                ToOP(form);
                Choose(form, "1 (Drive)");
                form.trackBarCSP.Value = 10;
                form.btnJog.PerformClick();   // the servo is off: the target moves, the drive doesn't
                Assert.Equal(0, Position(1));
                ServoOn(form);
                form.btnJog.PerformClick();
                // Servo on reset the target to the actual position 0, so this jog gives 0 + 10 =
                // 10, not the 20 of two jogs.
                Assert.Equal(10, Position(1));
            });
        }

        [Fact]
        public void ClearAlarm_GoesToTheChosenSlaves()
        {
            Run(form =>
            {
                ToOP(form);
                Choose(form, "All Drive");
                Click(form, "btnClearAlm");
                // Only positions 1 and 2 are given; the expected 0x10 at 3 and 4 shows them as
                // Drive, and the IO slave at 2 is skipped.
                Assert.Equal(new[] { 0x10, 0, 0x10, 0x10 }, Enumerable.Range(1, 4).Select(i => (int)NEXTWPCIe.cmdData[i].CMD));
                Assert.Contains("Clear All Drive alarm", Log(form));
            }, Ini(0, 1));
        }

        [Fact]
        public void Jog_MovesTheChosenSlavesStepTimesCount()
        {
            Run(form =>
            {
                ToOP(form);
                ServoOn(form);
                Choose(form, "2 (Drive)");
                form.trackBarCSP.Value = -5;
                Get<CheckBox>(form, "CBValue10").Checked = true;
                form.numJog.Value = 3;
                form.btnJog.PerformClick();
                // A step of -5 times 10 from CBValue10 gives -50, sent 3 times: -150; slave 1 was
                // not chosen and stays at 0.
                Assert.Equal(-150, Position(2));
                Assert.Equal(0, Position(1));
                Assert.Contains("2 (Drive) CSP - -50 pulse 3 times", Log(form));
                WaitFor(() => Get<TextBox>(form, "txtSlave1").Text.Contains("[2] Position=-150"));
            });
        }

        [Fact]
        public void Continuous_SendsFramesUntilUnchecked_AndCSVEndsWithZeroVelocity()
        {
            string[] ini = Ini();
            // Entry 67 set to 1 selects CSV, as the first assertion checks.
            ini[67] = "1";
            Run(form =>
            {
                ToOP(form);
                Assert.Equal("CSV", form.cmbDriveMode.Text);
                form.btnServoOn.PerformClick();
                form.trackBarCSP.Value = 2;
                var cont = Get<CheckBox>(form, "cbCSPCont");
                var stop = new Timer { Interval = 300 };
                stop.Tick += (s, e) => { stop.Stop(); cont.Checked = false; };
                stop.Start();
                // The test relies on this assignment returning only after the timer unchecks the
                // box 300 ms later; frames are sent in between.
                cont.Checked = true;
                stop.Dispose();
                Assert.Equal(0x16, NEXTWPCIe.cmdData[1].CMD);
                // The last frame is a velocity of 0, so the stub stops adding to the position on
                // later reads.
                Assert.Equal(0u, NEXTWPCIe.cmdData[1].Data1);
                int stopped = Position(1);
                Assert.True(stopped > 2000 * 5, "moved " + stopped);
                // The stub adds the velocity once per exchange, so each frame moved 2000 pulses:
                // the stop point is a whole multiple of 2000 and more than five frames' worth.
                Assert.Equal(0, stopped % 2000);
                Pump(700);
                Assert.Equal(stopped, Position(1));
                Assert.Contains("All Slaves CSP - Stop", Log(form));
            }, ini);
        }

        [Fact]
        public void OutputWord_GoesToHSPSlavesOnly()
        {
            Run(form =>
            {
                ToOP(form);
                Get<TextBox>(form, "txtOutput1").Text = "A5";
                Click(form, "btnUpdateOutput");
                // Ini(0, 2) puts an HSP at 2; "A5" must reach it as Data2 of 0x15 while the Drive
                // at 1 gets nothing.
                Assert.Equal(0x15, NEXTWPCIe.cmdData[2].CMD);
                Assert.Equal(0xA5u, NEXTWPCIe.cmdData[2].Data2);
                Assert.Equal(0, NEXTWPCIe.cmdData[1].CMD);
                // The stub keeps an HSP's Data2 and returns it in the answer, which the form shows
                // as Input1.
                WaitFor(() => Get<TextBox>(form, "txtSlave1").Text.Contains("[2] Input1=0xA5"));
            }, Ini(0, 2));
        }

        [Fact]
        public void Homing_WritesTheObjects_AndFinishesOnBit400()
        {
            Run(form =>
            {
                ToOP(form);
                form.numHoming.Value = 6;
                form.txtHomeOffset.Text = "-300";
                form.btnGoHome.PerformClick();
                // Three drives and the end marker at 4, so 0x18 goes to 1..3 only.
                Assert.Equal(new[] { 0x18, 0x18, 0x18, 0 }, Enumerable.Range(1, 4).Select(i => (int)NEXTWPCIe.cmdData[i].CMD));
                WaitFor(() => Log(form).Contains("Go home finish."));
                // The stub sets the position to object 0x607C0000 written by SDO, so -300 proves
                // the offset was written; the finish waits for the stub's bit 0x400.
                Assert.Equal(new[] { -300, -300, -300 }, Enumerable.Range(1, 3).Select(Position));
                Assert.Contains("All Slaves Set home mode = 6, offset = -300", Log(form));
                Assert.True(form.btnGoHome.Enabled);
                Assert.Equal(-300, Get<int[]>(form, "TargetPosition")[2]);

                Choose(form, "2 (Drive)");
                form.btnAbortHome.PerformClick();
                Assert.Equal(new[] { 0, 0x19, 0 }, Enumerable.Range(1, 3).Select(i => (int)NEXTWPCIe.cmdData[i].CMD));
                Assert.Contains("2 (Drive) Abort homing.", Log(form));

                form.txtHomeOffset.Text = "x";
                // A non-numeric offset must give one message and log no offset.
                Assert.Equal(new[] { "Input value error" }, Answer(() => form.btnGoHome.PerformClick()));
                Assert.DoesNotContain("offset = x", Log(form));
            }, Ini(0, 0, 0, 15));
        }

        [Fact]
        public void Motion_MovesTheCheckedAxesByTheDistance()
        {
            Run(form =>
            {
                ToOP(form);
                ServoOn(form);
                form.btnSetMotion.PerformClick();
                var motion = Application.OpenForms.OfType<frmMotionControl>().Single();
                var axes = Get<CheckedListBox>(motion, "clbAxis");
                // Ini(0, 1, 3, 2, 15) lists the Drive at 1, the Step at 3 and the HSP at 4; the IO
                // slave at 2 is left out.
                Assert.Equal(new object[] { "1 (Drive)", "3 (Step)", "4 (HSP)" }, axes.Items.Cast<object>());
                axes.SetItemChecked(0, true);
                Get<TextBox>(motion, "txtDistance").Text = "1000";
                Get<TextBox>(motion, "txtFrames").Text = "7";
                Click(motion, "btnStart");
                // 1000 over 7 frames is 142 per frame plus the remainder 6 on the last: 6 × 142 +
                // 148 = 1000.
                Assert.Equal(1000, Position(1));
                Assert.Equal(0, Position(3));
                Assert.Contains("Motion 1 (Drive): 1000 pulse in 7 frames", Log(form));

                Get<TextBox>(motion, "txtFrames").Text = "0";
                Assert.Equal(new[] { "Input value error" }, Answer(() => Click(motion, "btnStart")));

                // The first 64 entries of Ini(2, 15) are the slave types; the end marker at 2
                // leaves only the HSP at 1.
                motion.setItems(Ini(2, 15).Take(64).Select(int.Parse).ToArray());
                Assert.Equal(new object[] { "1 (HSP)" }, axes.Items.Cast<object>());
                motion.Close();
            }, Ini(0, 1, 3, 2, 15));

            // In CSV each frame's step goes out as a velocity command.
            string[] csv = Ini();
            csv[67] = "1";
            Run(form =>
            {
                ToOP(form);
                form.btnServoOn.PerformClick();
                form.btnSetMotion.PerformClick();
                var motion = Application.OpenForms.OfType<frmMotionControl>().Single();
                Get<CheckedListBox>(motion, "clbAxis").SetItemChecked(0, true);
                Get<TextBox>(motion, "txtDistance").Text = "700";
                Get<TextBox>(motion, "txtFrames").Text = "7";
                Click(motion, "btnStart");
                Assert.Equal(0x16, NEXTWPCIe.cmdData[1].CMD);
                // 700 over 7 frames is 100 with no remainder, so the last velocity command also
                // carries 100.
                Assert.Equal(100u, NEXTWPCIe.cmdData[1].Data1);
                motion.Close();
            }, csv);
        }
    }
}
