/*
 * Lets the user pick mail files or a folder tree, choose a naming pattern, and convert each file
 * into an XPS printout in a new timestamped output folder that mirrors the source subfolders.
 * Browse handlers fill the shared fileList and base_sourcePath. The convert handler starts a
 * worker thread running ConvertFilesForHeaderChanges. For each file the worker loads the message
 * with Aspose.Email, saves its attachments, and prepends an HTML block listing the headers. It
 * then prints the message through MailPrinter. Progress goes back to the UI through Invoke-based
 * updaters, and btnButtonsEnabler resets the form when the run ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.Diagnostics;

using System.Drawing.Imaging;
using System.Drawing;

using Aspose.Email;
using Aspose.Email.Mail;
using Aspose.Email.Outlook;
using Aspose.Email.Printing;

namespace Mbox2Pst
{
    public partial class frmMainControl : Form
    {
        #region Global or common Variables Vontrols and Objects declaration

        /// <summary>
        /// Starts true in conversionOption and is cleared only when the registry check finds a
        /// non-empty RegName value. While true, the worker stops after 25 files and shows an extra
        /// closing message.
        /// </summary>
        private bool bEvaluation = false;
        /// <summary>
        /// Written on the UI thread by the stop dialogs and the closing handler, read by the worker
        /// at the top of each file iteration, and reset to false by btnButtonsEnabler.
        /// </summary>
        private bool global_cancelExecution = false;    //To Cancel Execution
        /// <summary>
        /// Worker thread running ConvertFilesForHeaderChanges. A new thread replaces it on each
        /// conversion start, and the stop handlers suspend and resume it around their confirmation
        /// dialog.
        /// </summary>
        private Thread mthRun = null;
        /// <summary>
        /// Selected index of globalSortSelctr. 0 keeps the source file name, and 1 to 10 pick a
        /// pattern in FormFileNameFV.
        /// </summary>
        private int global_sort = 0;
        /// <summary>
        /// Root against which each file's relative path is computed. The folder browse sets it to
        /// the chosen folder and the file browse to the first file's directory. Its last segment
        /// becomes the top output subfolder.
        /// </summary>
        private string base_sourcePath = String.Empty;
        //
        private String Value1 = String.Empty;
        private String RegNumber = String.Empty;
        /// <summary>
        /// Becomes the window title in conversionOption and tells evaluation and registered mode
        /// apart for the user.
        /// </summary>
        private String EvaluationVersion = String.Empty;
        /// <summary>
        /// Caption for every message box. It stays empty until conversionOption runs at load.
        /// </summary>
        private String OriginalCaption = String.Empty;
        private String NewCaption = String.Empty;

        /// <summary>
        /// Paths to convert, in order. The worker uses each position as cnt for name suffixes,
        /// auto-numbering and the evaluation cap. It is cleared by every browse and by
        /// btnButtonsEnabler.
        /// </summary>
        private ArrayList fileList = new ArrayList(); //for storing files path
        public string GlobalFolderName = string.Empty;

        /// <summary>
        /// fileData rows bound to the grid. fillGrid appends to this list and never clears it, so
        /// rows from earlier file picks stay in it.
        /// </summary>
        private ArrayList arrayDataRw = new ArrayList(); //For GridView 
        private int sno = 1;

        /// <summary>
        /// Paths already given a grid row by the file picker. A path picked again still goes into
        /// fileList but gets no second row.
        /// </summary>
        private ArrayList array_selected = new ArrayList(); //For GridView 
        #endregion Global or common Variables Vontrols and Objects declaration

        #region Events

        #region Control Events
        /// <summary>
        /// Hooking FormClosing here makes every close route through the confirmation in
        /// form1_FormClosing.
        /// </summary>
        public frmMainControl()
        {
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(form1_FormClosing);
        }

        /// <summary>
        /// Binds a fresh one-row list from getEmailFiles, so the grid shows a single blank row.
        /// This runs at load and again after each run to clear the visible list.
        /// </summary>
        private void BindGridData()
        {
            this.EmailFilessview.DataSource = getEmailFiles();
            this.EmailFilessview.Columns[0].HeaderText = "Item Selected";
            this.EmailFilessview.Columns[0].Width = 1000;
        }

        private void CenterFormTitle()
        {
            System.Drawing.Graphics graphicsObj;
            graphicsObj = this.CreateGraphics();
            float formCenter = this.Width / 2;
            System.Drawing.SizeF sizef = graphicsObj.MeasureString(this.Text.Trim(), this.Font);
            double titleLeft = formCenter - sizef.Width / 2;
            sizef = graphicsObj.MeasureString(" ", this.Font);
            double spaceWidth = sizef.Width;
            string tmpTitleName = " ";
            for (double i = 0; (i + spaceWidth) < titleLeft; i += spaceWidth)
                tmpTitleName += " ";
            this.Text = tmpTitleName + this.Text.Trim();

        }

        /// <summary>
        /// Standard designer disposal. The components container is released only on an explicit
        /// dispose, not from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Grid View Logic
        /// <summary>
        /// Any sortMode other than "O" rescans txtExtractLocation recursively. "O" takes the paths
        /// the user picked. Both modes reset fileList but only append to arrayDataRw. The grid is
        /// then rebound, and the label and progress maximum are set to fileList.Count.
        /// </summary>
        private void fillGrid(string sortMode, string[] fileArr)
        {
            fileData strFiles;
            fileList.Clear();
            if (sortMode != "O") //By  default Sorting
            {
                string[] filesArr = Directory.GetFiles(txtExtractLocation.Text.Trim(), "*.*", SearchOption.AllDirectories);
                foreach (string file in filesArr)
                {
                    // The extension test uses the lower-cased path, so ".PST" and ".Cab" are
                    // excluded too. Every other file is listed, and files the mail loader cannot
                    // read later count as failed.
                    if ((!(file.ToLower().EndsWith(".pst"))) &&
                      (!(file.ToLower().EndsWith(".cab"))))
                    {
                        fileList.Add(file);
                        strFiles = new fileData();
                        strFiles.FileName = file;
                        this.arrayDataRw.Add(strFiles);
                        sno += 1;
                    }
                }

            }//
            else
            {
                foreach (string file in fileArr)
                {
                    fileList.Add(file);
                    // Only the first pick of a path adds a grid row. fileList still receives it on
                    // every pick.
                    if (!array_selected.Contains(file))
                    {
                        strFiles = new fileData();
                        strFiles.FileName = file;
                        sno += 1;
                        this.arrayDataRw.Add(strFiles);
                        array_selected.Add(file);
                    }
                }
            }
            //
            this.noOfFilesLbl.Text = fileList.Count.ToString() + " Files Selected";

            // Clearing the source first forces a rebind. Reassigning the same ArrayList instance
            // on its own would not make the grid reread the new rows.
            this.EmailFilessview.DataSource = null;
            this.EmailFilessview.DataSource = this.arrayDataRw;
            this.EmailFilessview.Columns[0].HeaderText = "Item Selected";
            this.EmailFilessview.Columns[0].Width = 1000;
            this.EmailFilessview.Rows[0].Selected = true;
            // The maximum matches the file count, because the worker reports cnt + 1 values that
            // run from 1 up to fileList.Count.
            this.progressBar1.Maximum = fileList.Count;
        }

        /// <summary>
        /// The order matters. conversionOption sets the title, the mode and the naming index, and
        /// the Aspose license is set before any Aspose.Email call. Only then is the blank grid
        /// bound.
        /// </summary>
        private void form1_Load(object sender, EventArgs e)
        {
            bool ret = this.conversionOption();
            this.handelOutKey();
            this.BindGridData();
        }
        #endregion Grid View Logic

        /// <summary>
        /// Always starts in evaluation mode, then looks for a registry key under HKEY_CLASSES_ROOT
        /// whose name is built by XOR-ing a fixed string with 10. That name is kept in Value1 and
        /// also passed to reg.exe by btnReg_Click. Any exception while reading the registry is
        /// swallowed and leaves evaluation mode on. It is re-run after reg.exe exits so the form
        /// reflects a new registration.
        /// </summary>
        private bool conversionOption()
        {
            bEvaluation = true;
            string strTmpKey1 = "software\\microsoftylcneuf~!@!~f1egmks";
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;
            byte[] bytes = encoding.GetBytes(strTmpKey1);
            // GetBytes XORs every byte with 10. For example, byte 100 becomes 110, and applying
            // the same XOR again gives back 100.
            byte[] bytes1 = GetBytes(bytes, 10);
            this.Value1 = encoding.GetString(bytes1);

            try
            {
                // OpenSubKey returns null when the key is absent, which keeps bEvaluation true.
                RegistryKey rk = Registry.ClassesRoot.OpenSubKey(this.Value1);
                if (rk != null)
                {
                    string tmpStr = string.Empty;
                    Object o = rk.GetValue("RegName");

                    if (o != null)
                    {
                        // Both a missing value and an empty string count as unregistered.
                        if (o.ToString() != "")
                        {
                            bEvaluation = false;

                            o = rk.GetValue("Cname");
                            if (o != null)
                            {

                                if (o.ToString() != "")
                                {
                                    tmpStr = string.Empty;
                                    string s = o.ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }

            // In evaluation mode the "registered" button is hidden and Register stays visible. In
            // registered mode the reverse applies and the buy picture is disabled.
            if (bEvaluation == true)
            {
                OriginalCaption = "Mbox Email To PST Converter";
                EvaluationVersion = "****Evaluation Version - Convert 25 Messages Only****";
                btnRegistered.Visible = false;
            }
            else
            {
                OriginalCaption = "Mbox Email To PST Converter";
                EvaluationVersion = "****Registered/Full Version****";
                btnReg.Visible = false;
                btnRegistered.Visible = true;
                this.picBuy.Enabled = false;
            }

            this.Text = EvaluationVersion;
            // Resets naming to the original file name. Setting SelectedIndex also raises
            // SelectedIndexChanged, which writes the same 0 back into global_sort.
            global_sort = 0;
            this.globalSortSelctr.SelectedIndex = 0;
            return true;
        }

        /// <summary>
        /// Returns a new list holding one fileData with an empty name, so the grid gets its column
        /// and one blank row. The local arrayDataRw hides the field of the same name, so the
        /// field's rows are left alone.
        /// </summary>
        private ArrayList getEmailFiles()
        {
            fileData strFiles;
            strFiles = new fileData();
            strFiles.FileName = string.Empty;
            ArrayList arrayDataRw = new ArrayList();
            arrayDataRw.Add(strFiles);
            return arrayDataRw;

        }

        public void watermarkImage(string sourceImage, string text, string targetImage, ImageFormat fmt)
        {
            try
            {
                FileStream fileStream = new FileStream(sourceImage, FileMode.Open);
                MemoryStream mStream = new MemoryStream();

                Image img = Image.FromStream(fileStream);

                Bitmap bitmap = new Bitmap(new Bitmap(img));

                RectangleF rectf = new RectangleF(400, 500, 1300, 800);
                Graphics g = Graphics.FromImage(bitmap);
                g.DrawString(text, new Font("Calibri", 100), Brushes.Red, rectf);

                bitmap.Save(targetImage, fmt);

                g.Flush();
                g.Dispose();
                bitmap.Dispose();
                img.Dispose();
                fileStream.Close();
                System.GC.Collect();
            }
            catch (Exception ex)
            {
            }
        }
        //
        //
        private string FormFileNameFV(Aspose.Email.Mail.MailMessage mailMessage, int cnt)
        {
            string filnameFV = string.Empty;
            string day = string.Empty, mnth = string.Empty, year = string.Empty;
            string hr = string.Empty, min = string.Empty, sec = string.Empty;
            string from = string.Empty, subj = string.Empty;
            try
            {
                // Each field is read in its own try, so a null Subject, From or Date leaves only
                // that part empty and the rest of the name is still built.
                if (mailMessage.Subject.Length > 0)
                {
                    subj = mailMessage.Subject;
                    subj = subj.Trim();
                    // The replacements turn : * ? > < | " \ / tab and newline into underscores, so
                    // a subject such as "Re: Q/A" becomes "Re_ Q_A".
                    subj = subj.Replace(':', '_');
                    subj = subj.Replace('*', '_');
                    subj = subj.Replace('?', '_');
                    subj = subj.Replace('>', '_');
                    subj = subj.Replace('<', '_');
                    subj = subj.Replace('|', '_');
                    subj = subj.Replace('\"', '_');
                    subj = subj.Replace('\\', '_');
                    subj = subj.Replace('/', '_');
                    subj = subj.Replace('\t', '_');
                    subj = subj.Replace('\n', '_');
                }
            }
            catch
            { }
            try
            {
                if (mailMessage.From.ToString().Length > 0)
                {
                    from = mailMessage.From.ToString();
                    from = from.Trim();
                    from = from.Replace(':', '_');
                    from = from.Replace('*', '_');
                    from = from.Replace('?', '_');
                    from = from.Replace('>', '_');
                    from = from.Replace('<', '_');
                    from = from.Replace('|', '_');
                    from = from.Replace('\"', '_');
                    from = from.Replace('\\', '_');
                    from = from.Replace('/', '_');
                    from = from.Replace('\t', '_');
                    from = from.Replace('\n', '_');
                }
            }
            catch
            { }
            try
            {
                // The date parts are not zero-padded. Day 5 of month 3 gives "5" and "3", so case
                // 2 yields "Subject. 5.3.Year", not "05.03".
                day = mailMessage.Date.Day.ToString();
                mnth = mailMessage.Date.Month.ToString();
                year = mailMessage.Date.Year.ToString();
                hr = mailMessage.Date.Hour.ToString();
                min = mailMessage.Date.Minute.ToString();
                sec = mailMessage.Date.Second.ToString();
            }
            catch
            { }
            switch (global_sort)
            {
                case 1:
                    {
                        filnameFV = from + ". " + subj + ". " + year + "." + mnth + "." + day;
                        break;
                    }
                case 2:
                    {
                        filnameFV = subj + ". " + day + "." + mnth + "." + year;
                        break;
                    }
                case 3:
                    {
                        filnameFV = from + ". " + subj + ". " + day + "." + mnth + "." + year;
                        break;
                    }
                case 4:
                    {

                        filnameFV = day + "." + mnth + "." + year + ". " + from + ". " + subj;

                        break;
                    }
                case 5:
                    {
                        filnameFV = year + "." + mnth + "." + day + " " + hr + ". " + min + ". " + sec + ". " + from + ". " + subj;
                        break;
                    }
                case 6:
                    {
                        // Hour and minute are joined with no separator, so 9:05 becomes "95" and
                        // 19:5 becomes "195".
                        filnameFV = year + "." + mnth + "." + day + "." + hr + min;
                        break;
                    }
                case 7:
                    {
                        filnameFV = from + ". " + year + "." + mnth + "." + day + "." + hr + min;
                        break;
                    }
                case 8:
                    {
                        filnameFV = mnth + "." + day + "." + year + ". " + subj + ". " + from;

                        break;
                    }
                case 9:
                    {
                        filnameFV = year + "." + mnth + "." + day + ". " + from + ". " + subj;

                        break;
                    }
                case 10:
                    {
                        // cnt is the zero-based position in fileList, so the first file is named
                        // "0" and the second "1".
                        filnameFV = cnt.ToString();
                        break;
                    }
            }
            return filnameFV;

        }
        #region WaterMark
        /// <summary>
        /// Body of the worker thread. For each file in fileList it works out the output folder,
        /// loads the message and saves an HTML copy. It then extracts attachments, prepends a
        /// header block to the HTML body and prints the message to XPS. Per-file exceptions only
        /// increase failedCnt. After the loop it resets the form and reports the outcome in a
        /// message box.
        /// </summary>
        private void ConvertFilesForHeaderChanges()
        {
            try
            {
                // The length is used to strip base_sourcePath and the separator after it. With
                // base C:\mail and file C:\mail\a\b\x.eml, the relative path is a\b\x.eml.
                int lenofPath = base_sourcePath.Length;
                int failedCnt = 0;
                //
                for (int cnt = 0; cnt < fileList.Count; cnt++)
                {
                    if (global_cancelExecution == true)
                    {
                        break;
                    }
                    String srcFileName = String.Empty;
                    // The name is taken after the last separator, and its last extension is
                    // removed: x.eml becomes x, and x.tar.eml becomes x.tar.
                    int bsCnt = fileList[cnt].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                    if (bsCnt != -1)
                    { srcFileName = fileList[cnt].ToString().Substring(bsCnt + 1); bsCnt = srcFileName.LastIndexOf('.'); if (bsCnt != -1) { srcFileName = srcFileName.Substring(0, bsCnt); } }

                    String destFolder = String.Empty;
                    // The last segment of the base becomes the first output level. Base C:\mail
                    // gives the folder <output>\mail.
                    bsCnt = base_sourcePath.LastIndexOf(Path.DirectorySeparatorChar);
                    if (bsCnt != -1)
                    {
                        destFolder = base_sourcePath.Substring(bsCnt + 1);
                        try
                        {
                            destFolder = destPathTxtBx.Text + "\\" + destFolder;
                            if (!Directory.Exists(destFolder))
                            {
                                Directory.CreateDirectory(destFolder);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // A base path with no separator puts files straight into the output
                        // folder.
                        destFolder = destPathTxtBx.Text;
                    }

                    String relativePath = fileList[cnt].ToString().Substring(lenofPath + 1);
                    bsCnt = base_sourcePath.LastIndexOf(Path.DirectorySeparatorChar);

                    // Walks the directory segments of the relative path, appending and creating
                    // each under destFolder. For a\b\x.eml it creates \a and then \a\b, leaving
                    // x.eml in relativePath.
                    if (bsCnt != -1)
                    {
                        while (bsCnt != -1)
                        {
                            bsCnt = relativePath.IndexOf(Path.DirectorySeparatorChar);
                            if (bsCnt == -1)
                            {
                                break;
                            }

                            String subFolder = relativePath.Substring(0, bsCnt);
                            //
                            if (!Directory.Exists(destFolder + "\\" + subFolder))
                            {
                                destFolder = destFolder + "\\" + subFolder;
                                Directory.CreateDirectory(destFolder);
                            }
                            else
                            { destFolder = destFolder + "\\" + subFolder; }
                            relativePath = relativePath.Remove(0, bsCnt + 1);
                        }
                    }

                    // The check runs after the folders are created. Positions 0 to 24 are
                    // converted, and the folders for position 25 may already exist when the loop
                    // breaks.
                    if ((bEvaluation == true) && (cnt >= 25))
                    {
                        break;
                    }

                    try
                    {

                        //Alter the eml Headers
                        MailMessage mailMessage = MailMessage.Load(fileList[cnt].ToString(), Aspose.Email.Mail.MailMessageLoadOptions.DefaultMsg);

                        // The HTML copy sits beside the output so its markup can be read back as
                        // the body. The same path is rewritten with the header block and deleted
                        // after printing succeeds.
                        string tmpPath = destFolder + "\\" + srcFileName + ".htm";
                        mailMessage.Save(tmpPath, Aspose.Email.Mail.SaveOptions.DefaultHtml);
                        byte[] bodyContent = System.IO.File.ReadAllBytes(tmpPath);

                        // The MAPI form is used only to enumerate attachments.
                        MapiMessage mapiMessage = MapiMessage.FromMailMessage(mailMessage);
                        string attchmentNames = string.Empty;
                        try
                        {

                            foreach (MapiAttachment attachment in mapiMessage.Attachments)
                            {
                                // The attachment name falls back from FileName to LongFileName to
                                // DisplayName. Path.GetFileName then keeps only the part after the
                                // last separator, so the file lands directly in sFolder.
                                string sAtch = string.Empty;
                                if (attachment.FileName != null)
                                {
                                    sAtch = attachment.FileName;
                                }
                                else if (attachment.LongFileName != null)
                                {
                                    sAtch = attachment.LongFileName;
                                }
                                else if (attachment.DisplayName != null)
                                {
                                    sAtch = attachment.DisplayName;
                                }
                                sAtch = Path.GetFileName(sAtch);

                                // One attachment folder is shared by every message whose output
                                // goes into this destination folder.
                                string sFolder = destFolder + "\\Income Doc (No Text in Email) - Attachments";
                                if (!Directory.Exists(sFolder)) Directory.CreateDirectory(sFolder);
                                string sTmp = sFolder + "\\" + sAtch;
                                // On a name clash the file index is prefixed once. A second a.pdf
                                // met while converting the file at position 7 is saved as "7.
                                // a.pdf".
                                if (File.Exists(sTmp))
                                {
                                    sAtch = cnt.ToString() + ". " + sAtch;
                                    sTmp = sFolder + "\\" + sAtch;
                                }
                                attachment.Save(sTmp);
                                // Attachments whose name resolved to empty are still saved but
                                // left out of the header list.
                                if (sAtch.Length > 0)
                                {
                                    attchmentNames += sAtch;
                                    attchmentNames += "; ";
                                }
                            }

                        }
                        catch { }
                        string headerTitle = "Email";
                        // The header block opens here and is closed by the <hr></div> added after
                        // the field lines.
                        string newHeader = "<br> <div style=\"color:Red; line-height:30px !important; width:650px; height:100px !important; background-color:Yellow; font-size:14px; font-family:Calibri\"><p style=\"background-color:White; color:Red; font-size:18px; font-family:Calibri; font-weight:bold; align: center\">" + headerTitle + "</p>";
                        // Each field line is added only when the field has content, and each has
                        // its own try so one failing field does not drop the others. All values
                        // except Date are HTML-encoded, so a From such as <a@b> displays as text.
                        try { if (mailMessage.Date.ToString().Length > 0) newHeader = newHeader + "<h5>Date: " + mailMessage.Date.ToString() + "</h5>"; } catch { }
                        try { if (mailMessage.From.ToString().Length > 0) newHeader = newHeader + "<h5>From: " + System.Net.WebUtility.HtmlEncode(mailMessage.From.ToString()) + "</h5>"; } catch { }
                        try { if (mailMessage.To.ToString().Length > 0) newHeader = newHeader + "<h5>To: " + System.Net.WebUtility.HtmlEncode(mailMessage.To.ToString()) + "</h5>"; } catch { }
                        try { if (mailMessage.CC.Count > 0) newHeader = newHeader + "<h5>CC: " + System.Net.WebUtility.HtmlEncode(mailMessage.CC.ToString()) + "</h5>"; } catch { }
                        try { if (mailMessage.Bcc.Count > 0) newHeader = newHeader + "<h5>Bcc: " + System.Net.WebUtility.HtmlEncode(mailMessage.Bcc.ToString()) + "</h5>"; } catch { }
                        try { if (mailMessage.Subject.Length > 0) newHeader = newHeader + "<h5>Subject: " + System.Net.WebUtility.HtmlEncode(mailMessage.Subject) + "</h5>"; } catch { }
                        try { if (attchmentNames.Length > 0) newHeader = newHeader + "<h5>Attachment: " + System.Net.WebUtility.HtmlEncode(attchmentNames) + "</h5>"; } catch { }
                        newHeader += "<hr></div>";
                        // The saved HTML document is appended whole after the header div, so the
                        // result holds the header block followed by the document's own markup.
                        newHeader += System.Text.Encoding.UTF8.GetString(bodyContent);
                        newHeader += "<br>";
                        //
                        mailMessage.HtmlBody = newHeader;
                        File.WriteAllBytes(tmpPath, System.Text.Encoding.UTF8.GetBytes(newHeader));

                        string fileNameFilled = String.Empty;
                        string tmpDestFullPath = String.Empty;
                        //Altering eml Headers ends
                        //If File Name is Advance then
                        if (this.global_sort != 0)
                        {
                            fileNameFilled = FormFileNameFV(mailMessage, cnt);
                            tmpDestFullPath = destFolder + "\\" + fileNameFilled + ".xps";
                            if (File.Exists(tmpDestFullPath))
                            {
                                tmpDestFullPath = destFolder + "\\" + fileNameFilled + ". " + cnt.ToString() + ".xps";
                            }
                            try { using (FileStream fs = File.Create(tmpDestFullPath)) { File.Create(tmpDestFullPath).Close(); } }
                            catch { }
                            if (File.Exists(tmpDestFullPath)) File.Delete(tmpDestFullPath); //delete the temp file.
                            //else no temp file found.
                            else tmpDestFullPath = destFolder + "\\" + srcFileName + ".xps";
                        }
                        else
                        {
                            // With the original naming, a clash appends the index: x.xps, then "x.
                            // 7.xps" for the file at position 7.
                            tmpDestFullPath = destFolder + "\\" + srcFileName + ".xps";
                            if (File.Exists(tmpDestFullPath))
                            {
                                tmpDestFullPath = destFolder + "\\" + srcFileName + ". " + cnt.ToString() + ".xps";
                            }
                        }
                        //
                        MailPrinter print = new MailPrinter();
                        print.FormattingFlags = MessageFormattingFlags.None;
                        print.Print(mailMessage, tmpDestFullPath, PrintFormat.Xps);
                        if (File.Exists(tmpPath)) File.Delete(tmpPath);
                    }
                    catch
                    {
                        // Counts files that threw anywhere in this block, whether during loading,
                        // saving or printing.
                        failedCnt += 1;
                    }

                    // Runs for failed files too, so the bar moves once per file processed.
                    updateProgressStatus(cnt + 1);
                }
                String strMsg_T = String.Empty;
                // Cancellation takes priority over failures in choosing the final message.
                if (global_cancelExecution == true) { strMsg_T = "Converting Process has been Stopped Forecfully..."; }
                else if (failedCnt > 0) { strMsg_T = "Converting Process has been Completed, " + failedCnt.ToString() + " File(s) could not be Converted..."; }
                else { strMsg_T = "Converting Process has been Completed Successfully..."; }
                strMsg_T += "\nConverted Files are at: " + destPathTxtBx.Text.Trim();
                // The form is reset before the message box appears, so the controls are usable
                // again when the user sees the result.
                btnButtonsEnabler();
                TopMostMessageBox.Show(strMsg_T, OriginalCaption);
                // The extra message is shown only in evaluation mode, after the result message.
                if (bEvaluation == true)
                {
                    strMsg_T = "Thanks for trying Mbox Email to Outlook Exporter.";
                    TopMostMessageBox.Show(strMsg_T, OriginalCaption);
                }
            }
            catch
            {
                // An error outside the per-file handling resets the form without showing any
                // message.
                btnButtonsEnabler();
            }
        }
        #endregion WaterMark
        //
        private string removeFileName(string path)
        {
            int bsCnt = path.LastIndexOf('\\');
            if (bsCnt != -1)
            {
                string fileName = path.Substring(0, bsCnt);
                return fileName;
            }
            return path;
        }
        //
        private string removeExtension(string path)
        {
            int bsCnt = path.LastIndexOf('\\');
            if (bsCnt != -1)
            {
                string fileName = path.Substring(bsCnt + 1, (path.Length - bsCnt - 1));
                return fileName;
            }
            return path;
        }
        #endregion Control Events

        private string ToTitle(string textToConvert)
        {
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(textToConvert.ToLower());
        }

        void installmer(object sender, EventArgs e)
        {
            Process p = Process.Start(
                 "MsiExec.exe",
                 this.Value1);
            p.WaitForExit();
            conversionOption();

        }

        /// <summary>
        /// Confirms before any close. Yes sets the cancel flag so the worker stops at its next
        /// file. It also asks every process whose name contains "winword" to close its main window.
        /// No cancels the close.
        /// </summary>
        void form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            string msg = "Are you sure?\n\nAplication Closing will stop all processing being done " +
                         "in converting and/or Creating PST";

            DialogResult result = MessageBox.Show(msg, OriginalCaption,
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                global_cancelExecution = true;
                Process[] workers = Process.GetProcesses();
                {
                    foreach (Process worker in workers)
                    {
                        string workerName = worker.ProcessName.ToLower();
                        if (workerName.Contains("winword"))
                            worker.CloseMainWindow();
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        #region Button Controls Events
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// A folder pick sets both the hidden location box and base_sourcePath. fileList is then
        /// rebuilt recursively with the same .pst and .cab exclusion as fillGrid, and the label and
        /// progress maximum are set from fileList.Count.
        /// </summary>
        private void browseBtnFileFolder_Click(object sender, EventArgs e)
        {
            try
            {
                ArrayList arrayData = new ArrayList();
                fileData fStr = null;
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    txtExtractLocation.Text = folderBrowserDialog1.SelectedPath;
                    base_sourcePath = folderBrowserDialog1.SelectedPath;
                    fileList.Clear();
                    string[] filesArr = Directory.GetFiles(txtExtractLocation.Text.Trim(), "*.*", SearchOption.AllDirectories);
                    foreach (string file in filesArr)
                    {
                        if ((!(file.ToLower().EndsWith(".pst"))) &&
                          (!(file.ToLower().EndsWith(".cab"))))
                        {
                            fileList.Add(file);
                            fStr = new fileData();
                            fStr.FileName = file;
                            arrayData.Add(fStr);
                        }
                    }

                    this.noOfFilesLbl.Text = fileList.Count.ToString() + " Files Selected";

                    this.EmailFilessview.DataSource = null;
                    this.EmailFilessview.DataSource = this.arrayDataRw;
                    this.progressBar1.Maximum = fileList.Count;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Environment.Exit ends the whole process at once, including a running worker, without
        /// going through FormClosing or the cancel flag.
        /// </summary>
        private void picExit_Click(object sender, EventArgs e)
        {

            string msg = "Are you sure?\n\nAplication Closing will stop all processing being done " +
                         "in converting and/or Creating PST";

            DialogResult result = MessageBox.Show(msg, OriginalCaption,
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                Process[] workers = Process.GetProcesses();
                {
                    foreach (Process worker in workers)
                    {
                        string workerName = worker.ProcessName.ToLower();
                        if (workerName.Contains("winword"))
                            worker.CloseMainWindow();
                    }
                }
                Environment.Exit(0);
            }
        }

        private void btnAbt_Click(object sender, EventArgs e)
        {

            // ShowDialog keeps the main form blocked until the About box closes.
            new About().ShowDialog();
        }

        /// <summary>
        /// Process.Start with an address hands it to the system's default handler.
        /// </summary>
        private void picBuy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.converter-vendor.example");
        }

        private void picWebsite_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.converter-vendor.example");
        }

        /// <summary>
        /// Runs the registration helper only when it exists at this fixed path, passing Value1 as
        /// the argument. WaitForExit blocks the UI thread until the helper closes, and the registry
        /// is then re-checked so the title and buttons update.
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists("C:\\Program Files\\Mbox2Pst\\reg.exe"))
            {
                Process p = Process.Start(
                     "C:\\Program Files\\Mbox2Pst\\reg.exe",
                     this.Value1);
                p.WaitForExit();

                bool ret = conversionOption();
            }
        }

        /// <summary>
        /// Acts only while a run is active, which is marked by btnDirectPSTCreation's text. The
        /// worker is suspended while the dialog is open so no further files start. Yes sets the
        /// cancel flag, No clears it, and the worker is then resumed. It stops at the top of its
        /// next iteration.
        /// </summary>
        private void btnCancelProcessing_Click(object sender, EventArgs e)
        {

            if (this.btnDirectPSTCreation.Text == "Stop Processing")
            {
                if (mthRun != null)
                    mthRun.Suspend();

                string msg = "Are you sure?\n\nAplication Closing will kill process being done " +
                               "in converting and/or Creating PST";

                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(msg, OriginalCaption, buttons,
                                                      MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    this.global_cancelExecution = true;
                else
                    this.global_cancelExecution = false;

                if (mthRun != null)
                    mthRun.Resume();
            }
        }

        /// <summary>
        /// The selector is disabled during a run, so the worker reads a value that stays fixed for
        /// the whole run.
        /// </summary>
        private void globalSortSelctr_SelectedIndexChanged(object sender, EventArgs e)
        {
            global_sort = globalSortSelctr.SelectedIndex;
        }

        private void btnRegistered_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Multi-select picks go through fillGrid in "O" mode. The base path then becomes the
        /// directory of the first picked file, and relative paths for all files are measured from
        /// that directory.
        /// </summary>
        private void browseBtnFiles_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog2.ShowDialog() == DialogResult.OK)
                {
                    fillGrid("O", openFileDialog2.FileNames);
                    int bsCnt = fileList[0].ToString().LastIndexOf(Path.DirectorySeparatorChar);
                    if (bsCnt != -1)
                    {
                        base_sourcePath = fileList[0].ToString().Substring(0, bsCnt);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Plays two roles. During a run it behaves like the stop button. Otherwise it requires a
        /// file list, asks for a parent folder and creates a timestamped subfolder in it. It then
        /// disables the browse and naming controls and starts the worker. Cancelling the folder
        /// dialog returns without starting.
        /// </summary>
        private void convertFilesBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.btnDirectPSTCreation.Text == "Stop Processing")
                {
                    if (mthRun != null)
                    {
                        mthRun.Suspend();
                    }
                    string msg = "Are you sure?\n\nAplication Closing will kill process being done " +
                                   "in converting and/or Creating PST";
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    DialogResult result = MessageBox.Show(msg, OriginalCaption, buttons,
                                                          MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                        this.global_cancelExecution = true;
                    else
                        this.global_cancelExecution = false;

                    if (mthRun != null)
                        mthRun.Resume();
                }
                else
                {
                    if (fileList.Count == 0)
                    {
                        string msg = "Please Browse Any File(s) or Directory (Folder) for converting";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(msg, OriginalCaption, buttons,
                                                          MessageBoxIcon.Warning);
                        return;
                    }
                    this.destPathTxtBx.Text = string.Empty;
                    this.folderBrowserDialog1.SelectedPath = string.Empty;
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        //
                        string tmpFileName = DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss");

                        string tmpDestPath = this.folderBrowserDialog1.SelectedPath;
                        tmpDestPath += "\\Mbox2Pst_" + tmpFileName; //destination path for creating email files
                        // The folder is created before the worker starts, so the worker can create
                        // subfolders and files inside it.
                        Directory.CreateDirectory(tmpDestPath);
                        this.destPathTxtBx.Text = tmpDestPath;
                        // Caption text for the processing state, set once an output folder is
                        // chosen.
                        NewCaption = "Processing";
                    }
                    else return;
                    if (this.destPathTxtBx.Text.Trim() != string.Empty)
                    {
                        mthRun = null;

                        mthRun = new Thread(new ThreadStart(ConvertFilesForHeaderChanges));

                        if (mthRun != null)
                            btnDirectPSTCreation.Text = "Stop Processing";

                        btnCancelProcessing.Visible = true;
                        lblBottomMsg2.Visible = true;
                        globalSortSelctr.Enabled = false;
                        picAddFiles.Enabled = false;
                        picAddFolder.Enabled = false;

                        mthRun.Start();
                    }
                    else
                    {
                        string msg = "Please browse destination Path";
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(msg, OriginalCaption, buttons,
                                              MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while starting a run is shown in full as a plain message box.
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion Button Controls Events
        #endregion Events

        #region Delegates
        /// <summary>
        /// The delegate signatures match the methods they wrap, so Control.Invoke can re-enter
        /// those methods on the UI thread.
        /// </summary>
        private delegate void SetTotalSearchFilesCallback(int Total);
        private delegate void SetProgreessCallback(int Total);
        private delegate void btnButtonsEnablerCallback();
        #endregion Delegates

        #region ThreadSafe Updation
        /// <summary>
        /// Shows a search count and moves the second bar. Called from another thread, it re-enters
        /// itself on the UI thread through Invoke. A Total of 0 shows "Please Wait", and values of
        /// 0 or less leave the bar unchanged.
        /// </summary>
        private void SetTotalSearchFiles(int Total)
        {
            if (!this.lblSearchStatus.InvokeRequired)
            {
                this.progressBar2.Visible = true;
                if (Total != 0)
                    this.lblSearchStatus.Text = "Total Searched Items : " + Total.ToString();
                else
                    this.lblSearchStatus.Text = "Total Searched Items : Please Wait ";

                if (Total <= 0)
                { return; }
                this.progressBar2.Value = Total;
            }
            else
            {
                SetTotalSearchFilesCallback d = new SetTotalSearchFilesCallback(SetTotalSearchFiles);
                object[] objParam = new object[] { Total };
                this.Invoke(d, objParam);
            }
        }

        /// <summary>
        /// Called from the worker with the count of files done. Each block checks InvokeRequired
        /// and, off the UI thread, re-enters this method through a synchronous Invoke. The values
        /// sent by the worker run from 1 to fileList.Count, which keeps the bar within its Maximum.
        /// </summary>
        private void updateProgressStatus(int Total)
        {
            try
            {
                if (!this.lblBottomMsg1.InvokeRequired)
                {
                    this.lblBottomMsg1.Text = "Processing: " + Total.ToString();

                    this.progressBar1.Visible = true;
                    this.lblBottomMsg2.Visible = true;
                    // Values of 0 or less leave the bar where it is.
                    if (Total > 0) this.progressBar1.Value = Total;
                }
                else
                {
                    SetProgreessCallback d = new SetProgreessCallback(updateProgressStatus);
                    object[] objParam = new object[] { Total };
                    this.Invoke(d, objParam);
                }
            }
            catch
            { }

            try
            {
                if (this.lblBottomMsg2.InvokeRequired)
                {
                    SetProgreessCallback d = new SetProgreessCallback(updateProgressStatus);
                    object[] objParam = new object[] { Total };
                    this.Invoke(d, objParam);
                }
                else
                {
                    // 0 shows the completion text and 1 the singular wording. -2 leaves the label
                    // as it is, and any other value shows "N files processed."
                    switch (Total)
                    {
                        case 0:
                            this.lblBottomMsg2.Visible = true;
                            this.lblBottomMsg2.Text = "Conversion Successfully Completed";
                            break;
                        case 1:
                            this.lblBottomMsg2.Visible = true;
                            this.lblBottomMsg2.Text = "1 file processed.";
                            break;
                        case -2:
                            break;
                        default:
                            this.lblBottomMsg2.Visible = true;
                            this.lblBottomMsg2.Text = Total.ToString() + " files processed.";
                            break;
                    }
                }
            }
            catch
            { }
        }

        #endregion ThreadSafe Updation
        //
        private void handelOutKey()
        {
            string strLicense = "<Aspose.Email license placeholder>";
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(strLicense);
            MemoryStream licenseStream = new MemoryStream(bytes);
            new Aspose.Email.License().SetLicense(licenseStream);
        }

        /// <summary>
        /// XORs each byte with iValue into a new array of the same length. Applying it twice with
        /// the same value gives back the input. Convert.ToByte throws OverflowException if a result
        /// exceeds 255, which cannot happen while iValue is between 0 and 255.
        /// </summary>
        public byte[] GetBytes(byte[] szData, int iValue)
        {
            byte[] rgszOutput = new byte[szData.Length];
            for (int iCtr = 0; iCtr < szData.Length; ++iCtr)
                rgszOutput[iCtr] = Convert.ToByte(szData[iCtr] ^ iValue);
            return rgszOutput;
        }

        /// <summary>
        /// Returns the form to its idle state after a run. The worker can call it, because off the
        /// UI thread it re-enters itself through Invoke. It clears fileList, so the next run needs
        /// a new browse. It also clears the cancel flag, hides the progress controls and re-enables
        /// browsing and naming.
        /// </summary>
        private void btnButtonsEnabler()
        {
            try
            {
                if (!this.InvokeRequired)
                {
                    lblBottomMsg2.Text = "PST Save Path";
                    noOfFilesLbl.Focus();
                    fileList.Clear();
                    //
                    txtExtractLocation.Text = string.Empty;
                    destPathTxtBx.Text = string.Empty;
                    //
                    BindGridData();
                    //
                    progressBar2.Value = 0;
                    progressBar2.Visible = false;
                    lblCompleted.Visible = false;
                    progressBar1.Visible = false;
                    lblBottomMsg2.Visible = false;
                    //
                    lblSearchStatus.Text = String.Empty;
                    noOfFilesLbl.Text = String.Empty;
                    lblBottomMsg1.Text = String.Empty;
                    btnDirectPSTCreation.Text = "Convert EML Files";
                    //
                    global_cancelExecution = false;
                    globalSortSelctr.Enabled = true;
                    picAddFiles.Enabled = true;
                    picAddFolder.Enabled = true;
                    btnCancelProcessing.Visible = false;
                }
                else
                {
                    btnButtonsEnablerCallback i = new btnButtonsEnablerCallback(btnButtonsEnabler);
                    this.Invoke(i, new object[] { });
                }
            }
            catch
            { }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer container for non-visual components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.RadioButton radioButton1;
        /// <summary>
        /// Hidden box that holds the chosen source folder. fillGrid rescans this folder in its
        /// default mode.
        /// </summary>
        private System.Windows.Forms.TextBox txtExtractLocation;
        private System.Windows.Forms.Label noOfFilesLbl;
        private System.Windows.Forms.Label lblSearchStatus;
        /// <summary>
        /// Hidden button whose Text serves as the running marker for the convert and stop handlers.
        /// </summary>
        private System.Windows.Forms.Button btnDirectPSTCreation;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lblBottomMsg1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblCompleted;
        private System.Windows.Forms.Label lblBottomMsg2;
        /// <summary>
        /// Hidden grid bound to the fileData lists built by fillGrid and getEmailFiles.
        /// </summary>
        private System.Windows.Forms.DataGridView EmailFilessview;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox picAddFolder;
        private System.Windows.Forms.PictureBox picBuy;
        private System.Windows.Forms.PictureBox picAbout;
        private System.Windows.Forms.PictureBox picExit;
        private System.Windows.Forms.PictureBox picWebsite;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.Button btnRegistered;
        /// <summary>
        /// The item order here must match the case numbers in FormFileNameFV, from 0 (Original File
        /// Name) to 10 (Auto Number).
        /// </summary>
        private System.Windows.Forms.ComboBox globalSortSelctr;
        private System.Windows.Forms.Button btnCancelProcessing;
        private System.Windows.Forms.PictureBox picAddFiles;
        private System.Windows.Forms.PictureBox picConvert;
        /// <summary>
        /// Hidden box holding the output folder for the current run. The worker reads it to build
        /// every destination path.
        /// </summary>
        private System.Windows.Forms.TextBox destPathTxtBx;
        /// <summary>
        /// Multi-select file dialog used by the file browse handler.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog2;

        /// <summary>
        /// Designer-generated layout. The picture boxes carry the main actions: picAddFolder
        /// browses a folder, picAddFiles picks files, and picConvert starts or stops a run. Several
        /// hidden controls serve as stores for state.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainControl));
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.txtExtractLocation = new System.Windows.Forms.TextBox();
            this.noOfFilesLbl = new System.Windows.Forms.Label();
            this.lblSearchStatus = new System.Windows.Forms.Label();
            this.btnDirectPSTCreation = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.lblBottomMsg1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.lblCompleted = new System.Windows.Forms.Label();
            this.lblBottomMsg2 = new System.Windows.Forms.Label();
            this.EmailFilessview = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.picAddFolder = new System.Windows.Forms.PictureBox();
            this.picBuy = new System.Windows.Forms.PictureBox();
            this.picAbout = new System.Windows.Forms.PictureBox();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.picWebsite = new System.Windows.Forms.PictureBox();
            this.btnReg = new System.Windows.Forms.Button();
            this.btnRegistered = new System.Windows.Forms.Button();
            this.globalSortSelctr = new System.Windows.Forms.ComboBox();
            this.btnCancelProcessing = new System.Windows.Forms.Button();
            this.picAddFiles = new System.Windows.Forms.PictureBox();
            this.picConvert = new System.Windows.Forms.PictureBox();
            this.destPathTxtBx = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.EmailFilessview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConvert)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(482, 309);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(153, 9);
            this.progressBar2.TabIndex = 51;
            this.progressBar2.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "All Files (*.*)|*.*";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(0, 0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(104, 24);
            this.radioButton1.TabIndex = 0;
            // 
            // txtExtractLocation
            // 
            this.txtExtractLocation.BackColor = System.Drawing.Color.White;
            this.txtExtractLocation.Location = new System.Drawing.Point(211, 99);
            this.txtExtractLocation.Name = "txtExtractLocation";
            this.txtExtractLocation.ReadOnly = true;
            this.txtExtractLocation.Size = new System.Drawing.Size(184, 20);
            this.txtExtractLocation.TabIndex = 11;
            this.txtExtractLocation.Visible = false;
            // 
            // noOfFilesLbl
            // 
            this.noOfFilesLbl.AutoSize = true;
            this.noOfFilesLbl.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.noOfFilesLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noOfFilesLbl.Location = new System.Drawing.Point(263, 140);
            this.noOfFilesLbl.Name = "noOfFilesLbl";
            this.noOfFilesLbl.Size = new System.Drawing.Size(0, 13);
            this.noOfFilesLbl.TabIndex = 10;
            // 
            // lblSearchStatus
            // 
            this.lblSearchStatus.AutoSize = true;
            this.lblSearchStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchStatus.Location = new System.Drawing.Point(16, 652);
            this.lblSearchStatus.Name = "lblSearchStatus";
            this.lblSearchStatus.Size = new System.Drawing.Size(0, 15);
            this.lblSearchStatus.TabIndex = 47;
            // 
            // btnDirectPSTCreation
            // 
            this.btnDirectPSTCreation.Location = new System.Drawing.Point(0, 0);
            this.btnDirectPSTCreation.Name = "btnDirectPSTCreation";
            this.btnDirectPSTCreation.Size = new System.Drawing.Size(75, 23);
            this.btnDirectPSTCreation.TabIndex = 75;
            this.btnDirectPSTCreation.Visible = false;
            // 
            // lblBottomMsg1
            // 
            this.lblBottomMsg1.AutoSize = true;
            this.lblBottomMsg1.Font = new System.Drawing.Font("Trebuchet MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBottomMsg1.Location = new System.Drawing.Point(413, 652);
            this.lblBottomMsg1.Name = "lblBottomMsg1";
            this.lblBottomMsg1.Size = new System.Drawing.Size(0, 16);
            this.lblBottomMsg1.TabIndex = 57;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Red;
            this.progressBar1.ForeColor = System.Drawing.Color.Red;
            this.progressBar1.Location = new System.Drawing.Point(33, 365);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(423, 9);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 59;
            this.progressBar1.Visible = false;
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.Filter = "All Files (*.*)|*.*";
            this.openFileDialog2.Multiselect = true;
            // 
            // lblCompleted
            // 
            this.lblCompleted.AutoSize = true;
            this.lblCompleted.BackColor = System.Drawing.Color.Transparent;
            this.lblCompleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompleted.ForeColor = System.Drawing.Color.Black;
            this.lblCompleted.Location = new System.Drawing.Point(367, 83);
            this.lblCompleted.Name = "lblCompleted";
            this.lblCompleted.Size = new System.Drawing.Size(100, 13);
            this.lblCompleted.TabIndex = 66;
            this.lblCompleted.Text = "Completed";
            this.lblCompleted.Visible = false;
            // 
            // lblBottomMsg2
            // 
            this.lblBottomMsg2.AutoSize = true;
            this.lblBottomMsg2.BackColor = System.Drawing.Color.Transparent;
            this.lblBottomMsg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBottomMsg2.ForeColor = System.Drawing.Color.Black;
            this.lblBottomMsg2.Location = new System.Drawing.Point(31, 346);
            this.lblBottomMsg2.Name = "lblBottomMsg2";
            this.lblBottomMsg2.Size = new System.Drawing.Size(231, 13);
            this.lblBottomMsg2.TabIndex = 67;
            this.lblBottomMsg2.Text = "PST Save Path";
            this.lblBottomMsg2.Visible = false;
            // 
            // EmailFilessview
            // 
            this.EmailFilessview.AllowUserToAddRows = false;
            this.EmailFilessview.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.EmailFilessview.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.EmailFilessview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EmailFilessview.Location = new System.Drawing.Point(28, 100);
            this.EmailFilessview.Name = "EmailFilessview";
            this.EmailFilessview.ReadOnly = true;
            this.EmailFilessview.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.EmailFilessview.RowHeadersVisible = false;
            this.EmailFilessview.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmailFilessview.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
            this.EmailFilessview.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.EmailFilessview.Size = new System.Drawing.Size(216, 10);
            this.EmailFilessview.TabIndex = 49;
            this.EmailFilessview.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(543, 395);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(22, 13);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Options";
            this.groupBox1.Visible = false;
            // 
            // picAddFolder
            // 
            this.picAddFolder.BackColor = System.Drawing.Color.Transparent;
            this.picAddFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAddFolder.Location = new System.Drawing.Point(513, 130);
            this.picAddFolder.Name = "picAddFolder";
            this.picAddFolder.Size = new System.Drawing.Size(124, 34);
            this.picAddFolder.TabIndex = 68;
            this.picAddFolder.TabStop = false;
            this.picAddFolder.Click += new System.EventHandler(this.browseBtnFileFolder_Click);
            // 
            // picBuy
            // 
            this.picBuy.BackColor = System.Drawing.Color.Transparent;
            this.picBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBuy.Location = new System.Drawing.Point(189, 419);
            this.picBuy.Name = "picBuy";
            this.picBuy.Size = new System.Drawing.Size(107, 32);
            this.picBuy.TabIndex = 70;
            this.picBuy.TabStop = false;
            this.picBuy.Click += new System.EventHandler(this.picBuy_Click);
            // 
            // picAbout
            // 
            this.picAbout.BackColor = System.Drawing.Color.Transparent;
            this.picAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAbout.Location = new System.Drawing.Point(75, 420);
            this.picAbout.Name = "picAbout";
            this.picAbout.Size = new System.Drawing.Size(99, 29);
            this.picAbout.TabIndex = 71;
            this.picAbout.TabStop = false;
            this.picAbout.Click += new System.EventHandler(this.btnAbt_Click);
            // 
            // picExit
            // 
            this.picExit.BackColor = System.Drawing.Color.Transparent;
            this.picExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExit.Location = new System.Drawing.Point(538, 419);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(99, 29);
            this.picExit.TabIndex = 72;
            this.picExit.TabStop = false;
            this.picExit.Click += new System.EventHandler(this.picExit_Click);
            // 
            // picWebsite
            // 
            this.picWebsite.BackColor = System.Drawing.Color.Transparent;
            this.picWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWebsite.Location = new System.Drawing.Point(37, 423);
            this.picWebsite.Name = "picWebsite";
            this.picWebsite.Size = new System.Drawing.Size(22, 22);
            this.picWebsite.TabIndex = 73;
            this.picWebsite.TabStop = false;
            this.picWebsite.Click += new System.EventHandler(this.picWebsite_Click);
            // 
            // btnReg
            // 
            this.btnReg.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReg.FlatAppearance.BorderSize = 0;
            this.btnReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReg.ForeColor = System.Drawing.Color.White;
            this.btnReg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReg.Location = new System.Drawing.Point(307, 417);
            this.btnReg.Margin = new System.Windows.Forms.Padding(4);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(99, 34);
            this.btnReg.TabIndex = 77;
            this.btnReg.Text = "Register";
            this.btnReg.UseVisualStyleBackColor = false;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // btnRegistered
            // 
            this.btnRegistered.BackColor = System.Drawing.Color.White;
            this.btnRegistered.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRegistered.Enabled = false;
            this.btnRegistered.FlatAppearance.BorderSize = 0;
            this.btnRegistered.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegistered.ForeColor = System.Drawing.Color.White;
            this.btnRegistered.Location = new System.Drawing.Point(189, 417);
            this.btnRegistered.Margin = new System.Windows.Forms.Padding(4);
            this.btnRegistered.Name = "btnRegistered";
            this.btnRegistered.Size = new System.Drawing.Size(111, 38);
            this.btnRegistered.TabIndex = 78;
            this.btnRegistered.UseVisualStyleBackColor = false;
            this.btnRegistered.Click += new System.EventHandler(this.btnRegistered_Click);
            // 
            // globalSortSelctr
            // 
            this.globalSortSelctr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.globalSortSelctr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.globalSortSelctr.FormattingEnabled = true;
            this.globalSortSelctr.Items.AddRange(new object[] {
            "Original File Name",
            "From. Subject. Year.Month.Day",
            "Subject. Day.Month.Year",
            "From. Subject. Day.Month.Year",
            "Day.Month.Year. From. Subject",
            "Year.Month.Day Hour. Minute. Second. From. Subject",
            "Year.Month.Day.HourMinute",
            "From. Year.Month.Day.HourMinute",
            "Month.Day.Year. Subject. From",
            "Year.Month.Day. From. Subject",
            "Auto Number"});
            this.globalSortSelctr.Location = new System.Drawing.Point(263, 195);
            this.globalSortSelctr.Name = "globalSortSelctr";
            this.globalSortSelctr.Size = new System.Drawing.Size(374, 22);
            this.globalSortSelctr.TabIndex = 8;
            this.globalSortSelctr.SelectedIndexChanged += new System.EventHandler(this.globalSortSelctr_SelectedIndexChanged);
            // 
            // btnCancelProcessing
            // 
            this.btnCancelProcessing.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnCancelProcessing.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.btnCancelProcessing.FlatAppearance.BorderSize = 0;
            this.btnCancelProcessing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelProcessing.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelProcessing.ForeColor = System.Drawing.Color.White;
            this.btnCancelProcessing.Location = new System.Drawing.Point(530, 347);
            this.btnCancelProcessing.Name = "btnCancelProcessing";
            this.btnCancelProcessing.Size = new System.Drawing.Size(107, 35);
            this.btnCancelProcessing.TabIndex = 85;
            this.btnCancelProcessing.Text = "Stop Processing";
            this.btnCancelProcessing.UseVisualStyleBackColor = false;
            this.btnCancelProcessing.Visible = false;
            this.btnCancelProcessing.Click += new System.EventHandler(this.btnCancelProcessing_Click);
            // 
            // picAddFiles
            // 
            this.picAddFiles.BackColor = System.Drawing.Color.Transparent;
            this.picAddFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAddFiles.Location = new System.Drawing.Point(356, 130);
            this.picAddFiles.Name = "picAddFiles";
            this.picAddFiles.Size = new System.Drawing.Size(124, 34);
            this.picAddFiles.TabIndex = 88;
            this.picAddFiles.TabStop = false;
            this.picAddFiles.Click += new System.EventHandler(this.browseBtnFiles_Click);
            // 
            // picConvert
            // 
            this.picConvert.BackColor = System.Drawing.Color.Transparent;
            this.picConvert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picConvert.Location = new System.Drawing.Point(530, 346);
            this.picConvert.Name = "picConvert";
            this.picConvert.Size = new System.Drawing.Size(107, 36);
            this.picConvert.TabIndex = 89;
            this.picConvert.TabStop = false;
            this.picConvert.Click += new System.EventHandler(this.convertFilesBtn_Click);
            // 
            // destPathTxtBx
            // 
            this.destPathTxtBx.BackColor = System.Drawing.Color.White;
            this.destPathTxtBx.Location = new System.Drawing.Point(609, 219);
            this.destPathTxtBx.Name = "destPathTxtBx";
            this.destPathTxtBx.ReadOnly = true;
            this.destPathTxtBx.Size = new System.Drawing.Size(28, 20);
            this.destPathTxtBx.TabIndex = 12;
            this.destPathTxtBx.Visible = false;
            // 
            // frmMainControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(670, 468);
            this.Controls.Add(this.btnCancelProcessing);
            this.Controls.Add(this.picConvert);
            this.Controls.Add(this.picAddFiles);
            this.Controls.Add(this.globalSortSelctr);
            this.Controls.Add(this.btnRegistered);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.picWebsite);
            this.Controls.Add(this.picExit);
            this.Controls.Add(this.picAbout);
            this.Controls.Add(this.picBuy);
            this.Controls.Add(this.picAddFolder);
            this.Controls.Add(this.EmailFilessview);
            this.Controls.Add(this.destPathTxtBx);
            this.Controls.Add(this.lblBottomMsg2);
            this.Controls.Add(this.lblCompleted);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblBottomMsg1);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.txtExtractLocation);
            this.Controls.Add(this.noOfFilesLbl);
            this.Controls.Add(this.lblSearchStatus);
            this.Controls.Add(this.btnDirectPSTCreation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMainControl";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mbox Email To PST Converter";
            this.Load += new System.EventHandler(this.form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.EmailFilessview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAbout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConvert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code
    }

}
