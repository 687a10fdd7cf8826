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
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text == null) continue;
                    Console.WriteLine(text.GetValue(dialog));
                    dialog.Close();
                    return;
                }
            };
            timer.Start();
            typeof(frmITE).Assembly.EntryPoint.Invoke(null, null);
        }
    }
}
