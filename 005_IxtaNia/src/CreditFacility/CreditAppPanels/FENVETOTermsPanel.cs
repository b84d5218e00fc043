/*
 * Runs the terms step of a credit application inside a WinForms panel. It fetches a location id
 * once and caches it as the token, asks the service to send the terms by SMS when the panel is
 * first shown, and falls back to generating a PDF that the cashier prints. After delivery, the
 * customer's agreement choices are collected on the card reader or in a dialog, and the terms are
 * confirmed with the service using the request id from the generate call. In the print path the
 * six-digit code from the document must be typed or keyed in and must match the code stored in the
 * controller. Flags such as _termsSent, _delivered, _termsConfirmed and _appCancelled are shared
 * between the event handlers and ValidatePanel, which decides whether the application may
 * continue.
 */
using static IxtaNia.QuataTra;
using ValviVel.CreditFacility;
using IxtaNia.JalnoLio;
using static IxtaNia.JalnoLio.FenvetoApi;
using IxtaNia.com.talmetro.trans;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Extensions;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
  internal class FENVETOTermsPanel : UserControl, ICreditApplicationPanel
  {
    /// <summary>
    /// Returned by ToString, so this is the text used wherever the panel is listed as a string.
    /// </summary>
    public static readonly string PANEL_NAME = "JalnoLio Terms";

    /// <summary>
    /// Shown either on the card reader through PromptTermsAgreement or in a Yes/No message box by
    /// PromptForReceiptOfSMS.
    /// </summary>
    private const string TERMS_RECEIVED_TEXT = "By clicking 'Accept' I acknowledge I've received the following via text: Terms & Electronic Disclosures, Arbitration Agreement, Privacy Policy, Optional Payment Authorization, and Optional Consent to Marketing Communications";
    
    //=================================================================================

    private enum ContractRequest { SMS, Print };

    //=================================================================================

    private string _mobilePhone = null;
    /// <summary>
    /// Path of the last PDF written by CreatePdf; set back to null at the start of each CreatePdf
    /// call and left null if writing fails.
    /// </summary>
    private string _pdfFilename = null;
    /// <summary>
    /// Copy of the code from the last generated document. The same value is stored in
    /// FENVETO_TERMS_CODE, which is what entered codes are compared against.
    /// </summary>
    private string _pdfVerificationCode = null;
    /// <summary>
    /// Holds the location id read by RetrieveLocationId; while it is null or empty, the next
    /// RetrieveLocationId call asks the service again.
    /// </summary>
    private string _fenvetoToken = null;

    /// <summary>
    /// Copied from the group box visibility in InitializePanel and reported by HasVisibleFields.
    /// </summary>
    private bool _hasVisibleFields = true;
    /// <summary>
    /// Set by PrintCompleted once the print dialog returns OK; EnterCode and ValidateFenvetoGroup
    /// treat it as proof the terms reached the customer.
    /// </summary>
    private bool _delivered = false;
    /// <summary>
    /// True after a code has been keyed on the PIN pad, so a second EnterCode asks before prompting
    /// again; cleared when confirmation fails.
    /// </summary>
    private bool _codeGathered = false;
    /// <summary>
    /// Set by ValidatePanel on success and by SetPanelShown, which uses it so the SMS send runs
    /// only on the first showing.
    /// </summary>
    private bool _dataPrompted = false;
    /// <summary>
    /// Copied from the card reader manager; EnterCode can turn it off for the rest of the session
    /// when the reader reports an invalid prompt.
    /// </summary>
    private bool _supportsSensitiveDataPrompts = false;
    private bool _supportsCreditAppPrompts = false;
    /// <summary>
    /// Passed in by the constructor and later overwritten by SendTerms; when already true,
    /// SetPanelShown does not send the terms again.
    /// </summary>
    private bool _termsSent = false;

    /// <summary>
    /// Filled by PromptForFenvetoAgreements from either the card reader or the dialog, then sent
    /// with the confirm request.
    /// </summary>
    private bool _TCPAConsent = false;
    private bool _recurringDebits = false;

    /// <summary>
    /// Set only by a successful ConfirmTerms and cleared by ResetPrintCodeForNewEntry; the
    /// LostFocus handler skips confirming again while it is true.
    /// </summary>
    private bool _termsConfirmed = false;
    /// <summary>
    /// Set by ValidateFenvetoGroup when delivered terms are marked not accepted; it stops the
    /// LostFocus handler from trying to confirm.
    /// </summary>
    private bool _appCancelled = false;

    /// <summary>
    /// Stays DateTime.MinValue unless SendTerms finds a stored mobile verification time; it is sent
    /// in both generate requests.
    /// </summary>
    private DateTime _mobileVerifiedTimestamp = DateTime.MinValue;

    private readonly CreditApplicationController _creditAppController;
    private readonly CardReaderMgr _cardReaderMgr;
    private readonly List<UserControl> _creditAppPanels;

    /// <summary>
    /// Written by SendTerms and GenerateTermsAndConditions; ConfirmTerms reads its appReqId, so one
    /// of them must succeed before confirming.
    /// </summary>
    private GenerateTermsResponse _generateTermsResponse = null;
    private ConfirmTermsResponse _confirmTermsResponse = null;
    /// <summary>
    /// Service client from FenvetoApi.GetService, created in InitializePanel and used for every
    /// location, generate and confirm call.
    /// </summary>
    private UIDLLService _client = null;
    /// <summary>
    /// The default value is SMS, so the code-match check in ValidateFenvetoGroup only applies after the
    /// Print button has been used.
    /// </summary>
    private ContractRequest _requestMethod;

    private IContainer components;
    private GroupBox grpFENVETO;
    private TableLayoutPanel panelCode;
    private Label lblPrint;
    private Button btnPrint;
    private Label lblTerms;
    private TextBox txtPrintCode;
    private Label lblCode;
    private ErrorProvider errors;
    private WebBrowser webBrowser1;
    private FlowLayoutPanel flowLayoutPanel1;

    //=================================================================================

    public event EventHandler<bool> TermsSent;
    /// <summary>
    /// Raised by PromptForFenvetoAgreements after it stores FENVETO_TERMS_ACCEPTED as false because
    /// the cashier chose not to retry.
    /// </summary>
    public event EventHandler ForceSubmitApp;

    //=================================================================================

    private bool _setErrors = true;

    //=================================================================================

    public FENVETOTermsPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr, bool termsSent, List<UserControl> creditAppPanels)
    {
      // Fields are assigned before InitializeComponent and InitializePanel because InitializePanel
      // reads the controller and card reader manager.
      _creditAppController = creditAppController;
      _creditAppPanels = creditAppPanels;
      _cardReaderMgr = cardReaderMgr;
      _termsSent = termsSent;

      InitializeComponent();
      InitializePanel();
    }

    private void InitializePanel()
    {
      // With no controller nothing is set up here: the LostFocus handler is not attached and the
      // client stays null.
      if (_creditAppController != null)
      {
        // A code stored earlier in the controller is copied into the text box so a panel built
        // again shows the code already entered.
        object verificationCode = _creditAppController.GetField(CreditAppFieldId.FENVETO_TERMS_CODE).GetValue();
        // An empty label for the code field hides the whole group box, and HasVisibleFields then
        // reports false.
        if (_creditAppController.GetLabelText(CreditAppFieldId.FENVETO_TERMS_CODE) == string.Empty)
        {
          grpFENVETO.Visible = false;
        }
        else if (verificationCode != null && verificationCode is string)
        {
          txtPrintCode.Text = (string)verificationCode;
        }
        _hasVisibleFields = grpFENVETO.Visible;

        // The card reader manager is read without a null check here, while EnterCode and
        // SetPanelShown test it for null.
        _supportsSensitiveDataPrompts = _cardReaderMgr.SupportsSensitiveDataPrompts;
        _supportsCreditAppPrompts = _cardReaderMgr.SupportsCreditAppPrompts;

        _client = FenvetoApi.GetService();

        // Attached here and not in InitializeComponent, so leaving the code box validates and may
        // confirm the terms.
        txtPrintCode.LostFocus += TxtPrintCode_LostFocus;

        try
        {
          string errorMsg;
          // Fetches the location token early; the error text is discarded and only exceptions are
          // logged, so a failure here is retried by later calls.
          RetrieveLocationId(out errorMsg);
        }
        catch (Exception exc)
        {
          Logger.Error(exc);
        }
      }
    }

    /// <summary>
    /// Runs when the code box loses focus. If the panel validates and the terms are neither
    /// confirmed nor cancelled, it confirms them and, on failure, clears the code so it must be
    /// entered again.
    /// </summary>
    private void TxtPrintCode_LostFocus(object sender, EventArgs e)
    {
      if (ValidatePanel(true))
      {
        SetError(btnPrint, null);
        SetError(txtPrintCode, null);

        string confirmError;

        // Short-circuit order matters: ConfirmTerms is reached only when neither flag is set, so a
        // confirmed or cancelled application never sends a second confirm.
        if (!_termsConfirmed && !_appCancelled && !ConfirmTerms(out confirmError))
        {
          // The code is cleared on failure and _codeGathered reset so the next PIN pad entry
          // prompts without asking whether to prompt again.
          txtPrintCode.Clear();
          SetError(txtPrintCode, null);
          _codeGathered = false;

          if (!string.IsNullOrEmpty(confirmError))
          {
            string displayMsg = "There was an error confirming the Terms and Conditions (" + confirmError + ").\n" + CreditAppUtil.SUPPORT_CONTACT_ERROR;
            Logger.Log(confirmError);
            MessageBox.Show(this, displayMsg, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          }
        }
      }
    }

    /// <summary>
    /// Sends the confirm request built from the token, the request id of the last generate call and
    /// the two consent choices, and returns whether the service reported success. The error text
    /// from the last attempt is returned through error.
    /// </summary>
    private bool ConfirmTerms(out string error)
    {
      // Cleared first so a failed attempt never leaves an earlier success in place.
      _termsConfirmed = false;

      // Allows at most two attempts: the first pass drops numRetry from 1 to 0 and the loop
      // repeats because 0 >= 0; the second drops it to -1 and the loop ends.
      int numRetry = 1;
      do
      {
        try
        {
          error = null;

          // If no generate call has succeeded, _generateTermsResponse is null, the access throws,
          // and the catch below turns it into the error text.
          ApiInfo apiInfo = FenvetoApi.GetConfirmTermsRequest(_fenvetoToken, _generateTermsResponse.appReqId, _recurringDebits, _TCPAConsent);
          Logger.Trace("processAmff: " + apiInfo.path + "\n\tData: " + apiInfo.data);

          responseDetails response = _client.processAmff(apiInfo);
          if (response == null)
          {
            error = "Empty response";
            Logger.Error("ConfirmTermsAndConditions failed: Empty response");
          }
          else if (response.status == null)
          {
            error = "Empty status";
            Logger.Error("ConfirmTermsAndConditions failed: Empty status");
          }
          else if (!response.status.StartsWith("200"))
          {
            error = "Declined (" + response.status + ")";
            Logger.Error("ConfirmTermsAndConditions declined: Status - " + response.status);
          }
          else
          {
            try
            {
              // A parse exception is only logged; the null and success checks below then decide
              // the result.
              _confirmTermsResponse = new ConfirmTermsResponse().FromJSON<ConfirmTermsResponse>(response.additionaldetails);
            }
            catch (Exception e)
            {
              Logger.Error(e);
            }

            if (_confirmTermsResponse == null)
            {
              error = "Failed to confirm terms and conditions";
            }
            else if (!_confirmTermsResponse.success)
            {
              error = "Failed to confirm terms and conditions";
              Logger.Error("ConfirmTermsAndConditions failed: " + _confirmTermsResponse.message);
            }
            else
            {
              Logger.Trace("ConfirmTermsAndConditions successful");
              _termsConfirmed = true;
              // The code box is locked after confirmation so the confirmed code cannot be edited;
              // ResetPrintCodeForNewEntry unlocks it for a new document.
              txtPrintCode.Enabled = false;
            }
          }
        }
        catch (Exception excpt)
        {
          error = excpt.Message;
          Logger.Error(excpt);
        }

        numRetry--;
      } while (!_termsConfirmed && numRetry >= 0);

      return _termsConfirmed;
    }

    //=================================================================================

    public bool ValidatePanel(bool setErrorFlags)
    {
      // Returns whether the terms step lets the application continue. setErrorFlags is kept in
      // _setErrors after return, so it also decides whether later SetError calls from event
      // handlers show anything.
      bool valid = true;

      SuspendLayout();

      _setErrors = setErrorFlags;
      // Clears every error icon first so only problems found in this pass remain.
      errors.Clear();

      valid &= ValidateFenvetoGroup();

      if (valid)
      {
        // Validation passing counts as the panel having been prompted, which also stops
        // SetPanelShown from sending the SMS later.
        _dataPrompted = true;
      }

      ResumeLayout();

      return valid;
    }

    /// <summary>
    /// Decides validity in a fixed order: terms not yet delivered by any means, then delivered but
    /// not accepted (valid, but marks the application cancelled), then a wrong code after printing.
    /// For example, with the Print button used and stored code "123456", typing "123456" passes and
    /// "123457" fails with an error on the text box.
    /// </summary>
    private bool ValidateFenvetoGroup()
    {
      bool valid = true;

      if (_creditAppController != null)
      {
        string printcode = txtPrintCode.Text;
        // The cast assumes the stored value is a string or null; GenerateTermsAndConditions always
        // stores a string.
        string verificationCode = (string)_creditAppController.GetField(CreditAppFieldId.FENVETO_TERMS_CODE).GetValue();
        object termsAccepted = _creditAppController.GetFieldValue(CreditAppFieldId.FENVETO_TERMS_ACCEPTED);
        // Acceptance defaults to true, so only a stored boolean false takes the cancelled branch.
        bool bTermsAccepted = true;
        if (termsAccepted != null && termsAccepted is bool)
        {
          bTermsAccepted = (bool)termsAccepted;
        }

        // A stored code also counts as delivered here, which covers a panel rebuilt after the code
        // was generated.
        if (string.IsNullOrEmpty(verificationCode) && !_termsSent && !_delivered)
        {
          valid = false;
          SetError(btnPrint, "Please deliver the terms before continuing");
        }
        else if ((_delivered || _termsSent) && !bTermsAccepted)
        {
          valid = true;
          _appCancelled = true;
        }
        else if (_requestMethod == ContractRequest.Print && !printcode.Equals(verificationCode, StringComparison.OrdinalIgnoreCase))
        {
          valid = false;
          SetError(txtPrintCode, "Please enter the 6-digit code found in the Terms and Conditions");
        }
        else
        {
          valid = true;
        }
      }
      return valid;
    }

    public override string ToString()
    {
      return PANEL_NAME;
    }

    public bool HasVisibleFields()
    {
      return _hasVisibleFields;
    }

    /// <summary>
    /// Every error icon goes through here so the flag set by ValidatePanel can suppress them.
    /// </summary>
    private void SetError(Control control, string errorMsg)
    {
      if (_setErrors)
      {
        errors.SetError(control, errorMsg);
      }
    }

    //=================================================================================

    private void btnPrint_Click(object sender, EventArgs e)
    {
      // Switching to Print turns on the code-match check in ValidateFenvetoGroup for the rest of
      // the session.
      _requestMethod = ContractRequest.Print;
      PrintTerms();
    }

    /// <summary>
    /// Runs the print path: generate the terms, decode the PDF from the response, show the print
    /// dialog, and treat an OK result as delivery. Any error from these steps is shown once in a
    /// message box at the end.
    /// </summary>
    private void PrintTerms()
    {
      if (_creditAppController != null)
      {
        string error;

        GenerateTermsAndConditions(out error);
        if (string.IsNullOrEmpty(error))
        {
          if (string.IsNullOrEmpty(_generateTermsResponse.termsAndConditionsPdf))
          {
            error = "No Terms document in FENVETO response";
          }
          else
          {
            CreatePdf(_generateTermsResponse.termsAndConditionsPdf, out error);
            if (string.IsNullOrEmpty(error))
            {
              // Only an OK result counts as delivered; closing the dialog any other way leaves
              // _delivered unchanged and shows no error.
              TermsPrintDlg print = new TermsPrintDlg() { PdfFilename = _pdfFilename };
              if (print.ShowDialog(this) == DialogResult.OK)
              {
                PrintCompleted();
              }
            }
          }
        }
        if (!string.IsNullOrEmpty(error))
        {
          string displayMsg = "There was an error generating the Terms and Conditions (" + error + ")." + Environment.NewLine + CreditAppUtil.SUPPORT_CONTACT_ERROR;
          Logger.Log(error);
          MessageBox.Show(this, displayMsg, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
      }
    }

    /// <summary>
    /// Requests a new terms document for printing and checks the response step by step. On success
    /// it stores the request id and the verification code in the controller; otherwise the reason
    /// is returned through error.
    /// </summary>
    private void GenerateTermsAndConditions(out string error)
    {
      // The code box is disabled while a new document is generated; PrintCompleted enables it
      // again through ResetPrintCodeForNewEntry.
      txtPrintCode.Enabled = false;
      SetError(txtPrintCode, null);

      try
      {
        // The location token is fetched first if it is not cached yet; its error text becomes this
        // method's error.
        if (RetrieveLocationId(out error))
        {
          // The third argument is false here, while SendTerms passes true for the SMS request.
          ApiInfo apiInfo = FenvetoApi.GetGenerateTermsRequest(_fenvetoToken, _mobilePhone, false, _mobileVerifiedTimestamp);
          Logger.Trace("processAmff: " + apiInfo.path + "\n\tData: " + apiInfo.data);

          responseDetails response = _client.processAmff(apiInfo);
          Logger.Trace("Status: " + response?.status + "\nAdditionalDetails: " + response?.additionaldetails);

          if (response == null)
          {
            error = "Failed to retrieve document: Empty response!";
          }
          else if (response.status != null && !response.status.StartsWith("200"))
          {
            error = "Failed to retrieve document: " + response.status;
          }
          else if (string.IsNullOrEmpty(response.additionaldetails))
          {
            error = "Failed to retrieve document: Empty response details!";
          }
          else
          {
            try
            {
              _generateTermsResponse = new GenerateTermsResponse().FromJSON<GenerateTermsResponse>(response.additionaldetails);
            }
            catch (Exception e)
            {
              Logger.Error(e);
            }
            if (_generateTermsResponse == null)
            {
              error = "Failed to parse FENVETO response";
            }
            else if (!_generateTermsResponse.success)
            {
              error = "Failed to retrieve Terms document";
            }
            else if (string.IsNullOrEmpty(_generateTermsResponse.appReqId))
            {
              error = "Missing AppRequestId in FENVETO response";
            }
            else if (_generateTermsResponse.verificationCode == 0)
            {
              error = "Missing VerificationCode in FENVETO response";
            }
            else
            {
              // The request id goes to the controller as well as to _generateTermsResponse, where
              // ConfirmTerms reads it.
              _creditAppController.FenvetoAppRequestId = _generateTermsResponse.appReqId;
              _pdfVerificationCode = _generateTermsResponse.verificationCode.ToString();
              // Stored in the controller so that ValidateFenvetoGroup and EnterCode check typed codes
              // against this document's code.
              _creditAppController.SetField(CreditAppFieldId.FENVETO_TERMS_CODE, _pdfVerificationCode, true);
              Logger.Trace("Loan docs verification code: " + _pdfVerificationCode);
            }
          }
        }
      }
      catch (Exception e)
      {
        error = e.Message;
        Logger.Error(e);
      }
    }

    /// <summary>
    /// Gets the location id only when no token is cached and the "AMFF" credit app is allowed;
    /// otherwise it returns true with no error, even though the token may still be empty.
    /// </summary>
    private bool RetrieveLocationId(out string error)
    {
      bool success = true;
      error = null;

      if (string.IsNullOrEmpty(_fenvetoToken) && CreditAppUtil.IsCreditAppAllowed("AMFF"))
      {
        // Merchant credentials come from the Parameters settings.
        MerchantInfo merchInfo = new MerchantInfo
        {
          acctid = Parameters.ATSID,
          subid = Parameters.GALVEFENSubID,
          merchantpin = Parameters.MerchantPIN
        };

        responseDetails response = _client.loadLocation(merchInfo);

        if (response == null)
        {
          error = "Failed to retrieve LocationId: Empty response!";
          success = false;
        }
        else if (response.status != null && !response.status.StartsWith("Accepted:"))
        {
          error = "Failed to retrieve LocationId: " + response.status;
          success = false;
        }
        else if (string.IsNullOrEmpty(response.additionaldetails))
        {
          error = "Failed to retrieve LocationId: Empty response details!";
          success = false;
        }
        else
        {
          // The location id is read from /Results/Record/locationid. Malformed XML or a missing
          // node returns false with the error set.
          try
          {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(response.additionaldetails);
            XmlNode nodLocationId = xml.SelectSingleNode("/Results/Record/locationid");

            if (nodLocationId == null)
            {
              error = "Failed to retrieve LocationId: No locationid in response details!";
              success = false;
            }
            else
            {
              _fenvetoToken = nodLocationId.InnerText;
            }
          }
          catch (XmlException e)
          {
            error = "Failed to retrieve LocationId: " + e.Message;
            success = false;
          }
        }
      }
      return success;
    }

    /// <summary>
    /// Decodes the base64 PDF text into a file in the temp folder and records its path. Returns
    /// true only when the file was written; a decoding or write failure sets the error and leaves
    /// _pdfFilename null.
    /// </summary>
    private bool CreatePdf(string pdfString, out string error)
    {
      error = null;
      _pdfFilename = null;

      if (pdfString != null)
      {
        try
        {
          // The suffix is added after the temp name, for example "tmp1A2B.tmp-fenvetoTerms.pdf". That
          // suffix is the pattern CleanupOldDocs searches for.
          string filename = Path.GetTempFileName() + "-fenvetoTerms.pdf";
          File.WriteAllBytes(filename, Convert.FromBase64String(pdfString));
          _pdfFilename = filename;
          Logger.Trace("Terms document: " + filename);
          // Old terms files are removed each time a new one is written, so the temp folder does
          // not grow without limit.
          CleanupOldDocs();
        }
        catch (Exception ex)
        {
          error = "Unable to create terms document!";
          Logger.Error(error + " " + ex.Message);
        }
      }

      return (_pdfFilename != null);
    }

    /// <summary>
    /// Deletes terms PDFs in the temp folder whose creation time is more than seven days old. For
    /// example, a file created eight days ago is deleted and one created six days ago is kept; a
    /// file that cannot be deleted is only logged.
    /// </summary>
    private void CleanupOldDocs()
    {
      string[] files = Directory.GetFiles(Path.GetTempPath(), "*-fenvetoTerms.pdf");
      DateTime age = DateTime.Now.AddDays(-7);
      foreach (var file in files)
      {
        if (File.GetCreationTime(file) < age)
        {
          try
          {
            File.Delete(file);
          }
          catch (Exception ex)
          {
            Logger.Trace("CleanupOldDocs:delete file:" + ex.Message);
          }
        }
      }
    }

    /// <summary>
    /// Marks the terms delivered and clears the code box for the new document's code. Card readers
    /// with sensitive prompts collect the code at once; otherwise focusing the box raises its Enter
    /// handler, which calls EnterCode.
    /// </summary>
    private void PrintCompleted()
    {
      _delivered = true;
      ResetPrintCodeForNewEntry();

      SetError(btnPrint, null);

      if (_supportsSensitiveDataPrompts)
      {
        EnterCode();
      }
      else
      {
        txtPrintCode.Focus();
      }
    }

    private void txtPrintCode_Enter(object sender, EventArgs e)
    {
      EnterCode();
    }

    /// <summary>
    /// With sensitive PIN pad prompts, requires delivered terms, collects the agreements, reads a
    /// six-digit code on the reader, compares it with the stored code and confirms the terms.
    /// Without them, only the agreements are collected.
    /// </summary>
    private void EnterCode()
    {
      if (_cardReaderMgr != null && _supportsSensitiveDataPrompts)
      {
        if (!_delivered)
        {
          SetError(btnPrint, "Please deliver the terms before continuing");
          btnPrint.Focus();
          return;
        }

        // Defaults to prompting; only a code already gathered makes the cashier choose.
        bool promptForCode = true;

        SetError(btnPrint, null);

        if (_codeGathered)
        {
          promptForCode = (MessageBox.Show("Sensitive data has already been gathered. Do you wish to prompt again?",
            "Gather Sensitive Data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }

        // The agreements are collected before the code, and a failed or cancelled agreement prompt
        // skips the code entry.
        if (promptForCode && PromptForFenvetoAgreements())
        {
          _cardReaderMgr.SetLineDisplays(new string[2] { "The 6-digit verification code appears in", "the Terms and Conditions document." });

          // Minimum and maximum length are both 6, so only a full six-digit entry is accepted by
          // the reader.
          _cardReaderMgr.PromptNumInput(this, PinPadPrompts.VerificationCode.PromptId, 6, 6, false, out string value, out string errorMsg);
          if (!string.IsNullOrEmpty(errorMsg))
          {
            HardwareMessaging.ShowPromptErrorMessage(this, errorMsg);
            // Only the invalid-prompt error turns off sensitive prompts for later calls; any other
            // error keeps them on.
            _supportsSensitiveDataPrompts = (errorMsg != HardwareMessaging.ERR_INVALID_PROMPT);
          }

          if (!string.IsNullOrEmpty(value))
          {
            txtPrintCode.Text = value;

            string printcode = txtPrintCode.Text;
            string verificationCode = (string)_creditAppController.GetField(CreditAppFieldId.FENVETO_TERMS_CODE).GetValue();
            _codeGathered = true;

            // Same case-insensitive check as ValidateFenvetoGroup; a mismatch only marks the text
            // box and does not confirm.
            if (!printcode.Equals(verificationCode, StringComparison.OrdinalIgnoreCase))
            {
              SetError(txtPrintCode, "Please enter the 6-digit code found in the Terms and Conditions");
            }
            else if (!ConfirmTerms(out string confirmError))
            {
              txtPrintCode.Clear();
              SetError(txtPrintCode, null);
              _codeGathered = false;

              if (!string.IsNullOrEmpty(confirmError))
              {
                string displayMsg = "There was an error confirming the Terms and Conditions (" + confirmError + ").\n" + CreditAppUtil.SUPPORT_CONTACT_ERROR;
                Logger.Log(confirmError);
                MessageBox.Show(this, displayMsg, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
              }
            }
          }
        }

        // Moving focus away from the code box raises its LostFocus handler, which does not confirm
        // again once _termsConfirmed is set.
        Control next = this.GetNextControl(ActiveControl, true);
        if (next != null)
          next.Focus();
      }
      else
      {
        PromptForFenvetoAgreements();
      }
    }

    //=================================================================================

    public bool ApplyCreditAppValues()
    {
      // Applying values is the same as validating with error icons shown; this panel writes no
      // values of its own.
      return ValidatePanel(true);
    }

    /// <summary>
    /// On the first showing, unless terms were already sent, fetches the token and sends the terms
    /// by SMS, then asks whether they arrived, collects the agreements and confirms. If sending
    /// fails or the customer did not receive them, the print path is started.
    /// </summary>
    public void SetPanelShown(bool shown)
    {
      if (shown && !_dataPrompted && !_termsSent)
      {
        // Set before the SMS send so a later showing does not send again, even if this attempt
        // fails.
        _dataPrompted = true;

        if (RetrieveLocationId(out string error))
        {
          _termsSent = SendTerms();
        }

        // Only a location error is shown here; SendTerms reports its own failures in its retry
        // dialog.
        if (!string.IsNullOrEmpty(error))
        {
          string displayMsg = "There was an error generating the Terms and Conditions (" + error + ")." + Environment.NewLine + CreditAppUtil.SUPPORT_CONTACT_ERROR;
          Logger.Log(error);
          MessageBox.Show(this, displayMsg, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        bool smsReceived = true;

        // check to make sure customer received their sms
        if (_cardReaderMgr != null && _creditAppController != null && _termsSent)
        {
          string confirmError;
          // Each step runs only if the one before succeeded: agreements are asked only after
          // receipt is confirmed, and ConfirmTerms only after the agreements succeed.
          if ((smsReceived = PromptForReceiptOfSMS()) && PromptForFenvetoAgreements() && !ConfirmTerms(out confirmError))
          {
            txtPrintCode.Clear();
            SetError(txtPrintCode, null);
            _codeGathered = false;

            if (!string.IsNullOrEmpty(confirmError))
            {
              string displayMsg = "There was an error confirming the Terms and Conditions (" + confirmError + ").";
              Logger.Log(confirmError);
              MessageBox.Show(this, displayMsg, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
          }
        }

        if (!_termsSent || !smsReceived)
        {
          string displayMsg = string.Empty;
          if (!_termsSent)
          {
            displayMsg = "Terms were unable to be delivered via SMS and will now be printed.";
          }
          else if (!smsReceived)
          {
            displayMsg = "Customer did not recieve Terms via SMS. Terms will now be printed.";
          }
          MessageBox.Show(this, displayMsg, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          // Clicking Print programmatically switches the request method to Print and runs
          // PrintTerms.
          btnPrint.PerformClick();
        }
      }
    }

    /// <summary>
    /// Asks whether the SMS arrived, on the card reader when it supports the newer prompts and
    /// otherwise in a message box. A cancel on the reader is either confirmed by the cashier as a
    /// no or the question is asked again.
    /// </summary>
    private bool PromptForReceiptOfSMS()
    {
      bool receivedSMS = false;
      string promptError = string.Empty;

      DialogResult result;

      if (_cardReaderMgr.SupportsPinPadPrompts2)
      {
        do
        {
          result = _cardReaderMgr.PromptTermsAgreement(this, TERMS_RECEIVED_TEXT, out receivedSMS, out promptError);

          if (result == DialogResult.Cancel)
          {
            if (ConfirmWithCashierCancelation())
            {
              result = DialogResult.No; // clear out the cancel
              receivedSMS = false;
            }
            else
            {
              result = DialogResult.Cancel;
            }
          }
        }
        while (result == DialogResult.Cancel);
      }
      else
      {
        do
        {
          result = MessageBox.Show(this, TERMS_RECEIVED_TEXT + Environment.NewLine + Environment.NewLine + "Has the customer received the documents via SMS?", "Documents Received", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

          if (result == DialogResult.Cancel)
          {
            if (ConfirmWithCashierCancelation())
            {
              result = DialogResult.No; // clear out the cancel
              receivedSMS = false;
            }
            else
            {
              result = DialogResult.Cancel;
            }
          }
          else if (result == DialogResult.Yes)
          {
            receivedSMS = true;
          }
        }
        while (result == DialogResult.Cancel);
      }

      // Only the card reader path sets promptError; the message box path leaves it empty.
      if (!string.IsNullOrEmpty(promptError))
      {
        Logger.Error("Error occurred prompting for receipt of JalnoLio Finance terms: " + promptError);
      }

      return receivedSMS;
    }

    /// <summary>
    /// Always returns an empty dictionary, so GetFieldFromOtherPanels never finds a value in this
    /// panel.
    /// </summary>
    public Dictionary<CreditAppFieldId, object> GetPanelValues()
    {
      Dictionary<CreditAppFieldId, object> panelValues = new Dictionary<CreditAppFieldId, object>();

      return panelValues;
    }

    public bool IsCoAppPanel()
    {
      return false;
    }

    //=================================================================================

    private bool SendTerms()
    {
      bool termsSent = false;

      if (_creditAppController != null)
      {
        bool retry = false;

        // The phone number is taken from the other panels first, then from the controller.
        _mobilePhone = GetFieldFromOtherPanels(CreditAppFieldId.MOBILE_PHONE);
        object objMobileVerifiedTime = _creditAppController.GetFieldValue(CreditAppFieldId.MOBILE_VERIFIED_TIMESTAMP);
        _mobileVerifiedTimestamp = objMobileVerifiedTime != null ? (DateTime)objMobileVerifiedTime : DateTime.MinValue;

        // The request is built once, so every retry sends the same data.
        ApiInfo apiInfo = FenvetoApi.GetGenerateTermsRequest(_fenvetoToken, _mobilePhone, true, _mobileVerifiedTimestamp);

        Cursor = Cursors.WaitCursor;

        do
        {
          try
          {
            bool validResponse = true;

            Logger.Trace("processAmff: " + apiInfo.path + "\n\tData: " + apiInfo.data);

            responseDetails response = _client.processAmff(apiInfo);
            Logger.Trace("Status: " + (response?.status) + "\nAdditionalDetails: " + response?.additionaldetails);

            // A null or empty status, or one not starting with "200", counts as a failed send.
            if (string.IsNullOrEmpty(response.status) || !response.status.StartsWith("200"))
            {
              validResponse = false;
            }
            else
            {
              _generateTermsResponse = new GenerateTermsResponse().FromJSON<GenerateTermsResponse>(response.additionaldetails);

              if (string.IsNullOrEmpty(_generateTermsResponse.appReqId))
              {
                validResponse = false;
                Logger.Error("No AppReqId supplied by FENVETO!");
              }
              else
              {
                _creditAppController.FenvetoAppRequestId = _generateTermsResponse.appReqId;
              }
            }

            if (!validResponse)
            {
              retry = MessageBox.Show(this, "An error occurred trying to send out " + CreditAppUtil.GetAppName("AMFF") + " terms." + Environment.NewLine +
                                      "Would you like to try again?", "Terms Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes;
            }
            else
            {
              termsSent = true;
              retry = false;
            }
          }
          catch (Exception e)
          {
            Logger.Error(e);
            retry = false;
          }
        }
        while (retry);

        // Raised once per call with the final result, including after the cashier declines to
        // retry.
        TermsSent?.Invoke(this, termsSent);

        Cursor = Cursors.Default;
      }

      return termsSent;
    }

    /// <summary>
    /// Used after a new document is printed so the old confirmation and code do not carry over to
    /// it.
    /// </summary>
    private void ResetPrintCodeForNewEntry()
    {
      _termsConfirmed = false;

      txtPrintCode.Enabled = true;
      txtPrintCode.Clear();
    }

    /// <summary>
    /// Collects the customer's agreement choices on the card reader or, when the reader lacks
    /// credit app prompts, in AgreementsDlg. The consent flags are written into _TCPAConsent and
    /// _recurringDebits. Returns false when the cashier gives up, after marking the terms not
    /// accepted and raising ForceSubmitApp.
    /// </summary>
    private bool PromptForFenvetoAgreements()
    {
      bool success = true;

      string error = null;

      // Starts from the reader's capability but can be switched to the dialog during the loop.
      bool noSoftwarePrompts = !_supportsCreditAppPrompts;

      bool retry;

      do
      {
        if (!noSoftwarePrompts)
        {
          string[] options = new string[] { "Terms and Electronic Disclosures",
                                            "Authorization to pull Credit Report",
                                            "Arbitration Agreement & Privacy Policy",
                                            "Optional Payment Authorization",
                                            "Optional Consent to Marketing Communications" };

          _cardReaderMgr.PromptForFenvetoAgreements(this, "Prompting for Agreements", "By clicking \"Accept\", I agree to the following:", options, out error, out _TCPAConsent, out _recurringDebits);
        }
        else
        {
          AgreementsDlg agreementsDlg = new AgreementsDlg(new string[] { "Terms and Electronic Disclosures",
                                                                         "Authorization to pull Credit Report",
                                                                         "Arbitration Agreement && Privacy Policy",
                                                                         "Optional Payment Authorization",
                                                                         "Optional Consent to Marketing Communications" });
          switch (agreementsDlg.ShowDialog(this))
          {
            case DialogResult.OK:
              error = string.Empty;
              _TCPAConsent = agreementsDlg.TCPAConsent;
              _recurringDebits = agreementsDlg.RecurringDebitsOptIn;
              break;

            case DialogResult.Cancel:
              error = "Unable to determine user selection.";
              break;
          }
        }

        if (!string.IsNullOrEmpty(error))
        {
          // This specific error text switches to the on-screen dialog and retries, so the cashier
          // can make the selections for the customer.
          if (error == "Unexpected results length")
          {
            MessageBox.Show(this, "An error occurred getting customer selections. Please ensure your hardware module is up to date for future applications." +
                                  Environment.NewLine + Environment.NewLine +
                                  "You will now be presented with the ability to make the customer selections on their behalf.", "Agreements", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            retry = true;
            noSoftwarePrompts = true;
          }
          else
          {
            retry = MessageBox.Show(this, "Agreements must be acknowledged:\r\n\t(" + error + ")\r\n\r\nWould you like to Retry or Cancel the application?", 
                                   "Agreements", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry; 
          }

          // Declining to retry records the terms as not accepted and forces submission.
          // ValidateFenvetoGroup then treats delivered but unaccepted terms as a cancelled
          // application.
          if (!retry)
          {
            success = false; // let printing section handle the cancel
            _creditAppController.SetField(CreditAppFieldId.FENVETO_TERMS_ACCEPTED, false, true);
            ForceSubmitApp?.Invoke(this, null);
          }
        }
        else
        {
          retry = false;
        }
      } while (retry);

      if (success)
      {
        SetError(txtPrintCode, null);
      }

      return success;
    }

    /// <summary>
    /// Looks up a field in every other credit application panel; when several panels hold it, the
    /// last one in the list wins. An empty or non-string result falls back to the controller's
    /// stored value.
    /// </summary>
    private string GetFieldFromOtherPanels(CreditAppFieldId fieldId)
    {
      string retValue = string.Empty;

      foreach (UserControl userControl in _creditAppPanels)
      {
        ICreditApplicationPanel icreditAppPanel = userControl as ICreditApplicationPanel;
        if (icreditAppPanel != null)
        {
          Dictionary<CreditAppFieldId, object> panelValues = icreditAppPanel.GetPanelValues();
          if (panelValues.ContainsKey(fieldId))
          {
            retValue = panelValues[fieldId] as string;
          }
        }
      }

      if (string.IsNullOrEmpty(retValue))
      {
        retValue = _creditAppController.GetFieldValue(fieldId) as string;
      }

      return retValue;
    }

    /// <summary>
    /// Returns true only when the cashier answers Yes; a No sends the caller back to ask again.
    /// </summary>
    private bool ConfirmWithCashierCancelation()
    {
      return (MessageBox.Show(this, "Are you sure you want to do this? You will still have the opportunity to print the Terms and Conditions.",
              "Bypass SMS Delivery", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes);
    }

    //=================================================================================

    public void FocusNextRequiredControl()
    {
    }

    //=================================================================================

    protected override void Dispose(bool disposing)
    {
      // Disposes the ErrorProvider and other parts registered in components before the base
      // control.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls: a group box holding a one-column table with the print label, the Print
    /// button, two labels and the six-character code box, plus an ErrorProvider and a web browser.
    /// The code box starts disabled and is enabled once a document has been printed.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      grpFENVETO = new GroupBox();
      panelCode = new TableLayoutPanel();
      lblPrint = new Label();
      flowLayoutPanel1 = new FlowLayoutPanel();
      btnPrint = new Button();
      lblTerms = new Label();
      lblCode = new Label();
      txtPrintCode = new TextBox();
      errors = new ErrorProvider(components);
      webBrowser1 = new WebBrowser();
      grpFENVETO.SuspendLayout();
      panelCode.SuspendLayout();
      flowLayoutPanel1.SuspendLayout();
      ((ISupportInitialize)errors).BeginInit();
      SuspendLayout();

      // grpFENVETO
      grpFENVETO.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      grpFENVETO.AutoSize = true;
      grpFENVETO.Controls.Add(panelCode);
      grpFENVETO.Location = new Point(3, 3);
      grpFENVETO.MinimumSize = new Size(560, 0);
      grpFENVETO.Name = "grpFENVETO";
      grpFENVETO.Size = new Size(560, 164);
      grpFENVETO.TabIndex = 0;
      grpFENVETO.TabStop = false;
      grpFENVETO.Text = "JalnoLio Terms";

      // panelCode
      panelCode.AutoSize = true;
      panelCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      panelCode.ColumnCount = 1;
      panelCode.ColumnStyles.Add(new ColumnStyle());
      panelCode.Controls.Add(lblPrint, 0, 0);
      panelCode.Controls.Add(flowLayoutPanel1, 0, 1);
      panelCode.Controls.Add(lblTerms, 0, 2);
      panelCode.Controls.Add(lblCode, 0, 3);
      panelCode.Controls.Add(txtPrintCode, 0, 4);
      panelCode.Dock = DockStyle.Left;
      panelCode.Location = new Point(3, 16);
      panelCode.Margin = new Padding(0);
      panelCode.Name = "panelCode";
      panelCode.RowCount = 5;
      panelCode.RowStyles.Add(new RowStyle());
      panelCode.RowStyles.Add(new RowStyle());
      panelCode.RowStyles.Add(new RowStyle());
      panelCode.RowStyles.Add(new RowStyle());
      panelCode.RowStyles.Add(new RowStyle());
      panelCode.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      panelCode.Size = new Size(289, 145);
      panelCode.TabIndex = 0;

      // lblPrint
      lblPrint.AutoSize = true;
      lblPrint.Location = new Point(3, 3);
      lblPrint.Margin = new Padding(3);
      lblPrint.Name = "lblPrint";
      lblPrint.Size = new Size(277, 13);
      lblPrint.TabIndex = 0;
      lblPrint.Text = "Click the Print button to deliver the Terms and Conditions.";
      lblPrint.TextAlign = ContentAlignment.MiddleCenter;

      // flowLayoutPanel1
      flowLayoutPanel1.Anchor = AnchorStyles.Top;
      flowLayoutPanel1.AutoSize = true;
      flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      flowLayoutPanel1.Controls.Add(btnPrint);
      flowLayoutPanel1.Location = new Point(96, 22);
      flowLayoutPanel1.Name = "flowLayoutPanel1";
      flowLayoutPanel1.Padding = new Padding(0, 0, 15, 0);
      flowLayoutPanel1.Size = new Size(96, 29);
      flowLayoutPanel1.TabIndex = 2;

      // btnPrint
      btnPrint.Anchor = AnchorStyles.None;
      btnPrint.Location = new Point(3, 3);
      btnPrint.Name = "btnPrint";
      btnPrint.Size = new Size(75, 23);
      btnPrint.TabIndex = 1;
      btnPrint.Text = "Print";
      btnPrint.UseVisualStyleBackColor = true;
      btnPrint.Click += btnPrint_Click;

      // lblTerms
      lblTerms.Location = new Point(3, 57);
      lblTerms.Margin = new Padding(3);
      lblTerms.Name = "lblTerms";
      lblTerms.Size = new Size(283, 31);
      lblTerms.TabIndex = 2;
      lblTerms.Text = "On the last page of the Terms and Conditions you can find a six-digit verification code.";

      // lblCode
      lblCode.AutoSize = true;
      lblCode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
      lblCode.Location = new Point(3, 94);
      lblCode.Margin = new Padding(3);
      lblCode.Name = "lblCode";
      lblCode.Size = new Size(170, 13);
      lblCode.TabIndex = 3;
      lblCode.Text = "Please enter the code to continue:";

      // txtPrintCode
      txtPrintCode.AccessibleName = "Verification Code";
      txtPrintCode.Anchor = AnchorStyles.Top;
      txtPrintCode.Enabled = false;
      txtPrintCode.Location = new Point(94, 113);
      txtPrintCode.MaxLength = 6;
      txtPrintCode.Name = "txtPrintCode";
      txtPrintCode.Size = new Size(100, 20);
      txtPrintCode.TabIndex = 4;
      txtPrintCode.Enter += txtPrintCode_Enter;

      // errors
      errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
      errors.ContainerControl = this;

      // webBrowser1
      webBrowser1.Location = new Point(6, 7);
      webBrowser1.MinimumSize = new Size(20, 20);
      webBrowser1.Name = "webBrowser1";
      webBrowser1.Size = new Size(289, 144);
      webBrowser1.TabIndex = 1;

      // FENVETOTermsPanel
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(grpFENVETO);
      Controls.Add(webBrowser1);
      Name = "FENVETOTermsPanel";
      Size = new Size(566, 172);
      grpFENVETO.ResumeLayout(false);
      grpFENVETO.PerformLayout();
      panelCode.ResumeLayout(false);
      panelCode.PerformLayout();
      flowLayoutPanel1.ResumeLayout(false);
      ((ISupportInitialize)errors).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
