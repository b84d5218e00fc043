/*
 * Keeps a local copy of the lender's terms pages up to date, then prints those pages with a random
 * four-digit verification code stamped on the last one. Load builds the paths under the user's
 * application-data folder and generates the code. Shown starts a BackgroundWorker that checks the
 * version file, downloads the HTML and its images when needed, and reports its outcome through
 * e.Result. The completion handler runs back on the UI thread: it builds the page list, stamps the
 * code and opens the print dialog. Closing the form deletes the temporary stamped image, and
 * callers read PrintedTermsVersion and PrintedCode afterwards.
 */
using System;
using System.Net;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace IxtaNia.LORVALIN
{
    [Obsolete("Deprecated class. Use LORVALINTermsPrintDlg.", false)]
    internal class PrintTermsDlg : Form
    {
        /// <summary>
        /// Folder name under the application-data path; the version, HTML, image-list and
        /// downloaded image files all live in it.
        /// </summary>
        private const string LORVALIN_TERMS_DIR = "LORVALIN_CCA";
        // The terms pages are on the lender's service the IxtaNia_LORVALIN_PrintTerms setting names.
        private static string LORVALIN_TERMS_VERSION_URL => Properties.Settings.Default.IxtaNia_LORVALIN_PrintTerms + "version.txt";
        /// <summary>
        /// Local copy of the remote version text; its last-write time also records the day the
        /// remote version was last checked.
        /// </summary>
        private const string LORVALIN_TERMS_VERSION_FILE = "LORVALIN_CCA.version";
        private static string LORVALIN_TERMS_HTML_URL => Properties.Settings.Default.IxtaNia_LORVALIN_PrintTerms + "cca_html.html";
        private const string LORVALIN_TERMS_HTML_FILE = "LORVALIN_CCA.html";
        /// <summary>
        /// Holds one absolute image URL per line, in page order, written by DownloadTermsHTML and
        /// read back by VerifyImages and the completion handler.
        /// </summary>
        private const string LORVALIN_TERMS_IMG_LIST_FILE = "LORVALIN_CCA.img.txt";

        private string m_strTermsDir;
        private string m_strTermsVersionFilename;
        private string m_strTermsHtmlFilename;
        private string m_strTermsImageListFilename;
        /// <summary>
        /// Version text from the local file, or the newly fetched text after an update; null if the
        /// file could not be read.
        /// </summary>
        private string m_strPrintedTermsVersion;
        /// <summary>
        /// Made once per dialog in Load, stamped on the last printed page and exposed through
        /// PrintedCode.
        /// </summary>
        private string m_strPrintedCode;
        /// <summary>
        /// Temp PNG holding the stamped last page; DeleteTempFiles removes it, along with the name
        /// it was built from, when the form closes.
        /// </summary>
        private string m_strTmpLastImgFilename;
        /// <summary>
        /// Local image paths in print order; the last entry is replaced by the stamped temp copy
        /// before printing.
        /// </summary>
        private List<string> m_PrintImgFilenames;
        /// <summary>
        /// Index of the next page to print; reset to 0 before each Print call and advanced by
        /// PrintImagePage.
        /// </summary>
        private short m_nPrintingImg;
        private BackgroundWorker m_worker;

        private IContainer components;
        private Label lblStatus;
        private ProgressBar progbar;
        private Button btnCancel;

        public PrintTermsDlg()
        {
            InitializeComponent();
            // Load runs before Shown, and the worker started in Shown depends on the paths and
            // code set in Load.
            Load += new EventHandler(LORVALINPrintTermsDlg_Load);
            Shown += new EventHandler(LORVALINPrintTermsDlg_Shown);
            FormClosing += new FormClosingEventHandler(LORVALINPrintTermsDlg_FormClosing);
        }

        public string PrintedTermsVersion {
            get { return m_strPrintedTermsVersion; }
        }

        public string PrintedCode {
            get { return m_strPrintedCode; }
        }

        private void LORVALINPrintTermsDlg_Load(object sender, EventArgs e) {
            // Raises the dialog above other windows only when the shared parameters ask for it.
            if (QuataTra.Parameters.TopMost) {
                TopLevel = true;
                TopMost = true;
            }

            //The structure is: %appdata%\Ixbera\IxtaNia\LORVALIN_CCA
            // Built from its parts: the page images are opened by GDI+, which takes the path as it is.
            m_strTermsDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixbera", "IxtaNia");
            m_strTermsDir = Path.Combine(m_strTermsDir, LORVALIN_TERMS_DIR);
            m_strTermsVersionFilename = Path.Combine(m_strTermsDir, LORVALIN_TERMS_VERSION_FILE);
            m_strTermsHtmlFilename = Path.Combine(m_strTermsDir, LORVALIN_TERMS_HTML_FILE);
            m_strTermsImageListFilename = Path.Combine(m_strTermsDir, LORVALIN_TERMS_IMG_LIST_FILE);
            m_strPrintedCode = GeneratePrintCode();
        }

        private void LORVALINPrintTermsDlg_Shown(object sender, EventArgs e) {
            PInvoke.SetForegroundWindow(this.Handle);

            m_worker = new BackgroundWorker();
            m_worker.WorkerReportsProgress = true;
            m_worker.WorkerSupportsCancellation = true;
            m_worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            m_worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            m_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            // The work runs off the UI thread, while ProgressChanged and RunWorkerCompleted are
            // raised back on the UI thread, so those two handlers may touch controls.
            m_worker.RunWorkerAsync();
        }

        private void LORVALINPrintTermsDlg_FormClosing(object sender, FormClosingEventArgs e) {
            // Runs on every way of closing, whether by Cancel, Close or after printing, so the
            // stamped temp image is always cleaned up.
            DeleteTempFiles();
        }

        /// <summary>
        /// Builds four decimal digits from cryptographic random bytes, using rejection sampling so
        /// that each digit is equally likely.
        /// </summary>
        private string GeneratePrintCode() {
            char[] code = new char[4];
            byte[] buffer = new byte[1];

            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider()) {
                for (int i = 0; i < code.Length; i++) {
                    do {
                        rng.GetBytes(buffer);
                    } while (buffer[0] >= 250);
                    code[i] = (char)('0' + buffer[0] % 10);
                }
            }

            return new string(code, 0, code.Length);
        }

        /// <summary>
        /// Trims the downloaded text so it compares equal to the trimmed local copy; network errors
        /// are not caught here and reach the worker's catch.
        /// </summary>
        private string FetchTermsVersion() {
            string content = null;
            WebClient client = new WebClient();
            content = client.DownloadString(LORVALIN_TERMS_VERSION_URL);
            if (!string.IsNullOrEmpty(content)) {
                content = content.Trim();
            }
            return content;
        }

        /// <summary>
        /// Returns null when the file is missing or unreadable, because every exception is
        /// swallowed.
        /// </summary>
        public string ReadTermsVersion() {
            string content = null;
            try {
                content = File.ReadAllText(m_strTermsVersionFilename);
                if (!string.IsNullOrEmpty(content)) {
                    content = content.Trim();
                }
            } catch (Exception) {
            }
            return content;
        }

        /// <summary>
        /// Null or empty content is not written, so any existing file keeps its contents and false
        /// is returned.
        /// </summary>
        public bool WriteTermsVersion(string strContent) {
            bool bWritten = false;
            if (!string.IsNullOrEmpty(strContent)) {
                File.WriteAllText(m_strTermsVersionFilename, strContent);
                bWritten = true;
            }
            return bWritten;
        }

        /// <summary>
        /// Saves the terms HTML, rewrites it with a base tag, writes the list of image URLs it
        /// references, then force-downloads every image. A missing file after the download is
        /// reported by throwing.
        /// </summary>
        private bool DownloadTermsHTML() {
            bool bResult = false;
            WebClient client = new WebClient();
            client.DownloadFile(LORVALIN_TERMS_HTML_URL, m_strTermsHtmlFilename);

            if (File.Exists(m_strTermsHtmlFilename)) {
                string html = File.ReadAllText(m_strTermsHtmlFilename);
                Uri htmlUri = new Uri(LORVALIN_TERMS_HTML_URL);

                //Build the base address of the terms page so relative image links resolve
                StringBuilder baseAddress = new StringBuilder();
                baseAddress.Append(htmlUri.GetLeftPart(UriPartial.Authority));
                // Appends every segment except the last: segments '/', 'terms/', 'cca_html.html'
                // give the authority followed by '/terms/'.
                for (int i = 0, n = htmlUri.Segments.Length - 1; i < n; i++) {
                    baseAddress.Append(htmlUri.Segments[i]);
                }
                Uri baseUri = new Uri(baseAddress.ToString());

                // Inserting the base tag before the closing head lets relative links resolve
                // against the server folder; if the HTML has no '</head>', nothing is inserted.
                string baseTag = string.Format("<base href=\"{0}\"></head>", baseUri.ToString());
                html = html.Replace("</head>", baseTag);
                File.WriteAllText(m_strTermsHtmlFilename, html);

                //Save the list of images referenced by the terms
                StringBuilder imgList = new StringBuilder();
                // Group 1 captures the src value up to the first quote, space or '>', and the
                // pattern requires a space or quote right after that value.
                foreach (Match match in Regex.Matches(html, "<img[^>]*?src\\s*=\\s*[\"']?([^'\" >]+?)[ '\"][^>]*?>", RegexOptions.IgnoreCase | RegexOptions.Singleline)) {
                    // Relative src values resolve against the folder URL; absolute ones are kept
                    // as they are.
                    Uri imgUri = new Uri(baseUri, match.Groups[1].Value);
                    imgList.AppendLine(imgUri.ToString());
                }
                File.WriteAllText(m_strTermsImageListFilename, imgList.ToString());

                // Forces a fresh download of every listed image, so a new terms version does not
                // reuse older files that have the same names.
                VerifyImages(true);
                bResult = true;
            } else {
                throw new Exception("Unable to fetch CCA html");
            }

            return bResult;
        }

        private bool VerifyImages() {
            return VerifyImages(false);
        }

        /// <summary>
        /// Reads the image list and downloads each image that is missing, or every image when
        /// bForceGet is set. Returns true when each listed URL has a local file, and throws if the
        /// list file does not exist.
        /// </summary>
        private bool VerifyImages(bool bForceGet) {
            int nImages = 0;
            int nFound = 0;
            WebClient client = new WebClient();

            if (File.Exists(m_strTermsImageListFilename)) {
                foreach (string line in File.ReadAllLines(m_strTermsImageListFilename)) {
                    Uri uri = new Uri(line);
                    nImages++;
                    if (uri.IsWellFormedOriginalString()) {
                        // Each image is stored under the last segment of its URL in the terms
                        // folder, which is the same name the completion handler looks up.
                        string imgFilename = Path.Combine(m_strTermsDir, uri.Segments[uri.Segments.Length - 1]);
                        if (bForceGet || !File.Exists(imgFilename)) {
                            client.DownloadFile(uri, imgFilename);
                        }
                        if (File.Exists(imgFilename)) {
                            nFound++;
                        }
                    }
                }
            } else {
                throw new Exception("Image list does not exist.");
            }

            // Every line is counted, but only well-formed URLs can add to nFound, so a single
            // malformed line makes the result false.
            return nImages == nFound;
        }

        /// <summary>
        /// Brings the local terms up to date and sets e.Result to 1 on success, 0 on error and -1
        /// on cancel; cancellation is only noticed at the explicit CancellationPending checks.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string content = null;

            try {
                //Need to make sure the directory structure has been created ahead of time!
                if (!Directory.Exists(m_strTermsDir))
                {
                    Directory.CreateDirectory(m_strTermsDir);
                }

                //Check for the version file, not existing will result in downloading the version file
                if (!File.Exists(m_strTermsVersionFilename)) {
                    // First run: with no local version file, the remote version is fetched and
                    // saved before the daily check below.
                    content = FetchTermsVersion();
                    if (m_worker.CancellationPending)
                    {
                        throw new CancelWorkerException();
                    }
                    WriteTermsVersion(content);
                    if (m_worker.CancellationPending)
                    {
                        throw new CancelWorkerException();
                    }
                }

                if (File.Exists(m_strTermsVersionFilename))
                {
                    // Both dates are turned into yyyyMMdd numbers, so a file last written on any
                    // earlier day compares smaller than today and triggers a fresh remote check.
                    long dateOfLastVerLook = long.Parse(File.GetLastWriteTime(m_strTermsVersionFilename).ToString("yyyyMMdd"));
                    long currDate = long.Parse(DateTime.Today.ToString("yyyyMMdd"));

                    m_strPrintedTermsVersion = ReadTermsVersion();

                    //Check for a newer version at most once a day
                    if (dateOfLastVerLook < currDate)
                    {
                        content = FetchTermsVersion();
                        if (m_worker.CancellationPending) {
                            throw new CancelWorkerException();
                        }

                        // On a match, only the file's timestamp is touched, which moves the next
                        // remote check to a later day.
                        if (m_strPrintedTermsVersion == content) {
                            //Update last write time of the version file so that we don't check for it again today
                            File.SetLastWriteTime(m_strTermsVersionFilename, DateTime.Now);
                        } else {
                            // The HTML and images are refreshed before the new version text is
                            // saved. If a download throws, the old version and the old timestamp
                            // remain, and the check repeats on the next run.
                            DownloadTermsHTML();
                            WriteTermsVersion(content);
                            m_strPrintedTermsVersion = content;
                        }
                    }
                }
                else
                {
                    throw new Exception("Unable to fetch version file.");
                }

                if (m_worker.CancellationPending) {
                    throw new CancelWorkerException();
                }

                // Handles a current version file that has no image list next to it by downloading
                // the HTML and images.
                if (!File.Exists(m_strTermsImageListFilename)) {
                    DownloadTermsHTML();
                }

                VerifyImages();
                e.Result = 1;
            }
            catch (CancelWorkerException) {
                e.Cancel = true;
                e.Result = -1;
            }
            catch (Exception ex) {
                // The message goes through ProgressChanged so that it reaches the label on the UI
                // thread; a Result of 0 then tells the completion handler only to switch to the
                // error layout.
                m_worker.ReportProgress(0, ex.Message);
                e.Result = 0;
            }
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Ignores late progress reports while the form is being disposed; reports without a
            // string leave the label unchanged.
            if (!Disposing)
            {
                string content = e.UserState as string;
                if (!string.IsNullOrEmpty(content))
                {
                    this.lblStatus.Text = content;
                }
            }
        }

        void ShowError(string strError)
        {
            this.lblStatus.Text = strError;
            ShowError();
        }

        /// <summary>
        /// Leaves the label text alone, hides the progress bar and relabels the button Close, which
        /// still closes the form through btnCancel_Click.
        /// </summary>
        void ShowError()
        {

            this.progbar.Hide();
            btnCancel.Text = "Close";
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This check must come before e.Result is read, because Result throws on a cancelled
            // run; CancellationPending also catches a Cancel that is pressed after the work has
            // finished.
            if (e.Cancelled || m_worker.CancellationPending)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            if ((int)e.Result == 0)
            {
                //The error has already been reported through worker_ProgressChanged
                ShowError();
                return;
            }

            string strError = null;

            this.lblStatus.Text = "Printing....";
            // Lets the label repaint before the file and image work below blocks the UI thread.
            Application.DoEvents();

            if (File.Exists(m_strTermsImageListFilename)) {
                string[] imgTextList = File.ReadAllLines(m_strTermsImageListFilename);
                if (imgTextList != null && imgTextList.Length > 0) {
                    m_PrintImgFilenames = new List<string>();
                    foreach (string element in imgTextList) {
                        Uri uri = new Uri(element);
                        // Requires at least two segments, so a URL that is only the root path is
                        // skipped rather than added.
                        if (uri != null && uri.Segments != null && uri.Segments.Length > 1) {
                            //Get the file we downloaded for this image
                            string imgTextFilename = Path.Combine(m_strTermsDir, uri.Segments[uri.Segments.Length - 1]);
                            //Verify the image exists
                            if (File.Exists(imgTextFilename)) {
                                //Add image for use during print
                                m_PrintImgFilenames.Add(imgTextFilename);
                            } else {
                                //We are missing a portion, reset the whole thing
                                File.Delete(m_strTermsHtmlFilename);
                                // Setting strError also stops the stamping and printing below and
                                // leads to ShowError at the end.
                                strError = "Error: Image not found.  Please retry.";
                                break;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(strError) && m_PrintImgFilenames.Count > 0) {
                        //Replace the last image with one that contains the verification code
                        Bitmap bitmap = new Bitmap(m_PrintImgFilenames[m_PrintImgFilenames.Count - 1]);
                        using (Graphics graph = Graphics.FromImage(bitmap)) {
                            // Pixel coordinates on the last page image: a 128×60 box at
                            // (940,1340), the label above it at (890,1310), and the code inside it
                            // at (955,1350).
                            Rectangle ImageSize = new Rectangle(940, 1340, 128, 60);
                            graph.FillRectangle(Brushes.LemonChiffon, ImageSize);
                            graph.DrawRectangle(Pens.Maroon, ImageSize);
                            using (Font font = new Font(FontFamily.GenericSansSerif, 10)) {
                                graph.DrawString("Verification Code:", font, Brushes.Black, 890, 1310);
                                font.Dispose();
                            }
                            using (Font font = new Font(FontFamily.GenericMonospace, 18, FontStyle.Bold)) {
                                graph.DrawString(m_strPrintedCode,
                                    font,
                                    Brushes.Black,
                                    955, 1350);
                                font.Dispose();
                            }
                            // Path.GetTempFileName creates an empty file; appending '.png' gives a
                            // second name, which is why DeleteTempFiles deletes both.
                            m_strTmpLastImgFilename = Path.GetTempFileName() + ".png";
                            bitmap.Save(m_strTmpLastImgFilename, System.Drawing.Imaging.ImageFormat.Png);
                            graph.Dispose();
                        }
                        bitmap.Dispose();
                        m_PrintImgFilenames[m_PrintImgFilenames.Count - 1] = m_strTmpLastImgFilename;
                        // Runs on the UI thread and shows the modal print dialog owned by this
                        // form.
                        PrintImages();
                    }
                } else {
                    strError = "Error: Unable to read image list.";
                }
            } else {
                strError = "Error: Unable to find image list.";
            }

            if (!string.IsNullOrEmpty(strError))
            {
                ShowError(strError);
            }
        }

        private void PrintingCompleted(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void StartPrintImages(object sender, EventArgs e)
        {
            PrintImages();
        }

        /// <summary>
        /// Shows the print dialog, then prints every listed image as one document; after a
        /// successful print, or a declined retry, it closes the form with OK. If the user cancels
        /// the print dialog, the form stays open.
        /// </summary>
        private void PrintImages() {
            System.Drawing.Printing.PrintDocument pd;
            PrintDialog pdo;

            pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += PrintImagePage;

            pdo = new PrintDialog();
            pdo.Document = pd;

            if (pdo.ShowDialog(this) == DialogResult.OK)
            {
                m_nPrintingImg = 0;
                try
                {
                    pd.Print();
                    // BeginInvoke closes the form only after this method and its caller have
                    // returned, and after pd is disposed.
                    this.BeginInvoke(new EventHandler(PrintingCompleted));
                }
                catch (Exception ex)
                {
                    if (MessageBox.Show(this,
                        "There was an error printing the Terms.\r\n" + ex.Message,
                        "Printing Error",
                        MessageBoxButtons.RetryCancel, 
                        MessageBoxIcon.Hand) == DialogResult.Retry)
                    {
                        // Retry is posted as a new call rather than made by recursion, so this
                        // call finishes and disposes its document first.
                        this.BeginInvoke(new EventHandler(StartPrintImages));
                    }
                    else
                    {
                        this.BeginInvoke(new EventHandler(PrintingCompleted));
                    }
                }
            }
            pd.Dispose();
        }

        private void DeleteTempFiles()
        {
            if (!string.IsNullOrEmpty(m_strTmpLastImgFilename))
            {
                try
                { 
                    System.IO.File.Delete(m_strTmpLastImgFilename);
                } 
                catch { }

                try
                {
                    // Removes the four characters of '.png' to reach the empty file that
                    // GetTempFileName created.
                    System.IO.File.Delete(m_strTmpLastImgFilename.Substring(0, m_strTmpLastImgFilename.Length - 4));
                }
                catch { }
            }
        }

        /// <summary>
        /// Prints one image per page, in list order, and asks for another page while images remain.
        /// </summary>
        private void PrintImagePage(object sender, PrintPageEventArgs e)
        {
            if (m_PrintImgFilenames != null && m_nPrintingImg <= m_PrintImgFilenames.Count)
            {
                Graphics g = e.Graphics;
                // Each image is loaded for one page and disposed right after; for example, a
                // 1275×1650 image on a page 850 units wide is drawn 1650×850/1275 = 1100 units
                // tall.
                using (Image img = Image.FromFile(m_PrintImgFilenames[m_nPrintingImg]))
                {
                    // Drawn at the top-left of the page, as wide as the page: each image is a
                    // whole page (Mono's GDI+ draws an image at one pixel per hundredth of an inch,
                    // whatever its resolution, and would print a part of it).
                    g.DrawImage(img, 0, 0, e.PageBounds.Width, img.Height * (float)e.PageBounds.Width / img.Width);
                }
                m_nPrintingImg++;

                // With three images, the call that prints index 2 leaves the index at 3, so
                // HasMorePages becomes false and the job ends.
                e.HasMorePages = (m_nPrintingImg < m_PrintImgFilenames.Count);
            }
        }

        /// <summary>
        /// Asks the worker to stop at its next checkpoint, then closes at once without waiting for
        /// it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            if (m_worker != null) {
                m_worker.CancelAsync();
            }
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblStatus = new Label();
            this.progbar = new ProgressBar();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(12, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(146, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Checking for updated terms...";
            // 
            // progbar
            // 
            this.progbar.Location = new Point(12, 25);
            this.progbar.Name = "progbar";
            this.progbar.Size = new Size(153, 23);
            this.progbar.Style = ProgressBarStyle.Continuous;
            this.progbar.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(90, 54);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // PrintTermsDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(177, 89);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progbar);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintTermsDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "LORVALIN Credit Application";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Thrown inside DoWork at cancellation checkpoints, so the order of the catch blocks
        /// separates a user cancel (Result -1) from real errors (Result 0).
        /// </summary>
        private class CancelWorkerException : Exception {
            public CancelWorkerException() : base() { }
            public CancelWorkerException(string message) : base(message) { }
            public CancelWorkerException(string message, Exception innerException) : base(message, innerException) { }
        }
    }
}
