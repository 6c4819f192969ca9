/*
 * Drives frmMainControl end to end through FormRun: it builds Outlook messages with a fixed
 * sender, recipient and send time, adds them by file or folder dialog, converts them into a chosen
 * folder and checks the documents, attachments and message boxes that the run leaves. Each run
 * writes into one Mbox2Pst_ folder under the destination, with the folder that held the messages
 * repeated beneath it. The worker thread mthRun is awaited before any output is read. The tests
 * cover the naming rules, the evaluation limit of 25 messages, stopping a run by button or by
 * closing the window, and the warnings when nothing or a non-message file is selected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Mbox2Pst.Tests
{
    public class ConvertTests
    {
        /// <summary>
        /// A fixed UTC send time; messages are read back with their send time in local time, so the
        /// checks convert it with ToLocalTime and hold in any time zone.
        /// </summary>
        static readonly DateTime Sent = new DateTime(2024, 3, 5, 10, 20, 30, DateTimeKind.Utc);

        /// <summary>
        /// Bare file names of a folder in ordinal order, so comparisons do not depend on the order
        /// in which the file system lists them.
        /// </summary>
        static string[] Documents(string folder)
        {
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        [Fact]
        public void OriginalFileNameGivesEachMessageItsDocumentInTheInputFolder()
        {
            using (FormRun run = new FormRun())
            {
                string a = run.Message("in/a.msg", "Quarterly report", Sent, "report.txt");
                string b = run.Message("in/b.msg", "Second", Sent);
                run.AddFiles(a, b);
                // The label counts the files picked in the dialog, here 2.
                Assert.Equal("2 Files Selected", run.Get<Label>("noOfFilesLbl").Text);

                string output = run.Convert(Path.Combine(run.Folder, "out"));
                // Each message becomes its own name with .xps, under an in folder that repeats the
                // folder that held the messages.
                Assert.Equal(new[] { "a.xps", "b.xps" }, Documents(Path.Combine(output, "in")));
                // The printer writes the message's HTML with the header block included, so the
                // document is read as plain text.
                string document = File.ReadAllText(Path.Combine(output, "in", "a.xps"));
                Assert.Contains("<h5>Date: " + Sent.ToLocalTime() + "</h5>", document);
                // Header values are HTML-encoded: the quotes and angle brackets of the sender's
                // address become &quot;, &lt; and &gt;.
                Assert.Contains("<h5>From: &quot;Ann Sender&quot; &lt;ann@example.com&gt;</h5>", document);
                Assert.Contains("<h5>To: &quot;Bob&quot; &lt;bob@example.com&gt;</h5>", document);
                Assert.Contains("<h5>Subject: Quarterly report</h5>", document);
                Assert.Contains("<h5>Attachment: report.txt; </h5>", document);
                Assert.Contains("Body of Quarterly report", document);
                // Attachments are saved as their own files in a fixed-named folder beside the
                // documents, with their data unchanged.
                Assert.Equal("data of report.txt", File.ReadAllText(Path.Combine(output, "in", "Income Doc (No Text in Email) - Attachments", "report.txt")));
                // Exactly two boxes appear, in order: the completion notice, then the evaluation's
                // thanks.
                Assert.Equal(2, run.Messages.Count);
                Assert.StartsWith("Converting Process has been Completed Successfully...", run.Messages[0]);
                Assert.StartsWith("Thanks for trying", run.Messages[1]);
            }
        }

        [Fact]
        public void NamingRulesNameTheDocumentsAndNumberTheSecondOfOneName()
        {
            using (FormRun run = new FormRun())
            {
                string a = run.Message("in/a.msg", "Minutes", Sent);
                string b = run.Message("in/b.msg", "Minutes", Sent);
                DateTime local = Sent.ToLocalTime();
                // Day and month are joined as plain numbers without leading zeros: with a local
                // date of 5 March 2024 the name is "Minutes. 5.3.2024".
                string name = "Minutes. " + local.Day + "." + local.Month + "." + local.Year;

                run.Get<ComboBox>("globalSortSelctr").SelectedItem = "Subject. Day.Month.Year";
                run.AddFiles(a, b);
                string output = run.Convert(Path.Combine(run.Folder, "out1"));
                // Both messages give the same name, so the second gets ". 1" before the extension;
                // ordinally a space sorts before "x", which puts that name first.
                Assert.Equal(new[] { name + ". 1.xps", name + ".xps" }, Documents(Path.Combine(output, "in")));

                run.Get<ComboBox>("globalSortSelctr").SelectedItem = "Auto Number";
                run.AddFiles(a, b);
                output = run.Convert(Path.Combine(run.Folder, "out2"));
                // Auto Number names each document by its place, counting from 0 in this run.
                Assert.Equal(new[] { "0.xps", "1.xps" }, Documents(Path.Combine(output, "in")));
            }
        }

        [Fact]
        public void EvaluationConvertsTwentyFiveMessagesOfTwentySix()
        {
            using (FormRun run = new FormRun())
            {
                // Twenty-six messages are converted while the form is unregistered, and its title
                // promises 25.
                run.AddFiles(Enumerable.Range(0, 26).Select(i => run.Message("in/m" + i + ".msg", "Message " + i, Sent)).ToArray());
                string output = run.Convert(Path.Combine(run.Folder, "out"));
                // Only 25 documents come out; the 26th message is left unconverted.
                Assert.Equal(25, Documents(Path.Combine(output, "in")).Length);
            }
        }

        [Fact]
        public void StopProcessingAndClosingTheWindowStopTheRun()
        {
            using (FormRun run = new FormRun())
            {
                string[] messages = Enumerable.Range(0, 4).Select(i => run.Message("in/m" + i + ".msg", "Message " + i, Sent)).ToArray();
                // m1 is large: the worker is still on it when the closing question is answered.
                run.Message("in/m1.msg", "Message 1", Sent, "large.txt", new string('x', 30000000));
                // Starts a run on the four messages in a fresh destination, waits up to 60 seconds
                // for m0's document, applies the given way of stopping, then waits for the worker
                // and returns the documents written.
                Func<Action, string[]> stopAfterFirstMessage = stop =>
                {
                    // Cleared so that each way of stopping is checked only against the boxes of
                    // its own run.
                    run.Messages.Clear();
                    run.AddFiles(messages);
                    string destination = Path.Combine(run.Folder, Path.GetRandomFileName());
                    run.StartConvert(destination);
                    // Nothing pumps the window's messages meanwhile, so the worker waits after its first message to show its progress.
                    Assert.True(SpinWait.SpinUntil(() => Directory.GetDirectories(destination, "Mbox2Pst_*").Any(d => File.Exists(Path.Combine(d, "in", "m0.xps"))), 60000));
                    stop();
                    return Documents(Path.Combine(run.Converted(destination), "in"));
                };

                // The stop button's question is answered Yes, so only m0's document remains and a
                // stopped notice follows it.
                Assert.Equal(new[] { "m0.xps" }, stopAfterFirstMessage(() => run.Click("btnCancelProcessing")));
                Assert.StartsWith("Are you sure?", run.Messages[0]);
                Assert.StartsWith("Converting Process has been Stopped Forecfully...", run.Messages[1]);

                // The closing question does not hold the worker: on Yes it stops before the next message.
                Assert.Subset(new HashSet<string> { "m0.xps", "m1.xps" }, new HashSet<string>(stopAfterFirstMessage(() => run.Form.Close())));
                // Closing the window shows only the question, with no stopped notice after it.
                Assert.StartsWith("Are you sure?", run.Messages.Single());
            }
        }

        [Fact]
        public void ConvertWithNothingSelectedWarnsAndStartsNoRun()
        {
            using (FormRun run = new FormRun())
            {
                // With no file or folder picked, the convert area warns in a single box, opens no
                // folder dialog and leaves mthRun null, so no worker starts.
                run.Click("picConvert");
                Assert.Equal(new[] { "Please Browse Any File(s) or Directory (Folder) for converting" }, run.Messages);
                Assert.Equal(new[] { "MessageBoxForm" }, run.Shown);
                Assert.Null(run.Get<Thread>("mthRun"));
            }
        }

        [Fact]
        public void AddFolderSelectsItsMessagesAndMirrorsItsSubfolders()
        {
            using (FormRun run = new FormRun())
            {
                run.Message("in/a.msg", "Top", Sent);
                run.Message("in/sub/b.msg", "Nested", Sent);
                // Of these four files, three are selected; one of those three is not a message and
                // is the one file that fails to convert.
                File.WriteAllText(Path.Combine(run.Folder, "in", "archive.pst"), "not a message");
                File.WriteAllText(Path.Combine(run.Folder, "in", "notes.txt"), "not a message either");
                run.AddFolder(Path.Combine(run.Folder, "in"));
                Assert.Equal("3 Files Selected", run.Get<Label>("noOfFilesLbl").Text);

                string output = run.Convert(Path.Combine(run.Folder, "out"));
                Assert.Equal(new[] { "a.xps" }, Documents(Path.Combine(output, "in")));
                // The subfolder is repeated in the output, with its document beneath it.
                Assert.Equal(new[] { "b.xps" }, Documents(Path.Combine(output, "in", "sub")));
                Assert.StartsWith("Converting Process has been Completed, 1 File(s) could not be Converted...", run.Messages[0]);
            }
        }
    }
}
