/*
 * Hosts a signature pad in a modal dialog and returns the captured signature as an encoded image
 * string. Init settles the requested format, encoding and size, builds the form and prepares the
 * pad manager. The Shown handler then swaps the placeholder panel for the manager's pad panel and
 * starts capture, offers the configuration dialog, or closes. Accept ends capture, saves the image
 * in the chosen format and stores Base64 or hex text in _result, which the caller reads through
 * GetResultString after the dialog closes. Clear and Cancel empty _result, and every close ends
 * capture and disposes the pad panel.
 */
namespace IxtaNia
{
    using IxtaNia.Properties;
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    internal class SignatureCaptureDlg : Form
    {
        #region Form Controls
        private IContainer components;
        internal Button btnAccept;
        internal Button btnCancel;
        internal Button btnClear;
        internal Panel panelSignature;
        private Label lblVersion;
        private FlowLayoutPanel panelButtons;
        private Label lblPrompt;
        private TableLayoutPanel tableForm;
        private Panel panelFooter;
        private Button btnPhoneAuth;
        #endregion

        #region Private Members
        /// <summary>
        /// Set for "pcl" and "pclmono"; makes Accept pass the saved TIFF through ConvertToPCL.
        /// </summary>
        private bool _pclImage;
        /// <summary>
        /// Set only for "pclmono"; adds the monochrome option to the conversion request.
        /// </summary>
        private bool _pclMonoImage;
        /// <summary>
        /// Holds the converted PCL bytes. Once it is non-null, ConvertToPCL returns it without
        /// another request, and nothing after Init sets it back to null.
        /// </summary>
        private MemoryStream _pcl;
        private ImageFormat _imageFormat;
        /// <summary>
        /// Target size, used only when ResizeReturnImage is set; zero or negative input becomes 500
        /// by 100.
        /// </summary>
        private short _imageWidth;
        private short _imageHeight;
        /// <summary>
        /// Holds exactly "BinHex" or "Base64"; Accept compares it with this casing.
        /// </summary>
        private string _imageEncoding;
        /// <summary>
        /// Empty until Accept encodes an image.
        /// </summary>
        private string _result;
        private SignaturePadMgr _signaturePadMgr;
        #endregion

        #region Constructors
        /// <summary>
        /// Takes all four image settings from QuataTra.Parameters.
        /// </summary>
        public SignatureCaptureDlg()
        {
            this.Init(QuataTra.Parameters.ReturnImageEncoding, QuataTra.Parameters.ReturnImageFormat, QuataTra.Parameters.ReturnImageWidth, QuataTra.Parameters.ReturnImageHeight);
        }

        /// <summary>
        /// Null or empty strings and non-positive sizes fall back to the defaults chosen in Init.
        /// </summary>
        public SignatureCaptureDlg(string imageEncoding, string imageFormat, short width, short height)
        {
            this.Init(imageEncoding, imageFormat, width, height);
        }
        #endregion

        /// <summary>
        /// Inputs are lowercased before matching. "BINHEX" becomes "BinHex", and any other value,
        /// such as "hex", becomes "Base64". "JPG" selects Jpeg, and an unknown name such as "svg"
        /// selects Bmp.
        /// </summary>
        private void Init(string imageEncoding, string imageFormat, short width, short height)
        {
            string encoding = !string.IsNullOrEmpty(imageEncoding) ? imageEncoding.ToLower() : "base64";
            string format = !string.IsNullOrEmpty(imageFormat) ? imageFormat.ToLower() : "bmp";

            _pclImage = false;
            _pcl = null;

            _imageEncoding = encoding == "binhex" ? "BinHex" : "Base64";

            switch (format)
            {
                case "emf":
                    _imageFormat = ImageFormat.Emf;
                    break;
                case "gif":
                    _imageFormat = ImageFormat.Gif;
                    break;
                case "jpeg":
                case "jpg":
                    _imageFormat = ImageFormat.Jpeg;
                    break;
                // PCL has no ImageFormat, so the image is first saved as TIFF and converted in
                // Accept.
                case "pcl":
                    _imageFormat = ImageFormat.Tiff;
                    _pclImage = true;
                    break;
                case "pclmono":
                    _imageFormat = ImageFormat.Tiff;
                    _pclImage = true;
                    _pclMonoImage = true;
                    break;
                case "png":
                    _imageFormat = ImageFormat.Png;
                    break;
                case "tif":
                case "tiff":
                    _imageFormat = ImageFormat.Tiff;
                    break;
                case "wmf":
                    _imageFormat = ImageFormat.Wmf;
                    break;
                case "bmp":
                default:
                    _imageFormat = ImageFormat.Bmp;
                    break;
            }

            // A width of 0 or -5 gives 500, and a height of 0 gives 100.
            _imageWidth = width > 0 ? width : (short)500;
            _imageHeight = height > 0 ? height : (short)100;

            // Must run before the lines below, which use btnPhoneAuth, lblVersion and the form
            // properties that InitializeComponent sets up.
            InitializeComponent();

            Icon = Resources.DraviLio;

            // Center dialog to screen when required
            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            // Set dialog as TopMost window
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            Load += new EventHandler(SignatureCaptureDlg_Load);
            Shown += new EventHandler(SignatureCaptureDlg_Shown);
            FormClosing += new FormClosingEventHandler(SignatureCaptureDlg_FormClosing);

            // Initialize private member variables
            _result = string.Empty;

            _signaturePadMgr = new SignaturePadMgr();
            // Configured from DalvoNo.Settings.SignaturePad here; Shown calls the argument-free
            // Init again after the user saves new settings.
            _signaturePadMgr.Init(DalvoNo.Settings.SignaturePad);
            if (_signaturePadMgr.PhoneSigAllowed == false)
            {
                this.btnPhoneAuth.Visible = false;
            }

            // Display app version info
            this.lblVersion.Text = DalvoNo.Version.ToString();
        }

        #region Form Event Handlers
        /// <summary>
        /// Sets TopMost again at load. The prompt label stays hidden, as the designer left it,
        /// unless the parameter is non-empty.
        /// </summary>
        private void SignatureCaptureDlg_Load(object sender, EventArgs e)
        {
            // Make sure window has TopMost property set
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            // Show prompt if available
            if (!string.IsNullOrEmpty(QuataTra.Parameters.SignaturePrompt))
            {
                lblPrompt.Visible = true;
                lblPrompt.Text = QuataTra.Parameters.SignaturePrompt;
            }
        }

        /// <summary>
        /// Three outcomes: capture starts on a usable pad; an error box shows and the dialog closes
        /// when the pad panel cannot be loaded; or, with no pad, the user may pick one. Closing
        /// from here leaves _result empty.
        /// </summary>
        private void SignatureCaptureDlg_Shown(object sender, EventArgs e)
        {
            // Make sure window has TopMost property set
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            // Make sure that our form is the foreground window
            // this refreshes the screen properly.
            PInvoke.SetForegroundWindow(Handle);

            Logger.Log($"Signature Pad Available {_signaturePadMgr.Available}");

            // Initialize and activate selected signature pad hardware
            if (_signaturePadMgr.Available)
            {
                if (_signaturePadMgr.SignaturePadPanelAvailable)
                {
                    ActivateSignaturePad();
                }
                else
                {
                    Logger.Log("There was a problem loading the signature pad hardware interface.");

                    MessageBox.Show("There was a problem loading the signature pad hardware interface.\r\n" +
                                    "Please install all necessary software and try again.",
                                    "Signature Pad Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                }
            }
            else if (MessageBox.Show("A signature pad is not available.\nWould you like to select one now?",
                      Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                ConfigDlg dlg = new ConfigDlg();
                // Settings are saved and the manager reinitialized only on OK, but the Available
                // check below runs whatever the configuration dialog returned.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    dlg.SaveSettings();
                    _signaturePadMgr.Init();
                }
                if (_signaturePadMgr.Available)
                {
                    ActivateSignaturePad();
                }
                else
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Runs on every close, so capture ends and the pad panel is disposed even after Accept or
        /// Cancel has already called EndCapture.
        /// </summary>
        private void SignatureCaptureDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_signaturePadMgr.SignaturePadPanel != null)
            {
                _signaturePadMgr.SignaturePadPanel.EndCapture();
                _signaturePadMgr.SignaturePadPanel.Dispose();
            }
        }

        #endregion

        #region Public Members
        /// <summary>
        /// Copies the placeholder's attributes to the pad panel and puts the pad panel in row 1 of
        /// tableForm, the placeholder's cell. Layout is suspended so the swap is laid out once.
        /// </summary>
        public void ActivateSignaturePad()
        {
            Logger.Log("ActivateSignaturePad");

            SuspendLayout();
            _signaturePadMgr.CopyPanelAttributes(panelSignature);

            // Replace signature panel with selected signature pad interface
            tableForm.Controls.Remove(panelSignature);
            tableForm.Controls.Add(_signaturePadMgr.SignaturePadPanel, 0, 1);
            ResumeLayout();

            // Process any Windows messages in the queue.  This prevents a condition
            // that can prevent the signature pad hardware interface from initializing
            // if a Windows message is in the queue at that time.
            Application.DoEvents();

            // Start signature capture
            Logger.Log("Begin Capture");
            _signaturePadMgr.SignaturePadPanel.BeginCapture();
        }

        /// <summary>
        /// Returns the empty string unless Accept produced an image.
        /// </summary>
        public string GetResultString()
        {
            return _result;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The button carries DialogResult.OK, so the dialog closes after this runs. If no
        /// SignatureImage exists, _result keeps its previous value.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (_signaturePadMgr.SignaturePadPanel != null)
            {
                _signaturePadMgr.SignaturePadPanel.EndCapture();
                if (_signaturePadMgr.SignaturePadPanel.SignatureImage != null)
                {
                    // Both bitmaps are copies disposed at the end of the block. The second is
                    // scaled to _imageWidth by _imageHeight when ResizeReturnImage is set.
                    using (Bitmap origImage = new Bitmap(ImageHelper.AnnotateImage(_signaturePadMgr.SignaturePadPanel.SignatureImage)))
                    using (Bitmap image = QuataTra.Parameters.ResizeReturnImage ? ImageHelper.ScaleToFixedSize(origImage, _imageWidth, _imageHeight) : new Bitmap(origImage))
                    {
                        try
                        {
                            MemoryStream memStream = new MemoryStream();
                            image.Save(memStream, _imageFormat);

                            // On a failed conversion the stream still holds the TIFF bytes, so
                            // nothing is encoded and the failure surfaces below.
                            if (_pclImage && !ConvertToPCL(ref memStream))
                            {
                                throw new Exception("PCL conversion failed");
                            }

                            if (_imageEncoding == "BinHex")
                            {
                                byte[] b = memStream.ToArray();
                                // BitConverter gives "0A-FF" for bytes {0x0A, 0xFF}, and removing
                                // the dashes leaves "0FENVETO". Base64 of the same bytes would be
                                // "Cv8=".
                                _result = BitConverter.ToString(b).Replace("-", string.Empty);
                            }
                            else
                            {
                                byte[] b = memStream.ToArray();
                                _result = Convert.ToBase64String(b);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the block, including PCL conversion, comes out with
                            // this message and the original as the inner exception.
                            throw new Exception(_imageFormat.ToString() + " image format is not supported", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every pad is cleared through the manager, but only a SignaturePadPanel2 has its capture
        /// stopped and restarted.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clear result
            _result = string.Empty;
            _signaturePadMgr.ClearSig();

            if (_signaturePadMgr.SignaturePadPanel != null && _signaturePadMgr.SignaturePadPanel is SignaturePadPanel2)
            {
                _signaturePadMgr.SignaturePadPanel.EndCapture();

                // Process any Windows messages in the queue.  This would prevent the
                // signature pad hardware interface from resetting if a Windows message
                // was in the queue at that time.
                Application.DoEvents();

                _signaturePadMgr.SignaturePadPanel.BeginCapture();
            }
        }

        /// <summary>
        /// The button carries DialogResult.Cancel, so the caller sees an empty result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clear result
            _result = string.Empty;

            if (_signaturePadMgr.SignaturePadPanel != null)
                _signaturePadMgr.SignaturePadPanel.EndCapture();
        }

        /// <summary>
        /// Posts the TIFF as Base64, with a timestamp, as form fields to a conversion service and
        /// replaces the caller's stream with the response; ref lets the caller see the new stream.
        /// A WebException or null response returns false and leaves memStream unchanged.
        /// </summary>
        private bool ConvertToPCL(ref MemoryStream memStream)
        {
            bool result = false;

            if (_pcl == null)
            {
                string image = Convert.ToBase64String(memStream.ToArray());

                NameValueCollection nvc = new NameValueCollection(3);
                // The format yields 14 digits: year, month, day, hour, minute, second.
                nvc["ts"] = DateTime.Now.ToString("yyyyMMddHHmmss");
                nvc["tif"] = image;
                // The "opt" field is present only for monochrome; capacity 3 covers all three
                // fields.
                if (_pclMonoImage) nvc["opt"] = "-monochrome";

                WebClient wc = new WebClient();
                wc.Headers.Add("User-Agent", "SecurePostUI-1.1");

                byte[] b = null;

                try
                {
                    b = wc.UploadValues("https://merchantcenter.example/util/pcl.taf", nvc);
                    if (b != null)
                    {
                        // The cached stream is read-only over the response bytes and also becomes
                        // the caller's stream.
                        _pcl = new MemoryStream(b, 0, b.Length, false, true);

                        memStream.Dispose();
                        memStream = _pcl;
                        result = true;
                    }
                }
                catch (WebException)
                {
                }
            }
            else
            {
                memStream = _pcl;
                result = true;
            }
            return result;
        }
        /// <summary>
        /// The button is hidden when PhoneSigAllowed is false. An IFMAdvice panel receives the
        /// "setPhoneAsSig" message, and a SignatureControl sets its phone signature image; any
        /// other panel is left unchanged.
        /// </summary>
        private void btnPhoneAuth_Click(object sender, EventArgs e)
        {
            if (_signaturePadMgr != null)
            {
                SignaturePadPanel panel = _signaturePadMgr.SignaturePadPanel;

                if (panel is IFMAdvice advice)
                {
                    advice.Advise("setPhoneAsSig");
                }
                else if (panel is SignatureControl control)
                {
                    control.SetPhoneSignatureImage();
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes only the designer container; the pad panel is disposed in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// tableForm has one column and three rows: the prompt at auto size, the signature panel
        /// taking the remaining height, and a 28-pixel footer. panelButtons flows right to left, so
        /// Cancel sits rightmost, followed by Clear, Accept and Phone Auth. AcceptButton and
        /// CancelButton map Enter and Escape to Accept and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            btnAccept = new Button();
            btnClear = new Button();
            btnCancel = new Button();
            panelSignature = new Panel();
            lblVersion = new Label();
            lblPrompt = new Label();
            panelButtons = new FlowLayoutPanel();
            btnPhoneAuth = new Button();
            tableForm = new TableLayoutPanel();
            panelFooter = new Panel();
            panelButtons.SuspendLayout();
            tableForm.SuspendLayout();
            panelFooter.SuspendLayout();
            SuspendLayout();
            // 
            // btnAccept
            // 
            btnAccept.Anchor = AnchorStyles.None;
            btnAccept.DialogResult = DialogResult.OK;
            btnAccept.Location = new Point(87, 3);
            btnAccept.Name = "btnAccept";
            btnAccept.Size = new Size(70, 23);
            btnAccept.TabIndex = 0;
            btnAccept.Text = "Accept";
            btnAccept.Click += new EventHandler(btnAccept_Click);
            // 
            // btnClear
            // 
            btnClear.Location = new Point(163, 3);
            btnClear.Name = "btnClear";
            btnClear.Size = new Size(70, 23);
            btnClear.TabIndex = 1;
            btnClear.Text = "Clear";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += new EventHandler(btnClear_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.None;
            btnCancel.CausesValidation = false;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(239, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(70, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // panelSignature
            // 
            panelSignature.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            panelSignature.BackColor = Color.White;
            panelSignature.BorderStyle = BorderStyle.FixedSingle;
            panelSignature.ForeColor = Color.Black;
            panelSignature.Location = new Point(3, 22);
            panelSignature.MinimumSize = new Size(500, 150);
            panelSignature.Name = "panelSignature";
            panelSignature.Size = new Size(500, 150);
            panelSignature.TabIndex = 1;
            // 
            // lblVersion
            // 
            lblVersion.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            lblVersion.AutoSize = true;
            lblVersion.ForeColor = SystemColors.GrayText;
            lblVersion.Location = new Point(3, 12);
            lblVersion.Margin = new Padding(3);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(51, 13);
            lblVersion.TabIndex = 3;
            lblVersion.Text = "#.#.##.#";
            // 
            // lblPrompt
            // 
            lblPrompt.AutoEllipsis = true;
            lblPrompt.Location = new Point(3, 3);
            lblPrompt.Margin = new Padding(3);
            lblPrompt.Name = "lblPrompt";
            lblPrompt.Size = new Size(500, 13);
            lblPrompt.TabIndex = 0;
            lblPrompt.Text = "Please sign...";
            lblPrompt.TextAlign = ContentAlignment.TopCenter;
            lblPrompt.Visible = false;
            // 
            // panelButtons
            // 
            panelButtons.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            panelButtons.Controls.Add(btnCancel);
            panelButtons.Controls.Add(btnClear);
            panelButtons.Controls.Add(btnAccept);
            panelButtons.Controls.Add(btnPhoneAuth);
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Location = new Point(194, 0);
            panelButtons.Margin = new Padding(0);
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(312, 34);
            panelButtons.TabIndex = 2;
            // 
            // btnPhoneAuth
            // 
            btnPhoneAuth.Location = new Point(6, 3);
            btnPhoneAuth.Name = "btnPhoneAuth";
            btnPhoneAuth.Size = new Size(75, 23);
            btnPhoneAuth.TabIndex = 3;
            btnPhoneAuth.Text = "Phone Auth";
            btnPhoneAuth.UseVisualStyleBackColor = true;
            btnPhoneAuth.Click += new EventHandler(btnPhoneAuth_Click);
            // 
            // tableForm
            // 
            tableForm.ColumnCount = 1;
            tableForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableForm.Controls.Add(lblPrompt, 0, 0);
            tableForm.Controls.Add(panelSignature, 0, 1);
            tableForm.Controls.Add(panelFooter, 0, 2);
            tableForm.Dock = DockStyle.Fill;
            tableForm.Location = new Point(0, 0);
            tableForm.Name = "tableForm";
            tableForm.RowCount = 3;
            tableForm.RowStyles.Add(new RowStyle());
            tableForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableForm.Size = new Size(506, 202);
            tableForm.TabIndex = 4;
            // 
            // panelFooter
            // 
            panelFooter.Controls.Add(lblVersion);
            panelFooter.Controls.Add(panelButtons);
            panelFooter.Dock = DockStyle.Fill;
            panelFooter.Location = new Point(0, 174);
            panelFooter.Margin = new Padding(0);
            panelFooter.Name = "panelFooter";
            panelFooter.Size = new Size(506, 28);
            panelFooter.TabIndex = 1;
            // 
            // SignatureCaptureDlg
            // 
            AcceptButton = btnAccept;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(506, 202);
            Controls.Add(tableForm);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SignatureCaptureDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Signature Capture";
            panelButtons.ResumeLayout(false);
            tableForm.ResumeLayout(false);
            panelFooter.ResumeLayout(false);
            panelFooter.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
