/*
 * Hosts all tests on a single STA thread that owns the WinForms messages. Callers queue actions
 * into a blocking collection, the thread runs them one at a time, and Run blocks until its action
 * has finished, then rethrows any failure on the caller's thread. The helpers poll the form while
 * pumping messages, read its private fields by reflection, click buttons, answer modal dialogs by
 * timer and step the card through its states. The assembly attribute turns off parallel runs
 * because the tests share this thread, userdata.ini in the build folder and the card records; the
 * UI collection calls Stop after the last class.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ECM_PCIeITE;
using NEXTWPCIe_dotNET;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ECM_PCIeITE.Tests
{
    // Every test class joins this collection; when all have run, the WinForms thread ends, so that
    // nothing of it is left running while the test host unloads.
    [CollectionDefinition("UI")]
    public class UiCollection : ICollectionFixture<UiCollection>, IDisposable
    {
        /// <summary>
        /// Runs once the collection has finished and ends the UI thread.
        /// </summary>
        public void Dispose() { Ui.Stop(); }
    }

    // Runs every test on one WinForms thread, with the real frmITE shown as the program shows it.
    public static class Ui
    {
        /// <summary>
        /// Actions for the UI thread, run in the order they were added.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly Thread thread;

        public static void Stop()
        {
            // A last collection pass waits for pending finalizers while the UI thread is still
            // alive.
            work.Add(() =>
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            });
            // Completing the queue ends the consuming loop, and Join waits up to 10 s for it.
            work.CompleteAdding();
            thread.Join(10000);
        }

        static Ui()
        {
            thread = new Thread(() =>
            {
                // With this context as current, a BackgroundWorker started on this thread raises
                // its events back on it.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action a in work.GetConsumingEnumerable()) a();
            });
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread can't keep the process alive if Stop doesn't end it in time.
            thread.IsBackground = true;
            thread.Start();
        }

        // Starts frmITE in the build folder with the given userdata.ini (none when null), runs the
        // test body and closes the window again.
        public static void Run(Action<frmITE> body, string[] userdata = null)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                frmITE form = null;
                try
                {
                    // The form reads and writes userdata.ini in the current folder, so a file left
                    // by an earlier test is removed first.
                    Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    File.Delete("userdata.ini");
                    if (userdata != null) File.WriteAllLines("userdata.ini", userdata);
                    form = new frmITE();
                    form.Show();
                    // The form has finished starting once its log shows the card as Closed.
                    WaitFor(() => Log(form).Contains("Closed"));
                    body(form);
                }
                catch (Exception e) { error = e; }
                finally
                {
                    if (form != null)
                    {
                        form.Close();
                        // After closing, the test waits for the response reader to stop, so the
                        // next test starts with no reader running.
                        WaitFor(() => !Get<System.ComponentModel.BackgroundWorker>(form, "bgwGetResp").IsBusy);
                        form.Dispose();
                    }
                    // CARD_SLAVES is reset here so that a test setting it can't affect the next
                    // one.
                    Environment.SetEnvironmentVariable("CARD_SLAVES", null);
                    done.Set();
                }
            });
            done.Wait();
            // ExceptionDispatchInfo rethrows with the stack trace from the UI thread.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                // DoEvents keeps messages, timers and worker events running while the condition is
                // checked about every 10 ms.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            // The extra second keeps WaitFor's own timeout from cutting the pause short.
            WaitFor(() => DateTime.Now > end, milliseconds + 1000);
        }

        public static T Get<T>(object owner, string name)
        {
            // Reads an instance field by name, public or not; a wrong name makes GetField return
            // null, and calling GetValue on it throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }

        // userdata.ini with the given types at positions 1.., Drive elsewhere, default settings.
        public static string[] Ini(params int[] types)
        {
            var lines = new string[69];
            for (int i = 0; i < 64; i++) lines[i] = i < types.Length ? types[i].ToString() : "0";
            lines[64] = lines[65] = lines[66] = lines[67] = "0";
            lines[68] = "1";
            return lines;
        }

        /// <summary>
        /// The position a slave reported, taken from Data1 of its response record.
        /// </summary>
        public static int Position(int slave) { return (int)NEXTWPCIe.respData[slave].Data1; }

        public static void Choose(frmITE form, string slave)
        {
            Get<ComboBox>(form, "cbSlave2").SelectedItem = slave;
        }

        // Servo On in CSP, then wait until the actual positions were taken as targets.
        public static void ServoOn(frmITE form)
        {
            form.btnServoOn.PerformClick();
            WaitFor(() => Get<byte>(form, "slavesCheck") == 0);
        }

        public static string Log(frmITE form) { return Get<RichTextBox>(form, "richtxtLog").Text; }
        public static string Master(frmITE form) { return Get<TextBox>(form, "txtMaster").Text; }

        // Clicks and answers each dialog that opens meanwhile with the given button; returns the
        // texts the dialogs showed.
        public static List<string> Answer(Action click, string button = "OK")
        {
            var texts = new List<string>();
            // A WinForms timer still ticks on this thread while click blocks inside a modal
            // dialog's own message loop, so it can close the dialog from there.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first because clicking a dialog's button closes it and
                // changes OpenForms.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // A message box gives its message text; any other modal form gives its title.
                    texts.Add(Launcher.MessageText(dialog) ?? dialog.Text);
                    Find(dialog, button).PerformClick();
                }
            };
            timer.Start();
            // The timer is disposed even when click throws, so it stops answering dialogs.
            try { click(); }
            finally { timer.Dispose(); }
            return texts;
        }

        static Button Find(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                // Searches nested controls depth first and returns null when no button has that
                // text.
                if (c is Button && c.Text == text) return (Button)c;
                Button inner = Find(c, text);
                if (inner != null) return inner;
            }
            return null;
        }

        // Open, then wait for the first report of the card's state.
        public static void Open(frmITE form)
        {
            form.btnConnect.PerformClick();
            WaitFor(() => form.Text.Contains("Kit Ver"));
        }

        public static void State(frmITE form, Button button, string state)
        {
            button.PerformClick();
            // Waits until the master view shows the new state and gbState is enabled again, so the
            // next state click finds its buttons usable.
            WaitFor(() => Master(form).Contains("State=" + state) && Get<GroupBox>(form, "gbState").Enabled);
        }

        public static void ToPreOP(frmITE form)
        {
            Open(form);
            State(form, form.btnPreOP, "0x2");
        }

        public static void ToOP(frmITE form)
        {
            ToPreOP(form);
            State(form, form.btnOP, "0x8");
        }
    }
}
