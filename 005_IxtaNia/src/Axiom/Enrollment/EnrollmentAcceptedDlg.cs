/*
 * Shows an enrollment confirmation that downloads the contract PDF, saves it to the temp folder,
 * and loads it into a hidden WebBrowser used only for printing. The Load handler calls FetchPdf,
 * which attaches a bearer token from AxiomToken, then writes the bytes to the path from
 * GetPdfFilename. Print becomes available once the browser finishes loading the file, and Close
 * only after Print is clicked. A failure while fetching or saving is posted to ShowError, which
 * reports it and closes the dialog with DialogResult.Abort.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace IxtaNia.Axiom.Enrollment
{
    internal class EnrollmentAcceptedDlg : Form
    {
        private string _contractNumber;
        private string _contractFileUrl;
        private string _contractFilename;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableForm;
        private PictureBox picStatus;
        private FlowLayoutPanel panelButtons;
        private Button btnClose;
        private Button btnPrint;
        private Label lblStatus;
        private Label lblInstructions;
        private WebBrowser webPdf;

        /// <summary>
        /// contractNumber is only used to label the error message in ShowError.
        /// </summary>
        public EnrollmentAcceptedDlg(string contractNumber, string contractFileUrl)
        {
            _contractNumber = contractNumber;
            _contractFileUrl = contractFileUrl;
            InitializeComponent();

            lblStatus.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
        }

        private async void EnrollmentAcceptedDlg_Load(object sender, EventArgs e)
        {
            // This runs outside the try, so a URL that Uri rejects is not routed to ShowError.
            _contractFilename = GetPdfFilename(_contractFileUrl);
            try
            {
                var pdfContent = await FetchPdf(_contractFileUrl);
                // An existing temp file with the same name is overwritten.
                File.WriteAllBytes(_contractFilename, pdfContent);
                Logger.Log("Contract: " + _contractFilename);
                // The handler is attached before Url is set so the completion event cannot be
                // missed.
                webPdf.DocumentCompleted += WebPdf_DocumentCompleted;
                webPdf.Url = new Uri(_contractFilename);
            }
            catch (Exception ex)
            {
                // BeginInvoke queues ShowError on the form's message loop, so the message box and
                // Close run after this handler has returned.
                BeginInvoke(new MessageEventHandler(ShowError), new Object[] { this, new MessageEventArgs("There was a problem obtaining the enrollment certificate.\r\n\r\n" + ex.Message) });
            }
        }

        private void ShowError(object sender, MessageEventArgs e)
        {
            var msg = new StringBuilder(e.Message);
            msg.Append("\r\n\r\nPlease contact support.");
            if (!String.IsNullOrEmpty(_contractNumber))
            {
                msg.Append("\r\nContract# ").Append(_contractNumber);
            }
            MessageBox.Show(this, msg.ToString(), "Enrollment Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void WebPdf_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            btnPrint.Enabled = true;
        }

        private string GetPdfFilename(string url)
        {
            string filename = null;
            var uri = new Uri(url);
            var segs = uri.Segments;
            // Example: a URL whose path is /docs/c123.pdf has segments "/", "docs/" and
            // "c123.pdf", giving c123.pdf in the temp folder.
            if ((segs != null) && (segs.Length > 0))
            {
                // Retains extension so previewer activates, for example.
                filename = Path.Combine(Path.GetTempPath(), segs[segs.Length - 1]);
            }
            return filename;
        }

        private async Task<Byte[]> FetchPdf(string url)
        {
            var token = await AxiomToken.GetToken();
            var content = new System.IO.MemoryStream();
            var request = System.Net.WebRequest.CreateHttp(url);
            request.KeepAlive = false;
            request.PreAuthenticate = true;
            // If GetToken returned null, the header carries only "Bearer ".
            request.Headers.Add("Authorization", "Bearer " + token);
            // Error status codes raise WebException here, which the Load handler catches and
            // reports.
            using (var rsp = await request.GetResponseAsync())
            {
                using (var body = rsp.GetResponseStream())
                {
                    await body.CopyToAsync(content);
                }
            }
            return content.ToArray();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            webPdf.Print();
            // Close stays disabled until printing has been started at least once.
            btnClose.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableForm = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.webPdf = new System.Windows.Forms.WebBrowser();
            this.tableForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableForm
            // 
            this.tableForm.BackColor = System.Drawing.SystemColors.Window;
            this.tableForm.ColumnCount = 2;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.lblStatus, 1, 0);
            this.tableForm.Controls.Add(this.picStatus, 0, 0);
            this.tableForm.Controls.Add(this.lblInstructions, 1, 1);
            this.tableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableForm.Location = new System.Drawing.Point(0, 0);
            this.tableForm.Margin = new System.Windows.Forms.Padding(0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new System.Windows.Forms.Padding(6);
            this.tableForm.RowCount = 2;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Size = new System.Drawing.Size(320, 125);
            this.tableForm.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(128, 22);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3, 16, 3, 6);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(108, 13);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Enrollment Accepted!";
            // 
            // picStatus
            // 
            this.picStatus.Image = global::IxtaNia.Properties.Resources.accept;
            this.picStatus.Location = new System.Drawing.Point(9, 9);
            this.picStatus.Name = "picStatus";
            this.tableForm.SetRowSpan(this.picStatus, 2);
            this.picStatus.Size = new System.Drawing.Size(32, 32);
            this.picStatus.TabIndex = 0;
            this.picStatus.TabStop = false;
            // 
            // lblInstructions
            // 
            this.lblInstructions.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.Location = new System.Drawing.Point(80, 47);
            this.lblInstructions.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(203, 26);
            this.lblInstructions.TabIndex = 2;
            this.lblInstructions.Text = "Please print the program certificate for the\r\ncustomer to complete the enrollment.";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnClose);
            this.panelButtons.Controls.Add(this.btnPrint);
            this.panelButtons.Controls.Add(this.webPdf);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Location = new System.Drawing.Point(0, 84);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Padding = new System.Windows.Forms.Padding(6);
            this.panelButtons.Size = new System.Drawing.Size(320, 41);
            this.panelButtons.TabIndex = 1;
            this.panelButtons.WrapContents = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(230, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(134, 9);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 23);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Print Certificate";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // webPdf
            // 
            this.webPdf.Location = new System.Drawing.Point(9, 9);
            this.webPdf.MinimumSize = new System.Drawing.Size(20, 20);
            this.webPdf.Name = "webPdf";
            this.webPdf.Size = new System.Drawing.Size(119, 268);
            this.webPdf.TabIndex = 2;
            this.webPdf.Visible = false;
            // 
            // EnrollmentAcceptedDlg
            // 
            this.AcceptButton = this.btnPrint;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(320, 125);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnrollmentAcceptedDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tread Loyalty Enrollment";
            this.Load += new System.EventHandler(this.EnrollmentAcceptedDlg_Load);
            this.tableForm.ResumeLayout(false);
            this.tableForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
