/*
 * Offers the customer a credit application before card payment and then fills or redirects the
 * sale dialog from the outcome. QueryCreditAppPopup builds a slash-separated parameter string from
 * the billing fields and launches the credit facility through CreditTierPrompter. It then branches
 * on the returned application name: a tier-one approval goes through an account lookup into
 * PopulateParams; Ralnetra and GardaTro load an application after a status call or an update
 * dialog; Quasadex and Fenveto hand a record to their handlers; any other name copies the
 * applicant's fields back into the form. The methods share form state such as m_strCCType,
 * m_Result, m_CardIdInfo and QuataTra.Parameters, so a card type change is followed by
 * CCTypeChanged and a promo or terms prompt. The rest handles promo code selection, tax, cashback
 * and VAC visibility, fleet card prompt rows, expiry checks, clearing swipe state and extending
 * the expiry year list.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Data;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

using IxtaNia.Axiom.Enrollment;
using IxtaNia.CardIdInfo;
using IxtaNia.Ralnetra;
using IxtaNia.CreditFacility;
using IxtaNia.GardaTro;
using IxtaNia.QUASADEX;

namespace IxtaNia
{
	internal partial class CreditCardSaleDlg : Form
    {
        /// <summary>
        /// Event handler that runs the whole credit application flow. Most branches return early
        /// once they have handed the sale to their own loader; reaching the end of the method means
        /// the form was either filled by the generic branch or left as it was.
        /// </summary>
        private void QueryCreditAppPopup(object sender, EventArgs e)
        {
            // Starts from the session's input string, so each billing field is appended after the
            // parameters the dialog was opened with. Each field adds "/Key:value" only when its
            // text is non-empty, so blank fields send nothing.
            string creditParams = IxtaNia.QuataTra.Parameters.InputString;
            SecurePostResult result = null;
            SecurePostCreditApp app = null;
            string error = String.Empty;
            bool doCreditApp = false;

            if (!String.IsNullOrEmpty(txtCCName.Text))
            {
                string firstName;
                string lastName;

                // Only runs when the name box has text; whatever SplitName puts into the two out
                // values is appended as FirstName and LastName.
                Validation.SplitName(txtCCName.Text, out firstName, out lastName);

                creditParams += "/FirstName:" + firstName;
                creditParams += "/LastName:" + lastName;
            }

            if (!String.IsNullOrEmpty(txtBillAddr1.Text))
                creditParams += "/Address1:" + txtBillAddr1.Text;

            if (!String.IsNullOrEmpty(txtBillAddr2.Text))
                creditParams += "/Address2:" + txtBillAddr2.Text;

            if (!String.IsNullOrEmpty(txtBillCity.Text))
                creditParams += "/City:" + txtBillCity.Text;

            if (!String.IsNullOrEmpty(txtBillCity.Text))
                creditParams += "/City:" + txtBillCity.Text;

            // The state combo holds a display name, which is turned into an abbreviation; when
            // that abbreviation is empty, no State key is sent.
            string bstateAbbrev = USStates.StateAbbr(cmbBillState.Text);

            if (!String.IsNullOrEmpty(bstateAbbrev))
                creditParams += "/State:" + bstateAbbrev;

            if (!String.IsNullOrEmpty(txtBillZip.Text))
                creditParams += "/Zip:" + txtBillZip.Text;

            // The trigger flag is cleared here, before any configured app is checked, so it is
            // reset even when no application runs or the user says no.
            m_bTriggerCreditAppPopup = false;

            // With no configured credit apps, doCreditApp stays false and the handler ends without
            // showing anything.
            string[] creditApps = CreditAppUtil.ConfigureCreditApps(false);
            if ((creditApps.Length > 0))
            {
                // On a reader that can prompt, the customer's answer on the pin pad decides
                // whether the application runs.
                if (m_CardReaderMgr.SupportsPinPadPrompts)
                {
                    string[] msgDetails = { "Would you like to apply for financing?", " ", "It only takes a few minutes to get an instant", "decision." };
                    doCreditApp = m_CardReaderMgr.PromptForConfirmationWithDetails(this, "Prompting for Financing", "Apply For Financing", msgDetails);
                }
                else
                {
                    // Without pin pad prompts, nobody is asked and the application is launched
                    // directly.
                    doCreditApp = true;
                }
            }

            if (doCreditApp)
            {
                string appName = String.Empty;
                // The prompter is given the card reader manager so it can prompt on the same
                // device; creditParams is passed by ref and may be changed by the facility.
                CreditTierPrompter tierPrompter = new CreditTierPrompter(m_CardReaderMgr);
                tierPrompter.LaunchCreditFacility(this, creditApps, true, ref creditParams, out error, true);
                // An empty error means the facility completed; the outcome is then read from the
                // prompter's Last* properties. A non-empty error is only shown in the message box
                // at the end.
                if (String.IsNullOrEmpty(error))
                {
                    result = tierPrompter.LastCreditAppResult;
                    app = tierPrompter.LastCreditApplication;
                    appName = tierPrompter.LastAppName;

                    if ((result != null) && (app != null))
                    {
                        // PopulateParameters runs before any branch reads applicant fields such as
                        // SSNum, Zip or the name parts.
                        app.PopulateParameters();

                        if (!String.IsNullOrEmpty(appName) && CreditAppUtil.AppIsDesiredTier(appName, CreditAppTier.ONE))
                        {
                            // Credit app approved, make the account lookup and populate customer data and proceed to credit card prompts
                            // If declined return to form
                            if (result.Accepted)
                            {
                                // Tier one: only an accepted application reaches the lookup, which
                                // is keyed by app name, SSN and zip. The form is filled only when
                                // both the lookup call and its result succeed; any other outcome
                                // falls out of the method with the form unchanged.
                                SecurePostAcctLookup lookup = new SecurePostAcctLookup();
                                if (lookup.AccountLookup(appName, app.SSNum, app.Zip))
                                {
                                    if (lookup.Result.Accepted)
                                    {
                                        PopulateParams(sender, e, result, app, lookup);

                                        return;
                                    }
                                }
                            }
                        }
                        else if (!String.IsNullOrEmpty(appName) && CreditAppUtil.IsRalnetra(appName))
                        {
                            // If accepted, then prompt the user to enter in order total, if it has not been set via the input string,
                            //      which will trigger the API that will need fields from the lookup, along with an item count and the lease term integer value

                            if (result.Accepted)
                            {
                                // For an accepted Ralnetra application, UpdateRepairOrderAccepted
                                // picks the path: a direct status call, or the update repair order
                                // dialog.
                                if (tierPrompter.UpdateRepairOrderAccepted)
                                {
                                    // The status call reuses the order and transaction IDs from
                                    // the credit result; the application is loaded only when the
                                    // call succeeds and its result is accepted.
                                    SecurePostRalnetra postRalnetra = new SecurePostRalnetra();

                                    postRalnetra.OrderId = result.OrderID;
                                    postRalnetra.TransactionId = result.TransactionID;
                                    if (postRalnetra.ProcessGetApplicationStatus() && postRalnetra.Result.Accepted)
                                    {
                                        LoadRalnetraApplication(postRalnetra.OrderId, postRalnetra.TransactionId);
                                        return;
                                    }
                                }
                                else
                                {
                                    // The dialog is seeded from a UI copy of the result, and the
                                    // application is loaded with whatever order and transaction
                                    // IDs the dialog holds after it closes, whatever way it was
                                    // closed.
                                    SecurePostUIResult postUiResult = new SecurePostUIResult();
                                    postUiResult.Init(result);
                                    Ralnetra.UpdateRepairOrderDlg updateRo = new Ralnetra.UpdateRepairOrderDlg(ref postUiResult);
                                    updateRo.OrderId = postUiResult.OrderID;
                                    updateRo.TransactionId = postUiResult.TransactionID;
                                    updateRo.LeaseNumber = postUiResult.LeaseNumber;

                                    // Shown modally, so LoadRalnetraApplication waits until the
                                    // user has finished with the dialog.
                                    updateRo.ShowDialog(this);

                                    LoadRalnetraApplication(updateRo.OrderId, updateRo.TransactionId);
                                    return;
                                }
                                
                            }

                            // Ralnetra always returns here, so a declined Ralnetra application never
                            // reaches the generic field fill.
                            return;
                        }
                        else if (!String.IsNullOrEmpty(appName) && CreditAppUtil.IsQuasadex(appName))
                        {
                            // The result is stored in m_Result and its IDs copied into the shared
                            // parameters before acceptance is checked, so a declined Quasadex
                            // application still leaves its IDs there.
                            m_Result = new SecurePostUIResult();
                            m_Result.Init(result);

                            QuataTra.Parameters.OrderID = m_Result.OrderID;
                            QuataTra.Parameters.TransID = m_Result.TransactionID;

                            if (result.Accepted)
                            {

                                // For an accepted application, immediate swipe is turned off
                                // before the loyalty question and the Quasadex handler run.
                                QuataTra.Parameters.SwipeImmediate = false;

                                // retrieve CardIdInfo based on search results
                                QueryAxiom();

                                // The record pairs the populated application with the stored IDs;
                                // HandleQuasadexApplicationRecord reads it from the
                                // ApplicationSearchResultRecord property.
                                ApplicationSearchResultRecord = new ApplicationSearchResultRecord(app, m_Result.OrderID, m_Result.TransactionID);
                                HandleQuasadexApplicationRecord();
                                return;
                            }
                        }
                        else if (!String.IsNullOrEmpty(appName) && CreditAppUtil.IsFenveto(appName))
                        {
                            // Same as the Quasadex branch, minus the loyalty query; the IDs are
                            // copied into parameters even for a decline.
                            m_Result = new SecurePostUIResult();
                            m_Result.Init(result);

                            QuataTra.Parameters.OrderID = m_Result.OrderID;
                            QuataTra.Parameters.TransID = m_Result.TransactionID;

                            if (result.Accepted)
                            {
                                QuataTra.Parameters.SwipeImmediate = false;

                                // Only reached when accepted; the record is then handled by
                                // HandleFenvetoApplicationRecord.
                                ApplicationSearchResultRecord = new ApplicationSearchResultRecord(app, m_Result.OrderID, m_Result.TransactionID);
                                HandleFenvetoApplicationRecord();
                                return;
                            }
                        }
                        else if (!String.IsNullOrEmpty(appName) && CreditAppUtil.IsGardaTro(appName))
                        {
                            // If accepted, pull the order id and transaction id and immediately make the Application Status call
                            // If that is accepted, import the application and process the sale with the band card number
                            // If the Application Status call is not accepted, inform the user of the result and imports the application as is and processes the sale same as if the lookup had been used.
                            if (!result.Accepted)
                                return;

                            // A declined GardaTro application has already returned above. With
                            // UpdateRepairOrderAccepted set, the status call must succeed and be
                            // accepted to load the application; otherwise the method ends without
                            // loading anything.
                            if (tierPrompter.UpdateRepairOrderAccepted)
                            {
                                // Uses the credit result's order and transaction IDs for the
                                // status call.
                                SecurePostGardaTro postGardaTro = new SecurePostGardaTro();

                                postGardaTro.OrderId = result.OrderID;
                                postGardaTro.TransactionId = result.TransactionID;
                                if (postGardaTro.GetApplicationStatus() && postGardaTro.Result.Accepted)
                                {
                                    LoadGardaTroApplication(postGardaTro.OrderId, postGardaTro.TransactionId);
                                    return;
                                }
                            }
                            else
                            {
                                // Without a repair order update, the GardaTro dialog is seeded
                                // from a UI copy of the result, and the application is loaded with
                                // the IDs the dialog holds when it closes.
                                SecurePostUIResult postUiResult = new SecurePostUIResult();
                                postUiResult.Init(result);
                                GardaTro.UpdateRepairOrderDlg updateRo = new GardaTro.UpdateRepairOrderDlg(ref postUiResult);
                                updateRo.OrderId = postUiResult.OrderID;
                                updateRo.TransactionId = postUiResult.TransactionID;
                                updateRo.ShowDialog(this);
                                LoadGardaTroApplication(updateRo.OrderId, updateRo.TransactionId);
                                return;
                            }
                        }
                        else
                        {
                            // Generic branch for any other app name. Trimming keeps a missing name
                            // part from leaving a stray space: an empty first name with last name
                            // "Smith" gives " Smith", stored as "Smith".
                            string name = (app.FirstName + " " + app.LastName).Trim();

                            txtCCName.Text = name;
                            txtBillAddr1.Text = app.Address1;
                            txtBillAddr2.Text = app.Address2;
                            txtBillCity.Text = app.City;

                            // SelectState picks the combo entry that matches the application's
                            // state value.
                            SelectState(cmbBillState, app.State);

                            txtBillZip.Text = app.Zip;
                            txtPhone.Text = app.Phone;
                            txtEmail.Text = app.Email;
                            txtPhotoIDNumber.Text = app.DLNum;

                            // The credit app result is kept for later only when the parameters ask
                            // for it, and PopulateDetails adds the applicant's details to it.
                            if (QuataTra.Parameters.IncludeCreditAppResult)
                            {
                                m_CreditAppResult = result;
                                m_CreditAppResult.PopulateDetails(app);
                            }

                            // do account lookup
                            if ((result.Accepted) && (!String.IsNullOrEmpty(result["CARDNUMBER"])))
                            {
                                // Runs only for an accepted result that carries a CARDNUMBER
                                // field. The number is put in the card box and the Validated
                                // handler is called directly, so the usual checks and local type
                                // detection run as if the user had typed it.
                                QuataTra.Parameters.SwipeImmediate = false;
                                txtCCNumber.Text = result["CARDNUMBER"];
                                txtCCNumber_Validated(sender, e);


                                // The card type lookup is a server call, so the wait cursor is
                                // shown around it; SSPayType is used only if the type check below
                                // allows it.
                                this.Cursor = Cursors.WaitCursor;
                                string SSPayType = SecurePostCardTypeLookup.CardTypeLookup(result["CARDNUMBER"]);
                                this.Cursor = Cursors.Default;

                                // The type from the lookup replaces the current one only for LORVALIN,
                                // Callaria, or NorleTra types, which the local number check alone
                                // cannot tell apart.
                                if ((m_strCCType == "LORVALIN") || (CCPaymentTypes.IsCallariaCardType(m_strCCType)) || m_strCCType == "NorleTra")
                                {
                                    m_strCCType = SSPayType;
                                    CCTypeChanged();
                                }

                                // Checked after any type change, so the prompt matches the final
                                // type: Callaria types prompt for ticket terms and NorleTra must
                                // pick a promo.
                                if (CCPaymentTypes.IsCallariaCardType(m_strCCType))
                                    PromptForTicketTerms();
                                else if (m_strCCType == "NorleTra")
                                    RequireNorleTraPromo();

                                // A token is saved only when the result carries a user profile ID,
                                // using the card number and the trimmed name.
                                if (!String.IsNullOrEmpty(result["USERPROFILEID"]))
                                {
                                    SetToken(result["USERPROFILEID"], result["CARDNUMBER"], name, true);
                                }

                            }
                        }
                    }

                }
                else
                {
                    MessageBox.Show(this, error, "Credit Facility Error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Fills the form for an accepted tier-one application plus a successful account lookup.
        /// Name, street, city, state and zip come from the lookup result, while phone, email and ID
        /// number come from the application and the photo ID expiry from the shared parameters.
        /// </summary>
        private void PopulateParams(object sender, EventArgs e, SecurePostResult result, SecurePostCreditApp app, SecurePostAcctLookup accnt)
        {
            // Same trimming as the generic branch, so a blank FIRSTNAME leaves only the last name.
            string name = (accnt.Result["FIRSTNAME"] + " " + accnt.Result["LASTNAME"]).Trim();
            string acctNum = accnt.Result["ACCOUNTNUMBER"];

            txtCCName.Text = name;
            txtBillAddr1.Text = accnt.Result["ADDRESS1"];
            txtBillCity.Text = accnt.Result["CITY"];

            SelectState(cmbBillState, accnt.Result["STATE"]);

            txtBillZip.Text = accnt.Result["ZIPCODE"];
            // These fields are not in the lookup result, so they are taken from the populated
            // credit application.
            txtPhone.Text = app.Phone;
            txtEmail.Text = app.Email;
            txtPhotoIDNumber.Text = app.DLNum;
            txtPhotoIDExpDate.Text = QuataTra.Parameters.PhotoIDExpDate;

            if (QuataTra.Parameters.IncludeCreditAppResult)
            {
                m_CreditAppResult = result;
                m_CreditAppResult.PopulateDetails(app);
            }

            // Mirrors the generic branch's card handling, but with the account number from the
            // lookup instead of the result's CARDNUMBER field. Nothing in this block runs when the
            // account number is empty.
            if (result.Accepted && !String.IsNullOrEmpty(acctNum))
            {
                QuataTra.Parameters.SwipeImmediate = false;
                txtCCNumber.Text = acctNum;
                txtCCNumber_Validated(sender, e);

                this.Cursor = Cursors.WaitCursor;
                string SSPayType = SecurePostCardTypeLookup.CardTypeLookup(acctNum);
                this.Cursor = Cursors.Default;

                // Only these three types are replaced by the server lookup's type; any other
                // locally detected type is kept.
                if ((m_strCCType == "LORVALIN") || (CCPaymentTypes.IsCallariaCardType(m_strCCType)) || m_strCCType == "NorleTra")
                {
                    m_strCCType = SSPayType;
                    CCTypeChanged();
                }

                if (CCPaymentTypes.IsCallariaCardType(m_strCCType))
                    PromptForTicketTerms();
                else if (m_strCCType == "NorleTra")
                    RequireNorleTraPromo();

                if (!String.IsNullOrEmpty(result["USERPROFILEID"]))
                    this.SetToken(result["USERPROFILEID"], acctNum, name, true);
                // Runs last, after the number, type, prompts and token are set, to switch the form
                // into account lookup sale mode.
                SetFormForAccountLookupSale();
            }
        }

        /// <summary>
        /// Asks the Tread Loyalty questions at most once per dialog; _queriedAxiom stays set after
        /// the first call, so later calls return at once.
        /// </summary>
        private void QueryAxiom()
        {
            // _enrollAxiomCustomer is reset only on this first pass, so a later call keeps the
            // earlier decision.
            if (_queriedAxiom)
                return;

            _queriedAxiom = true;
            _enrollAxiomCustomer = false;

            // Only asked when an add-on product is configured and the order total is at least the
            // loyalty threshold; for example, a threshold of 400 and a total of 399.99 skips the
            // questions.
            if ((IxtaNia.DalvoNo.Settings.AddOnProduct != null) && (TransactionAmount >= IxtaNia.DalvoNo.Settings.TreadLoyaltyAmount))
            {
                if (MessageBox.Show(this, "Does this order include 4 tires?", "Tread Loyalty", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bool promptForEnroll = false;

                    // promptForEnroll comes back from the enrollment prompt; the notice below is
                    // shown only when the customer enrolled and that flag is false.
                    _enrollAxiomCustomer = EnrollmentPrompt.PromptForEnrollment(this, m_CardReaderMgr, out promptForEnroll);

                    if (_enrollAxiomCustomer && !promptForEnroll)
                    {
                        StringBuilder msg = new StringBuilder("The customer has chosen to enroll in the Tread Loyalty Program." + Environment.NewLine + Environment.NewLine);
                        // Formatted in the current culture's currency format; a zero or negative
                        // total gives an empty string, so the amount simply drops out of the
                        // sentence.
                        string amount = (TransactionAmount > decimal.Zero) ? TransactionAmount.ToString("c") : String.Empty;
                        msg.AppendFormat("Additional details and payment will be collected after the {0} order payment.", amount);
                        MessageBox.Show(this, msg.ToString(), "Tread Loyalty", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the shared parameters from the form wherever they are still empty, then opens the
        /// enrollment form for the given transaction.
        /// </summary>
        private void EnrollAxiomCustomer(string transactionId)
        {
            string firstName;
            string lastName;
            // The name is split only when both first and last name are empty and the name box has
            // text; if SplitName returns false, the parameters stay empty.
            if (String.IsNullOrEmpty(QuataTra.Parameters.FirstName) && String.IsNullOrEmpty(QuataTra.Parameters.LastName) && !String.IsNullOrEmpty(txtCCName.Text))
            {
                if (Validation.SplitName(txtCCName.Text, out firstName, out lastName))
                {
                    QuataTra.Parameters.FirstName = firstName;
                    QuataTra.Parameters.LastName = lastName;
                }
            }

            // The address is copied as one block, keyed on BillAddr1 alone: if BillAddr1 is set,
            // the other address fields are left as they are even when empty.
            if (String.IsNullOrEmpty(QuataTra.Parameters.BillAddr1))
            {
                QuataTra.Parameters.BillAddr1 = txtBillAddr1.Text;
                QuataTra.Parameters.BillAddr2 = txtBillAddr2.Text;
                QuataTra.Parameters.BillCity = txtBillCity.Text;
                QuataTra.Parameters.BillState = USStates.StateAbbr(cmbBillState.Text);
                QuataTra.Parameters.BillZip = txtBillZip.Text;
            }

            // Phone, email and odometer are each filled on their own, and only when empty.
            if (String.IsNullOrEmpty(QuataTra.Parameters.Phone))
                QuataTra.Parameters.Phone = txtPhone.Text;

            if (String.IsNullOrEmpty(QuataTra.Parameters.Email))
                QuataTra.Parameters.Email = txtEmail.Text;

            if (String.IsNullOrEmpty(QuataTra.Parameters.OdometerReading))
                QuataTra.Parameters.OdometerReading = txtFCOdometer.Text;

            // The enrollment form gets the transaction ID to enroll against.
            EnrollmentForm enrollform = new EnrollmentForm(transactionId);

            // A cancelled enrollment only shows a warning; the method returns nothing either way.
            if (enrollform.ShowDialog(this) == DialogResult.Cancel)
            {
                MessageBox.Show(this, "1stMILE Tread Loyalty enrollment canceled!", "1stMILE Tread Loyalty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Checks a QUASADEX application's status and shows an approved, pending or declined dialog.
        /// Returns the logged result text, or an empty string when the result is null or an
        /// exception is caught.
        /// </summary>
        private string ShowQuasadexApplicationStatusDialog(ref SecurePostUIResult result)
        {
            // Stays empty when result is null or an exception is caught before logging.
            string resultLog = String.Empty;

            if (result != null)
            {
                // The transaction type is set before the status dialog is built, so the dialog
                // runs an application status check on this result.
                result.TransactionType = TransactionTypes.ApplicationStatus;
                try
                {
                    GardaTro.CheckApplicationStatusDlg statusDlg = new GardaTro.CheckApplicationStatusDlg(ref result);
                    // ProcessImmediate tries the check without UI; only when it returns false is
                    // the dialog shown for the user to finish it.
                    if (!statusDlg.ProcessImmediate())
                        statusDlg.ShowDialog(this);

                    // The result passed by ref is read after the dialog, so acceptance reflects
                    // the status check; the approval dialog takes its IDs, limit and message from
                    // the status dialog.
                    if (result.Accepted)
                    {
                        QUASADEX.CreditAppApprovedDlg approvedDlg = new QUASADEX.CreditAppApprovedDlg();
                        approvedDlg.OrderId = statusDlg.OrderId;
                        approvedDlg.TransactionId = statusDlg.TransactionId;
                        approvedDlg.CreditLimit = statusDlg.CreditLimit;
                        approvedDlg.CustomerMessage = statusDlg.CustomerMessage;
                        // lets create an approval page
                        approvedDlg.ShowDialog(this);
                    }
                    else if (result["PENDINGAPPFLAG"] == "1" || result["PENDINGAPP"] == "1")
                    {
                        // Either pending flag set to "1" counts as pending; the pending dialog
                        // gets no auth code.
                        GardaTro.CreditAppDeclinedDlg dlg = new GardaTro.CreditAppDeclinedDlg(GardaTro.CreditAppDeclinedDlg.MessageStates.Pending, null, result.CustomerMessage);
                        dlg.ShowDialog(this);
                    }
                    else
                    {
                        // Anything neither accepted nor pending is shown as an error, with the
                        // auth code and customer message.
                        GardaTro.CreditAppDeclinedDlg dlg = new GardaTro.CreditAppDeclinedDlg(GardaTro.CreditAppDeclinedDlg.MessageStates.Error, result.AuthCode, result.CustomerMessage);
                        dlg.ShowDialog(this);
                    }

                    if (String.IsNullOrEmpty(resultLog))
                    {
                        // The log entry is tagged with the ATSID/sub ID, and the returned text is
                        // the result formatted with the RawResults setting.
                        result.LogResult("CheckApplicationStatus:" + QuataTra.Parameters.ATSID_GALVEFENSubID);
                        resultLog = result.ToString(QuataTra.Parameters.RawResults);
                    }
                }
                catch (Exception er)
                {
                    // Any exception from the dialogs or logging is shown and written to the event
                    // log, and the method then returns the empty string.
                    MessageBox.Show(er.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    EventLogger.Error("CheckApplicationStatus: " + er.Message);
                }

            }
            return resultLog;
        }
        /// <summary>
        /// Thin wrappers that pass the card type name that RequirePromoCode branches on.
        /// </summary>
        private void RequireNorleTraPromo()
        {
            RequirePromoCode("NorleTra");
        }

        private void RequireComenityCapitalPromo()
        {
            RequirePromoCode("ComenityCapital");
        }

        /// <summary>
        /// Asks the user to pick a promo code when the promo combo is visible, has items and
        /// nothing is selected yet. NorleTra never gets the picker; its combo is cut down to the
        /// current selection, or to "No Promotion Active" if there is none.
        /// </summary>
        private void RequirePromoCode(string CCType)
        {
            // Loads card ID info first, so m_CardIdInfo is set and the promo combo may be filled
            // before the checks below read them.
            LoadCardIdInfo();
            // All five conditions must hold; a visible combo with a selection already made, or
            // NorleTra as the type, skips the picker.
            if (comboPromoCodes.Visible && comboPromoCodes.SelectedIndex == -1 && comboPromoCodes.Items.Count > 0 && m_CardIdInfo.PromoCodes.Count > 0 && CCType != "NorleTra")
            {
                NorleTra.PromoPromptDlg dlg = new NorleTra.PromoPromptDlg(m_CardIdInfo.PromoCodes, TransactionAmount);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // let's double confirm with they chose 12 months for whatever reason
                    DialogResult result = DialogResult.Yes;
                    // A chosen code containing "0112" needs an extra Yes when the
                    // Confirm12NoInterest setting is on; otherwise result stays Yes.
                    if (dlg.PromoCode.Contains("0112") && ((DalvoNo)DalvoNo.Settings).Confirm12NoInterest)
                    {
                        result = MessageBox.Show(this, "You have chosen 12 months no interest. Are you sure?", "12 Months No Interest", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    if (result == DialogResult.Yes) // you want to choose promo code
                    {
                        // The index field is set to the last item before the chosen code is
                        // selected in the combo.
                        m_curPromoIndex = comboPromoCodes.Items.Count - 1;
                        PromoComboBox.SelectPromoComboBoxCode(comboPromoCodes, dlg.PromoCode);
                        // The selection handler is called directly with null sender and args, so
                        // it has to cope with nulls.
                        ComboPromoCodes_SelectedIndexChanged(null, null);
                    }
                    else
                    {
                        // if they choose no and creditcard is Comenity Capital, we prompt them again!
                        if (CCType == "ComenityCapital")
                        {
                            // For ComenityCapital, answering No re-runs the whole prompt; this
                            // repeats until the user confirms or closes the picker with anything
                            // but OK.
                            RequireComenityCapitalPromo();
                        }
                    }
                }
            }
            else if (CCType == "NorleTra")
            {
                // The fallback item has an empty key, so "No Promotion Active" sends no promo
                // code.
                ComboBoxKeyValuePair<string, string> keyPromo = new ComboBoxKeyValuePair<string, string>("", "No Promotion Active");
                object selectedItem = comboPromoCodes?.SelectedItem ?? keyPromo;

                // The NorleTra combo is cut down to one item, the current selection or the
                // fallback, which is then selected.
                comboPromoCodes.Items.Clear();
                comboPromoCodes.Items.Add(selectedItem);
                comboPromoCodes.SelectedIndex = comboPromoCodes.Items.Count - 1;

            }
        }

        /// <summary>
        /// Shows or hides the tax amount, tax exempt and cashback controls together; any exception
        /// is logged and swallowed.
        /// </summary>
        private void ToggleTaxFields(bool bVisible)
        {
            try
            {
                // Layout is suspended on the table and group so all visibility changes are applied
                // in one pass on resume.
                tableOrder.SuspendLayout();
                grpOrder.SuspendLayout();

                if (bVisible == true)
                {
                    // Showing tax fields also hides cashback when the parameters disable it;
                    // cashback is otherwise left as it is.
                    if (lblCashback.Visible == true && (((QuataTra)QuataTra.Parameters).DisableCashback))
                    {
                        lblCashback.Visible = false;
                        txtCashback.Visible = false;
                    }

                    if (lblTaxAmount.Visible == false)
                    {
                        lblTaxAmount.Visible = true;
                        txtTaxAmount.Visible = true;
                        chkTaxExempt.Visible = true;
                    }
                }
                else
                {
                    if (lblTaxAmount.Visible == true)
                    {
                        lblTaxAmount.Visible = false;
                        txtTaxAmount.Visible = false;
                        chkTaxExempt.Visible = false;
                    }

                    // Hiding tax fields shows cashback again unless it is disabled, and hides
                    // cashback if it is showing while disabled.
                    if (txtCashback.Visible == false && (((QuataTra)QuataTra.Parameters).DisableCashback) == false)
                    {
                        lblCashback.Visible = true;
                        txtCashback.Visible = true;
                    }
                    else
                    {
                        if (txtCashback.Visible == true && (((QuataTra)QuataTra.Parameters).DisableCashback))
                        {
                            lblCashback.Visible = false;
                            txtCashback.Visible = false;
                        }
                    }
                }
                grpOrder.ResumeLayout();
                tableOrder.ResumeLayout();
            }
            catch (Exception er)
            {
                Logger.Log("ToggleTaxFields:: " + er.Message);
            }
        }

        /// <summary>
        /// A VAC transaction always shows the VAC group, whatever bVisible says.
        /// </summary>
        private void ToggleVAC(bool bVisible)
        {
            // The transaction type is read from the shared parameters on each call.
            if (QuataTra.Parameters.TransactionType == "VAC")
            {
                this.grpVAC.Visible = true;
            }
            else
            {
                // HideVacGroup wins over a show request; a hide request acts only when the group
                // is currently visible.
                if (QuataTra.Parameters.HideVacGroup || (bVisible == false && grpVAC.Visible == true))
                    this.grpVAC.Visible = false;
                else
                {
                    // A show request makes the group visible only for a SALE transaction.
                    if (bVisible == true && grpVAC.Visible == false)
                    {
                        if (QuataTra.Parameters.TransactionType == "SALE" || QuataTra.Parameters.TransactionType == "VAC")
                            this.grpVAC.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides every control in one row of the fleet prompt table and resizes that row
        /// to match.
        /// </summary>
        private bool ToggleFleetServicePromptRow(int iRow, bool bVisible)
        {
            // Assumes every column in the row holds a control.
            for (int col = 0; col < tableFCPrompts.ColumnCount; col++)
                tableFCPrompts.GetControlFromPosition(col, iRow).Visible = bVisible;

            if (bVisible)
            {
                // A visible row auto-sizes; the 23 height is stored alongside it.
                tableFCPrompts.RowStyles[iRow].SizeType = SizeType.AutoSize;
                tableFCPrompts.RowStyles[iRow].Height = 23;
            }
            else
            {
                // A hidden row is collapsed to a fixed height of 0 so it takes no space.
                tableFCPrompts.RowStyles[iRow].SizeType = SizeType.Absolute;
                tableFCPrompts.RowStyles[iRow].Height = 0;
            }

            // Returns bVisible so callers can toggle a row and test it in one if.
            return bVisible;
        }


        /// <summary>
        /// Shows the fleet prompt rows for the card's ServicePrompts bits, copies each shown
        /// field's text into the card, and returns true when any shown field is still empty.
        /// </summary>
        private bool DisplayFleetServicePrompts(FleetCard fc)
        {
            bool bReturn = false;

            // With no fleet card, rows 0 to 8 are hidden and false is returned, so nothing is
            // reported as missing.
            if (fc == null)
            {
                tableFCPrompts.SuspendLayout();
                for (int row = 0; row <= 8; row++)
                {
                    ToggleFleetServicePromptRow(row, false);
                }
                tableFCPrompts.PerformLayout();
                tableFCPrompts.ResumeLayout();
                tableFCPrompts.Show();

                return false;
            }

            this.SuspendLayout();

            // Card types not listed keep their current label texts.
            switch (fc.CardType)
            {
                case "Visa Fleet":
                case "MasterCard Fleet":
                case "Fleet One":
                case "FuelMan":
                    lblFCIDNumber.Text = "ID:";
                    lblFCVehicleID.Text = "Vehicle ID:";
                    lblFCDriverID.Text = "Driver ID:";
                    break;
                // Voyager only relabels the driver field; the other labels stay as they were.
                case "Voyager":
                    lblFCDriverID.Text = "ID:";
                    break;
                default:
                    break;
            }

            // The table is shown before its rows are toggled so the layout is computed on a
            // visible control.
            tableFCPrompts.Show();
            tableFCPrompts.SuspendLayout();

            // Prompt Odometer Reading (priority = 1)
            if (ToggleFleetServicePromptRow(0, (fc.ServicePrompts & (int)FleetServicePrompts.Odometer) != 0))
            {
                // Example: ServicePrompts with the odometer and driver ID bits, odometer "12345"
                // and driver ID empty shows rows 0 and 2, stores both values and returns true
                // because driver ID is empty.
                fc.OdometerReading = txtFCOdometer.Text;
                // The |= keeps the result true once any shown prompt is found empty; hidden
                // prompts never affect it.
                bReturn |= String.IsNullOrEmpty(txtFCOdometer.Text);
            }

            // Prompt Vehicle ID (priority = 2)
            if (ToggleFleetServicePromptRow(1, (fc.ServicePrompts & (int)FleetServicePrompts.VehNo) != 0))
            {
                fc.VehicleID = txtFCVehicleID.Text;
                bReturn |= String.IsNullOrEmpty(txtFCVehicleID.Text);
            }

            // Prompt for Driver ID (priority = 3)
            if (ToggleFleetServicePromptRow(2, (fc.ServicePrompts & (int)FleetServicePrompts.DrvID) != 0))
            {
                fc.DriverID = txtFCDriverID.Text;
                bReturn |= String.IsNullOrEmpty(txtFCDriverID.Text);
            }

            // Prompt for Department Number (priority = 4)
            if (ToggleFleetServicePromptRow(3, (fc.ServicePrompts & (int)FleetServicePrompts.DeptNo) != 0))
            {
                fc.DepartmentNumber = txtFCDepartmentNum.Text;
                bReturn |= String.IsNullOrEmpty(txtFCDepartmentNum.Text);
            }

            // Prompt for JobNumber (priority = 5)
            if (ToggleFleetServicePromptRow(4, (fc.ServicePrompts & (int)FleetServicePrompts.JobNumber) != 0))
            {
                fc.JobNumber = txtFCJobNum.Text;
                bReturn |= String.IsNullOrEmpty(txtFCJobNum.Text);
            }

            // Prompt for DL Number (priority = 6)
            if (ToggleFleetServicePromptRow(5, (fc.ServicePrompts & (int)FleetServicePrompts.DLNum) != 0))
            {
                fc.DLNumber = txtFCDLNum.Text;
                bReturn |= String.IsNullOrEmpty(txtFCDLNum.Text);
            }

            // Prompt for MiscData (priority = 7)
            if (ToggleFleetServicePromptRow(6, (fc.ServicePrompts & (int)FleetServicePrompts.MiscNum) != 0))
            {
                fc.MiscNumericData = txtFCMiscNumericData.Text;
                bReturn |= String.IsNullOrEmpty(txtFCMiscNumericData.Text);
            }

            // Prompt for ID (priority = 8)
            if (ToggleFleetServicePromptRow(7, (fc.ServicePrompts & (int)FleetServicePrompts.ID) != 0))
            {
                fc.IDNumber = txtFCIDNumber.Text;
                bReturn |= String.IsNullOrEmpty(txtFCIDNumber.Text);
            }

            // Prompt for PO No (priority = 9)
            if (ToggleFleetServicePromptRow(8, (fc.ServicePrompts & (int)FleetServicePrompts.PoNum) != 0))
            {
                fc.PONumber = txtFCPONumber.Text;
                bReturn |= String.IsNullOrEmpty(txtFCPONumber.Text);
            }

            // Prompt for PurDevSeqNum (priority = 10)
            if (ToggleFleetServicePromptRow(9, (fc.ServicePrompts & (int)FleetServicePrompts.PurDevSeq) != 0))
            {
                // Each prompt copies the field even when empty, so the card always holds the
                // current box text for every shown prompt.
                fc.PurchaseDevSequenceNumber = txtFCPurDevSeqNum.Text;
                bReturn |= String.IsNullOrEmpty(txtFCPurDevSeqNum.Text);
            }

            // Layout is resumed on the table first, then on the form suspended above.
            tableFCPrompts.PerformLayout();
            tableFCPrompts.ResumeLayout();

            this.ResumeLayout();

            return bReturn;
        }

        /// <summary>
        /// True only while an EMV card is being processed and the card type lookup reported an
        /// American Express or Discover pay type; in that case expiry checks skip the expired
        /// error, and AddExpYr may add a year.
        /// </summary>
        private bool AllowEmvCardExpAnomalism()
        {
            return m_bProcessingEmv
                && m_CardTypeLookupResult != null
                && m_CardTypeLookupResult.ContainsKey("PAYTYPE")
                && (m_CardTypeLookupResult["PAYTYPE"] == "American Express"
                    || m_CardTypeLookupResult["PAYTYPE"] == "AMEX"
                    || m_CardTypeLookupResult["PAYTYPE"] == "Discover"
                    || m_CardTypeLookupResult["PAYTYPE"] == "Discover Network");
        }

        /// <summary>
        /// Returns whether the selected expiry is before the current month and sets or clears the
        /// error on the year combo to match.
        /// </summary>
        private bool IsExpirationDateExpired()
        {
            bool isExpired = false;

            // Empty month or year combos are filled from the shared parameters before the check.
            if (String.IsNullOrEmpty(cmbExpMo.Text) && !String.IsNullOrEmpty(QuataTra.Parameters.ExpMon))
            {
                cmbExpMo.Text = QuataTra.Parameters.ExpMon;
            }

            if (String.IsNullOrEmpty(cmbExpYr.Text) && !String.IsNullOrEmpty(QuataTra.Parameters.ExpYear))
            {
                cmbExpYr.Text = QuataTra.Parameters.ExpYear;
            }

            // if the credit card month selelected is before the current month then the card is expired
            if ((cmbExpMo.SelectedIndex != -1) && (cmbExpYr.SelectedIndex != -1))
            {
                // Both combos must have a selection; their text is then parsed as integers, so the
                // combo items must be numeric.
                int mon = int.Parse(cmbExpMo.Text);
                int year = int.Parse(cmbExpYr.Text);

                // For the allowed EMV card types the error is cleared and the card is never
                // reported as expired.
                if (AllowEmvCardExpAnomalism())
                    ClearError(cmbExpYr);
                else if (year < m_nCurYear || (year == m_nCurYear && mon < m_nCurMonth))
                {
                    // A card is valid through its expiry month: with the current month at 6, an
                    // expiry of month 5 in the same year is expired, while month 6 is not.
                    isExpired = true;
                    SetError(cmbExpYr, "Card Expired");
                }
                else
                    ClearError(cmbExpYr);
            }

            return isExpired;
        }

        /// <summary>
        /// Resets all card-entry state so a new card can be entered: swipe, fleet, pre-processed
        /// and EMV data, the card fields, type, errors and signature.
        /// </summary>
        protected internal void ClearSwipe()
        {
            // Swipe, discount and fleet objects are replaced or nulled first, so later code never
            // sees data from the previous card.
            m_SwipeResult = new SwipeResult();
            m_SwipeInfo = new SwipeInfo();
            m_FleetCard = null;
            m_bPreProcessedSale = false;
            m_bRequireNorleTraSig = false;
            m_preProcessedEmvNorleTra = null;

            m_CashDiscountSwipe = new CashDiscountSwipeInfo();

            _giftCardPIN = null;

            this.SuspendLayout();
            grpCC.Text = "Credit Card";
            txtCCName.Clear();
            txtCCNumber.Clear();
            txtCCMask.Clear();

            txtCCMask.Hide();
            txtCCNumber.Show();

            cmbExpMo.Clear();
            cmbExpMo.SelectedIndex = -1;
            cmbExpYr.Clear();
            txtCVV2.Clear();

            lblCVV2.Visible = txtCVV2.Visible = true;

            chkCardPresent.Checked = false;
            // The Ralnetra panel holds at most one control added at index 0, which is removed here.
            if (panelRalnetra.Visible)
            {
                // Only the control at index 0 is removed before the panel is hidden.
                if (panelRalnetra.Controls.Count > 0)
                    panelRalnetra.Controls.RemoveAt(0);
                panelRalnetra.Hide();
            }
            this.ResumeLayout();

            // The reader manager's own swipe data and the cached lookup and last-validated number
            // are cleared, so the next number is looked up and validated again.
            m_CardReaderMgr.ClearSwipe();
            m_CardTypeLookupResult = null;
            m_strLastValidatedCCNum = null;

            m_bProcessingEmv = false;
            m_strEmvFallback = null;

            if (m_SignaturePadMgr.OnDemand)
                btnRequestSig.Enabled = true;

            // The type is cleared before CCTypeChanged so that the type-dependent UI resets to the
            // no-type state; m_Result must not be null here.
            m_strCCType = null;
            m_Result.AccountType = null;

            // Runs after the type is nulled and before the error and group resets below.
            CCTypeChanged();

            ClearError(txtCCName);
            ClearError(flowCCNumber);
            ClearError(cmbExpYr);
            ClearError(txtCVV2);

            // Address and ID groups disabled earlier are re-enabled only if visible.
            if (grpAddress.Visible && !grpAddress.Enabled)
                grpAddress.Enabled = true;

            if (grpID.Visible && !grpID.Enabled)
                grpID.Enabled = true;

            // The tokenization group is shown again only when tokenization is allowed; it is never
            // hidden here.
            if (QuataTra.Parameters.AllowTokenization)
                grpTokenization.Show();

            chkAccountLookup.Hide();

            lblCCNumber.Show();
            flowCCNumber.Show();

            pictSig.Hide();
            btnSwipe.Focus();

            // clear out the signature box upon clear swipe
            if (IsSigPadAvailable())
                m_SignaturePadMgr.ClearSig();
        }

        /// <summary>
        /// Returns true when the sale may go on to a swipe, or a message string when an amount is
        /// required but missing.
        /// </summary>
        protected Object ReadyToSwipe()
        {
            // Stays 0 when the amount box fails validation or does not parse.
            decimal amount = 0;

            // prompt to enter an amount
            if (ValidateAmount(txtAmount, false))
                decimal.TryParse(txtAmount.Text, out amount);

            // The process button shows the parsed amount even when it is 0.
            SetProcessButtonAmount(amount);

            // A zero or negative amount blocks the swipe only when the reader needs an amount or
            // supports EMV; for example, "0" on an EMV reader returns the message and sets the
            // error.
            if (amount <= 0)
            {
                if (m_CardReaderMgr.AmountRequired || m_CardReaderMgr.SupportsEmv())
                {
                    txtAmount.Focus();
                    SetError(txtAmount, "Amount is required.");
                    return "Please enter an Amount greater than zero.";
                }
            }

            return true;
        }
        /// <summary>
        /// Adds a card's expiry year to the year combo when it is past the last listed year, or,
        /// for the EMV exception types, when it is missing. Null or empty input, or a null combo or
        /// item list, returns without changes.
        /// </summary>
        private void AddExpYr(string strExpYr, MaskedComboBox comboBox)
        {
            if (string.IsNullOrEmpty(strExpYr))
            {
                return;
            }
            if (comboBox == null)
            {
                return;
            }
            if (comboBox.Items == null)
            {
                return;
            }
            int numExpYr;
            int comboYrEnd;
            // The mask is four bullet characters; a combo whose only item is the mask is showing
            // its masked state.
            string strMask = new string('●', 4);
            ComboBox.ObjectCollection items = new ComboBox.ObjectCollection(comboBox);
            bool isTempAdded = false;
            // Works on a copy, so the combo is rewritten only when there is something to update.
            items.AddRange(comboBox.Items.Cast<object>().ToArray());
            // In the masked state the real years live in TempItem, so the copy is taken from there
            // and written back there.
            if (items.Count == 1 && items.Contains(strMask))
            {
                items.Clear();
                items.AddRange(comboBox.TempItem.Cast<object>().ToArray());
                isTempAdded = true;
            }
            // Needs more than one item and no mask; the last item is cast to int, so the list must
            // hold boxed ints in ascending order.
            if (items.Count > 1 && !items.Contains(strMask))
            {
                // Example: with a last item of 40, "45" is appended; "38" is appended only under
                // the EMV exception and only when not already listed.
                comboYrEnd = (int)items[items.Count - 1];
                if (int.TryParse(strExpYr, out numExpYr) && numExpYr > comboYrEnd)
                {
                    items.Add(numExpYr);
                }
                else if (AllowEmvCardExpAnomalism() && numExpYr > 0 && !items.Contains(numExpYr))
                {
                    // A year that fails to parse leaves numExpYr at 0, and the > 0 test keeps it
                    // out of the list.
                    items.Add(numExpYr);
                }
                // The updated copy replaces whichever list it came from: TempItem in the masked
                // state, the visible items otherwise.
                if (isTempAdded)
                {
                    comboBox.TempItem.Clear();
                    comboBox.TempItem.AddRange(items.Cast<object>().ToArray());
                }
                else
                {
                    comboBox.Items.Clear();
                    comboBox.Items.AddRange(items.Cast<object>().ToArray());
                }
            }
        }
        /// <summary>
        /// Loads card ID info and promo codes. It is cached after the first load, except for
        /// NorleTra, which reloads every time because it uses a different credit code ID than
        /// every other type.
        /// </summary>
        private void LoadCardIdInfo()
        {
            // A cached m_CardIdInfo is reused unless the type is NorleTra.
            if (m_CardIdInfo == null || (m_strCCType == "NorleTra"))
            {
                // NorleTra loads with the "GEMY" credit code and every other type with "ALNC".
                string creditCodeID = (m_strCCType == "NorleTra") ? "GEMY" : "ALNC";
                m_CardIdInfo = new CardIdInfo.CardIdInfo(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, creditCodeID);
                m_CardIdInfo.Load(QuataTra.Parameters.MerchantPIN);

                // The combo is filled only while empty, so a NorleTra reload does not add a second
                // set of items; the NorleTra flag is passed for both of the last two arguments.
                if (m_CardIdInfo.PromoCodes.Count > 0 && comboPromoCodes.Items.Count == 0)
                {
                    PromoComboBox.PopulatePromoComboBox(TransactionAmount, comboPromoCodes,
                        m_CardIdInfo.PromoCodes, QuataTra.Parameters.PromoCode,
                        (m_strCCType == "NorleTra"), (m_strCCType == "NorleTra"));
                    ResizePromoCodesDropDownWidthToContents();
                    comboPromoCodes.Show();
                }
            }
        }
    }
}
