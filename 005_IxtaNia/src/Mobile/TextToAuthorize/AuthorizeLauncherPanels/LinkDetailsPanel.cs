/*
 * Shows the details of the authorization link held in the controller's DetailsInvoice and sends
 * the user's choices back through the PerformAction event. SetPanelShown clears any cached invoice
 * data, fills in the title, sent date and invoice image, then shows only the buttons that fit the
 * authorization and invoice status. Print/Save gets base64 invoice data from a cached string, then
 * from DetailsInvoice, then from a blocking load by link code. It writes that data to a temp PDF,
 * loads the file in the hidden WebBrowser, and prints about a second after loading completes.
 * Clicking the image starts a process on the same temp PDF path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels;

internal partial class LinkDetailsPanel : UserControl, IAuthorizeLauncherPanel
{
    /// <summary>
    /// Raised with the action the user picked; for RESEND, APPEND, CLOSE, CREATEPAYLINK and DELETE
    /// the panel does nothing beyond raising it.
    /// </summary>
    public EventHandler<InvoiceActions> PerformAction;
    private readonly AuthorizeLauncherController _controller;
    /// <summary>
    /// Error-flag mode passed in by ValidatePanel; ApplyPanelValues forces it on only for the
    /// length of its own validation pass.
    /// </summary>
    private bool _setErrors;
    /// <summary>
    /// Both cached values are reset on every SetPanelShown, so a newly shown invoice never reuses
    /// the previous invoice's data or temp file.
    /// </summary>
    private string _base64InvoiceFileData;
    private string _pdfFilename;

    public LinkDetailsPanel(AuthorizeLauncherController controller)
    {
        _controller = controller;
        InitializeComponent();
    }

    /// <summary>
    /// Saves the caller's flag and restores it after the pass. ValidatePanelData returns true, so
    /// this always returns true.
    /// </summary>
    public bool ApplyPanelValues()
    {
        var wasSetErrors = _setErrors;
        _setErrors = true;

        var isValid = ValidatePanelData(true);

        _setErrors = wasSetErrors;

        return isValid;
    }

    public bool ValidatePanel(bool setErrorFlags)
    {
        _setErrors = setErrorFlags;
        return ValidatePanelData(false);
    }

    public bool ValidatePanelData(bool setValue) => true;

    public override string ToString() => AuthorizeLauncherController.ControllerState.DETAILS.ToString();

    /// <summary>
    /// The cache is cleared and the title is set before the shown check, so hiding the panel also
    /// forgets the temp file path.
    /// </summary>
    public void SetPanelShown(bool shown, out string error)
    {
        error = null;
        _base64InvoiceFileData = null;
        _pdfFilename = null;
        SetTitle();

        if (shown)
        {
            PopulateAuthorizeLinkDetails();

            ConfigurePanelBasedOnStatus();
        }
    }

    private bool CreatePdf(string invoiceFile, out string error)
    {
        error = null;

        // The file is written at most once each time the panel is shown. Later calls reuse the existing path
        // and ignore invoiceFile, so this returns true whenever a file was written earlier.
        if (string.IsNullOrEmpty(_pdfFilename))
            if (!string.IsNullOrEmpty(invoiceFile))
                try
                {
                    // GetTempFileName creates its own empty file; the PDF is written to a second
                    // path built from it that ends in .pdf.
                    var filePath = Path.GetTempFileName() + "-authorizeInvoice.pdf";
                    File.WriteAllBytes(filePath, Convert.FromBase64String(invoiceFile));

                    _pdfFilename = filePath;
                    Logger.Trace("Authorize invoice document: " + filePath);
                }
                catch (Exception ex)
                {
                    // An invalid base64 string or a failed write lands here; _pdfFilename stays
                    // empty, so the method returns false.
                    error = "Unable to create Authorize invoice document!";
                    Logger.Error(error + " " + ex.Message);
                }
            else
                error = "No document present in invoice details";

        return !string.IsNullOrEmpty(_pdfFilename);
    }

    private void btnAddAuth_Click(object sender, EventArgs e)
    {
        var execute = true;
        // Only SENT and VIEWED prompt, since appending voids an un-authorized order; any other
        // status appends without asking.
        if (_controller.DetailsInvoice?.AuthorizationStatusEnum == AuthorizationStatus.SENT
            || _controller.DetailsInvoice?.AuthorizationStatusEnum == AuthorizationStatus.VIEWED)
        {
            var dr = MessageBox.Show(
                "This will void the previous un-authorized work order and add a new work order. Are you sure?",
                "Append Authorize Link Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            execute = dr == DialogResult.Yes;
        }

        if (execute) PerformAction?.Invoke(this, InvoiceActions.APPEND);
    }

    private void btnCloseWithPOS_Click(object sender, EventArgs e)
    {
        var message = "Are you sure you want to mark this Authorize Link as closed?";

        // A CLOSED status changes only the wording; the user must confirm in both cases.
        if (_controller.DetailsInvoice?.AuthorizationStatusEnum == AuthorizationStatus.CLOSED)
            message = "This Authorize Link is already closed. Are you sure you want to close again?";

        var dr = MessageBox.Show(message, "Close Authorize Link Confirmation", MessageBoxButtons.YesNo,
            MessageBoxIcon.Warning);

        if (dr == DialogResult.Yes) PerformAction?.Invoke(this, InvoiceActions.CLOSE);
    }

    private void btnCreatePayLink_Click(object sender, EventArgs e)
    {
        PerformAction?.Invoke(this, InvoiceActions.CREATEPAYLINK);
    }

    private void btnDelete_Click(object sender, EventArgs e)
    {
        var dr = MessageBox.Show("Are you sure you want to delete this Authorize Link?",
            "Delete Authorize Link Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

        if (dr == DialogResult.Yes) PerformAction?.Invoke(this, InvoiceActions.DELETE);
    }

    private void btnPrintSave_Click(object sender, EventArgs e)
    {
        // If the load by link code returns null, the handler logs and returns before CreatePdf, so
        // no PDF is written.
        if (string.IsNullOrEmpty(_base64InvoiceFileData))
        {
            _base64InvoiceFileData = _controller.DetailsInvoice?.invoiceFile;

            if (string.IsNullOrEmpty(_base64InvoiceFileData))
            {
                var invoice = LoadInvoiceDetailByLinkCode(_controller.DetailsInvoice?.linkCode);
                if (invoice == null)
                {
                    Logger.Error("Unable to retrieve Authorize Link details for link code: "
                                 + _controller.DetailsInvoice?.linkCode);
                    return;
                }

                _base64InvoiceFileData = invoice.invoiceFile;
            }
        }

        // BeginInvoke queues WebPrintPdf to run after this click handler returns. CreatePdf sets
        // an error only when no file path results.
        if (CreatePdf(_base64InvoiceFileData, out var error)) BeginInvoke(new EventHandler(WebPrintPdf));

        if (!string.IsNullOrEmpty(error)) Logger.Error(error);
    }

    private void btnReSend_Click(object sender, EventArgs e)
    {
        PerformAction?.Invoke(this, InvoiceActions.RESEND);
    }

    private void ConfigurePanelBasedOnStatus()
    {
        HideAllButtons();

        // Every button was hidden first, so a null invoice or an unlisted status leaves none
        // visible. For example, AUTHORIZED with InvoiceStatus NONE shows all six buttons; with any
        // other invoice status, Create Pay Link stays hidden.
        switch (_controller.DetailsInvoice?.AuthorizationStatusEnum)
        {
            case AuthorizationStatus.SENT:
            case AuthorizationStatus.VIEWED:
                EnableButton(btnReSend);
                EnableButton(btnPrintSave);
                EnableButton(btnAddAuth);
                EnableButton(btnVoid);
                break;
            case AuthorizationStatus.AUTHORIZED:
                EnableButton(btnReSend);
                EnableButton(btnPrintSave);
                EnableButton(btnAddAuth);
                if (_controller.DetailsInvoice?.InvoiceStatusEnum == InvoiceStatus.NONE
                    || _controller.DetailsInvoice?.InvoiceStatusEnum == InvoiceStatus.VOIDED)
                    EnableButton(btnCreatePayLink);
                EnableButton(btnCloseWithPOS);
                EnableButton(btnVoid);
                break;
            case AuthorizationStatus.CLOSED:
                EnableButton(btnReSend);
                EnableButton(btnPrintSave);
                if (_controller.DetailsInvoice?.InvoiceStatusEnum == InvoiceStatus.NONE
                    || _controller.DetailsInvoice?.InvoiceStatusEnum == InvoiceStatus.VOIDED)
                    EnableButton(btnCreatePayLink);
                EnableButton(btnCloseWithPOS, "Re-Close Out With POS");
                break;
            case AuthorizationStatus.VOIDED:
                EnableButton(btnAddAuth);
                break;
        }
    }

    private void EnableButton(Control button, string text = null)
    {
        button.Enabled = true;
        button.Visible = true;
        if (!string.IsNullOrEmpty(text)) button.Text = text;
    }

    private void HideAllButtons()
    {
        btnReSend.Hide();
        btnPrintSave.Hide();
        btnAddAuth.Hide();
        btnCreatePayLink.Hide();
        btnCloseWithPOS.Hide();
        btnVoid.Hide();
    }

    /// <summary>
    /// Reached through BeginInvoke from DocumentCompleted. DoEvents lets pending messages run
    /// before the cursor that WebPrintPdf set to waiting is restored.
    /// </summary>
    private void PerformWebBrowserPrintAsync(object sender, EventArgs e)
    {
        webBrowser1.Print();
        Application.DoEvents();
        ParentForm.Cursor = Cursors.Default;
    }

    private void PopulateAuthorizeLinkDetails()
    {
        lblInvoiceDate.Text = @"Date Sent to Customer:";
        // The "g" format gives the current culture's short date and short time. If invoiceDate
        // does not parse, the label keeps only its prefix.
        if (DateTime.TryParse(_controller.DetailsInvoice?.invoiceDate, out var date)) lblInvoiceDate.Text += @" " + string.Format("{0:g}", date);

        // Only the image stored under key 1 is shown; other entries are ignored.
        var images = _controller.DetailsInvoice?.GetInvoiceImages();
        if (images != null)
            if (images.TryGetValue(1, out var image))
                pbInvoiceImage.Image = image;
    }

    private void SetError(Control control, string errorMsg)
    {
    }

    private void SetTitle()
    {
        // The validation result is not checked; the title uses whatever normalizedPhone the call
        // outputs.
        Validation.ValidatePhone(_controller.DetailsInvoice?.phone ?? string.Empty, out var normalizedPhone);
        lblTitle.Text = @"Authorization For: " + normalizedPhone + @", " + _controller.DetailsInvoice?.name;
        lblSubHeader.Text = @"Work Order: " + _controller.DetailsInvoice?.merchantOrderNumber;
    }

    private async void WebBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        // The handler is async void, so it returns at the await; printing is queued about one
        // second after the document finishes loading.
        await Task.Delay(1000);
        BeginInvoke(new EventHandler(PerformWebBrowserPrintAsync));
    }

    private void WebPrintPdf(object sender, EventArgs e)
    {
        ParentForm.Cursor = Cursors.WaitCursor;
        // Assigning a file Uri starts navigation, and the DocumentCompleted handler then starts
        // printing.
        webBrowser1.Url = new Uri(_pdfFilename);
    }

    private Invoice LoadInvoiceDetailByLinkCode(string linkCode)
    {
        // Wait blocks the calling UI thread until the load finishes; a fault in the task is
        // rethrown here as an AggregateException.
        var loadInvovice = _controller.LoadAuthorizationAsync(linkCode);
        loadInvovice.Wait();

        return loadInvovice.Result;
    }

    private void pbInvoiceImage_Click(object sender, EventArgs e)
    {
        // Only DetailsInvoice.invoiceFile is used here; unlike Print/Save, there is no load by
        // link code and no try/catch around the decode and write.
        if (string.IsNullOrEmpty(_pdfFilename))
            if (!string.IsNullOrEmpty(_controller.DetailsInvoice?.invoiceFile))
            {
                var filePath = Path.GetTempFileName() + "-authorizeInvoice.pdf";
                File.WriteAllBytes(filePath, Convert.FromBase64String(_controller.DetailsInvoice?.invoiceFile));

                _pdfFilename = filePath;
            }

        if (!string.IsNullOrEmpty(_pdfFilename))
        {
            // Disposing the Process object after Start releases only the handle; the launched
            // application keeps running.
            using (var p = new Process())
            {
                p.StartInfo.FileName = _pdfFilename;
                p.Start();
            }
        }
        else
        {
            Logger.Warning("LinkDetailsPanel (TextToAuthorize)::Unable to locate a PDF file to launch!");
        }
    }
}
