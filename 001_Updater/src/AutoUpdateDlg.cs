/*
 * Runs an update in three stages inside one dialog: it reads an XML update file and matches its
 * entries against a downloaded catalogue, downloads the matched packages, then extracts and
 * installs them. Each stage runs on its own BackgroundWorker, and that worker's completion handler
 * on the UI thread starts the next stage. The handoff passes a List<UpdateTask>, then a Downloads
 * object. Progress messages go to the operation label and a timestamped in-memory log. Certain
 * message prefixes set a shared error flag, which decides at the end whether an error panel or a
 * success panel with a 60-second auto-close is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using System.Diagnostics;

namespace Updater
{
    //--------------------------------------------------------------------------------
    class AutoUpdateDlg : Form
    {
        //--------------------------------------------------------------------------------
        private string m_sUpdateFilename;
        /// <summary>
        /// Timestamped messages kept for the whole run; ShowLog copies them into txtLog only when
        /// the user clicks the log or error icon.
        /// </summary>
        private List<string> m_Log;
        private BackgroundWorker m_ParseWorker;
        private BackgroundWorker m_DownloadWorker;
        private BackgroundWorker m_InstallWorker;
        /// <summary>
        /// Set by the download and install progress handlers when a message starts with a failure
        /// prefix, and read once when installation finishes; nothing resets it.
        /// </summary>
        private Boolean m_bErrors = false;
        /// <summary>
        /// True when the license file exists at load; it is copied into Downloads.QuietInstall,
        /// which makes the MSI run with "/qn".
        /// </summary>
        private Boolean m_bAcceptedLicense = false;
        private System.Windows.Forms.Timer m_Timer;
        /// <summary>
        /// Seconds left before auto-close; it must match the "OK (60s)" text set when installation
        /// completes.
        /// </summary>
        private int m_nTimeout = 60;

        private Label lblTask;
        private Label lblOperation;
        private FlowLayoutPanel flowButtons;
        private Button btnOK;
        private Button btnCancel;
        private Label lblComplete;
        private PictureBox picBusy;
        private PictureBox picLog;
        private TextBox txtLog;
        private FlowLayoutPanel flowComplete;
        private FlowLayoutPanel flowErrors;
        private PictureBox picError;
        private Label lblErrors;
        private System.ComponentModel.IContainer components = null;

        //--------------------------------------------------------------------------------
        public AutoUpdateDlg(string sUpdateFilename)
        {
            m_sUpdateFilename = sUpdateFilename;

            // Log
            m_Log = new List<string>();
            // This works before InitializeComponent because m_Log already exists and Log touches
            // no controls.
            Log("Started (" + m_sUpdateFilename + ")");

            InitializeComponent();

            // Icon
            this.Icon = Properties.Resources.DraviLio_Updater;

            //--------------------------------------------------------------------------------
            // Form event handlers
            this.Load += new EventHandler(AutoUpdateDlg_Load);
            // Parsing starts from Shown rather than Load, so the dialog is on screen before any
            // progress is reported.
            this.Shown += new EventHandler(AutoUpdateDlg_Shown);

            //--------------------------------------------------------------------------------
            // Background worker to parse XML and check HWIDs
            this.m_ParseWorker = new BackgroundWorker();
            // All three workers are wired the same way: progress and completion events arrive on
            // the UI thread, and cancellation is polled between items.
            m_ParseWorker.WorkerReportsProgress = true;
            m_ParseWorker.WorkerSupportsCancellation = true;
            m_ParseWorker.DoWork += new DoWorkEventHandler(ParseWorker_DoWork);
            m_ParseWorker.ProgressChanged += new ProgressChangedEventHandler(ParseWorker_ProgressChanged);
            m_ParseWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ParseWorker_RunWorkerCompleted);

            //--------------------------------------------------------------------------------
            // Background worker to download files
            this.m_DownloadWorker = new BackgroundWorker();
            m_DownloadWorker.WorkerReportsProgress = true;
            m_DownloadWorker.WorkerSupportsCancellation = true;
            m_DownloadWorker.DoWork += new DoWorkEventHandler(DownloadWorker_DoWork);
            m_DownloadWorker.ProgressChanged += new ProgressChangedEventHandler(DownloadWorker_ProgressChanged);
            m_DownloadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DownloadWorker_RunWorkerCompleted);

            //--------------------------------------------------------------------------------
            // Background worker to install files
            this.m_InstallWorker = new BackgroundWorker();
            m_InstallWorker.WorkerReportsProgress = true;
            m_InstallWorker.WorkerSupportsCancellation = true;
            m_InstallWorker.DoWork += new DoWorkEventHandler(InstallWorker_DoWork);
            m_InstallWorker.ProgressChanged += new ProgressChangedEventHandler(InstallWorker_ProgressChanged);
            m_InstallWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(InstallWorker_RunWorkerCompleted);

            // Ensure we can handle newer SSL cipher suites
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        //--------------------------------------------------------------------------------
        // Form has completed loading
        private void AutoUpdateDlg_Load(object sender, EventArgs e)
        {
            // A license accepted earlier allows a quiet install
            string sEULAFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                @"Ixbera\IxtaNia\EULA.rtf");

            // Any failure while checking the path leaves m_bAcceptedLicense false, so modules
            // install with the normal MSI interface.
            try
            {
                m_bAcceptedLicense = File.Exists(sEULAFilename);
            }
            catch (Exception)
            {
            }
        }

        //--------------------------------------------------------------------------------
        // Form has been shown
        private void AutoUpdateDlg_Shown(object sender, EventArgs e)
        {
            this.lblTask.Text = "Reading update data file...";
            this.lblOperation.Text = "";

            // check for updates
            if (!File.Exists(m_sUpdateFilename)) // fail, could not find update file
            {
                Log("Error: Update File does not exist!");
                MessageBox.Show("Failed to locate update data.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting DialogResult on a modal form closes it, so no worker is ever started.
                DialogResult = DialogResult.Abort;
            }
            else
            {
               // Kick off the parse thread
               this.lblTask.Text = "Reading update data file...";
               this.lblOperation.Text = "";
               Log("Reading update data file");

               this.picBusy.Visible = true;
               // The filename is passed as the worker argument and read back from e.Argument in
               // ParseWorker_DoWork.
               m_ParseWorker.RunWorkerAsync(m_sUpdateFilename);
            }
        }

        //--------------------------------------------------------------------------------
        // Log a message
        private void Log(string sMessage)
        {
            m_Log.Add("[" + DateTime.Now.ToString() + "]: " + sMessage);
        }

        //--------------------------------------------------------------------------------
        // Background Worker DoWork: Parse update xml and query current
        private void ParseWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            string sUpdateFilename = (string)e.Argument;
            List<UpdateTask> Tasks = new List<UpdateTask>();
            // The completion handler reads the result by type: a string is an error message, and a
            // List<UpdateTask> means success.
            e.Result = null;
            AvailableDownloads AvailableDownloads = new AvailableDownloads();

            try 
            {
               if (worker.CancellationPending)
               {
                  e.Cancel = true;
               }
               else // read and process update xml
               {
                  // Load the Update file
                  XmlDocument xmlDoc = new XmlDocument();
                  // A missing or malformed file throws here; the catch at the end turns that into
                  // a string result.
                  xmlDoc.Load(sUpdateFilename);

                  // Catalogue location: the CatalogBaseUrl setting (Updater.exe.config) can point it elsewhere
                  string sCatalogBaseUrl = ConfigurationManager.AppSettings["CatalogBaseUrl"] ?? "https://downloads.example/docs/downloads/fm/";
                  // The library target attribute is read as an assembly path. Only an X86 assembly
                  // selects the 32-bit catalogue. A null architecture (missing attribute,
                  // unreadable file) and every other architecture fall through to the 64-bit
                  // catalogue.
                  if (this.GetProcessorArchitecture(xmlDoc.SelectSingleNode("/update/library/@target")?.Value).Equals(ProcessorArchitecture.X86))
                  {
                     // Load supported hardware ids for 32-bit library
                     AvailableDownloads.Load(sCatalogBaseUrl + "SydaFenUISupportedHardware.xml");
                  } 
                  else
                  {
                     AvailableDownloads.Load(sCatalogBaseUrl + "SydaFenUISupportedHardware64.xml");
                  }

                  // Iterate through update entries that were in the update file 
                  int nNodeCount = 0;
                  // Every direct child of the root is visited. A child whose inner text is a
                  // catalogue key becomes a task; a matching child without a target attribute
                  // throws, and the catch ends the whole parse with an error.
                  foreach (XmlNode node in xmlDoc.DocumentElement)
                  {
                     nNodeCount++;
                     // Check for cancellation
                     if (worker.CancellationPending)
                     {
                         // This marks the result as cancelled; the loop still visits the remaining
                         // nodes, but each one lands in this branch.
                         e.Cancel = true;
                     }
                     // Ignore comments
                     else if (node.NodeType != XmlNodeType.Comment)
                     {
                        // Available Downloads
                        string sHardwareID = node.InnerText;
                        // The hardware id must match a catalogue key exactly as written in the
                        // node text, with no trimming.
                        if (AvailableDownloads.Contains(sHardwareID))
                        {
                            // Create an update task entry
                            UpdateTask task = new UpdateTask(AvailableDownloads[sHardwareID], node.Attributes["target"].Value);

                            // Add the update task to the list
                            Tasks.Add(task);
                            // The progress value passed is the task count, not a percentage; the
                            // handlers use only the UserState text.
                            worker.ReportProgress(Tasks.Count, "Task: '" + AvailableDownloads[sHardwareID].Name + "' (v" + AvailableDownloads[sHardwareID].Version + ")");

                            // Yield
                            System.Threading.Thread.Sleep(5);
                        }
                        else
                        {
                            // An id not in the catalogue is reported and skipped; it does not fail
                            // the parse.
                            worker.ReportProgress(Tasks.Count, "Invalid Task: '" + sHardwareID + "'");
                        }
                    }
                  }

                  // For example, 1 task gives "1 task found" and 3 give "3 tasks found".
                  worker.ReportProgress(Tasks.Count, Tasks.Count.ToString() + (Tasks.Count == 1 ? " task" : " tasks") + " found");
                  System.Threading.Thread.Sleep(5);

                  // Setup our result as the tasks
                  e.Result = Tasks;
               }
            }
            catch (Exception ex)
            {
               // Returning the message as the result, rather than rethrowing, sends it to the
               // string branch of the completion handler.
               e.Result = ex.Message;
            }
        }

        //--------------------------------------------------------------------------------
        // Background Worker progress updating from parsing thread
        private void ParseWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the UI thread, so the label can be set directly.
            lblOperation.Text = (string)e.UserState;
            Log(lblOperation.Text);
        }

        //--------------------------------------------------------------------------------
        // Background Worker RunWorkerCompleted for parse thread to activate download thread
        private void ParseWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            picBusy.Visible = false;

            // The checks run in order: a thrown error, then cancellation, then a string error
            // result, then the task list.
            if (e.Error != null)
            {
                Log("Error processing update data: " + e.Error.Message);
                MessageBox.Show(e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }
            else if (e.Cancelled)
            {
                Log("Update data processing cancelled by user");
                DialogResult = DialogResult.Cancel;
            }
            else if (e.Result is string)
            {
                Log("Update data processing error: " + (string)e.Result);
                MessageBox.Show((string)e.Result, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }
            else 
            {
                // If the list is null or empty, no download starts and the dialog stays open with
                // only Cancel available.
                List<UpdateTask> Tasks = (List<UpdateTask>) e.Result;
                if (Tasks != null && Tasks.Count > 0)
                {
                   // Create a downloads object for the background download thread
                   System.IO.FileInfo fi = new System.IO.FileInfo(m_sUpdateFilename);
                   // Packages are downloaded into the directory that holds the update file.
                   Downloads Downloads = new Downloads(fi.DirectoryName, Tasks);
                   // Install quietly if the license was already accepted
                   Downloads.QuietInstall = m_bAcceptedLicense;

                   // Check for open apps
                   foreach (UpdateTask task in Downloads.Tasks)
                   {
                      // Only the first library task whose target exists is probed; the break below
                      // skips the rest.
                      if (task.ResourceType == ResourceTypes.Library && !string.IsNullOrEmpty(task.Target) && File.Exists(task.Target))
                      {
                         bool bCanWrite = false;
                         System.IO.FileInfo fi2 = new System.IO.FileInfo(task.Target);
                         try
                         {
                            // If File is open, it CANNOT be writen to
                            System.IO.FileStream fs = fi2.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                            bCanWrite = fs.CanWrite;
                            fs.Close();
                         }
                         catch (Exception)
                         {
                         }

                         if (!bCanWrite)
                         {
                            CloseAppsWarningDlg f1 = new CloseAppsWarningDlg();
                            Log(fi2.Name + " in use!");
                            // If the user answers OK, the download proceeds without checking the
                            // file again.
                            if (f1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                            {
                               // Cancelling goes through btnCancel_Click, which closes the dialog
                               // with Cancel; the return keeps the download from starting.
                               btnCancel_Click(btnCancel, null);
                               return;
                            }
                         }

                         break; // Skip rest of task loop, not needed
                      }
                   }
                   this.lblTask.Text = "Downloading updates...";
                   Log("Downloading files");

                   // Kick off the download thread
                   this.picBusy.Visible = true;
                   m_DownloadWorker.RunWorkerAsync(Downloads);
                }
            }
        }

        //--------------------------------------------------------------------------------
        // Background Worker DoWork: Downloading
        private void DownloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            Downloads downloads = (Downloads)e.Argument;
            e.Result = null;
            int nTotalDownloaded = 0;

            // Tasks are processed in list order. The index i is the progress value and also
            // selects where ZipFilename is written back on the shared task.
            for (int i = 0; i < downloads.Tasks.Count; i++)
            {
                UpdateTask task = downloads.Tasks[i];

                if (worker.CancellationPending)
                {
                   e.Cancel = true;
                }
                else if (!string.IsNullOrEmpty(task.Package) && !string.IsNullOrEmpty(task.Link))
                {
                    // The file name comes from Package alone, so two tasks with the same Package
                    // write the same file.
                    string file, filename=file = Path.Combine(downloads.WorkingDir, task.Package);

                    try 
                    {
                        WebClient webClient = new WebClient();

                        worker.ReportProgress(i, "Downloading: " + task.Name);

                        // Download the Web resource and save it to a file
                        webClient.DownloadFile(task.Link, filename);

                        // Report
                        System.IO.FileInfo fi = new System.IO.FileInfo(filename);
                        // ZipFilename is set only when the file exists after the download; the
                        // install stage skips any task without it.
                        if (fi.Exists)
                        {
                            nTotalDownloaded++;
                            downloads.Tasks[i].ZipFilename = filename;
                            worker.ReportProgress(i, "Downloaded: " + fi.Name + " (" + HumanReadableSize(fi.Length) + ")");                                
                        }
                        else
                        {
                            // The prefixes "Downloaded Failed" and "Download Exception" are
                            // matched literally in DownloadWorker_ProgressChanged to set
                            // m_bErrors, so changing this text breaks error detection.
                            worker.ReportProgress(i, "Downloaded Failed: " + task.Name);
                        }

                        // Yield
                        System.Threading.Thread.Sleep(5);
                    }
                    catch (Exception ex)
                    {
                        worker.ReportProgress(i, "Download Exception: " + task.Name + ": " + ex.Message);
                    }                        
                }
            }

            // Report end result
            worker.ReportProgress(nTotalDownloaded, nTotalDownloaded.ToString() + (nTotalDownloaded == 1 ? " file" : " files") + " downloaded");
            // Yield
            System.Threading.Thread.Sleep(5);

            // The Downloads object is returned even when some downloads failed; those tasks simply
            // have no ZipFilename.
            e.Result = downloads;
        }

        //--------------------------------------------------------------------------------
        // Background Worker progress updating from downloading thread
        private void DownloadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string s = (string)e.UserState;
            lblOperation.Text = s;
            // Only these two prefixes mark errors; a "Downloading:" or "Downloaded:" message does
            // not.
            if (s.StartsWith("Downloaded Failed") || s.StartsWith("Download Exception"))
            {
                m_bErrors = true;
            }
            Log(lblOperation.Text);
        }

        //--------------------------------------------------------------------------------
        // Background Worker RunWorkerCompleted for download thread to activate install thread
        private void DownloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            picBusy.Visible = false;

            if (e.Error != null)
            {
                Log("Error downloading files: " + e.Error.Message);
                MessageBox.Show(e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }
            else if (e.Cancelled)
            {
                Log("File downloads cancelled by user");
                DialogResult = DialogResult.Cancel;
            }
            else if (e.Result is string)
            {
                Log("Downloading files error: " + (string)e.Result);
                MessageBox.Show((string)e.Result, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }
            else 
            {
                Downloads downloads = (Downloads)e.Result;
                this.lblTask.Text = "Installing updates...";
                Log("Installing updates");

                // Kick off the install thread
                this.picBusy.Visible = true;
                // The same Downloads instance, now carrying ZipFilename values, goes on to the
                // install worker.
                m_InstallWorker.RunWorkerAsync(downloads);
            }
        }

        //--------------------------------------------------------------------------------
        // Background Worker DoWork: Installing
        private void InstallWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            Downloads downloads = (Downloads)e.Argument;
            e.Result = null;
            int    nTotalInstalled = 0;

            for (int i = 0; i < downloads.Tasks.Count; i++)
            {
                UpdateTask task = downloads.Tasks[i];

                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else if (!string.IsNullOrEmpty(task.ZipFilename))
                {
                    worker.ReportProgress(i, "Extracting: " + task.Name);

                    // Extract the update files
                    string sExtractedFolder = null;
                    try
                    {
                        // Extract throws on an MD5 mismatch. It returns null when the archive is
                        // missing, which skips the install below.
                        sExtractedFolder = Extract(downloads.WorkingDir, task);
                    }
                    catch (Exception ex)
                    {
                        worker.ReportProgress(i, "Extract Exception: " + task.Name + ": " + ex.Message);
                    }

                    if (!string.IsNullOrEmpty(sExtractedFolder))
                    {
                        try
                        {
                            // Tasks of any other resource type are extracted but neither installed
                            // nor counted.
                            if (task.ResourceType == ResourceTypes.Library)
                            {
                                worker.ReportProgress(i, "Installing: " + task.Name);
                                // Files are copied into the directory of the target file; a
                                // missing directory throws and is reported as an Install
                                // Exception.
                                CopyLibraryFiles(sExtractedFolder, task.Target);
                                worker.ReportProgress(i, "Installed: " + task.Name);
                                nTotalInstalled++;
                            }
                            else if (task.ResourceType == ResourceTypes.Module)
                            {
                                worker.ReportProgress(i, "Installing: " + task.Name);
                                string sResult = RunModuleSetup(sExtractedFolder, task.Target, downloads.QuietInstall);
                                // RunModuleSetup appends " - OK" only when the installer exits
                                // with code 0 within its wait loop; any other outcome becomes an
                                // Install Exception message.
                                if (!sResult.EndsWith(" - OK"))
                                {
                                    throw new Exception("Setup did not complete successfully: " + sResult);
                                }
                                worker.ReportProgress(i, "Installed: " + sResult);
                                nTotalInstalled++;
                            }
                        }
                        catch (Exception ex)
                        {
                            worker.ReportProgress(i, "Install Exception: " + task.Name + ": " + ex.Message);
                        }
                    }
                }
            }

            // The result is an int, so the completion handler below has no string-result branch.
            e.Result = nTotalInstalled;
        }

        //--------------------------------------------------------------------------------
        // Background Worker progress updating from install thread
        private void InstallWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string s = (string)e.UserState;
            lblOperation.Text = s;
            Log(lblOperation.Text);

            // The prefixes "Extract Exception" and "Install Exception" must match the messages
            // written in InstallWorker_DoWork.
            if (s.StartsWith("Extract Exception") || s.StartsWith("Install Exception"))
            {
                m_bErrors = true;
            }
        }

        //--------------------------------------------------------------------------------
        // Background Worker RunWorkerCompleted for install thread completing (all done!)
        private void InstallWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            picBusy.Visible = false;

            if (e.Error != null)
            {
                Log("Error installing updates: " + e.Error.Message);
                MessageBox.Show(e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }
            else if (e.Cancelled)
            {
                Log("Update install cancelled by user");
                DialogResult = DialogResult.Cancel;
            }
            else 
            {
                // SuspendLayout and ResumeLayout group the hides and shows into one layout pass.
                SuspendLayout();
                lblTask.Hide();
                lblOperation.Hide();
                btnCancel.Hide();

                // With errors, no timer is started, so the dialog stays open until OK is clicked.
                if (m_bErrors)
                {
                   Log("There were errors");
                   this.flowErrors.Show();
                }
                else
                {
                   this.flowComplete.Show();

                   // Auto close (startup silent update) after timeout as it is disruptive otherwise
                   m_Timer = new System.Windows.Forms.Timer();
                   m_Timer.Tick += new EventHandler(AutoCloseTimeout_Tick);
                   m_Timer.Interval = 1000;
                   m_Timer.Start();
               }

                // btnOK carries DialogResult.OK from the designer, so clicking it closes the
                // dialog with OK before the countdown ends.
                btnOK.Text = "OK (60s)";
                btnOK.Show();

                ResumeLayout();
            }

            Log("Complete!");
        }

        //--------------------------------------------------------------------------------
        // Timer Event
        private void AutoCloseTimeout_Tick(object sender, EventArgs e)
        {
            // The timer ticks every 1000 ms. Tick 59 leaves 1 and shows "OK (1s)"; tick 60 reaches
            // 0 and closes the dialog.
            m_nTimeout--;

            if (m_nTimeout < 1)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                btnOK.Text = "OK (" + m_nTimeout.ToString() + "s)";
            }            
        }

        //--------------------------------------------------------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Kill background threads if still running
            if (m_ParseWorker.IsBusy)
            {
                // CancelAsync only sets CancellationPending. Workers check it between items, so a
                // download or MSI run already in progress finishes first.
                m_ParseWorker.CancelAsync();
            }
            if (m_DownloadWorker.IsBusy)
            {
                m_DownloadWorker.CancelAsync();
            }
            if (m_InstallWorker.IsBusy)
            {
                m_InstallWorker.CancelAsync();
            }

            // Setting DialogResult closes the modal dialog at once, without waiting for the
            // workers to stop.
            this.DialogResult = DialogResult.Cancel;
        }

        //--------------------------------------------------------------------------------
        private void picLog_Click(object sender, EventArgs e)
        {
            // picLog sits inside flowComplete, so hiding the panel also removes the icon; this
            // prevents a second click from growing the window again.
            flowComplete.Hide();
            ShowLog();
        }

        //--------------------------------------------------------------------------------
        private void picError_Click(object sender, EventArgs e)
        {
            flowErrors.Hide();
            ShowLog();
        }

        //--------------------------------------------------------------------------------
        private void ShowLog()
        {
            // Increase Size            
            Height += 100;
            // The window grows by 100 by 200 pixels to make room for txtLog, which the designer
            // places in the top-left corner.
            Width += 200;

            // Hide flow containers
            flowErrors.Hide();

            // Log text
            foreach (string sText in m_Log)
            {
                // A TextBox needs "\r\n" to break lines; a bare "\n" would not.
                txtLog.AppendText(sText + "\r\n");
            }

            // See the log
            txtLog.Show();
        }

        //--------------------------------------------------------------------------------
        #region Helpers

        //--------------------------------------------------------------------------------
        private static string HumanReadableSize(long nBytes)
        {
            // For example, 1536 bytes becomes "2 KB", and 1572864 bytes becomes "1.5 MB". KB is
            // rounded to a whole number, MB to one decimal and GB to two.
            if (nBytes < 1024)
            {
                return nBytes.ToString() + " B";
            }            
            else if (nBytes < 1024 * 1024) // K
            {
                return (Math.Round((double)nBytes / 1024)).ToString() + " KB";
            }
            else if (nBytes < 1024 * 1024 * 1024) // M
            {
                // 1024*1024*1024 is 1073741824, which still fits in an int, so the constant
                // products do not overflow.
                return (Math.Round((double)nBytes / (1024 * 1024), 1)).ToString() + " MB";
            }
            return (Math.Round((double)nBytes / (1024 * 1024 * 1024), 2)).ToString() + " GB";
        }

        //--------------------------------------------------------------------------------
        private static string MD5File(string sFilename)
        {
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            FileStream fs = new FileStream(sFilename, FileMode.Open, FileAccess.Read);
            byte[] hash = MD5.ComputeHash(fs);
            fs.Close();
            // The hash is written as 32 lowercase hex digits without dashes; the ordinal
            // comparison in Extract needs task.MD5 in this same form.
            return BitConverter.ToString(hash).Replace("-", "").ToLower();
        }

        //--------------------------------------------------------------------------------
        private static string Extract(string sWorkingDir, UpdateTask task)
        {
            // Check file exists
            string sExtractDir = null;

            // Both the downloaded path and the package name are needed, because the package name
            // determines the extraction folder.
            if (!string.IsNullOrEmpty(task.ZipFilename) && !string.IsNullOrEmpty(task.Package))
            {
                FileInfo fi = new FileInfo(task.ZipFilename);
                if (fi.Exists)
                {
                    // Check MD5 if available
                    if (!string.IsNullOrEmpty(task.MD5))
                    {
                        // Check the downloaded archive has not been damaged in the download
                        string sMD5 = MD5File(fi.FullName);

                        // The comparison is exact and case-sensitive, so an uppercase MD5 from the
                        // catalogue would fail the check.
                        if (MD5File(fi.FullName) != task.MD5)
                        {
                            throw new Exception("Integrity check failure");
                        }
                    }

                    // Extract the archive
                    sExtractDir = Path.Combine(sWorkingDir, task.Package.Replace(".zip", ""));
                    // The folder is the package name with every ".zip" removed. For example,
                    // "drv.zip" under WorkingDir gives WorkingDir\drv.
                    if (!Directory.Exists(sExtractDir))
                    {
                        Directory.CreateDirectory(sExtractDir);
                    }
                    else
                    {
                        // Deleting and recreating the folder clears files from an earlier
                        // extraction. A failed delete is ignored, and extraction continues into
                        // whatever is left.
                        try
                        {
                            // Remove any files from earlier expansions
                            Directory.Delete(sExtractDir, true);
                            Directory.CreateDirectory(sExtractDir);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    int nExtractCount = Unzipper.ExtractAll(task.ZipFilename, sExtractDir);

                }   // end of `if (fi.Exists)`
            }   // end of `if ...`

            // This returns null when ZipFilename or Package is empty or the archive is missing;
            // the install stage then skips the task.
            return sExtractDir;
        }   // end of Extract()

        //--------------------------------------------------------------------------------
        private static int CopyLibraryFiles(string sSrcDir, string sDestDLLFilename)
        {
            int nTotalCopied = 0;
            // Check valid path
            if (!string.IsNullOrEmpty(sSrcDir) && !string.IsNullOrEmpty(sDestDLLFilename))
            {
                // Check destination directory
                FileInfo fi = new FileInfo(sDestDLLFilename);
                string sDestDir = fi.DirectoryName;
                // The destination is the directory containing the target file. Only top-level
                // files of the source are copied, each one overwriting a file of the same name.
                if (Directory.Exists(sDestDir))
                {
                    // Copy all files from source to destination replacing existing ones
                    DirectoryInfo di = new DirectoryInfo(sSrcDir);

                    foreach (FileInfo fi2 in di.GetFiles())
                    {
                        string sDestFile = Path.Combine(sDestDir, fi2.Name);
                        fi2.CopyTo(sDestFile, true); // Always overwrite
                        nTotalCopied++;
                    }                    
                }
                else
                {
                    throw new Exception("Directory does not exist: '" + sDestDir + "'");
                }
            }
            // This returns 0 without copying when either path is empty.
            return nTotalCopied;
        }   // end of CopyLibraryFiles

        //--------------------------------------------------------------------------------
        private static string RunModuleSetup(string sSrcDir, string sDestDLLFilename, bool bQuietInstall)
        {
            bool bSuccess = false;
            string module = string.Empty;
            // Check valid path
            if (!string.IsNullOrEmpty(sSrcDir) && !string.IsNullOrEmpty(sDestDLLFilename))
            {
                // Check destination directory
                FileInfo fi = new FileInfo(sDestDLLFilename);
                string sMSI = string.Empty; 

                // Firstly: Find the the msi file
                DirectoryInfo di = new DirectoryInfo(sSrcDir);
                // If several .msi files exist, only the first one in GetFiles order is run.
                FileInfo[] aall = di.GetFiles("*.msi");
                if (aall.Length > 0)
                {
                    sMSI = aall[0].FullName;                    
                    module = aall[0].Name;
                }

                if (!string.IsNullOrEmpty(sMSI))
                {
                    // Add destination
                    string sDestDir = fi.DirectoryName;
                    // For example, "setup.msi" with target C:\App\x.dll becomes "setup.msi
                    // [C:\App]", and " - OK" is added after a successful run.
                    module += " [" + sDestDir + "]";
                    int nSleepMs = 0;

                    // Execute
                    string sQuietInstall = bQuietInstall ? "/qn" : string.Empty;
                    // The .msi path is started through its shell file association. The target
                    // directory is passed as the quoted TARGETDIR property, after "/qn" when
                    // installing quietly.
                    Process p = Process.Start(sMSI, sQuietInstall + " TARGETDIR=\"" + sDestDir + "\"");
                    // The loop polls up to 1200 times at 500 ms each, about 10 minutes. If the
                    // process has not exited by then, bSuccess stays false and the caller reports
                    // failure.
                    for(int i=0; i<1200; i++)
                    {
                        if (p.HasExited)
                        {
                            // Only exit code 0 counts as success; every non-zero code is reported
                            // as a failed setup.
                            bSuccess = (p.ExitCode == 0);
                            break;
                        }
                        else
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(500);
                            nSleepMs += 500;
                        }
                    }

                    if (bSuccess)
                    {
                        module += " - OK";
                    }
                }
                else
                {
                    throw new Exception("No MSI files found in '" + sSrcDir + "'");
                }
            }

            // When either path is empty, this returns an empty string, which fails the caller's "
            // - OK" check.
            return module;
        }

        private ProcessorArchitecture? GetProcessorArchitecture(string s)
        {
            ProcessorArchitecture? arch;

            // An empty or whitespace-only target gives null, which ParseWorker_DoWork treats as
            // not X86.
            if (string.IsNullOrEmpty(s))
               arch = null;
            else if (string.IsNullOrWhiteSpace(s)
            )
               arch = null;
            else
            {
                try
                {
                    // GetAssemblyName reads the architecture from the file's assembly metadata; a
                    // missing or non-assembly file throws.
                    arch = AssemblyName.GetAssemblyName(s).ProcessorArchitecture;
                }
                catch (Exception ex)
                {
                    // The error is logged and null is returned, so an unreadable target selects
                    // the 64-bit catalogue.
                    this.Log(ex.Message);
                    arch = null;
                }
            }

            return arch;
        }
        #endregion
        //--------------------------------------------------------------------------------
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds a component that needs it, so the
            // null check is required before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------------------------------
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblTask = new System.Windows.Forms.Label();
            this.lblOperation = new System.Windows.Forms.Label();
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblComplete = new System.Windows.Forms.Label();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.flowComplete = new System.Windows.Forms.FlowLayoutPanel();
            this.picLog = new System.Windows.Forms.PictureBox();
            this.flowErrors = new System.Windows.Forms.FlowLayoutPanel();
            this.picError = new System.Windows.Forms.PictureBox();
            this.lblErrors = new System.Windows.Forms.Label();
            this.picBusy = new System.Windows.Forms.PictureBox();
            this.flowButtons.SuspendLayout();
            this.flowComplete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLog)).BeginInit();
            this.flowErrors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBusy)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTask
            // 
            this.lblTask.AutoSize = true;
            this.lblTask.Location = new System.Drawing.Point(45, 18);
            this.lblTask.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTask.Name = "lblTask";
            this.lblTask.Size = new System.Drawing.Size(47, 17);
            this.lblTask.TabIndex = 0;
            this.lblTask.Text = "[Task]";
            // 
            // lblOperation
            // 
            this.lblOperation.AutoSize = true;
            this.lblOperation.Location = new System.Drawing.Point(45, 50);
            this.lblOperation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(79, 17);
            this.lblOperation.TabIndex = 2;
            this.lblOperation.Text = "[Operation]";
            // 
            // flowButtons
            // 
            this.flowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowButtons.Controls.Add(this.btnOK);
            this.flowButtons.Controls.Add(this.btnCancel);
            this.flowButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowButtons.Location = new System.Drawing.Point(240, 79);
            this.flowButtons.Margin = new System.Windows.Forms.Padding(4);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowButtons.Size = new System.Drawing.Size(216, 36);
            this.flowButtons.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(112, 4);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(4, 4);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblComplete
            // 
            this.lblComplete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComplete.AutoSize = true;
            this.lblComplete.Location = new System.Drawing.Point(33, 5);
            this.lblComplete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblComplete.Name = "lblComplete";
            this.lblComplete.Size = new System.Drawing.Size(120, 17);
            this.lblComplete.TabIndex = 3;
            this.lblComplete.Text = "Update Complete!";
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(16, 15);
            this.txtLog.Margin = new System.Windows.Forms.Padding(4);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(705, 185);
            this.txtLog.TabIndex = 7;
            this.txtLog.Visible = false;
            this.txtLog.WordWrap = false;
            // 
            // flowComplete
            // 
            this.flowComplete.Controls.Add(this.picLog);
            this.flowComplete.Controls.Add(this.lblComplete);
            this.flowComplete.Location = new System.Drawing.Point(156, 31);
            this.flowComplete.Margin = new System.Windows.Forms.Padding(4);
            this.flowComplete.Name = "flowComplete";
            this.flowComplete.Size = new System.Drawing.Size(160, 27);
            this.flowComplete.TabIndex = 8;
            this.flowComplete.Visible = false;
            // 
            // picLog
            // 
            this.picLog.Image = global::Updater.Properties.Resources.page_white;
            this.picLog.Location = new System.Drawing.Point(4, 4);
            this.picLog.Margin = new System.Windows.Forms.Padding(4);
            this.picLog.Name = "picLog";
            this.picLog.Size = new System.Drawing.Size(21, 20);
            this.picLog.TabIndex = 6;
            this.picLog.TabStop = false;
            this.picLog.Click += new System.EventHandler(this.picLog_Click);
            // 
            // flowErrors
            // 
            this.flowErrors.Controls.Add(this.picError);
            this.flowErrors.Controls.Add(this.lblErrors);
            this.flowErrors.Location = new System.Drawing.Point(83, 31);
            this.flowErrors.Margin = new System.Windows.Forms.Padding(4);
            this.flowErrors.Name = "flowErrors";
            this.flowErrors.Size = new System.Drawing.Size(307, 37);
            this.flowErrors.TabIndex = 8;
            this.flowErrors.Visible = false;
            // 
            // picError
            // 
            this.picError.Image = global::Updater.Properties.Resources.alert;
            this.picError.Location = new System.Drawing.Point(4, 4);
            this.picError.Margin = new System.Windows.Forms.Padding(4);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(21, 20);
            this.picError.TabIndex = 6;
            this.picError.TabStop = false;
            this.picError.Click += new System.EventHandler(this.picError_Click);
            // 
            // lblErrors
            // 
            this.lblErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblErrors.AutoSize = true;
            this.lblErrors.Location = new System.Drawing.Point(33, 0);
            this.lblErrors.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblErrors.Name = "lblErrors";
            this.lblErrors.Size = new System.Drawing.Size(226, 34);
            this.lblErrors.TabIndex = 3;
            this.lblErrors.Text = "There were errors.\r\nClick the icon for more information.";
            // 
            // picBusy
            // 
            this.picBusy.Image = global::Updater.Properties.Resources.loading1;
            this.picBusy.Location = new System.Drawing.Point(16, 17);
            this.picBusy.Margin = new System.Windows.Forms.Padding(4);
            this.picBusy.Name = "picBusy";
            this.picBusy.Size = new System.Drawing.Size(21, 20);
            this.picBusy.TabIndex = 5;
            this.picBusy.TabStop = false;
            this.picBusy.Visible = false;
            // 
            // AutoUpdateDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 129);
            this.Controls.Add(this.flowErrors);
            this.Controls.Add(this.flowComplete);
            this.Controls.Add(this.picBusy);
            this.Controls.Add(this.flowButtons);
            this.Controls.Add(this.lblOperation);
            this.Controls.Add(this.lblTask);
            this.Controls.Add(this.txtLog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "AutoUpdateDlg";
            this.Text = "1stMILE MiddleWare Auto-Update";
            this.flowButtons.ResumeLayout(false);
            this.flowComplete.ResumeLayout(false);
            this.flowComplete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLog)).EndInit();
            this.flowErrors.ResumeLayout(false);
            this.flowErrors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBusy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
