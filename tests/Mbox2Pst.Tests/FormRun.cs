using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MsgKit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mbox2Pst.Tests
{
    // Runs frmMainControl as the program does, on the test's thread under Xvfb: clicks its areas
    // and answers the dialogs and message boxes that they open, as a user would.
    sealed class FormRun : IDisposable
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly frmMainControl Form = new frmMainControl();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "Mbox2Pst.Tests", Path.GetRandomFileName());
        public readonly List<string> Shown = new List<string>();     // the type of each window that opened
        public readonly List<string> Messages = new List<string>();  // the text of each message box
        readonly Queue<Action<Form>> dialogAnswers = new Queue<Action<Form>>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public FormRun()
        {
            Directory.CreateDirectory(Folder);
            // Mono's file dialog opens in the folder that it last showed, a test's folder that is gone by now,
            // and falls back to the desktop folder, which a new machine lacks.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            timer.Interval = 50;
            timer.Tick += Answer;
            timer.Start();
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(frmMainControl).GetField(field, Hidden).GetValue(Form);
        }

        public void Click(string control)
        {
            typeof(Control).GetMethod("OnClick", Hidden).Invoke(Get<Control>(control), new object[] { EventArgs.Empty });
        }

        // Add Files: the file names typed into the file dialog, then Open.
        public void AddFiles(params string[] files)
        {
            dialogAnswers.Enqueue(dialog =>
            {
                Find<ComboBox>(dialog, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = string.Join(" ", files.Select(f => "\"" + f + "\""));
                Find<Button>(dialog, b => b.Text == "Open").PerformClick();
            });
            Click("picAddFiles");
        }

        public void AddFolder(string folder)
        {
            ChooseFolder(folder);
            Click("picAddFolder");
        }

        public void StartConvert(string destination)
        {
            Directory.CreateDirectory(destination);
            ChooseFolder(destination);
            Click("picConvert");
        }

        // Waits for the run to end, its message boxes answered, and gives its Mbox2Pst_<time> folder.
        public string Converted(string destination)
        {
            Thread worker = Get<Thread>("mthRun");
            WaitFor(() => !worker.IsAlive);
            return Directory.GetDirectories(destination, "Mbox2Pst_*").Single();
        }

        public string Convert(string destination)
        {
            StartConvert(destination);
            return Converted(destination);
        }

        public void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(120);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        // An Outlook message from Ann to Bob, with a text body and, where named, one attachment: the data given, else a line naming it.
        public string Message(string name, string subject, DateTime sentUtc, string attachment = null, string data = null)
        {
            string path = Path.Combine(Folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Email email = new Email(new Sender("ann@example.com", "Ann Sender"), subject))
            {
                email.Recipients.AddTo("bob@example.com", "Bob");
                email.SentOn = sentUtc;
                email.BodyText = "Body of " + subject;
                if (attachment != null)
                    email.Attachments.Add(new MemoryStream(Encoding.UTF8.GetBytes(data ?? "data of " + attachment)), attachment);
                email.Save(path);
            }
            return path;
        }

        public void Dispose()
        {
            Form.Dispose();
            timer.Dispose();
            Directory.Delete(Folder, true);
        }

        void ChooseFolder(string folder)
        {
            dialogAnswers.Enqueue(dialog =>
            {
                Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = folder;
                Find<Button>(dialog, b => b.Text == "OK").PerformClick();
            });
        }

        // Message boxes get Yes where they ask, else their one button; dialogs get the answers queued for them.
        // Each is closed by its answer before the next tick.
        void Answer(object sender, EventArgs e)
        {
            foreach (Form window in Application.OpenForms.Cast<Form>().ToList())
            {
                if (window == Form || !window.Visible)
                    continue;
                Shown.Add(window.GetType().Name);
                if (window.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)window.GetType().GetField("msgbox_text", Hidden).GetValue(window));
                    (Find<Button>(window, b => b.Text == "Yes") ?? Find<Button>(window, b => true)).PerformClick();
                }
                else if (window is About)
                    ((Button)window.AcceptButton).PerformClick();
                else
                    dialogAnswers.Dequeue()(window);
            }
        }

        static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = (child as T != null && match((T)child)) ? (T)child : Find(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
