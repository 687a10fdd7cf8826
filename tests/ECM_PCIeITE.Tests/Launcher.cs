using System;
using System.Reflection;
using System.Windows.Forms;

namespace ECM_PCIeITE.Tests
{
    // Starts the program through its own Main in this process and prints each message box to the
    // standard output, closing it; the start test runs it in a folder without NEXTWPCIeLib.dll.
    public static class Launcher
    {
        public static void Main()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    string text = MessageText(dialog);
                    if (text == null) continue;
                    Console.WriteLine(text);
                    dialog.Close();
                    return;
                }
            };
            timer.Start();
            typeof(frmITE).Assembly.EntryPoint.Invoke(null, null);
        }

        // The text of a Mono message box; null for any other window.
        public static string MessageText(Form dialog)
        {
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text == null ? null : (string)text.GetValue(dialog);
        }
    }
}
