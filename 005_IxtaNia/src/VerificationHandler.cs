/*
 * Runs the CVV and AVS checks on a card result held in a SecurePostUIResult, then lets the
 * operator void, retry or PIN-override a flagged transaction. CheckCvvAndAvs picks the checks from
 * configuration and either voids at once or shows a TimeoutOverridePinDialog, whose choice
 * HandleTimeoutDlgResult dispatches. Void and retry go through PerformTransactionVoid, and a PIN
 * override goes through CheckOverridePin. Each starts its web call, shows the modal progress
 * dialog while _webCallInProgress is set, and has the background task close that dialog so
 * ShowDialog returns. Results are written back into the shared _uiResult and exposed through
 * TimeoutDlgResult and OperationError.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace IxtaNia
{
    /// <summary>
    /// One instance handles one SecurePostUIResult. Its methods block the calling UI thread on
    /// modal dialogs and are meant to be called from that thread.
    /// </summary>
    class VerificationHandler
    {
        const string CVV_ERROR = "CVV Verification Failed";
        const string AVS_ERROR = "AVS Verification Failed";

        /// <summary>
        /// Shared result that the void, retry and override paths read from and overwrite in place,
        /// so the caller sees the outcome through its own reference.
        /// </summary>
        SecurePostUIResult _uiResult = null;
        ProgressDlg _progressDlg = null;
        /// <summary>
        /// Set before each web call's first await and cleared when the call finishes. Callers read
        /// it right after starting the task to decide whether the progress dialog still needs
        /// showing.
        /// </summary>
        bool _webCallInProgress;
        bool _promptForCASHD = false;
        bool _promptForCvv = false;
        bool _promptForAvs = false;

        /// <summary>
        /// Holds a PINOverrideResults value cast to int. It stays 0 until a dialog closes or a
        /// forced void or failed retry sets it.
        /// </summary>
        int _timeoutDlgResult = 0;
        /// <summary>
        /// True for every transaction type except PreAuth. It makes PerformTransactionVoid call
        /// ProcessVoid rather than ProcessAuthReversal.
        /// </summary>
        bool _performVoid = false;
        string _operationError = null;
        /// <summary>
        /// Last parsed reply from the PIN service, read by OverrideTransaction to build its error
        /// text.
        /// </summary>
        OverridePinCheckResult _pinCheckResult = null;
        /// <summary>
        /// Kept so a refused PIN can reopen the same dialog with an error. It stays null on the
        /// forced-void path and when an override method is called directly.
        /// </summary>
        TimeoutOverridePinDialog _overridePinDlg = null;

        public int TimeoutDlgResult {
            get { return _timeoutDlgResult; }
        }

        public string OperationError
        {
            get { return _operationError; }
        }

        public VerificationHandler(SecurePostUIResult uiResult)
        {
            _uiResult = uiResult;
            _performVoid = uiResult.TransactionType == TransactionTypes.PreAuth ? false : true;
            // One progress dialog is reused for every web call this handler makes.
            _progressDlg = new ProgressDlg();
            _webCallInProgress = false;
        }

        /// <summary>
        /// Returns null when the PIN is accepted, otherwise the "PIN Error: ..." text built by
        /// OverrideTransaction.
        /// </summary>
        public async Task<string> CheckCashDiscountOverride(string pin)
        {
            return await OverrideTransaction(pin, OverridePinPermissions.CASH_DISCOUNT_OVERRIDE);
        }

        public async Task<string> CheckServiceFeeOverride(string pin)
        {
            return await OverrideTransaction(pin, OverridePinPermissions.CASH_DISCOUNT_OVERRIDE);
        }

        /// <summary>
        /// Returns true when CVV or AVS flagged the result; the dialogs and web calls have already
        /// finished by then. Example: with EnableCvvOverride on and Cvv2Result "N", the prompt
        /// becomes "CVV Verification Failed\n". With AvsCvvForceVoid also on, the transaction is
        /// voided without any dialog.
        /// </summary>
        public bool CheckCvvAndAvs(Dictionary<string,string> cardTypeLookupResult)
        {
            bool didEnableOverrideCheck = false;
            // Accumulates one line per failed check, CVV first, for the dialog text.
            string promptMessage = string.Empty;

            // currently have checks for CVV and AVS in place
            if (QuataTra.Parameters.EnableCvvOverride)
            {
                _promptForCvv = CheckCvv(ref promptMessage);
            }

            // An empty AvsResult skips the AVS check entirely, so AVS cannot flag it.
            if (QuataTra.Parameters.EnableAvsOverride && !string.IsNullOrEmpty(_uiResult.AvsResult))
            {
                _promptForAvs = CheckAvs(cardTypeLookupResult, ref promptMessage);
            }

            if (_promptForCvv || _promptForAvs)
            {
                didEnableOverrideCheck = true;

                if (QuataTra.Parameters.AvsCvvForceVoid)
                {
                    // bypass override screen and void immediately
                    VoidTransaction();
                    // Reported as a void choice, so callers treat a forced void the same as one
                    // the operator picked.
                    _timeoutDlgResult = (int)PINOverrideResults.VoidPaymentResult;
                }
                else
                {
                    // prompt operator to void or override
                    _overridePinDlg = new TimeoutOverridePinDialog(promptMessage);
                    _overridePinDlg.StartPosition = FormStartPosition.CenterParent;
                    // Blocks until the operator chooses; Result is only meaningful after this
                    // returns.
                    _overridePinDlg.ShowDialog();

                    _timeoutDlgResult = _overridePinDlg.Result;
                    HandleTimeoutDlgResult();
                }
            }

            return didEnableOverrideCheck;
        }

        /// <summary>
        /// Acts on the dialog choice stored in _timeoutDlgResult; any other value does nothing.
        /// </summary>
        private void HandleTimeoutDlgResult()
        {
            switch (_timeoutDlgResult)
            {
                case (int)PINOverrideResults.VoidPaymentResult:
                    VoidTransaction();
                    break;

                case (int)PINOverrideResults.RetryPayment:
                    RetryTransaction();
                    break;
                case (int)PINOverrideResults.BypassPinResult:
                    OverridePinPermissions permissionType;

                    // When both checks flagged, the CVV permission is the one requested.
                    if (_promptForCvv && _promptForAvs)
                    {
                        permissionType = OverridePinPermissions.CVV;
                    }
                    else if (_promptForCvv)
                    {
                        permissionType = OverridePinPermissions.CVV;
                    }
                    else if (_promptForCASHD)
                    {
                        permissionType = OverridePinPermissions.CASH_DISCOUNT_OVERRIDE;
                    }
                    else
                    {
                        permissionType = OverridePinPermissions.AVS;
                    }

                    // Waited on, so the PIN is checked (or its failure thrown) before the caller
                    // reads the result. The task is already done here: its check ends inside the
                    // progress dialog's ShowDialog.
                    OverrideTransaction(_overridePinDlg.OverridePIN, permissionType).Wait();
                    break;
            }
        }

        /// <summary>
        /// Codes M, U and P pass, N and S flag, and any other non-empty code also passes. Nothing
        /// is checked unless CVV override is enabled and a result exists.
        /// </summary>
        bool CheckCvv(ref string promptMessage)
        {
            bool showCvvOverride = false;

            if (QuataTra.Parameters.EnableCvvOverride && _uiResult != null && !string.IsNullOrEmpty(_uiResult.Cvv2Result))
            {
                string result = _uiResult.Cvv2Result;

                if (result == "M" || result == "U" || result == "P")
                {
                    // do nothing, this is okay
                }
                else if (result == "N" || result == "S")
                {
                    showCvvOverride = true;
                }

                if (showCvvOverride)
                {
                    promptMessage += "" + CVV_ERROR + "\n";
                }
            }

            return showCvvOverride;
        }

        /// <summary>
        /// Chooses the brand-specific table by the PAYTYPE entry, which must be present, since the
        /// dictionary indexer throws otherwise. Unlisted card types never flag.
        /// </summary>
        bool CheckAvs(Dictionary<string, string> cardTypeLookupResult, ref string promptMessage)
        {
            bool showAvsOverride = false;

            if (cardTypeLookupResult != null)
            {
                switch (cardTypeLookupResult["PAYTYPE"])
                {
                    case "Visa":
                        showAvsOverride = CheckVisaAvs();
                        break;

                    case "MasterCard":
                        showAvsOverride = CheckMasterCardAvs();
                        break;

                    case "Discover":
                    case "Discover Network":
                        showAvsOverride = CheckDiscoverAvs();
                        break;

                    case "American Express":
                    case "AMEX":
                        showAvsOverride = CheckAmexAvs();
                        break;

                    default:
                        break;
                }
            }

            if (showAvsOverride)
            {
                promptMessage += "" + AVS_ERROR + "\n";
            }

            return showAvsOverride;
        }

        /// <summary>
        /// At each AvsLevel the listed codes are accepted and any other code flags. Levels not
        /// listed use the default branch, which flags only N, R or U. Example: level 3 with "A"
        /// flags because it is neither Y nor Z, while level 0 with "A" passes.
        /// </summary>
        bool CheckVisaAvs()
        {
            bool showAvsOverride = false;

            if (_uiResult != null && !string.IsNullOrEmpty(_uiResult.AvsResult))
            {
                switch (QuataTra.Parameters.AvsLevel)
                {
                    // Strictest Visa level: only "Y" passes.
                    case 7:
                        if (_uiResult.AvsResult != "Y")
                            showAvsOverride = true;
                        break;
                    case 6:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "D" && _uiResult.AvsResult != "M" && _uiResult.AvsResult != "F")
                            showAvsOverride = true;
                        break;
                    case 5:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "A" && _uiResult.AvsResult != "Z" && _uiResult.AvsResult != "B" && _uiResult.AvsResult != "D" && _uiResult.AvsResult != "M" && _uiResult.AvsResult != "F")
                            showAvsOverride = true;
                        break;
                    case 4:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "A" && _uiResult.AvsResult != "Z" && _uiResult.AvsResult != "B" && _uiResult.AvsResult != "P" && _uiResult.AvsResult != "D" && _uiResult.AvsResult != "M" && _uiResult.AvsResult != "F")
                            showAvsOverride = true;
                        break;
                    case 3:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "Z")
                            showAvsOverride = true;
                        break;
                    case 2:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "Z" && _uiResult.AvsResult != "P" && _uiResult.AvsResult != "D" && _uiResult.AvsResult != "M" && _uiResult.AvsResult != "F")
                            showAvsOverride = true;
                        break;
                    case 1:
                        if (_uiResult.AvsResult != "B" && _uiResult.AvsResult != "A" && _uiResult.AvsResult != "Y" && _uiResult.AvsResult != "D" && _uiResult.AvsResult != "M" && _uiResult.AvsResult != "F")
                            showAvsOverride = true;
                        break;
                    default:
                        // Unlisted levels invert the rule: only these codes flag and every other
                        // code passes.
                        if (_uiResult.AvsResult == "N" || _uiResult.AvsResult == "R" || _uiResult.AvsResult == "U")
                        {
                            showAvsOverride = true;
                        }
                        break;
                }
            }

            return showAvsOverride;
        }

        /// <summary>
        /// Same scheme as the Visa table with MasterCard's accepted codes. Example: at level 7 only
        /// "X" passes, so "Y" flags.
        /// </summary>
        bool CheckMasterCardAvs()
        {
            bool showAvsOverride = false;

            if (_uiResult != null && !string.IsNullOrEmpty(_uiResult.AvsResult))
            {
                switch (QuataTra.Parameters.AvsLevel)
                {
                    case 7:
                        if (_uiResult.AvsResult != "X")
                            showAvsOverride = true;
                        break;
                    case 6:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "X")
                            showAvsOverride = true;
                        break;
                    case 5:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "A" && _uiResult.AvsResult != "W" && _uiResult.AvsResult != "X")
                            showAvsOverride = true;
                        break;
                    case 4:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "A" && _uiResult.AvsResult != "Z" && _uiResult.AvsResult != "W" && _uiResult.AvsResult != "X")
                            showAvsOverride = true;
                        break;
                    case 1:
                        if (_uiResult.AvsResult != "A" && _uiResult.AvsResult != "X" && _uiResult.AvsResult != "Y")
                            showAvsOverride = true;
                        break;
                    case 3:
                        if (_uiResult.AvsResult != "W" && _uiResult.AvsResult != "X")
                            showAvsOverride = true;
                        break;
                    case 2:
                        if (_uiResult.AvsResult != "Z" && _uiResult.AvsResult != "W" && _uiResult.AvsResult != "Y" && _uiResult.AvsResult != "X")
                            showAvsOverride = true;
                        break;
                    // Unlisted levels flag only N, R or U.
                    default:
                        if (_uiResult.AvsResult == "N" || _uiResult.AvsResult == "R" || _uiResult.AvsResult == "U")
                        {
                            showAvsOverride = true;
                        }
                        break;
                }
            }

            return showAvsOverride;
        }

        /// <summary>
        /// Same scheme for Discover. Level 6 accepts only "A", and the default branch flags N, U or
        /// W instead of R.
        /// </summary>
        bool CheckDiscoverAvs()
        {
            bool showAvsOverride = false;

            if (_uiResult != null && !string.IsNullOrEmpty(_uiResult.AvsResult))
            {
                switch (QuataTra.Parameters.AvsLevel)
                {
                    case 7:
                        if (_uiResult.AvsResult != "X")
                            showAvsOverride = true;
                        break;
                    case 6:
                        if (_uiResult.AvsResult != "A")
                            showAvsOverride = true;
                        break;
                    case 5:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "A" && _uiResult.AvsResult != "X" && _uiResult.AvsResult != "T")
                            showAvsOverride = true;
                        break;
                    case 4:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "A" && _uiResult.AvsResult != "Z" && _uiResult.AvsResult != "X")
                            showAvsOverride = true;
                        break;
                    case 1:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "A" && _uiResult.AvsResult != "X")
                            showAvsOverride = true;
                        break;
                    case 3:
                        if (_uiResult.AvsResult != "T" && _uiResult.AvsResult != "X")
                            showAvsOverride = true;
                        break;
                    case 2:
                        if (_uiResult.AvsResult != "Z" && _uiResult.AvsResult != "A")
                            showAvsOverride = true;
                        break;
                    default:
                        if (_uiResult.AvsResult == "N" || _uiResult.AvsResult == "U" || _uiResult.AvsResult == "W")
                        {
                            showAvsOverride = true;
                        }
                        break;
                }
            }

            return showAvsOverride;
        }

        /// <summary>
        /// Amex lists only levels 6, 4, 1 and 2. Levels such as 7, 5 or 3 fall to the default,
        /// which flags just N or U, so level 7 with "Z" passes.
        /// </summary>
        bool CheckAmexAvs()
        {
            bool showAvsOverride = false;

            if (_uiResult != null && !string.IsNullOrEmpty(_uiResult.AvsResult))
            {
                switch (QuataTra.Parameters.AvsLevel)
                {
                    case 6:
                        if (_uiResult.AvsResult != "Y")
                            showAvsOverride = true;
                        break;
                    case 4:
                        if (_uiResult.AvsResult != "Y" && _uiResult.AvsResult != "A" && _uiResult.AvsResult != "Z")
                            showAvsOverride = true;
                        break;
                    case 1:
                        if (_uiResult.AvsResult != "A" && _uiResult.AvsResult != "Y")
                            showAvsOverride = true;
                        break;
                    case 2:
                        if (_uiResult.AvsResult != "Z" && _uiResult.AvsResult != "Y")
                            showAvsOverride = true;
                        break;
                    default:
                        if (_uiResult.AvsResult == "N" || _uiResult.AvsResult == "U")
                        {
                            showAvsOverride = true;
                        }
                        break;
                }
            }

            return showAvsOverride;
        }

        /// <summary>
        /// Starts the void or reversal and blocks on the progress dialog. If the reply is accepted,
        /// _uiResult is reloaded from it; otherwise the original result is kept, its decline code
        /// and message are copied across, and OperationError is set.
        /// </summary>
        void VoidTransaction()
        {
            Task<SecurePost> performTransactionVoidTask = PerformTransactionVoid();

            if (_webCallInProgress)
            {
                _progressDlg.Text = "Voiding Transaction";
                // PerformTransactionVoid closes the dialog and finishes in the same continuation,
                // which runs on this thread's message loop. The task is therefore complete when
                // ShowDialog returns, and the .Result below does not wait.
                _progressDlg.ShowDialog();
            }

            SecurePostUIResult result = new SecurePostUIResult();
            // The task yields the SecurePost, whose own Result holds the processor reply.
            result.Init(performTransactionVoidTask.Result.Result);

            if (result.Accepted)
            {
                _uiResult.Init(performTransactionVoidTask.Result.Result);
            }
            else
            {
                _operationError = "Failed to void transaction";
                _uiResult.DeclineCode = result.DeclineCode;
                _uiResult.DeclineMessage = result.DeclineMessage;
            }
        }

        /// <summary>
        /// Voids the transaction so it can be submitted again. If the void is accepted, _uiResult
        /// is reset to an empty result; if it is refused, the outcome is reported as a void choice.
        /// </summary>
        void RetryTransaction()
        {
            Task<SecurePost> performTransactionVoidTask = PerformTransactionVoid();

            if (_webCallInProgress)
            {
                _progressDlg.Text = "Reseting Transaction";
                _progressDlg.ShowDialog();
            }

            SecurePostUIResult result = new SecurePostUIResult();
            result.Init(performTransactionVoidTask.Result.Result);

            if (result.Accepted)
            {
                // if the void was successful, reset the SEcurePostUIResult object to prep for future timeouts
                SecurePostResult spResult = new SecurePostResult();
                // A fresh SecurePostResult clears the previous reply. Result "NONE" and an empty
                // Detail leave _uiResult ready for the next attempt.
                _uiResult.Init(spResult);
                _uiResult.Result = "NONE";
                _uiResult.Detail = string.Empty;
            }
            else
            {
                _operationError = "Failed to void transaction";
                _uiResult.DeclineCode = result.DeclineCode;
                _uiResult.DeclineMessage = result.DeclineMessage;
                // The caller reads a void choice rather than retry, because the transaction could
                // not be reset.
                _timeoutDlgResult = (int)PINOverrideResults.VoidPaymentResult;
            }
        }

        /// <summary>
        /// Returns null when the PIN is valid. Otherwise it returns "PIN Error: " plus the reason:
        /// status -1 appends the server message, 0 gives "Invalid PIN", 2 gives "PIN is not
        /// authorized", and anything else gives "Unknown". Example: status 0 returns "PIN Error:
        /// Invalid PIN".
        /// </summary>
        async Task<string> OverrideTransaction(string overridePin, OverridePinPermissions permissionType)
        {
            string errorMessage = null;
            // As in VoidTransaction, the progress dialog is shown while the check runs, so the PIN
            // is checked (and a refused one handled) before the caller goes on.
            Task<bool> checkPinTask = CheckOverridePin(overridePin, permissionType);

            if (_webCallInProgress)
            {
                _progressDlg.Text = "Verifying Override PIN";
                _progressDlg.ShowDialog();
            }

            // The dialog only closes after the check finishes, so this await normally continues at
            // once.
            bool result = await checkPinTask;

            if (!result)
            {
                errorMessage = "PIN Error: ";

                // When the reply was empty and nothing was parsed earlier, the message stays "PIN
                // Error: ".
                if (_pinCheckResult != null)
                {
                    switch (_pinCheckResult.result)
                    {
                        case -1:
                            errorMessage += _pinCheckResult.message;
                            break;
                        case 0:
                            errorMessage += "Invalid PIN";
                            break;
                        case 2:
                            errorMessage += "PIN is not authorized";
                            break;
                        default:
                            errorMessage += "Unknown";
                            break;
                    }
                }

                // Reopens the dialog with the error. The new choice goes back through
                // HandleTimeoutDlgResult, so another override attempt nests a further
                // OverrideTransaction call.
                if (_overridePinDlg != null)
                {
                    _overridePinDlg.Error = errorMessage;
                    _overridePinDlg.PrepareScreenForOverride();
                    _overridePinDlg.ShowDialog();

                    _timeoutDlgResult = _overridePinDlg.Result;
                    HandleTimeoutDlgResult();
                }
            }

            // The message returned belongs to this attempt, even if a nested attempt later
            // succeeds.
            return errorMessage;
        }


        /// <summary>
        /// Builds a card SecurePostCC from the configured account values and runs the void or
        /// reversal on the thread pool with the stored TransactionID and OrderID. It then closes
        /// the progress dialog and returns the SecurePost so the caller can read its reply.
        /// </summary>
        async Task<SecurePost> PerformTransactionVoid()
        {
            SecurePost secpost = new SecurePostCC(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
            // Set before the first await, so it is already true when the caller gets the pending
            // task back.
            _webCallInProgress = true;

            if (_performVoid)
            {
                await Task.Run(() => ((SecurePostCC)secpost).ProcessVoid(_uiResult.TransactionID, _uiResult.OrderID));
            }
            else
            {
                await Task.Run(() => ((SecurePostCC)secpost).ProcessAuthReversal(_uiResult.TransactionID, _uiResult.OrderID));
            }

            // The Visible check covers a call that finished before the caller reached ShowDialog,
            // when no dialog was shown.
            if (_progressDlg.Visible)
            {
                _progressDlg.Close();
            }

            _webCallInProgress = false;
            return secpost;
        }

        /// <summary>
        /// Sends the account values, the permission as an int and the PIN to the PIN-check web
        /// service on the thread pool. The result is true only when the parsed status equals
        /// OverridePinStates.VALID; an empty reply returns false and sets OperationError.
        /// </summary>
        async Task<bool> CheckOverridePin(string overridePin, OverridePinPermissions permissionType)
        {
            bool result = false;
            com.talmetro.trans.UIDLLService svc = new com.talmetro.trans.UIDLLService();
            com.talmetro.trans.OverridePinInfo pinInfo = new com.talmetro.trans.OverridePinInfo();

            _webCallInProgress = true;

            pinInfo.acctid = QuataTra.Parameters.ATSID;
            pinInfo.subid = QuataTra.Parameters.GALVEFENSubID;
            pinInfo.merchantpin = QuataTra.Parameters.MerchantPIN;
            pinInfo.permissiontype = (int)permissionType;
            pinInfo.overridepin = overridePin;

            com.talmetro.trans.responseDetails details;
            try
            {
                details = await Task.Run(() => svc.checkOverridePin(pinInfo));
            }
            finally
            {
                // Closed even when the call throws (e.g. the service can't be reached), so the
                // caller's ShowDialog returns.
                if (_progressDlg.Visible)
                {
                    _progressDlg.Close();
                }
            }

            if (!string.IsNullOrEmpty(details.additionaldetails))
            {
                _pinCheckResult = ParseCheckPinResult(details.additionaldetails);
                // A status missing from the reply stays at -1, which counts as not valid.
                result = _pinCheckResult.result == (int)OverridePinStates.VALID ? true : false;
            }
            else
            {
                _operationError = "Empty results verifying override PIN";
            }

            _webCallInProgress = false;
            return result;
        }

        /// <summary>
        /// Reads the status and message children of the Results/Record node; other children are
        /// ignored. Example: a record with status 2 and message "x" gives result 2 and message "x".
        /// The status must parse as an int, or int.Parse throws.
        /// </summary>
        OverridePinCheckResult ParseCheckPinResult(string details)
        {
            OverridePinCheckResult result = null;

            if (!string.IsNullOrEmpty(details))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external references in the reply are not fetched while it
                // loads.
                doc.XmlResolver = null;
                string rootNodePath = "Results/Record";
                doc.LoadXml(details);
                XmlNode root = doc.SelectSingleNode(rootNodePath);
                result = new OverridePinCheckResult();

                foreach (XmlNode node in root)
                {
                    if (node.Name == "status")
                    {
                        int statusValue = int.Parse(node.InnerText);
                        result.result = statusValue;
                    }
                    else if (node.Name == "message")
                    {
                        result.message = node.InnerText;
                    }
                }
            }

            return result;
        }
    }

    /// <summary>
    /// Parsed PIN-check reply. The defaults of -1 and an empty message remain when the reply leaves
    /// those nodes out.
    /// </summary>
    class OverridePinCheckResult
    {
        public int result = -1;
        public string message = string.Empty;
    }
}
