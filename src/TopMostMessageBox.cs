using System;
using System.Windows.Forms;

namespace Mbox2Pst
{
    // Shows a message above the other windows; called from a worker thread, it shows it on the window's thread.
    static public class TopMostMessageBox
    {
        static public DialogResult Show(string message, string title)
        {
            Form mainForm = Application.OpenForms[0];
            if (mainForm.InvokeRequired)
                return (DialogResult)mainForm.Invoke(new Func<string, string, DialogResult>(Show), message, title);
            using (Form topmostForm = new Form())
            {
                topmostForm.TopMost = true;
                topmostForm.ShowInTaskbar = false;
                return MessageBox.Show(topmostForm, message, title);
            }
        }
    }
}
