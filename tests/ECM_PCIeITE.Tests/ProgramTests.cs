/*
 * Checks the program end to end around the running form: the version in the title, a start without
 * the card library, and the settings file read at start and written on close. It also covers
 * opening and closing the card, master input and output, the CRC-8 over command frames, the CRC
 * option, Reset, saving the log and the About box. Most tests start the form through Ui.Run with a
 * given or absent userdata.ini and answer dialogs through Ui.Answer. The start test also runs the
 * test executable as a process of its own.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NEXTWPCIe_dotNET;
using Xunit;
using static ECM_PCIeITE.Tests.Ui;

namespace ECM_PCIeITE.Tests
{
    // Start, settings, the card, the master, CRC, Reset, the log and About.
    [Collection("UI")]
    public class ProgramTests
    {
        [Fact]
        public void Start_ShowsVersionInTitle_AndExitsWithoutTheLibrary()
        {
            Run(form =>
            {
                // The window title ends with an underscore and the assembly's file version.
                string version = FileVersionInfo.GetVersionInfo(typeof(frmITE).Assembly.Location).FileVersion;
                Assert.EndsWith("_" + version, form.Text);
            });

            // A fresh empty folder is the working directory, so the library is absent there and
            // any settings file written would show up in it.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // Mono runs the test executable, whose entry starts the program's Main and prints each
            // message box to standard output.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ECM_PCIeITE.Tests.exe") + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process program = Process.Start(start))
            {
                string output = program.StandardOutput.ReadToEnd() + program.StandardError.ReadToEnd();
                // The program must end within 20 s.
                Assert.True(program.WaitForExit(20000));
                Assert.Contains("The NEXTWPCIeLib.dll file is missing.", output);
            }
            // No settings file is written when the start fails.
            Assert.False(File.Exists(Path.Combine(folder, "userdata.ini")));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void Settings_AreSavedOnClose_AndRestoredAtStart()
        {
            // ini[64] is the cycle-time entry, where 2 gives 1000; ini[67] = 1 selects CSV and
            // ini[68] = 0 Free Run.
            string[] ini = Ini(0, 1, 2, 3, 15);
            ini[64] = "2";
            ini[67] = "1";
            ini[68] = "0";
            Run(form =>
            {
                Assert.Equal("1000", form.cmbCycleTime.Text);
                Assert.Equal("CSV", form.cmbDriveMode.Text);
                Assert.True(Get<RadioButton>(form, "rbFreeRun").Checked);
                // Position 5 keeps None (15) from the file.
                Assert.Equal(new[] { 0, 1, 2, 3, 15, 0 }, Get<select[]>(form, "selectIcon").Take(6).Select(i => i.selected));
                form.cmbCycleTime.SelectedIndex = 5;
                Get<ComboBox>(form, "cmbGroup").SelectedIndex = 1;
                // With page 1 shown, selector 3 is position 20, which is stored in ini[19].
                Get<select[]>(form, "selectIcon")[3].selected = 2;
            }, ini);
            string[] saved = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "userdata.ini"));
            // Only the changed lines differ after closing: position 20 becomes HSP (2) and the
            // cycle entry becomes 5, which shows as 8000.
            ini[19] = "2";
            ini[64] = "5";
            Assert.Equal(ini, saved);

            Run(form =>
            {
                Assert.Equal("8000", form.cmbCycleTime.Text);
                Get<ComboBox>(form, "cmbGroup").SelectedIndex = 1;
                // The saved file brings both changes back at the next start.
                Assert.Equal(2, Get<select[]>(form, "selectIcon")[3].selected);
            }, saved);
        }

        [Fact]
        public void Settings_ShortOrBrokenFileIsIgnored()
        {
            string[] broken = Ini(1, 1);
            broken[0] = "x";
            // A file of 68 lines instead of 69, or one with a line that isn't a number, is ignored
            // as a whole: position 2 stays Drive and the cycle time stays at 250.
            foreach (string[] ini in new[] { Ini(1, 1).Take(68).ToArray(), broken })
                Run(form =>
                {
                    Assert.Equal(0, Get<select[]>(form, "selectIcon")[1].selected);
                    Assert.Equal("250", form.cmbCycleTime.Text);
                }, ini);
        }

        [Fact]
        public void Open_StartsTheCard_AndFailsWithoutSlaves()
        {
            Run(form =>
            {
                // With CARD_SLAVES at 0 the card finds no slaves, so Open fails with one message
                // and a red log line; Run clears the variable after each test.
                Environment.SetEnvironmentVariable("CARD_SLAVES", "0");
                var texts = Answer(() => form.btnConnect.PerformClick());
                Assert.Equal(new[] { "Open Failed." + Environment.NewLine + "No Slaves found." }, texts);
                var log = Get<RichTextBox>(form, "richtxtLog");
                log.Select(log.Text.IndexOf("Connect Failed"), 5);
                Assert.Equal(System.Drawing.Color.Red, log.SelectionColor);
                Assert.False(form.isOpen);

                Environment.SetEnvironmentVariable("CARD_SLAVES", null);
                form.btnConnect.PerformClick();
                // A successful open leaves response 0xF0 in the master record.
                Assert.Equal(0xF0, NEXTWPCIe.respData[0].CMD);
                Assert.EndsWith("Connect", Log(form).TrimEnd());
                Assert.Equal(new object[] { "All Slaves", "1 (Drive)" }, Get<ComboBox>(form, "cbSlave2").Items.Cast<object>().Take(2));
                // The kit version reaches the title with the first state report, which shows Init
                // (0x1).
                WaitFor(() => form.Text.Contains("Kit Ver 1_"));
                Assert.Contains("State=0x1", Master(form));
                Assert.True(Get<GroupBox>(form, "gbState").Enabled);
                Assert.False(form.gbNetSetup.Enabled);
            });
        }

        [Fact]
        public void Close_StopsTheReaderAndTheCard()
        {
            Run(form =>
            {
                Open(form);
                form.btnDisConn.PerformClick();
                Assert.False(form.isOpen);
                Assert.False(Get<GroupBox>(form, "gbState").Enabled);
                Assert.True(form.btnConnect.Enabled);
                Assert.EndsWith("Closed", Log(form).TrimEnd());
                // ECMPCIeRead returns non-zero once the card is closed.
                Assert.NotEqual(0, NEXTWPCIe.ECMPCIeRead());
                WaitFor(() => !Get<System.ComponentModel.BackgroundWorker>(form, "bgwGetResp").IsBusy);
            });
        }

        [Fact]
        public void MasterIO_SetsOutputs_AndReadsInputs()
        {
            Run(form =>
            {
                Open(form);
                form.txtOutputM.Text = "2A";
                form.btnMasterO.PerformClick();
                // Master output is command 0x22 in record 0, with the value as Data1.
                Assert.Equal(0x22, NEXTWPCIe.cmdData[0].CMD);
                Assert.Equal(0x2Au, NEXTWPCIe.cmdData[0].Data1);
                Assert.Contains("Set Master output = 0x2A", Log(form));
                form.btnMasterI.PerformClick();
                WaitFor(() => Master(form).Contains("Data1=0x2A"));

                form.txtOutputM.Text = "zz";
                Assert.Equal(new[] { "Error output value" }, Answer(() => form.btnMasterO.PerformClick()));
                // A rejected value sends nothing, so the record's command stays 0.
                Assert.Equal(0, NEXTWPCIe.cmdData[0].CMD);
            });
        }

        [Fact]
        public void Crc8_ChecksEveryCommandFrame()
        {
            var crc = new CRC8();
            // The class gives 0xF4 for the check string "123456789".
            Assert.Equal(0xF4, crc.CRC(System.Text.Encoding.ASCII.GetBytes("123456789")));
            Run(form =>
            {
                Open(form);
                form.txtOutputM.Text = "15";
                form.btnMasterO.PerformClick();
                // The frame is 66 records of 12 bytes: CMD at offset 0 and Parm at 2, two bytes
                // each, then Data1 and Data2, four bytes each.
                byte[] frame = new byte[12 * 66];
                for (int i = 0; i < 66; i++)
                {
                    PCIeRecord r = NEXTWPCIe.cmdData[i];
                    // The master record carries the CRC in the high byte of Parm, so only the low
                    // byte takes part in the sum.
                    if (i == 0) r.Parm &= 0xFF;
                    BitConverter.GetBytes(r.CMD).CopyTo(frame, 12 * i);
                    BitConverter.GetBytes(r.Parm).CopyTo(frame, 12 * i + 2);
                    BitConverter.GetBytes(r.Data1).CopyTo(frame, 12 * i + 4);
                    BitConverter.GetBytes(r.Data2).CopyTo(frame, 12 * i + 8);
                }
                Assert.NotEqual(0, crc.CRC(frame));
                // With output 0x15 in record 0, the CRC over the whole frame is non-zero and
                // equals Parm >> 8.
                Assert.Equal(crc.CRC(frame), NEXTWPCIe.cmdData[0].Parm >> 8);
            });
        }

        [Fact]
        public void CrcSetting_SendsCheckBits_AndMissingResponsesAskToDisableTheCheck()
        {
            Run(form =>
            {
                Open(form);
                Get<CheckBox>(form, "cbCRCCommand").Checked = true;
                // Turning on the command CRC warns once and sends command 4 with Data1 0x11.
                Assert.Equal(new[] { "Warning: changes will take effect only at next reboot." }, Answer(() => Click(form, "btnCRC")));
                Assert.Equal(4, NEXTWPCIe.cmdData[0].CMD);
                Assert.Equal(0x11u, NEXTWPCIe.cmdData[0].Data1);

                // The card stops answering: each report then counts as a CRC mismatch.
                NEXTWPCIe.CloseECMPCIe();
                // The wait ends when the fourth mismatch is logged; the question about disabling
                // the check opens meanwhile and is confirmed.
                var texts = Answer(() => WaitFor(() => Log(form).Contains("(CRC mismatch)4"), 10000));
                Assert.Equal(new[] { "Disable CRC Check?" }, texts);
                // Five reads have failed by then, and none more in the following 1.5 s, so reading
                // stops after the answer.
                Assert.Equal(5, Regex.Matches(Log(form), "Read Failed").Count);
                Pump(1500);
                Assert.Equal(5, Regex.Matches(Log(form), "Read Failed").Count);
            });
        }

        [Fact]
        public void Reset_AfterConfirmation_SendsBB()
        {
            Run(form =>
            {
                ToPreOP(form);
                // Cancel at the confirmation leaves the command record empty; OK sends 0xBB, and
                // the card returns to Init (0x1).
                Assert.Equal(new[] { "PCIe will be Reset." }, Answer(() => Click(form, "btnReset"), "Cancel"));
                Assert.Equal(0, NEXTWPCIe.cmdData[0].CMD);
                Answer(() => Click(form, "btnReset"));
                Assert.Equal(0xBB, NEXTWPCIe.cmdData[0].CMD);
                WaitFor(() => Master(form).Contains("State=0x1"));
            });
        }

        [Fact]
        public void Log_IsSavedAsRtf_AndCleared()
        {
            Run(form =>
            {
                // A folder of its own: Mono's dialog can hang on closing while it makes thumbnails.
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, "log.rtf");
                // With FileName preset, Answer only has to press Save in the dialog.
                Get<SaveFileDialog>(form, "saveFileLog").FileName = file;
                Answer(() => Get<ToolStripMenuItem>(form, "saveAsFileToolStripMenuItem").PerformClick(), "Save");
                string saved = File.ReadAllText(file);
                Directory.Delete(folder, true);
                // The log is saved as RTF and holds the Closed line written at start.
                Assert.StartsWith("{\\rtf", saved);
                Assert.Contains("Closed", saved);
                Get<ToolStripMenuItem>(form, "clearAllToolStripMenuItem").PerformClick();
                Assert.Equal("", Log(form));
            });
        }

        [Fact]
        public void About_ShowsVersionAndCopyright()
        {
            Run(form =>
            {
                string text = Answer(() => Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick()).Single();
                Assert.Contains("Ver " + FileVersionInfo.GetVersionInfo(typeof(frmITE).Assembly.Location).ProductVersion, text);
                Assert.Contains("(c)2018", text);
            });
        }
    }
}
