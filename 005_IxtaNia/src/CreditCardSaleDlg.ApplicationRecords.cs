/*
 * Handles the financing application attached to a card sale form and also sizes the promo-code
 * drop-down to its widest entry. HandleApplicationRecord reads the AuthNet code of
 * ApplicationSearchResultRecord and passes control to the QUASADEX, Ralnetra, JalnoLio or GardaTro
 * handler. The Load methods query a provider's status and create that record only when checkout is
 * allowed. The Handle methods query status again, store the loan amount and set up the form. The
 * Show...Checkout methods then open the provider dialog, close the repair order, copy the reply
 * into a SecurePostCC and let a result handler decide whether to retry. These steps share form
 * state: the record, m_Result, m_strCCType, QuataTra.Parameters and the form's DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Media;
using System.Runtime.Remoting;
using System.Web.UI;
using System.Windows.Forms;

using Microsoft.Win32;
using IxtaNia.QUASADEX;
using IxtaNia.Ralnetra;

namespace IxtaNia
{
    using TransRecord = System.Collections.Generic.Dictionary<string, string>;


    internal partial class CreditCardSaleDlg : Form
    {
        /// <summary>
        /// Measures each item's Value text in the combo's own font and sets the drop-down to the
        /// widest one. Every item must be a ComboBoxKeyValuePair&lt;string, string&gt;, because the
        /// foreach casts each entry and any other item type throws InvalidCastException.
        /// </summary>
        private void
        ResizePromoCodesDropDownWidthToContents()
        {
            // The Graphics comes from the combo itself, so text is measured against the surface it
            // will be drawn on.
            var g = comboPromoCodes.CreateGraphics();
            var maxWidth = new SizeF();

            // Only the Value half of each pair is measured, since that is the text the drop-down
            // shows.
            foreach (ComboBoxKeyValuePair<string, string> i in comboPromoCodes.Items)
            {
                var sz = g.MeasureString(i.Value, comboPromoCodes.Font);
                // The whole SizeF of the widest entry is kept, but only its Width is used. For
                // example, entries 80.4 and 120.7 wide leave 120.7, which the truncation below
                // turns into a width of 120.
                maxWidth = sz.Width > maxWidth.Width ? sz : maxWidth;
            }

            // Truncates to whole pixels, so the widest entry may lose a fraction of a pixel. With
            // no items, maxWidth stays empty and the width is left as it is (the combo rejects 0).
            if (comboPromoCodes.Items.Count > 0)
                comboPromoCodes.DropDownWidth = (int) maxWidth.Width;
        }
        #region QUASADEX Application Record Handling

        /// <summary>
        /// Shows the QUASADEX over-limit dialog, records why the sale stopped, drops the application
        /// record and closes the form.
        /// </summary>
        private void
        CancelQuasadexSaleExceedsLoanError()
        {
            // The dialog only displays the three amounts and takes no decision; the sale is
            // stopped whatever the user clicks.
            var errDlg = new QUASADEX.SaleExceedsLoanErrDlg();

            // The custom format puts a literal dollar sign and group separators on the amount, so
            // 1234.5 shows as "$1,234.50".
            errDlg.OrderAmount = TransactionAmount.ToString("$#,##0.00");
            errDlg.LoanAmount = ApplicationSearchResultRecord.FinalLoanAmount.ToString("$#,##0.00");
            // Balance is the sale amount minus the loan. For a sale of 1500 and a loan of 1200 it
            // shows "$300.00".
            errDlg.Balance = (TransactionAmount - ApplicationSearchResultRecord.FinalLoanAmount).ToString("$#,##0.00");

            // This call is modal, so the detail, the log entry and the teardown below happen only
            // after the user dismisses the dialog.
            errDlg.ShowDialog(this);

            // Detail is built from the strings already formatted for the dialog, so the logged
            // amounts match exactly what the user saw.
            m_Result.Detail = string.Format("Order Amount ({0}) exceeds Loan Amount ({1})",
                                            errDlg.OrderAmount, errDlg.LoanAmount);

            // The same text goes to the log, so m_Result and the log agree on why the sale
            // stopped.
            Logger.Error("Error: " + m_Result.Detail);

            // The record is dropped before closing, so any later null check on
            // ApplicationSearchResultRecord sees no pending application.
            ApplicationSearchResultRecord = null;

            // Closing here ends the sale. A caller must return straight after this call and must
            // not touch the record, which is now null.
            Close();
        }

        /// <summary>
        /// JalnoLio counterpart of CancelQuasadexSaleExceedsLoanError, with the same formatting,
        /// logging and teardown.
        /// </summary>
        private void
        CancelFenvetoSaleExceedsLoanError()
        {
            // Uses the QUASADEX over-limit dialog type and fills it in an object initializer; the
            // values match the QUASADEX method.
            var errDlg = new QUASADEX.SaleExceedsLoanErrDlg()
                         {
                             OrderAmount = TransactionAmount.ToString("$#,##0.00"),
                             LoanAmount = ApplicationSearchResultRecord.FinalLoanAmount.ToString("$#,##0.00"),
                             Balance = (TransactionAmount - ApplicationSearchResultRecord.FinalLoanAmount).ToString("$#,##0.00")
                         };

            // Modal, so the teardown below waits for the user.
            errDlg.ShowDialog(this);

            m_Result.Detail = string.Format("Order Amount ({0}) exceeds Loan Amount ({1})",
                                            errDlg.OrderAmount, errDlg.LoanAmount);

            Logger.Error("Error: " + m_Result.Detail);

            // Clears the record before closing, as the QUASADEX version does.
            ApplicationSearchResultRecord = null;

            Close();
        }

        /// <summary>
        /// Chooses the provider handler from the record's AuthNet code: "CFSS" goes to QUASADEX,
        /// "ACMA" to Ralnetra, "AMFF" to JalnoLio and "EZPY" to GardaTro. These are the codes the
        /// Load methods put on new records. The comparison is exact and case-sensitive. With no
        /// record, or with any other code, it returns false and nothing is shown.
        /// </summary>
        private bool
        HandleApplicationRecord()
        {
            // Stays false unless one of the four handlers runs and reports success.
            var rtn = false;

            // Without a record there is nothing to close out, so every branch is skipped.
            if (ApplicationSearchResultRecord != null)
            {
                if (ApplicationSearchResultRecord.AuthNet == "CFSS")
                {
                    rtn = HandleQuasadexApplicationRecord();
                }
                else if (ApplicationSearchResultRecord.AuthNet == "ACMA")
                {
                    rtn = HandleRalnetraApplicationRecord();
                }
                else if (ApplicationSearchResultRecord.AuthNet == "AMFF")
                {
                    rtn = HandleFenvetoApplicationRecord();
                }
                else if (ApplicationSearchResultRecord.AuthNet == "EZPY")
                {
                    rtn = HandleGardaTroApplicationRecord();
                }
            }

            return rtn;
        }

        /// <summary>
        /// Queries QUASADEX for the application's status. The return value reports only whether the
        /// query succeeded. A record is created only when the status also allows checkout.
        /// </summary>
        private bool
        LoadQuasadexApplication(string orderId, string transactionId)
        {
            // A new client is made for each query, so nothing from an earlier status call carries
            // over.
            var      sp = new QUASADEX.SecurePostQuasadex();

            sp.OrderId       = orderId;
            sp.TransactionId = transactionId;

            // The status call runs on the UI thread and blocks it, so the wait cursor marks the
            // pause and is put back once the call returns.
            Cursor = Cursors.WaitCursor;
            var rtn = sp.GetApplicationStatus();
            Cursor = Cursors.Default;

            // CanCheckout is consulted only when the query succeeded. If the status does not allow
            // checkout, any existing record is left exactly as it was.
            if (rtn && QUASADEX.SecurePostQuasadex.CanCheckout(sp.Result.StatusMessage))
            {
                // The record is built from the ids just set on the client and tagged "CFSS", so
                // HandleApplicationRecord later routes it to the QUASADEX handler.
                ApplicationSearchResultRecord = new ApplicationSearchResultRecord(sp.OrderId, sp.TransactionId, "CFSS");
            }

            return rtn;
        }

        /// <summary>
        /// Runs the QUASADEX close-out: optional loan-limit check, form preparation, then the checkout
        /// dialog.
        /// </summary>
        private bool
        HandleQuasadexApplicationRecord()
        {
            // The result is false only when there is no record. Every path past this check ends
            // with true or with the over-limit cancel.
            var rtn = ApplicationSearchResultRecord != null;

            if (rtn)
            {
                // Stays null unless the limit check below runs and its status query succeeds.
                // ShowQuasadexCheckout receives this value as it is.
                SecurePostResult cspResult = null;

                // The limit check runs only when partial QUASADEX sales are off and an amount is
                // already entered. Otherwise cspResult stays null and the checkout dialog gets no
                // status result.
                if (!DalvoNo.Settings.AllowPartialQUASADEX && TransactionAmount > 0m)
                {
                    // Makes a fresh status query with the record's ids, even when
                    // LoadQuasadexApplication has just queried the same application.
                    var sp = new QUASADEX.SecurePostQuasadex();

                    sp.OrderId       = ApplicationSearchResultRecord.OrderId;
                    sp.TransactionId = ApplicationSearchResultRecord.TransactionId;

                    Cursor = Cursors.WaitCursor;
                    var getStatusRslt = sp.GetApplicationStatus();
                    Cursor = Cursors.Default;

                    if (getStatusRslt)
                    {
                        decimal amount;

                        // The status result is kept whenever the query succeeds, even if the loan
                        // amount below fails to parse.
                        cspResult    = sp.Result;

                        // An empty or unparsable loan amount skips both the stored amount and the
                        // limit check, and the sale goes on to checkout.
                        if (!string.IsNullOrEmpty(sp.Result.FinalLoanAmount) &&
                            decimal.TryParse(sp.Result.FinalLoanAmount, out amount))
                        {
                            // Stores the parsed loan on the record.
                            // CancelQuasadexSaleExceedsLoanError reads it from there.
                            ApplicationSearchResultRecord.FinalLoanAmount = amount;

                            // The card type switches to QUASADEX before the limit comparison, so
                            // the form is already in QUASADEX mode when the over-limit dialog
                            // appears.
                            m_strCCType = "QUASADEX";
                            CCTypeChanged();

                            // Cancels only when both amounts are positive and the loan is smaller.
                            // A loan of 1200 against a sale of 1500 cancels. A loan of 1500
                            // against 1500, or a loan of 0, goes on to checkout.
                            if (amount > 0m &&
                                TransactionAmount > 0m &&
                                amount < TransactionAmount)
                            {
                                CancelQuasadexSaleExceedsLoanError();
                                rtn = false;
                                // Returns before PrepareQuasadexCheckout, so the form is closed without
                                // the checkout dialog ever showing.
                                return rtn;
                            }
                        }
                    }
                }

                // From here on the handler always reports true, whether or not the limit check
                // ran.
                rtn = true;

                // The form is set up before the modal checkout, and DoEvents processes pending
                // window messages so the changed layout is drawn before the dialog opens.
                PrepareQuasadexCheckout();
                Application.DoEvents();
                // Passes the status result, or null when the limit check was skipped or failed.
                ShowQuasadexCheckout(cspResult);
            }

            return rtn;
        }

        /// <summary>
        /// Puts the form into QUASADEX account-lookup mode. ID and address groups are disabled and their
        /// errors cleared, so validation does not block the close.
        /// </summary>
        private void
        PrepareQuasadexCheckout()
        {
            // Clears any validation error on the name before the name is filled from the record.
            ClearError(txtCCName);
            // First and last name are joined with a space and trimmed, so a record with only one
            // of them gives no stray space, and one with neither gives an empty name.
            txtCCName.Text = (ApplicationSearchResultRecord.FirstName + " " +
                                      ApplicationSearchResultRecord.LastName).Trim();

            // Since we are performing a close RO, we do not need to collect all this information.
            // The SecurePost transaction mainly cares about amount, ordernumber, and transactionId parameters only.
            if (grpID.Visible)
            {
                // Only groups that are visible are touched. Each has its field errors cleared
                // before it is disabled, so a hidden error cannot remain on a control the user can
                // no longer reach.
                ClearError(txtSSN);
                ClearError(txtPhotoIDNumber);
                ClearError(txtPhotoIDExpDate);
                grpID.Enabled = false;
            }

            if (grpAddress.Visible)
            {
                ClearError(txtBillAddr1);
                ClearError(txtBillCity);
                ClearError(txtBillZip);
                ClearError(txtEmail);
                grpAddress.Enabled = false;
            }

            if (grpTokenization.Visible)
            {
                // Calls the token Clear button's click handler directly, with no sender or event
                // args, before hiding the tokenization group.
                btnTokenClear_Click( null, null );
                grpTokenization.Hide();
            }

            // The Hide and Show calls at the end come after CCTypeChanged, so they decide the
            // final state of those controls whatever CCTypeChanged sets.
            m_strCCType = "QUASADEX";
            CCTypeChanged();

            // Only a positive sale amount is copied into the shared parameters. A zero amount
            // leaves the earlier parameter value alone.
            if (TransactionAmount > 0 && QuataTra.Parameters.Amount != TransactionAmount)
            {
                QuataTra.Parameters.Amount = TransactionAmount;
            }

            // The repair order number is copied from the text box only when the parameter is still
            // empty. An existing parameter value wins over the text box.
            if (string.IsNullOrEmpty(QuataTra.Parameters.RepairOrderNumber) &&
                !string.IsNullOrEmpty(txtMerchantOrderNumber.Text))
            {
                QuataTra.Parameters.RepairOrderNumber = txtMerchantOrderNumber.Text;
            }

            // Account-lookup mode replaces card entry: card-present is unchecked and hidden, and
            // the card number row is hidden.
            chkAccountLookup.Checked = true;
            chkCardPresent.Checked = false;

            chkCardPresent.Hide();
            lblCCNumber.Hide();
            flowCCNumber.Hide();
            chkAccountLookup.Show();
        }

        /// <summary>
        /// Shows the QUASADEX checkout, settles the amount, closes the repair order with QUASADEX and hands
        /// the outcome to HandleQuasadexCheckoutResult. Abort and Cancel leave the form open for another
        /// attempt.
        /// </summary>
        private void
        ShowQuasadexCheckout(SecurePostResult checkStatusResult)
        {
            // The dialog receives the earlier status result, which may be null, together with the
            // order details set below.
            var     dlg = new QUASADEX.QuasadexCheckoutDlg(checkStatusResult);
            DialogResult rslt;

            dlg.OrderAmount   = TransactionAmount;
            dlg.OrderId       = ApplicationSearchResultRecord.OrderId;
            dlg.TransactionId = ApplicationSearchResultRecord.TransactionId;
            dlg.Email         = ApplicationSearchResultRecord.Email;
            // The card reader manager is passed in so the dialog uses the same reader as the form.
            dlg.CardReaderMgr = m_CardReaderMgr;
            rslt              = dlg.ShowDialog(this);

            // If Checkout returned an error, inform the user and then allow them to revisit the form
            if (rslt == DialogResult.Abort)
            {
                MessageBox.Show(this, dlg.ErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ClearSwipe();
                return;
            }
            else
            if (rslt == DialogResult.Cancel)
            {
                ClearSwipe();
                return;
            }

            // Prepare and Send the Request to QUASADEX
            var     requiresConfirmation = true;

            // With no amount entered, the amount comes from the dialog's FinalLoanAmount through
            // SetTransactionAmount, and TransactionAmount is read again afterwards. A result of
            // zero or less stops without a prompt. A positive one asks for confirmation, shown in
            // the current culture's currency format.
            if (TransactionAmount == 0m)
            {
                SetTransactionAmount(dlg.FinalLoanAmount);

                if (TransactionAmount <= 0m)
                    requiresConfirmation = false;
                else
                    requiresConfirmation = (MessageBox.Show(this, string.Format("Process transaction for {0}?", TransactionAmount.ToString("c")), CreditAppTypes.CreditAppDescriptions["CFSS"] + " Checkout", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
            }

            // A refused prompt, or a zero amount, clears the swipe and leaves the form open. When
            // an amount was already entered, no prompt appears and the close-out goes ahead.
            if (!requiresConfirmation)
            {
                ClearSwipe();
                return;
            }

            // This SecurePostCC is filled from the form but is not posted here. It receives the
            // close-out reply through SubstituteResponse and is then passed to the result handler.
            var sp = new SecurePostCC();

            sp.MerchantOrderNumber = txtMerchantOrderNumber.Text;

            sp.BillAddr1  = txtBillAddr1.Text;
            sp.BillAddr2  = txtBillAddr2.Text;
            sp.BillCity   = txtBillCity.Text;
            sp.BillState  = USStates.StateAbbr(cmbBillState.Text);
            sp.BillZip    = txtBillZip.Text;

            sp.Phone  = txtPhone.Text;
            sp.Email  = txtEmail.Text;

            sp.SSNum = txtSSN.Text;

            sp.PhotoIDType      = cmbPhotoIDType.Text;
            sp.PhotoIDNumber    = txtPhotoIDNumber.Text;
            sp.PhotoIDExpDate   = txtPhotoIDExpDate.Text;

            // The amount is sent as the raw text box string, not as the decimal TransactionAmount.
            sp.Amount = txtAmount.Text;

            // The close-out uses the ids the checkout dialog holds after it closes, together with
            // the same amount text.
            var sprro = new QUASADEX.SecurePostCloseRepairOrder();

            sprro.Amount        = txtAmount.Text;
            sprro.OrderId       = dlg.OrderId;
            sprro.TransactionId = dlg.TransactionId;
            // The bool result, and not the contents of the reply, decides whether the result
            // handler treats the checkout as succeeded.
            var rslt2 = sprro.ProcessCloseRepairOrder();

            // The close-out's raw reply is placed into sp, so the rest of the flow reads the
            // provider's answer through the usual card-result object.
            sp.SubstituteResponse(sprro.RawResponse);

            var retry = false;

            // HandleQuasadexCheckoutResult sets retry through the out parameter.
            HandleQuasadexCheckoutResult(rslt2, sp, out retry);

            // A retry calls this method again with the same status result. Each retry adds another
            // nested call, and the user's choices are the only limit on how many.
            if (retry == true)
            {
                ShowQuasadexCheckout(checkStatusResult);
            }
        }

        /// <summary>
        /// Normalizes the result first, then reports it. On failure, an error dialog offers Retry.
        /// Any answer other than Retry sets the form's DialogResult to Cancel. On success the
        /// simple result dialog is shown. The retry value returned is overwritten at the end.
        /// </summary>
        private void
        HandleQuasadexCheckoutResult(bool succeeded, SecurePostCC sp, out bool retry)
        {
            retry = false;

            // sp is passed by ref, so NormalizeResult may replace the object that the error
            // message below is read from.
            NormalizeResult(ref sp, succeeded);

            if (!succeeded)
            {
                TransErrorDlg error = new TransErrorDlg("DigniFi Checkout Error", sp.Result.MessageOrReason);

                // This value is only provisional; the last line replaces it.
                retry = (error.ShowDialog(this) == DialogResult.Retry);

                if (!retry)
                {
                    // Setting the form's DialogResult to Cancel is what later makes retry false.
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                ShowSimpleResultDlg();
            }

            // The final retry value depends only on whether the form's DialogResult is still None.
            // After a failure answered with Retry it is None and retry is true. After any other
            // failure answer it is Cancel and retry is false.
            retry = (DialogResult == DialogResult.None);
        }

        #endregion
        #region Ralnetra Application Record Handling

        /// <summary>
        /// Returns true when there is no record. Otherwise it returns whatever the Ralnetra status
        /// load returns.
        /// </summary>
        private bool
        HandleRalnetraApplicationRecord()
        {
            // Starts true, so with no record this handler reports success without querying
            // anything.
            var rtn = true;

            if (ApplicationSearchResultRecord != null)
            {
                // Loads the status again with the record's own ids. That load may replace
                // ApplicationSearchResultRecord with a new "ACMA" record.
                rtn = LoadRalnetraApplication(ApplicationSearchResultRecord.OrderId, ApplicationSearchResultRecord.TransactionId);
            }

            return rtn;
        }

        /// <summary>
        /// Runs after a repair order update, through BeginInvoke. It reads the ids saved in
        /// QuataTra.Parameters and ignores the load result.
        /// </summary>
        private void
        ReloadRalnetraStatus(object sender, EventArgs e)
        {
            LoadRalnetraApplication(QuataTra.Parameters.OrderID, QuataTra.Parameters.TransID);
        }

        /// <summary>
        /// Loads Ralnetra lease status and invoice total. It either explains why the lease can't
        /// close, or switches the form into Ralnetra lease mode.
        /// </summary>
        private bool
        LoadRalnetraApplication(string orderId, string transactionId)
        {
            // The first client gets the basic lease status and credit limit. A second client
            // fetches the invoice below.
            var      sp = new SecurePostRalnetra();

            sp.OrderId       = orderId;
            sp.TransactionId = transactionId;

            Cursor = Cursors.WaitCursor;
            // When this query fails, nothing else runs and false is returned, with the form left
            // unchanged.
            var rtn = sp.ProcessGetApplicationStatus();
            Cursor = Cursors.Default;

            if (rtn)
            {
                decimal    amount;

                // The amount starts as the credit limit. decimal.TryParse sets it to 0 when the
                // limit does not parse.
                amount = 0m;
                decimal.TryParse(sp.CreditLimit, out amount);

                // The invoice query's own return value is ignored. Only the total it may have
                // stored in Result is read.
                var spWithInvoice = new SecurePostRalnetra();

                spWithInvoice.OrderId       = orderId;
                spWithInvoice.TransactionId = transactionId;

                Cursor = Cursors.WaitCursor;
                spWithInvoice.ProcessGetApplicationStatusWithInvoice();
                Cursor = Cursors.Default;

                // A non-empty invoice total replaces the credit limit. If that total does not
                // parse, TryParse sets the amount to 0 instead of keeping the limit.
                if (!string.IsNullOrEmpty(spWithInvoice.Result["MERCHANTINVOICETOTAL"]))
                {
                    decimal.TryParse(spWithInvoice.Result["MERCHANTINVOICETOTAL"], out amount);
                }

                // A mismatch is possible only when the amount box has text. For example, text
                // "1500" against an invoice total of 1450 is a mismatch, while an empty box never
                // is.
                var invoiceNumberMisMatch = (!string.IsNullOrEmpty(txtAmount.Text) && TransactionAmount != amount);
                var leaseStatus = SecurePostRalnetra.ParseLeaseStatus(sp.Result.RalnetraStatus);

                // The close is refused when the status forbids it or the amounts differ. Otherwise
                // the else branch switches the form into lease mode.
                if (!SecurePostRalnetra.CloseAllowed(leaseStatus) || invoiceNumberMisMatch)
                {
                    var dlg = new InvalidCloseDlg(leaseStatus, sp.Result);

                    dlg.OrderId       = orderId;
                    dlg.TransactionId = transactionId;

                    // The amount problem is added to the dialog only when the status itself allows
                    // closing, so a forbidden status is reported without the amount message.
                    if (SecurePostRalnetra.CloseAllowed(leaseStatus) && invoiceNumberMisMatch)
                    {
                        dlg.InvalidOrderAmount(amount);
                    }

                    var rslt = dlg.ShowDialog(this);

                    // Yes opens the repair order update, prefilled with the lease number and, when
                    // present, the credit limit. Afterwards the status is reloaded.
                    if (rslt == DialogResult.Yes)
                    {
                        var ssettings = new SecurePostUIResult();
                        // The settings object is passed by ref, and the update dialog may fill it
                        // in.
                        var updateRO = new Ralnetra.UpdateRepairOrderDlg(ref ssettings);

                        updateRO.LeaseNumber     = sp.Result.LeaseNumber;
                        updateRO.OrderId         = orderId;
                        updateRO.TransactionId   = transactionId;

                        // The lookup is disabled, so the update stays on this lease.
                        updateRO.DisableLookup();

                        if (!string.IsNullOrEmpty(sp.Result.CreditLimit))
                        {
                            updateRO.LeaseAmount = sp.Result.CreditLimit;
                        }

                        updateRO.ShowDialog(this);

                        // Stored so the queued ReloadRalnetraStatus reloads this same application
                        // after the repair order update.
                        QuataTra.Parameters.OrderID = orderId;
                        QuataTra.Parameters.TransID = transactionId;

                        // BeginInvoke queues the reload to run after this method has returned,
                        // instead of nesting another status load inside this one.
                        BeginInvoke(new EventHandler(ReloadRalnetraStatus));

                        // Returns true without creating a record. The queued reload decides the
                        // form's next state.
                        return rtn;
                    }
                    else
                    if (rslt == DialogResult.Retry)
                    {
                        // Preselects Ralnetra before reopening the lookup, which is queued to run
                        // after this method returns.
                        QuataTra.Parameters.CCType = "Ralnetra";
                        // The lookup is queued in the same way and runs once the current handler
                        // has finished.
                        BeginInvoke(new EventHandler(btnLookup_Click));

                        // Any other dialog answer also reaches the final return with true and no
                        // new record.
                        return rtn;
                    }
                }
                else
                {
                    // The record is tagged "ACMA", so HandleApplicationRecord routes it back to
                    // the Ralnetra handler.
                    ApplicationSearchResultRecord = new ApplicationSearchResultRecord(sp.OrderId, sp.TransactionId, "ACMA");

                    // The details panel shows the amount chosen above: the invoice total, or else
                    // the credit limit.
                    var details = new LeaseDetailsPanel(sp.OrderId, sp.TransactionId, amount);

                    details.Anchor = AnchorStyles.Top;

                    // Layout is suspended on the panel and on its parent while the details are
                    // added and controls are hidden. It is resumed further down.
                    panelRalnetra.Parent.SuspendLayout();
                    panelRalnetra.SuspendLayout();
                    panelRalnetra.Controls.Add(details);

                    // The panel only ever grows to fit the details and is never shrunk here.
                    if (panelRalnetra.Height < details.Height)
                    {
                        panelRalnetra.Height = details.Height;
                    }

                    panelRalnetra.Show();


                    // Address and ID fields are not needed for a lease close, so their errors are
                    // cleared and the groups disabled, as in the QUASADEX setup.
                    if (grpAddress.Visible)
                    {
                        ClearError( txtBillAddr1 );
                        ClearError( txtBillCity );
                        ClearError( txtBillZip );
                        ClearError( txtEmail );
                        grpAddress.Enabled = false;
                    }

                    if (grpID.Visible)
                    {
                        ClearError( txtSSN );
                        ClearError( txtPhotoIDNumber );
                        ClearError( txtPhotoIDExpDate );
                        grpID.Enabled = false;
                    }

                    if (grpTokenization.Visible)
                    {
                        btnTokenClear_Click( null, null );
                        grpTokenization.Hide();
                    }
                    // ToggleVAC(false) is called before the card type change below.
                    ToggleVAC(false);

                    // The card group is relabelled, and name, number and swipe controls are
                    // hidden. Only the account-lookup check box stays, checked.
                    grpCC.Text = "Ralnetra Lease";

                    m_strCCType = "Ralnetra";
                    CCTypeChanged();

                    lblCCName.Hide();
                    txtCCName.Hide();
                    lblCCNumber.Hide();
                    flowCCNumber.Hide();
                    panelSwipeBtn.Hide();
                    chkCardPresent.Checked = false;
                    chkCardPresent.Hide();
                    chkAccountLookup.Checked = true;
                    chkAccountLookup.Show();

                    // The recurring tab is hidden and its active flag cleared, so a lease close is
                    // not set up as a recurring charge.
                    tbRecurring.Visible = false;
                    chkRecurActive.Checked = false;

                    panelRalnetra.ResumeLayout();
                    // ResumeLayout(true) on the parent applies the layout work held back since the
                    // suspend, in one pass.
                    panelRalnetra.Parent.ResumeLayout(true);

                    // Turns off immediate swipe, because no card is read in lease mode.
                    QuataTra.Parameters.SwipeImmediate = false;

                    // The amount is filled in only when the box is empty. The validation handler
                    // is queued to run after this method, once the new amount is in place.
                    if (string.IsNullOrEmpty(txtAmount.Text))
                    {
                        SetTransactionAmount(amount);
                        BeginInvoke(new EventHandler(txtAmount_Validated));
                    }
                }
            }

            return rtn;
        }
        #endregion

        #region JalnoLio Application Record Handling

        /// <summary>
        /// Queries JalnoLio status. The return value reports only whether the query
        /// succeeded. A record is created only when the status allows checkout.
        /// </summary>
        private bool
        LoadFenvetoApplication(string orderId, string transactionId)
        {
            // A new client per query; the ids are set through an object initializer.
            var sp = new JalnoLio.SecurePostFenveto
                     {
                         OrderId       = orderId,
                         TransactionId = transactionId
                     };

            // The blocking status call is framed by the wait cursor, as in the other Load methods.
            Cursor = Cursors.WaitCursor;
            var rtn = sp.GetApplicationStatus();
            Cursor = Cursors.Default;

            // The record is created only when the query succeeded and FenvetoStatus allows
            // checkout. Otherwise any existing record is left in place.
            if (rtn && JalnoLio.SecurePostFenveto.CanCheckout(sp.Result.FenvetoStatus))
            {
                // The "AMFF" tag routes this record to HandleFenvetoApplicationRecord.
                ApplicationSearchResultRecord = new ApplicationSearchResultRecord(sp.OrderId, sp.TransactionId, "AMFF");
            }

            return rtn;
        }

        /// <summary>
        /// JalnoLio close-out. Unlike QUASADEX, it never compares the loan to the sale amount. A
        /// loan amount that fails to parse leaves the record's previous amount in place.
        /// </summary>
        private bool
        HandleFenvetoApplicationRecord()
        {
            // The result is false only when there is no record.
            var rtn = ApplicationSearchResultRecord != null;

            if (rtn)
            {
                // Stays null if the status query fails, and the checkout dialog then gets null.
                SecurePostResult cspResult = null;

                var sp = new JalnoLio.SecurePostFenveto
                         {
                             OrderId       = ApplicationSearchResultRecord.OrderId,
                             TransactionId = ApplicationSearchResultRecord.TransactionId
                         };

                Cursor = Cursors.WaitCursor;
                // Unlike the QUASADEX handler, this status query always runs, whatever the
                // settings or the amount.
                var getStatusRslt = sp.GetApplicationStatus();
                Cursor = Cursors.Default;

                if (getStatusRslt)
                {
                    // The result is kept whenever the query succeeds, even if the loan amount does
                    // not parse.
                    cspResult = sp.Result;
                    
                    decimal amount;

                    if (!string.IsNullOrEmpty(sp.Result.FinalLoanAmount) &&
                        decimal.TryParse(sp.Result.FinalLoanAmount, out amount))
                    {
                        ApplicationSearchResultRecord.FinalLoanAmount = amount;
                    }
                }

                // Reports true and goes on to checkout even when the status query failed.
                rtn = true;

                // DoEvents lets the form draw its new state before the modal checkout opens.
                PrepareFenvetoCheckout();
                Application.DoEvents();
                ShowFenvetoCheckout(cspResult);
            }

            return rtn;
        }

        /// <summary>
        /// Prepares the form for an JalnoLio close-out, as for QUASADEX. It also carries a
        /// positive, parsable tax amount into the shared parameters.
        /// </summary>
        private void
        PrepareFenvetoCheckout()
        {
            ClearError(txtCCName);
            txtCCName.Text = (ApplicationSearchResultRecord.FirstName + " " + ApplicationSearchResultRecord.LastName).Trim();

            // Since we are performing a close RO, we do not need to collect all this information.
            // The SecurePost transaction mainly cares about amount, ordernumber, and transactionId parameters only.
            if (grpID.Visible)
            {
                ClearError(txtSSN);
                ClearError(txtPhotoIDNumber);
                ClearError(txtPhotoIDExpDate);
                grpID.Enabled = false;
            }

            if (grpAddress.Visible)
            {
                ClearError(txtBillAddr1);
                ClearError(txtBillCity);
                ClearError(txtBillZip);
                ClearError(txtEmail);
                grpAddress.Enabled = false;
            }

            if (grpTokenization.Visible)
            {
                btnTokenClear_Click( null, null );
                grpTokenization.Hide();
            }

            // Only a positive sale amount replaces the shared parameter.
            if (TransactionAmount > 0 && QuataTra.Parameters.Amount != TransactionAmount)
            {
                QuataTra.Parameters.Amount = TransactionAmount;
            }

            // For example, "12.50" sets the tax parameter to 12.50. "0", an empty box or text that
            // does not parse leaves the parameter unchanged.
            decimal taxAmount = 0m;
            if (decimal.TryParse(txtTaxAmount.Text, out taxAmount) && taxAmount > 0m && QuataTra.Parameters.TaxAmount != taxAmount)
            {
                QuataTra.Parameters.TaxAmount = taxAmount;
            }

            // A repair order number already in the parameters is kept; the text box fills it only
            // when it is empty.
            if (string.IsNullOrEmpty(QuataTra.Parameters.RepairOrderNumber) &&
                !string.IsNullOrEmpty(txtMerchantOrderNumber.Text))
            {
                QuataTra.Parameters.RepairOrderNumber = txtMerchantOrderNumber.Text;
            }

            // The card type is set after the groups are disabled, and the final Hide and Show
            // calls come after CCTypeChanged.
            m_strCCType = "JalnoLio Finance";
            CCTypeChanged();

            chkAccountLookup.Checked = true;
            chkCardPresent.Checked = false;

            chkCardPresent.Hide();
            lblCCNumber.Hide();
            flowCCNumber.Hide();
            chkAccountLookup.Show();
        }

        /// <summary>
        /// Runs the JalnoLio checkout and close-out. The flow matches ShowQuasadexCheckout.
        /// </summary>
        private void
        ShowFenvetoCheckout(SecurePostResult checkStatusResult)
        {
            // The dialog gets the status result, which may be null, and the record's ids, email
            // and the current amount.
            var dlg = new JalnoLio.FenvetoCheckoutDlg(checkStatusResult)
                      {
                          OrderId       = ApplicationSearchResultRecord.OrderId,
                          TransactionId = ApplicationSearchResultRecord.TransactionId,
                          Email         = ApplicationSearchResultRecord.Email,
                          OrderAmount   = TransactionAmount,
                          CardReaderMgr = m_CardReaderMgr
                      };

            // Abort and Cancel both leave the form open; any other result goes on to the
            // close-out.
            var rslt = dlg.ShowDialog(this);

            // If Checkout returned an error, inform the user and then allow them to revisit the form
            if (rslt == DialogResult.Abort)
            {
                MessageBox.Show(this, dlg.ErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ClearSwipe();
                return;
            }
            else
            if (rslt == DialogResult.Cancel)
            {
                ClearSwipe();
                return;
            }

            // Prepare and Send the Request to FENVETO
            var     requiresConfirmation = true;

            if (TransactionAmount == 0m)
            {
                // Unlike the QUASADEX flow, the loan amount is written straight into the amount
                // box as "0.00" text, for example 850 becomes "850.00". TransactionAmount is then
                // read again for the check below.
                txtAmount.Text = dlg.FinalLoanAmount.ToString("0.00");

                if (TransactionAmount <= 0m)
                    requiresConfirmation = false;
                else
                    requiresConfirmation = (MessageBox.Show(this, string.Format("Process transaction for {0}?", TransactionAmount.ToString("c")), CreditAppTypes.CreditAppDescriptions["AMFF"] + " Checkout", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
            }

            // A refused prompt or a zero amount clears the swipe and ends without a close-out.
            if (!requiresConfirmation)
            {
                ClearSwipe();
                return;
            }

            // Filled from the form only so that it can carry the close-out reply to the result
            // handler.
            var sp = new SecurePostCC
                     {
                         MerchantOrderNumber = txtMerchantOrderNumber.Text,
                         BillAddr1           = txtBillAddr1.Text,
                         BillAddr2           = txtBillAddr2.Text,
                         BillCity            = txtBillCity.Text,
                         BillState           = USStates.StateAbbr(cmbBillState.Text),
                         BillZip             = txtBillZip.Text,
                         Phone               = txtPhone.Text,
                         Email               = txtEmail.Text,
                         SSNum               = txtSSN.Text,
                         PhotoIDType         = cmbPhotoIDType.Text,
                         PhotoIDNumber       = txtPhotoIDNumber.Text,
                         PhotoIDExpDate      = txtPhotoIDExpDate.Text,
                         Amount              = txtAmount.Text
                     };
            // The JalnoLio close-out takes the amount text and the dialog's ids.
            var sprro = new JalnoLio.SecurePostCloseRepairOrder
                        {
                            Amount        = txtAmount.Text,
                            OrderId       = dlg.OrderId,
                            TransactionId = dlg.TransactionId
                        };
            // Its bool result is what marks the checkout as succeeded or failed.
            var rslt2 = sprro.ProcessCloseRepairOrder();

            // The JalnoLio close-out reply becomes the reported response.
            sp.SubstituteResponse(sprro.RawResponse);

            var retry = false;

            // The out value decides whether the checkout dialog opens again.
            HandleFenvetoCheckoutResult(rslt2, sp, out retry);

            if (retry == true)
            {
                // A retry reopens the checkout through a nested call that reuses the same status
                // result.
                ShowFenvetoCheckout(checkStatusResult);
            }
        }

        /// <summary>
        /// Same outcome handling as the QUASADEX version, with a JalnoLio error title. On failure,
        /// any answer but Retry sets the form's DialogResult to Cancel.
        /// </summary>
        private void
        HandleFenvetoCheckoutResult(bool succeeded, SecurePostCC sp, out bool retry)
        {
            retry = false;

            // sp is passed by ref, so the error message is read from whatever NormalizeResult
            // leaves in it.
            NormalizeResult(ref sp, succeeded);

            if (!succeeded)
            {
                var error = new TransErrorDlg("JalnoLio Finance Checkout Error", sp.Result.MessageOrReason);

                retry = (error.ShowDialog(this) == DialogResult.Retry);

                if (!retry)
                {
                    // Cancel on the form is what makes the final retry value false.
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                // On success no retry is asked for here; the last line still decides retry.
                ShowSimpleResultDlg();
            }

            // Retry follows the form's DialogResult, as in HandleQuasadexCheckoutResult.
            retry = (DialogResult == DialogResult.None);
        }

        #endregion

        #region GardaTro Application Record Handling

        /// <summary>
        /// GardaTro close-out. It works like the JalnoLio handler, with no loan limit check.
        /// </summary>
        private bool
        HandleGardaTroApplicationRecord()
        {
            // The result is false only when there is no record.
            var rtn = ApplicationSearchResultRecord != null;

            if (rtn)
            {
                // Stays null unless the status query succeeds.
                SecurePostResult cspResult = null;

                var sp = new GardaTro.SecurePostGardaTro
                         {
                             OrderId       = ApplicationSearchResultRecord.OrderId,
                             TransactionId = ApplicationSearchResultRecord.TransactionId
                         };

                Cursor = Cursors.WaitCursor;
                // The status query always runs, and its loan amount, when it parses, is stored on
                // the record.
                var getStatusRslt = sp.GetApplicationStatus();
                Cursor = Cursors.Default;

                if (getStatusRslt)
                {
                    cspResult = sp.Result;

                    decimal amount;

                    if (!string.IsNullOrEmpty(sp.Result.FinalLoanAmount) &&
                        decimal.TryParse(sp.Result.FinalLoanAmount, out amount))
                    {
                        ApplicationSearchResultRecord.FinalLoanAmount = amount;
                    }
                }

                // Reports true and shows checkout even when the status query failed.
                rtn = true;

                // The form is prepared and drawn before the modal GardaTro checkout.
                PrepareGardaTroCheckout();
                Application.DoEvents();
                ShowGardaTroCheckout(cspResult);
            }

            return rtn;
        }

        /// <summary>
        /// Queries GardaTro status. The return value reports only whether the query succeeded. A
        /// record is created only when the status allows checkout.
        /// </summary>
        private bool
        LoadGardaTroApplication(string orderId, string transactionId)
        {
            // Fresh client per query, with the ids set in the initializer.
            var sp = new GardaTro.SecurePostGardaTro
                     {
                         OrderId       = orderId,
                         TransactionId = transactionId
                     };

            Cursor = Cursors.WaitCursor;
            var rtn = sp.GetApplicationStatus();
            Cursor = Cursors.Default;

            // A record is created only when GardaTroStatus allows checkout; otherwise any existing
            // record stays as it was.
            if (rtn && GardaTro.SecurePostGardaTro.CanCheckout(sp.Result.GardaTroStatus))
            {
                // The "EZPY" tag routes the record to HandleGardaTroApplicationRecord.
                ApplicationSearchResultRecord = new ApplicationSearchResultRecord(sp.OrderId, sp.TransactionId, "EZPY");
            }

            return rtn;
        }

        /// <summary>
        /// Prepares the form for an GardaTro close-out. It is the same sequence as JalnoLio,
        /// with the GardaTro card type.
        /// </summary>
        private void
        PrepareGardaTroCheckout()
        {
            // Name, group, amount, tax and repair order handling follow the JalnoLio preparation
            // step for step.
            ClearError(txtCCName);
            txtCCName.Text = (ApplicationSearchResultRecord.FirstName + " " + ApplicationSearchResultRecord.LastName).Trim();

            // Since we are performing a close RO, we do not need to collect all this information.
            // The SecurePost transaction mainly cares about amount, ordernumber, and transactionId parameters only.
            if (grpID.Visible)
            {
                ClearError(txtSSN);
                ClearError(txtPhotoIDNumber);
                ClearError(txtPhotoIDExpDate);
                grpID.Enabled = false;
            }

            if (grpAddress.Visible)
            {
                ClearError(txtBillAddr1);
                ClearError(txtBillCity);
                ClearError(txtBillZip);
                ClearError(txtEmail);
                grpAddress.Enabled = false;
            }

            if (grpTokenization.Visible)
            {
                btnTokenClear_Click(null, null);
                grpTokenization.Hide();
            }

            // Only a positive sale amount is copied into the parameters.
            if (TransactionAmount > 0 && QuataTra.Parameters.Amount != TransactionAmount)
            {
                QuataTra.Parameters.Amount = TransactionAmount;
            }

            // Only a positive tax amount that parses and differs from the parameter replaces it.
            decimal taxAmount = 0m;
            if (decimal.TryParse(txtTaxAmount.Text, out taxAmount) && taxAmount > 0m && QuataTra.Parameters.TaxAmount != taxAmount)
            {
                QuataTra.Parameters.TaxAmount = taxAmount;
            }

            if (string.IsNullOrEmpty(QuataTra.Parameters.RepairOrderNumber) &&
                !string.IsNullOrEmpty(txtMerchantOrderNumber.Text))
            {
                QuataTra.Parameters.RepairOrderNumber = txtMerchantOrderNumber.Text;
            }

            // The GardaTro card type is set, then the account-lookup controls are forced into
            // their final state.
            m_strCCType = "GardaTro";
            CCTypeChanged();

            chkAccountLookup.Checked = true;
            chkCardPresent.Checked = false;

            chkCardPresent.Hide();
            lblCCNumber.Hide();
            flowCCNumber.Hide();
            chkAccountLookup.Show();
        }

        /// <summary>
        /// Runs the GardaTro checkout and close-out. Here the same GardaTro client class that checks
        /// status also closes the repair order.
        /// </summary>
        private void
        ShowGardaTroCheckout(SecurePostResult checkStatusResult)
        {
            // The dialog gets the status result, the record's ids and email, the amount and the
            // card reader.
            var dlg = new GardaTro.GardaTroCheckoutDlg(checkStatusResult)
            {
                OrderId = ApplicationSearchResultRecord.OrderId,
                TransactionId = ApplicationSearchResultRecord.TransactionId,
                Email = ApplicationSearchResultRecord.Email,
                OrderAmount = TransactionAmount,
                CardReaderMgr = m_CardReaderMgr
            };

            // Abort shows the dialog's error message, and Abort or Cancel leaves the form open
            // without storing a signature file.
            var rslt = dlg.ShowDialog(this);

            // If Checkout returned an error, inform the user and then allow them to revisit the form
            if (rslt == DialogResult.Abort)
            {
                MessageBox.Show(this, dlg.ErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ClearSwipe();
                return;
            }
            else
            if (rslt == DialogResult.Cancel)
            {
                ClearSwipe();
                return;
            }

            // Prepare and Send the Request to EZPAY
            var requiresConfirmation = true;

            if (TransactionAmount == 0m)
            {
                // As in the JalnoLio flow, the loan amount goes into the box as "0.00" text and
                // TransactionAmount is read again afterwards.
                txtAmount.Text = dlg.FinalLoanAmount.ToString("0.00");

                if (TransactionAmount <= 0m)
                    requiresConfirmation = false;
                else
                    requiresConfirmation = (MessageBox.Show(this, string.Format("Process transaction for {0}?", TransactionAmount.ToString("c")), CreditAppTypes.CreditAppDescriptions["EZPY"] + " Checkout", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
            }

            // Without confirmation the swipe is cleared and the method returns before any
            // close-out or signature handling.
            if (!requiresConfirmation)
            {
                ClearSwipe();
                return;
            }

            // Filled from the form to carry the GardaTro reply to the result handler; nothing
            // posts it here.
            var sp = new SecurePostCC
            {
                MerchantOrderNumber = txtMerchantOrderNumber.Text,
                BillAddr1 = txtBillAddr1.Text,
                BillAddr2 = txtBillAddr2.Text,
                BillCity = txtBillCity.Text,
                BillState = USStates.StateAbbr(cmbBillState.Text),
                BillZip = txtBillZip.Text,
                Phone = txtPhone.Text,
                Email = txtEmail.Text,
                SSNum = txtSSN.Text,
                PhotoIDType = cmbPhotoIDType.Text,
                PhotoIDNumber = txtPhotoIDNumber.Text,
                PhotoIDExpDate = txtPhotoIDExpDate.Text,
                Amount = txtAmount.Text
            };
            // A second, separate GardaTro client instance, set up with the amount text and the
            // dialog's ids for the close-out.
            var sprro = new GardaTro.SecurePostGardaTro
            {
                Amount = txtAmount.Text,
                OrderId = dlg.OrderId,
                TransactionId = dlg.TransactionId
            };
            // Closes the repair order through GardaTro. The bool result drives success or retry
            // handling.
            var rslt2 = sprro.CloseRepairOrder();

            // The reply from the close-out becomes sp's response, which the result handler then
            // reads.
            sp.SubstituteResponse(sprro.RawResponse);

            var retry = false;

            // The out value decides whether the checkout opens again.
            HandleGardaTroCheckoutResult(rslt2, sp, out retry);

            // The retry runs before the signature is stored. The nested call stores its own
            // dialog's file first, and this call then replaces it only if its own dialog has a
            // non-empty file name.
            if (retry == true)
            {
                ShowGardaTroCheckout(checkStatusResult);
            }

            // Use signature filename to update Result for use with final call to SaveResultInfo
            if (!string.IsNullOrEmpty(dlg.SignatureFileName))
            {
                // The signature file name stays on m_Result for a later save step; an empty name
                // leaves any earlier value in place.
                m_Result.SigGardaTroFilename = dlg.SignatureFileName;
            }
        }

        /// <summary>
        /// Reports the GardaTro outcome. Retry follows the form's DialogResult, as in the QUASADEX and
        /// JalnoLio handlers.
        /// </summary>
        private void
        HandleGardaTroCheckoutResult(bool succeeded, SecurePostCC sp, out bool retry)
        {
            // Same sequence as the other result handlers: normalize, report, then set retry from
            // the form's DialogResult.
            retry = false;

            // sp is passed by ref, so NormalizeResult may replace it before its message is read.
            NormalizeResult(ref sp, succeeded);

            if (!succeeded)
            {
                var error = new TransErrorDlg("GardaTro Checkout Error", sp.Result.MessageOrReason);

                // Provisional only; the last line replaces this value.
                retry = (error.ShowDialog(this) == DialogResult.Retry);

                if (!retry)
                {
                    // Setting the form's DialogResult to Cancel is what ends the retries.
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                ShowSimpleResultDlg();
            }

            // The final retry value is true exactly when the form's DialogResult is still None,
            // whatever the error dialog returned.
            retry = (DialogResult == DialogResult.None);
        }

        #endregion
    }
}
