/*
 * Handles the card reader's online-authorization request for NorleTra promotional sales and loads
 * the list of open loan applications. OnlineAuthRequestHandler records the swipe and checks the
 * selected promotion's minimum. It then either answers the reader at once or hands off through
 * BeginInvoke to PromptNorleTraConsent, PreProcessNorleTra and PromptNorleTraPromoDisclosure. That
 * chain runs the sale before the reader is answered and voids it if the customer refuses the
 * disclosure. Answers to the reader go through InvokeOnlineAuthResult, which queues
 * SendOnlineAuthResult, except the approval after the disclosure, which is sent directly.
 * InitOpenLoans starts an asynchronous fetch whose completion parses the XML into m_loanOpenApps
 * and relabels the open-loans button.
 */
using IxtaNia.NorleTra;
using IxtaNia.CardIdInfo;
using IxtaNia.com.talmetro.trans;
using IxtaNia.JsonApi.Request;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxtaNia
{
    internal partial class CreditCardSaleDlg : Form
    {
      /// <summary>
      /// Carries one answer for the card reader. The helpers below use four combinations: approval
      /// (processed, accepted, no code), cancel (processed, not accepted, CancelCode), decline
      /// (processed, not accepted, null) and error (not processed, not accepted, ErrorCode).
      /// </summary>
      private class SendOnlineAuthResultEventArgs : EventArgs
      {
        public const string ErrorCode = "ERR";
        public const string CancelCode = "CANC";
        public bool Processed;
        public bool Accepted;
        public string ApprovalCode;
        public SendOnlineAuthResultEventArgs()
        {
          Processed = false;
          Accepted = false;
          ApprovalCode = null;
        }

        public SendOnlineAuthResultEventArgs(bool processed, bool accepted, string approvalCode)
        {
          Processed = processed;
          Accepted = accepted;
          ApprovalCode = approvalCode;
        }
      }

      /// <summary>
      /// Lets a message string travel through BeginInvoke to NorleTraErrorMessageBox.
      /// </summary>
      private class ErrorMessageEventArgs : EventArgs
      {
        public string ErrorMessage;

        public ErrorMessageEventArgs(string errorMessage)
        {
          ErrorMessage = errorMessage;
        }
      }

        /// <summary>
        /// Consent is needed only for a NorleTra card with a visible, selected promotion whose
        /// minimum amount is above zero.
        /// </summary>
        private bool IsNorleTraPromoConsentRequired()
        {
            var retVal = false;
            if (m_strCCType == "NorleTra" && this.comboPromoCodes.Visible && this.comboPromoCodes.SelectedItem != null)
            {
                var promoCode = this.m_CardIdInfo.GetPromoCode((ComboBoxKeyValuePair<string, string>)this.comboPromoCodes.SelectedItem);
                retVal = promoCode != null && promoCode.Amount > 0.0M;
            }
            return retVal;
        }

        /// <summary>
        /// The form amount must validate and the reader must support pin pad prompts before the
        /// consent rule in IsNorleTraPromoConsentRequired is even asked. When requestingSig is true
        /// a signature pad must also be available; the default false skips that check.
        /// </summary>
        private bool SupportsNorleTraPromoConsent(bool requestingSig = false)
        {
            if (m_strCCType == "NorleTra" && ValidateFormPromoCodeAmount() && m_CardReaderMgr.SupportsPinPadPrompts)
            {
                if (!requestingSig || IsSigPadAvailable())//only applicable for consent for promo disclosure 
                    return IsNorleTraPromoConsentRequired();
            }

            return false;
        }

        /// <summary>
        /// Builds a fresh SwipeResult from the reader's event so nothing from an earlier swipe
        /// carries over, then decides the reader's answer. With no swipe data the reader gets an
        /// error at once. A selected NorleTra promotion with a positive minimum either cancels,
        /// when the amount is too low, or defers the answer to the consent chain when the pin pad
        /// can prompt. Every other case is approved straight away, including a promotion on a
        /// reader without pin pad prompts.
        /// </summary>
        private void OnlineAuthRequestHandler(object sender, OnlineAuthorizationEventArgs e)
        {
            //Synchronize changes between the requests
            m_SwipeResult = new SwipeResult();
            m_SwipeResult.Amount = e.Amount;
            m_SwipeResult.Cashback = e.Cashback;
            m_SwipeResult.Total = e.Total;
            m_SwipeResult.EPB = e.EPB;
            m_SwipeResult.KSN = e.KSN;
            m_SwipeResult.Track1 = e.Track1;
            m_SwipeResult.Track2 = e.Track2;
            m_SwipeResult.Track3 = e.Track3;
            m_SwipeResult.SwipeData = e.SwipeData;
            // Success means only that SwipeData is non-empty; the tracks and key fields are not
            // checked.
            m_SwipeResult.Succeeded = !string.IsNullOrEmpty(m_SwipeResult.SwipeData);

            if (!m_SwipeResult.Succeeded)
            {
                InvokeOnlineAuthErrorResult();
                return;
            }

            bool bDelayForConsent = false;
            if (m_CardReaderMgr.CardTypeLookupResult != null)
            {
                // Takes its own copy of the manager's lookup result, so later changes in the
                // manager do not alter the one kept for this sale.
                m_CardTypeLookupResult = new Dictionary<string, string>(m_CardReaderMgr.CardTypeLookupResult);
            }
            HandleSwipeData(m_SwipeResult.Amount, m_SwipeResult.Cashback, true);
            // Unlike IsNorleTraPromoConsentRequired, this check does not look at whether the
            // combo is visible.
            if (m_strCCType == "NorleTra" && this.comboPromoCodes.SelectedItem != null)
            {
                var promoCode = this.m_CardIdInfo.GetPromoCode((ComboBoxKeyValuePair<string, string>)this.comboPromoCodes.SelectedItem);
                if (promoCode != null && promoCode.Amount > 0.0M)
                {
                    // The minimum is checked against Amount, so cashback does not count towards it.
                    if (m_SwipeResult.Amount < promoCode.Amount)
                    {
                        InvokeNorleTraErrorMessageBox("Promotion requires a minimum order amount of $" + promoCode.Amount.ToString("0"));
                        InvokeOnlineAuthCancelResult();
                        // Here the flag only stops the approval below; the cancel has already been
                        // queued.
                        bDelayForConsent = true;
                    }
                    else if (m_CardReaderMgr.SupportsPinPadPrompts)
                    {
                        // Queued rather than called, so this handler returns first; the reader's
                        // answer is sent later by the consent chain.
                        BeginInvoke(new EventHandler(PromptNorleTraConsent));
                        bDelayForConsent = true;
                    }
                }
            }

            if (!bDelayForConsent)
            {
                //We are done if the PromoCode stuff does not apply
                InvokeOnlineAuthResult(true, true, null);
            }
        }

        /// <summary>
        /// Asks for consent on the pin pad. Agreement queues the pre-processing sale. Refusal
        /// cancels the reader's request when a successful swipe is recorded; otherwise the
        /// promotion selection is reset to the first entry instead.
        /// </summary>
        private void PromptNorleTraConsent(object sender, EventArgs e)
        {
            bool consentAgreed = false;
            string consentResponse = null;

            m_CardReaderMgr.PromptTermsAgreement(this, NorleTraeConsent, out consentAgreed, out consentResponse);
            if (consentAgreed)
            {
                BeginInvoke(new EventHandler(PreProcessNorleTra));
            }
            else if (m_SwipeResult.Succeeded)
            {
                InvokeOnlineAuthCancelResult();
            }
            else
            {
                comboPromoCodes.SelectedIndex = 0;
            }
        }
      
        /// <summary>
        /// Runs the NorleTra sale synchronously before the reader is answered. An accepted sale is
        /// marked pre-processed, and the reader keeps waiting until the disclosure prompt. An error
        /// or decline answers the reader only on the swipe path and shows m_Result's detail or
        /// decline message. If PrepareTransaction fails, the reader gets a cancel on the swipe path
        /// and errorMsg is not shown.
        /// </summary>
        private void PreProcessNorleTra(object sender, EventArgs e)
        {
            string errorMsg = null;
            SecurePostCC trans = new SecurePostCC(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID,
                                                            QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
            if (PrepareTransaction(ref trans, out errorMsg))
            {
                Logger.Log("Sale (NorleTra)");
                Cursor = Cursors.WaitCursor;
                bool bSuccess = trans.ProcessSale();
                Cursor = Cursors.Default;

                // Fills m_Result from the transaction; the checks below read m_Result, not trans.
                NormalizeResult(ref trans, bSuccess);

                if (m_Result.Accepted)
                {
                    m_bPreProcessedSale = true;
                    BeginInvoke(new EventHandler(PromptNorleTraPromoDisclosure));
                }
                else if (m_Result.Error)
                {
                    if (m_SwipeResult.Succeeded)
                    {
                        InvokeOnlineAuthErrorResult();
                    }
                    InvokeNorleTraErrorMessageBox(m_Result.Detail);
                }
                else
                {
                    if (m_SwipeResult.Succeeded)
                    {
                        InvokeOnlineAuthDeclineResult();
                    }
                    InvokeNorleTraErrorMessageBox(m_Result.DeclineMessage);
                }
             }
             else if (m_SwipeResult.Succeeded)
             {
                InvokeOnlineAuthCancelResult();
             }
        }

        /// <summary>
        /// The cast gives the method group a concrete delegate type, which BeginInvoke's Delegate
        /// parameter needs; the box then shows after the current handler returns.
        /// </summary>
        private void InvokeNorleTraErrorMessageBox(string error)
        {
            this.BeginInvoke((EventHandler<ErrorMessageEventArgs>)
                     NorleTraErrorMessageBox, this, new ErrorMessageEventArgs(error));
        }

        /// <summary>
        /// Shows the message text in e; with no text, the dialog shows the current result.
        /// </summary>
        private void NorleTraErrorMessageBox(object sender, ErrorMessageEventArgs e)
        {
            ClearSwipe();
            if (!string.IsNullOrEmpty(e.ErrorMessage))
                MessageBox.Show(this, e.ErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                ShowSimpleResultDlg();
        }

        /// <summary>
        /// Rolls back the pre-processed sale using m_Result's transaction and order IDs. The swipe
        /// is cleared and m_Result reset whether or not the void succeeds.
        /// </summary>
        private void VoidNorleTraPreProcess(object sender, EventArgs e)
        {
            var trans = new SecurePostCC(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID,
                                     QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);

            // Prefers the swiped total; otherwise the amount box is used. Example: Total 125.5
            // gives "125.50", and an unparsable box leaves amount 0 and sends "0.00".
            if (m_SwipeResult.Total > 0.0M)
            {
                trans.Amount = m_SwipeResult.Total.ToString("0.00");
            }
            else
            {
                decimal amount;
                decimal.TryParse(txtAmount.Text, out amount);
                trans.Amount = amount.ToString("0.00");
            }

            if (!trans.ProcessVoid(m_Result.TransactionID, m_Result.OrderID))
            {
                string message = string.Format("There was a problem rolling back the previous transaction.\nPlease contact support.\nRef: {0}/{1}",
                                                                               m_Result.OrderID, m_Result.TransactionID);
                MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ClearSwipe();
            m_Result.Reset();
        }

        /// <summary>
        /// Replaces each "[]" with the three characters backslash, n and space, because the escaped
        /// literal yields a backslash, not a line break. It also strips double quotes, and null or
        /// empty text returns unchanged. Example: Pay "now"[]Terms becomes Pay now\n Terms.
        /// </summary>
        private string CleanupNorleTraPromoDisclosure(string terms)
        {
            if (!string.IsNullOrEmpty(terms))
            {
                terms = terms.Replace("[]", "\\n ");
                terms = terms.Replace("\"", string.Empty);
            }
            return terms;
        }
        
        /// <summary>
        /// On agreement, SignatureOptional is set to false in the shared parameters and the reader
        /// is approved directly, with the pre-processed TransactionID as the approval code. A card
        /// number of 16 or more digits then also runs the keyed signature steps. Refusal opens
        /// DisclosureDisagreementDlg, where any result other than Retry cancels the reader's
        /// request on the swipe path and voids the pre-processed sale.
        /// </summary>
        private void PromptNorleTraPromoDisclosure(object sender, EventArgs e)
        {
            bool consentAgreed = false;
            string consentResponse = null;

            var terms = CleanupNorleTraPromoDisclosure(m_Result.Terms);
            m_CardReaderMgr.PromptTermsAgreement(this, terms, out consentAgreed, out consentResponse);
            if (consentAgreed)
            {
                QuataTra.Parameters.SignatureOptional = false;
                m_CardReaderMgr.SendOnlineAuthResult(true, true, m_Result.TransactionID);
                if (Validation.DigitsOnly(txtCCNumber.Text).Length >= 16)
                {
                    BeginInvoke(new EventHandler(NorleTraKeyedEndTransaction));
                }
            }
            else
            {
                var dlg = new DisclosureDisagreementDlg();
                if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.Retry)
                {
                    //Pop again, spec says this way they can click OK without consenting
                    BeginInvoke(new EventHandler(PromptNorleTraPromoDisclosure));
                }
                else //Ok
                {
                    if (m_SwipeResult.Succeeded)
                    {
                        InvokeOnlineAuthCancelResult();
                    }
                    //If we generated a result, void it
                    BeginInvoke(new EventHandler(VoidNorleTraPreProcess));
                }
            }
        }

        /// <summary>
        /// Signature steps for a keyed sale. A required NorleTra signature is requested once,
        /// then the flag is cleared.
        /// </summary>
        private void NorleTraKeyedEndTransaction(object sender, EventArgs e)
		{
            if (m_bRequireNorleTraSig)
            {
                RequestSig();
                m_bRequireNorleTraSig = false;
            }
            CheckForRequiredSig();
            CaptureSignature();
            PopulateSigIfAvail();
            UploadSignature();
            ShowSimpleResultDlg();
        }

        private void InvokeOnlineAuthCancelResult()
        {
            InvokeOnlineAuthResult(true, false, SendOnlineAuthResultEventArgs.CancelCode);
        }

        private void InvokeOnlineAuthDeclineResult()
        {
            InvokeOnlineAuthResult(true, false, null);
        }

        private void InvokeOnlineAuthErrorResult()
        {
            InvokeOnlineAuthResult(false, false, SendOnlineAuthResultEventArgs.ErrorCode);
        }

        /// <summary>
        /// Queues the answer so the reader call runs from the form's message loop after the current
        /// handler returns.
        /// </summary>
        private void InvokeOnlineAuthResult(bool processed, bool accepted, string approvalCode)
        {
            var args = new SendOnlineAuthResultEventArgs(processed, accepted, approvalCode);
            this.BeginInvoke((EventHandler<SendOnlineAuthResultEventArgs>)
                     SendOnlineAuthResult, this, args);
        }

        /// <summary>
        /// Any answer that is not an approval also calls ClearSwipe, so cancel, decline and error
        /// all reset the swipe.
        /// </summary>
        private void SendOnlineAuthResult(object sender, SendOnlineAuthResultEventArgs e)
        {
            m_CardReaderMgr.SendOnlineAuthResult(e.Processed, e.Accepted, e.ApprovalCode);
            if (!e.Accepted)
            {
                ClearSwipe();
            }
        }

        /// <summary>
        /// True only for a license-fee customer with at least one of the four listed credit app
        /// codes permitted; the check stops at the first permitted code.
        /// </summary>
        protected bool AcctSupportsLoans()
        {
            return (DalvoNo.Settings.LicenseFeeCustomer &&
                    (DalvoNo.Settings.IsCreditAppPermitted("ACMA") ||
                     DalvoNo.Settings.IsCreditAppPermitted("CFSS") ||
                     DalvoNo.Settings.IsCreditAppPermitted("AMFF") ||
                     DalvoNo.Settings.IsCreditAppPermitted("EZPY")));
        }

        /// <summary>
        /// The fetch is queued only when the button is shown, so accounts without loan support
        /// never call the service.
        /// </summary>
        private void InitOpenLoans()
        {
            btnOpenLoans.Visible = AcctSupportsLoans();
            if (btnOpenLoans.Visible)
            {
                BeginInvoke(new EventHandler(FetchOpenLoans));
            }
        }

        private void btnOpenLoans_Click(object sender, EventArgs e)
        {
            try
            {
                // m_loanOpenApps stays null until a fetch parses, so a click before the result
                // arrives shows the no-loans message.
                if (m_loanOpenApps == null || m_loanOpenApps.Count == 0)
                {
                    MessageBox.Show(this,
                                    "There are no open loans at this time.",
                                    "Open Loans",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
                else
                {
                    using (LoanOpenAppsDlg dlg = new LoanOpenAppsDlg(m_loanOpenApps))
                    {
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            ApplicationSearchResultRecord appRecord = dlg.SelectedRecord;
                            if (appRecord != null)
                            {
                                ClearSwipe();
                                // Lets pending UI messages run so the cleared state is processed
                                // before the selected application is loaded.
                                Application.DoEvents();
                                ApplicationSearchResultRecord = appRecord;
                                HandleApplicationRecord();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog or while loading the record resets the swipe and
                // signature and returns focus to the swipe button.
                Logger.Error(Logger.FlattenException(ex));
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ClearSwipe();
                m_SignaturePadMgr.ClearSig();
                btnSwipe.Focus();
            }
        }

        /// <summary>
        /// Only starts the request; the count and button label are set in
        /// LoanOpenApplicationsCompleted. The handler is attached before the call so the completion
        /// cannot be missed, and each fetch uses its own service object.
        /// </summary>
        private void FetchOpenLoans(object sender, EventArgs e)
        {
            // create the message
            var loanRequest = new IxtaNia.com.talmetro.trans.MerchantInfo();
            loanRequest.acctid = QuataTra.Parameters.ATSID;
            loanRequest.subid = QuataTra.Parameters.GALVEFENSubID;
            loanRequest.merchantpin = QuataTra.Parameters.MerchantPIN;
            Logger.Trace("LoanOpenApplications: {0}/{1}...", QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID);

            UIDLLService service = new UIDLLService();

            service.loanOpenApplicationsCompleted +=
                new IxtaNia.com.talmetro.trans.loanOpenApplicationsCompletedEventHandler(
                    LoanOpenApplicationsCompleted);

            service.loanOpenApplicationsAsync(loanRequest);

            return;
        }

        /// <summary>
        /// An error, an empty result or any status other than exactly "Accepted:" (colon included)
        /// is logged and leaves the button text and m_loanOpenApps unchanged.
        /// </summary>
        private void LoanOpenApplicationsCompleted(object sender,
                           com.talmetro.trans.loanOpenApplicationsCompletedEventArgs e)
        {
            // did an error occur

            if (e.Error != null)
            {
                Logger.Error(e.Error.Message);
                return;   // not worrying about cancelled event - no cancel button to bring it up
            }

            if (e.Result == null)
            {
                Logger.Warning("LoanOpenApplications Null Response");
                return;
            }

            IxtaNia.com.talmetro.trans.responseDetails response = e.Result;

            if (response.status != "Accepted:")
            {
                Logger.Warning("LoanOpenApplications: " + response.status);
                return;
            }

            int openCount = ParseLoanOpenApplications(response.additionaldetails);
            // Example: 1234 open records gives "1,234 Open Loans...", and zero gives "0 Open
            // Loans...".
            btnOpenLoans.Text = openCount.ToString("#,##0") + " Open Loans...";

            // When the JSON request's transaction type is CHECKOUTOPENLOANS in any letter case,
            // the open-loans dialog opens by itself, as if the button were clicked.
            if (IxtaNia.DraviLio.IsJson && DraviLioRequest.Request != null && !string.IsNullOrEmpty(DraviLioRequest.Request.transactionType) && DraviLioRequest.Request.transactionType.ToUpper() == "CHECKOUTOPENLOANS")
            {
                 BeginInvoke(new EventHandler(btnOpenLoans_Click));
            }
        }

        /// <summary>
        /// Parses records under a Results root into m_loanOpenApps and returns their count. If
        /// loading or parsing throws, the error is logged and any collection from an earlier fetch
        /// is kept, so its count is returned; with none, the result is 0.
        /// </summary>
        private int ParseLoanOpenApplications(string xml)
        {
            try
            {
                // parse the XML result
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // With no resolver, external entities and DTDs are not fetched while the text
                // loads.
                xmlDoc.XmlResolver = null;

                xmlDoc.LoadXml(xml);
                Logger.Trace("LoanOpenApplications: " + xml);

                System.Xml.XmlNodeList nodes = xmlDoc.SelectNodes("Results/Record");
                m_loanOpenApps = new LoanOpenApplications(nodes);
            }
            catch (Exception ex)
            {
                Logger.Error("LoanOpenApplications: exception: " + ex.Message);
            }

            if (m_loanOpenApps != null)
            {
                return m_loanOpenApps.Count;
            }
            else
            {
                return 0;
            }
        }
    }
}
