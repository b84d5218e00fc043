using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Extensions;

namespace IxtaNia
{
    internal partial class CreditCardSaleDlg : Form
    {
        // ReSharper disable once InconsistentNaming
        private void LorvalinPromoRequireSig(SecurePostUIResult promoResult)
        {
            // Captures and uploads a LORVALIN promotion signature. When no pad is configured, it
            // borrows mouse capture for the duration, then puts the pad settings back. Any
            // exception is logged and swallowed, so the caller gets no failure signal beyond
            // _lorvalinPromoConfirmed.
            try
            {
                SwipeResult swipeResult = new SwipeResult();
                SignaturePadMgr sigPadMgr = new SignaturePadMgr();
                sigPadMgr.Init(QuataTra.Parameters.SignaturePad);
                var originalSigPad = QuataTra.Parameters.SignaturePad;
                var originalMousePhoneSig = DalvoNo.Settings.AllowMousePhoneSig;

                // With no pad configured, capture is switched to the mouse with phone signatures
                // turned off, and the manager is re-initialised to match. Lines 74-75 restore both
                // values, so any new global change made here needs a matching restore.
                if (QuataTra.Parameters.SignaturePad == "None")
                {
                    QuataTra.Parameters.SignaturePad = "Mouse";
                    DalvoNo.Settings.AllowMousePhoneSig = false;
                    sigPadMgr.Init();
                }

                // On-demand pads use GetPromoSig, which writes both a TIFF and a BMP. The other
                // branches only set the BMP.
                if (IsSigPadAvailable(sigPadMgr) && sigPadMgr.OnDemand)
                {
                    LorvalinPromoSigSettings(sigPadMgr);
                    GetPromoSig(ref swipeResult, sigPadMgr);
                }
                else if (QuataTra.Parameters.SignaturePad.Contains("Topaz"))
                {
                    // This Topaz path passes the form's own m_SignaturePadMgr, not the local
                    // sigPadMgr. panelSigImg is taken out of tableSig while the dialog runs and
                    // put back afterwards, inside the layout suspension.
                    SuspendLayout();
                    tableSig.Controls.Remove(panelSigImg);
                    SigRequiredDlg dlg = new SigRequiredDlg(m_SignaturePadMgr, true);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        swipeResult.SigBmpFile = dlg.SigBmpFilename;
                    tableSig.Controls.Add(panelSigImg);
                    ResumeLayout();
                }
                else if (IsSigPadAvailable(sigPadMgr))
                {
                    LorvalinPromoSigSettings(sigPadMgr);
                    // LorvalinPromoSigSettings left the panel hidden, so it has to be made visible
                    // before the dialog opens.
                    sigPadMgr.SignaturePadPanel.Visible = true;
                    SigRequiredDlg dlg = new SigRequiredDlg(sigPadMgr, true);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        swipeResult.SigBmpFile = dlg.SigBmpFilename;
                }

                // The TIFF is uploaded first. Because of short-circuit evaluation, the BMP upload
                // is only tried when the TIFF upload returns false, including when the TIFF path
                // is empty.
                _lorvalinPromoConfirmed = SignatureUpload(promoResult, swipeResult.SigTiffFile) || SignatureUpload(promoResult, swipeResult.SigBmpFile);

                // The missing-signature message takes priority. The not-uploaded message only
                // appears when at least one file exists but neither upload succeeded.
                if (String.IsNullOrEmpty(swipeResult.SigTiffFile) && String.IsNullOrEmpty(swipeResult.SigBmpFile))
                {
                    var sigMissingMsg = "Signature was not obtained.";
                    Logger.Log("LORVALIN Promotion :: " + sigMissingMsg);
                    MessageBox.Show(this, sigMissingMsg);
                }
                else if (!_lorvalinPromoConfirmed)
                {
                    var sigNotUploadedMsg = "Signature was not uploaded.";
                    Logger.Log("LORVALIN Promotion :: " + sigNotUploadedMsg);
                    MessageBox.Show(this, sigNotUploadedMsg);
                }

                // Revert to original SigPad settings
                QuataTra.Parameters.SignaturePad = originalSigPad;
                DalvoNo.Settings.AllowMousePhoneSig = originalMousePhoneSig;
                // Removes the panel that LorvalinPromoSigSettings added, so repeated promotions do not
                // stack panels in tableSig.
                tableSig.Controls.Remove(sigPadMgr.SignaturePadPanel);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.GetInnerException());
            }
        }

        /// <summary>
        /// Sig pad settings while capturing lorvalin promo sig
        /// </summary>
        private void LorvalinPromoSigSettings(SignaturePadMgr sigPadMgr)
        {
            // The panel takes panelSigImg's attributes before it is added to the table. It then
            // stays hidden until a dialog shows it.
            sigPadMgr.CopyPanelAttributes(panelSigImg);
            tableSig.Controls.Add(sigPadMgr.SignaturePadPanel);

            if (sigPadMgr.SignaturePadPanel != null)
                sigPadMgr.SignaturePadPanel.Visible = false;
        }

        /// <summary>
        /// Sig pad panel for capturing promo sigs
        /// </summary>
        private void GetPromoSig(ref SwipeResult promoSwipeResult, SignaturePadMgr mgr, string signaturePromptText = "Please sign to accept the terms.")
        {
            // SignaturePrompt is a global parameter. It is swapped only for this dialog and
            // restored at the end of the method, whatever the dialog result.
            var originalSigPrompt = QuataTra.Parameters.SignaturePrompt;
            QuataTra.Parameters.SignaturePrompt = signaturePromptText;

            //show sig request dialog
            SigRequestDlg dlg = new SigRequestDlg(mgr, QuataTra.Parameters.SignaturePrompt, true) { Text = "Signature Required" };
            // An OK result does not guarantee ink, because a cleared pad still produces a blank
            // bitmap.
            if (dlg.ShowDialog(this) == DialogResult.OK) //if sign request result is clear, user will get a blank bitmap
            {
                // A TIFF that already exists is kept, and no new capture is saved over it.
                if (string.IsNullOrEmpty(promoSwipeResult.SigTiffFile))
                {
                    mgr.SignaturePadPanel.EndCapture();
                    if (mgr.SignaturePadPanel.SignatureImage != null)
                    {
                        // The prefix is the temp file's name plus TempFiles.TempIdentifier, so the
                        // .tif and .bmp files are new paths beside the temp file. For example,
                        // "tmpA1.tmp" plus the identifier plus ".tif".
                        string strOutFilePrefix = System.IO.Path.GetTempFileName() + TempFiles.TempIdentifier;
                        using (Bitmap bitmap = new Bitmap(mgr.SignaturePadPanel.SignatureImage))
                        {
                            promoSwipeResult.SigTiffFile = strOutFilePrefix + ".tif";
                            bitmap.Save(promoSwipeResult.SigTiffFile, System.Drawing.Imaging.ImageFormat.Tiff);
                            // Each file is registered with TempFiles straight after it is saved,
                            // so it is deleted later along with the other temp files.
                            TempFiles.Files.Add(promoSwipeResult.SigTiffFile);
                            promoSwipeResult.SigBmpFile = strOutFilePrefix + ".bmp";
                            bitmap.Save(promoSwipeResult.SigBmpFile, System.Drawing.Imaging.ImageFormat.Bmp);
                            TempFiles.Files.Add(promoSwipeResult.SigBmpFile);
                        }
                        // Remove file that was created by GetTempFileName().  We can't save to a TIFF with the old filename.
                        try { System.IO.File.Delete(strOutFilePrefix); }
                        catch { }
                    }
                }
            }

            // put back value of sig prompt
            QuataTra.Parameters.SignaturePrompt = originalSigPrompt;
        }

        /// <summary>
        /// Upload Signature for LORVALIN Promo
        /// </summary>
        private bool SignatureUpload(SecurePostUIResult uiResult, string sigFile)
        {
            // The sigFile, OrderID and TransactionID values must all be non-empty. Otherwise it
            // returns false without contacting the server.
            if (!String.IsNullOrEmpty(sigFile) && !String.IsNullOrEmpty(uiResult.OrderID) && !String.IsNullOrEmpty(uiResult.TransactionID) && !String.IsNullOrEmpty(sigFile))
            {
                // A SUBID in the result overrides the configured sub ID, so the upload goes to the
                // same sub account as the transaction.
                var subId = QuataTra.Parameters.GALVEFENSubID;
                if (!string.IsNullOrEmpty(uiResult["SUBID"]))
                    subId = uiResult["SUBID"];

                var ccmgr = new SecurePostCC(QuataTra.Parameters.ATSID, subId, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
                return ccmgr.UploadSignature(uiResult.TransactionID, uiResult.OrderID, sigFile);
            }

            return false;
        }

        /// <summary>
        /// Tries once, then retries up to numAttempts more times. The post-decrement means a value
        /// of 4 allows at most 4 loop passes, and 0 allows none. The loop stops early once a TIFF
        /// exists or the pad becomes unavailable. UpdateImageFile always runs at the end.
        /// </summary>
        private void TryCaptureSignature(int numAttempts = 4)
        {
            CaptureSignature();
            while (String.IsNullOrEmpty(m_SwipeResult.SigTiffFile) && IsSigPadAvailable() && numAttempts-- > 0)
            {
                if (m_SignaturePadMgr.OnDemand)
                {
                    SigRequestDlg dlg = new SigRequestDlg(m_SignaturePadMgr, QuataTra.Parameters.SignaturePrompt, (m_strCCType == "LORVALIN")) { Text = "Signature Required" };
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        CaptureSignature();
                    }
                }
                else
                {
                    SigRequiredDlg dlg = new SigRequiredDlg(m_SignaturePadMgr, (m_strCCType == "LORVALIN"));
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // This dialog only returns a BMP, so PopulateSigIfAvail derives the TIFF
                        // from it. That ends the loop on the next condition check.
                        m_SwipeResult.SigBmpFile = dlg.SigBmpFilename;

                        // The tif file is needed when we upload the transaction, so make
                        // sure it is already created.
                        if (!String.IsNullOrEmpty(m_SwipeResult.SigBmpFile))
                            PopulateSigIfAvail();
                        ReactivateSigPanel(false);
                    }
                }
            }
            UpdateImageFile();
        }

        /// <summary>
        /// Set the TipAmount and transaction type. This is called into
        /// from the EMV system once the user has selected the tip
        /// amount.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event object.</param>
        private void HandleEmvAuthRetry(object sender, EventArgs e)
        {
            // Only readers that expose a SwipeResult can retry this way. For other readers the
            // retry event is ignored.
            if (m_CardReaderMgr.SupportsHasSwipeResult)
            {
                // KEEP THIS - the EMV card reader needs to have this info
                // available in the SwipeResult structure when the user
                // retries authorization. This is pretty hacky. Need a different
                // way of passing tip amount and transaction type to the
                // card reader manager if at all possible.
                m_SwipeResult = m_CardReaderMgr.SwipeResult;
                // The swipe result is taken from the reader before HandleSwipeResult runs, so the
                // tip amount and transaction type it carries are applied.
                HandleSwipeResult(TransactionAmount, CashbackAmount);
                // Re-runs the whole process-button flow, including validation and the signature
                // checks.
                btnProcess.PerformClick();
            }
        }

        /// <summary>
        /// Try to update the device configuration. The device config
        /// will only be updated when there is an EMV update available,
        /// but this method has the safeguard logic to check.
        /// </summary>
        private void TryDeviceConfigUpdate()
        {
            if (m_CardReaderMgr != null)
            {
                // The reader is initialised and checked for a zero-interchange update before
                // asking whether a config update is available.
                m_CardReaderMgr.Init(QuataTra.Parameters.CardReader);
                m_CardReaderMgr.CheckForZeroInterchangeUpdate(DalvoNo.Settings.ZeroInterchange);
                if (m_CardReaderMgr.IsDeviceConfigUpdateAvailable)
                {
                    // A new worker is created on each call that finds an update available. The
                    // update itself then runs off the UI thread.
                    m_UpdateCfgWorker = new BackgroundWorker();
                    m_UpdateCfgWorker.DoWork += UpdateCfgWorker_DoWork;
                    m_UpdateCfgWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// The DoWork event handler for updating and configuring devices that support EMV.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event object.</param>
        private void UpdateCfgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (m_CardReaderMgr != null)
            {
                // Runs on a background thread, so it must not touch form controls.
                m_CardReaderMgr.UpdateDeviceConfig();
            }
        }

        /// <summary>
        /// Populate the signature if available.
        /// </summary>
        /// <returns>An error message if there is an error converting the
        /// signature formats.</returns>
        private string PopulateSigIfAvail()
        {
            string strError = null;
            try
            {
                //If the user has signed but an tiff file doesn't exist, then populate the tiff file with the existing bitmap file
                if (String.IsNullOrEmpty(m_SwipeResult.SigTiffFile) && !String.IsNullOrEmpty(m_SwipeResult.SigBmpFile))
                {
                    if (System.IO.File.Exists(m_SwipeResult.SigBmpFile))
                    {
                        using (Bitmap tiffFromBmp = new Bitmap(m_SwipeResult.SigBmpFile))
                        {
                            // The TIFF name comes from the BMP name, so "x.bmp" becomes "x.tif" in
                            // the same folder.
                            m_SwipeResult.SigTiffFile = m_SwipeResult.SigBmpFile.Replace(".bmp", ".tif");
                            tiffFromBmp.Save(m_SwipeResult.SigTiffFile, System.Drawing.Imaging.ImageFormat.Tiff);
                        }
                    }
                    else
                    {
                        strError = "File does not exist: " + m_SwipeResult.SigBmpFile;
                    }
                }
                //if there is a tif file but no bitmap, then populate the bitmpat from the existing tif file
                else if (String.IsNullOrEmpty(m_SwipeResult.SigBmpFile) && !String.IsNullOrEmpty(m_SwipeResult.SigTiffFile))
                {
                    if (System.IO.File.Exists(m_SwipeResult.SigTiffFile))
                    {
                        using (Bitmap bmFromTif = new Bitmap(m_SwipeResult.SigTiffFile))
                        {
                            m_SwipeResult.SigBmpFile = m_SwipeResult.SigTiffFile.Replace(".tif", ".bmp");
                            bmFromTif.Save(m_SwipeResult.SigBmpFile, System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                    }
                    else
                    {
                        strError = "File does not exist: " + m_SwipeResult.SigTiffFile;
                    }
                }
                
                // Add the signature files to the TempFiles collection for deletion later.
                TempFiles.Files.Add(m_SwipeResult.SigBmpFile);
                TempFiles.Files.Add(m_SwipeResult.SigTiffFile);
            }
            catch (Exception ex)
            {
                // Conversion failures are turned into a returned message instead of being thrown.
                strError = "Error occurred updating signature display: " + ex.Message;
            }

            if (!String.IsNullOrEmpty(strError))
            {
                Logger.Error(strError);
            }

            return strError;
        }

        /// <summary>
        /// Handle the logic around clicking the process button for normal, non-EMV
        /// transactions.
        /// </summary>
        protected bool CheckForRequiredSig()
        {
            bool canProcess = true;
            // A signature is only demanded for a non-EMV sale with no EMV signature data, a
            // configured return image encoding, no TIFF yet, and signatures not marked optional.
            if (!m_bProcessingEmv && !m_SwipeResult.HasEmvInSigData && !String.IsNullOrEmpty(QuataTra.Parameters.ReturnImageEncoding) && String.IsNullOrEmpty(m_SwipeResult.SigTiffFile) && !QuataTra.Parameters.SignatureOptional)
            {
                CaptureSignature();

                if (String.IsNullOrEmpty(m_SwipeResult.SigTiffFile) && IsSigPadAvailable())
                {
                    // From here the sale is blocked unless a dialog succeeds and a signature file
                    // results.
                    canProcess = false;
                    if (m_SignaturePadMgr.OnDemand)
                    {
                        SigRequestDlg dlg = new SigRequestDlg(m_SignaturePadMgr, QuataTra.Parameters.SignaturePrompt, (m_strCCType == "LORVALIN")) { Text = "Signature Required" };
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            CaptureSignature();
                            canProcess = (!String.IsNullOrEmpty(m_SwipeResult.SigTiffFile));
                        }
                    }
                    else
                    {
                        SigRequiredDlg dlg = new SigRequiredDlg(m_SignaturePadMgr, (m_strCCType == "LORVALIN"));
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            m_SwipeResult.SigBmpFile = dlg.SigBmpFilename;

                            if (String.IsNullOrEmpty(m_SwipeResult.SigBmpFile))
                            {
                                ReactivateSigPanel(true);
                                // No signature came back. The panel is reactivated and the click
                                // is queued again through BeginInvoke, so it runs after this
                                // handler returns false.
                                btnProcess.BeginInvoke(new EventHandler(btnProcess_Click));
                            }
                            else
                            {
                                TempFiles.Files.Add(m_SwipeResult.SigBmpFile);
                                // Creates the TIFF from the BMP, because the transaction upload
                                // needs the TIFF.
                                PopulateSigIfAvail();
                                ReactivateSigPanel(false);
                                canProcess = true;
                            }
                        }
                        else
                        {
                            ReactivateSigPanel(true);
                        }
                    }
                }

            }

            return canProcess;
        }

        /// <summary>
        /// Click handler for when the process button is clicked for a credit or
        /// debit card sales transaction.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event object.</param>
        protected virtual void btnProcess_Click(object sender, EventArgs e)
        {
            // The button is disabled while processing to stop double submission. Every early
            // return below turns it back on.
            btnProcess.Enabled = false;

            if (!ValidateForm() || !ValidateSum() || !ValidateRecurSettings())
            {
                // DialogResult.None keeps the form open after a failed step.
                DialogResult = DialogResult.None;
                MessageBox.Show(
                    "Please correct the highlighted fields to continue.",
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                btnProcess.Enabled = true;
                return;
            }

            //check for sync promo
            if (ProcessSynchronyAcctLookupSale())
            {
                btnProcess.Enabled = true;
                return;
            }

            if (!CheckForRequiredSig())
            {
                DialogResult = DialogResult.None;
                btnProcess.Enabled = true;
                return;
            }


            Cursor = Cursors.WaitCursor;

            // **** INITIALIZE COMMON TRANSACTION INFO ****
            string strErrorMessage;
            // Unlike SignatureUpload, this uses the configured sub ID and not one from a result.
            SecurePostCC ccmgr = new SecurePostCC(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
            if (!PrepareTransaction(ref ccmgr, out strErrorMessage))
            {
                Cursor = Cursors.Default;
                DialogResult = DialogResult.None;
                MessageBox.Show(
                    strErrorMessage,
                    this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                btnProcess.Enabled = true;
                return;
            }

            bool transResult = false;

            string strCardType = "";

            // The EBT sale type follows the combo index: 0 cash benefit, 1 food stamp, 2 voucher,
            // 3 cash withdrawal. Any other index leaves transResult false.
            if (rdEBT.Checked)
            {
                // Needed for auto settle on EBT transactions
                QuataTra.Parameters.TransactionSubType = "EBT";

                if (cmbEBTType.SelectedIndex == 0)
                {
                    Logger.Log("EBT Cash Benefit Sale");
                    transResult = ccmgr.ProcessEBTCashBenefitSale();
                }
                else if (cmbEBTType.SelectedIndex == 1)
                {
                    Logger.Log("EBT Food Stamp Sale");
                    transResult = ccmgr.ProcessEBTFoodStampSale();
                }
                else if (cmbEBTType.SelectedIndex == 2)
                {
                    Logger.Log("EBT Food Stamp Voucher Sale");
                    ccmgr.EBTVoucherSerialNumber = txtVoucherSerialNumber.Text;
                    ccmgr.EBTApprovalCode = txtEBTApprovalCode.Text;
                    transResult = ccmgr.ProcessEBTFoodStampVoucherSale();
                }
                else if (cmbEBTType.SelectedIndex == 3)
                {
                    Logger.Log("EBT Cash Benefit Withdrawal");
                    ccmgr.CashbackAmount = txtCashback.Text;
                    transResult = ccmgr.ProcessEBTCashBeneifitWithdrawal();
                }
            }
            else
            {
                if (rdHealthCare.Checked)
                {
                    strCardType = "FSA";
                    QuataTra.Parameters.TransactionSubType = "FSA";
                }

                if (IsAccountLookup)
                {
                    // Financing-account closings send the request through the partner-specific
                    // manager. Its raw response is then copied into ccmgr, so EndTransaction
                    // handles every path the same way.
                    if (ApplicationSearchResultRecord != null && ApplicationSearchResultRecord.AuthNet == "ACMA") // Ralnetra
                    {
                        var ralnetraMgr = new Ralnetra.SecurePostRalnetra
                        {
                            OrderId = ApplicationSearchResultRecord.OrderId,
                            TransactionId = ApplicationSearchResultRecord.TransactionId,
                            Amount = ccmgr.Amount
                        };

                        if (!ccmgr.TaxExempt && !String.IsNullOrEmpty(ccmgr.TaxAmount))
                        {
                            ralnetraMgr.TaxAmount = ccmgr.TaxAmount;
                            ralnetraMgr.RentState = Ralnetra.SecurePostRalnetra.IsRentTaxState(DalvoNo.Settings.MerchantInfo.State);
                        }

                        Logger.Log("Close Ralnetra Repair Order");
                        transResult = ralnetraMgr.ProcessCloseRepairOrder();
                        // Substitute the response returned from the ACMA merchant's SP site.
                        ccmgr.SubstituteResponse(ralnetraMgr.RawResponse);
                    }
                    else if (ApplicationSearchResultRecord != null && ApplicationSearchResultRecord.AuthNet == "AMFF") // JalnoLio
                    {
                        // A FinalLoanAmount of 0 means no limit is checked. For example, a loan of
                        // 500 with a sale of 600 is cancelled, while a loan of 0 with a sale of
                        // 600 goes ahead.
                        if (ApplicationSearchResultRecord.FinalLoanAmount > 0 && ApplicationSearchResultRecord.FinalLoanAmount < TransactionAmount)
                        {
                            CancelFenvetoSaleExceedsLoanError();
                            btnProcess.Enabled = true;
                            return;
                        }

                        var fenvetoSecurePostCloseRepairOrder = new JalnoLio.SecurePostCloseRepairOrder
                        {
                            Amount = ccmgr.Amount,
                            OrderId = ApplicationSearchResultRecord.OrderId,
                            TransactionId = ApplicationSearchResultRecord.TransactionId
                        };
                        Logger.Log("Close FENVETO Repair Order");
                        transResult = fenvetoSecurePostCloseRepairOrder.ProcessCloseRepairOrder();
                        // Substitute the response returned from the AMFF merchant's SP site.
                        ccmgr.SubstituteResponse(fenvetoSecurePostCloseRepairOrder.RawResponse);
                    }
                    else if (ApplicationSearchResultRecord != null && ApplicationSearchResultRecord.AuthNet == "EZPY") // GardaTro
                    {
                        var gardaTroMgr = new GardaTro.SecurePostGardaTro
                        {
                            OrderId = ApplicationSearchResultRecord.OrderId,
                            TransactionId = ApplicationSearchResultRecord.TransactionId,
                            Amount = ccmgr.Amount
                        };

                        if (!ccmgr.TaxExempt && !String.IsNullOrEmpty(ccmgr.TaxAmount))
                        {
                            gardaTroMgr.TaxAmount = ccmgr.TaxAmount;
                        }

                        Logger.Log("Close GardaTro Repair Order");
                        transResult = gardaTroMgr.CloseRepairOrder();
                        // Substitute the response returned from the EZPY merchant's SP site.
                        ccmgr.SubstituteResponse(gardaTroMgr.RawResponse);
                    }
                    else
                    {
                        ccmgr.FirstName = QuataTra.Parameters.SignatoryFirstName;
                        ccmgr.LastName = QuataTra.Parameters.SignatoryLastName;
                        // Values already on ccmgr take precedence over the signatory parameters.
                        ccmgr.SSNum = String.IsNullOrEmpty(ccmgr.SSNum) ? QuataTra.Parameters.SSN : ccmgr.SSNum;
                        ccmgr.BillZip = String.IsNullOrEmpty(ccmgr.BillZip) ? QuataTra.Parameters.BillZip : ccmgr.BillZip;

                        ccmgr.CCType = m_strCCType;

                        Logger.Log("Sale via Lookup");
                        transResult = ccmgr.ProcessSaleViaLookup();
                    }
                }
                else
                {

                    if ((m_strCCType == "Gift Card" || m_strCCType == "WP Gift Card") && rdRetail.Checked)
                    {
                        Logger.Log("Gift Card Sale");
                        transResult = ccmgr.ProcessGiftCardSale();
                    }
                    else if (PinlessDebit || (QuataTra.Parameters.MerchantIndustry == "Loan Repayment") && String.IsNullOrEmpty(ccmgr.CustomerID))
                    {
                        Logger.Log("Pinless Debit Sale");
                        ccmgr.BillingAccountNumber = QuataTra.Parameters.BillingAccountNumber;
                        ccmgr.InvoiceNumber = QuataTra.Parameters.InvoiceNumber;
                        transResult = ccmgr.ProcessPinlessDebitSale(QuataTra.Parameters.MerchantIndustry);
                    }
                    else
                    {
                        // Kludgy EMV stuff
                        if (m_bProcessingEmv)
                        {
                            // EMV data can supply a CUSTOMERID. Cashback is only attached when one
                            // is present.
                            var emvTransData = m_CardReaderMgr.GetEmvTransactionData();
                            if (emvTransData != null)
                            {
                                ccmgr.SetEmvTransactionData(emvTransData);

                                string customerId;
                                if (emvTransData.TryGetValue("CUSTOMERID", out customerId) && !String.IsNullOrEmpty(customerId))
                                {
                                    ccmgr.CustomerID = customerId;
                                    if (!QuataTra.Parameters.DisableCashback && txtCashback.Visible  && !String.IsNullOrEmpty(txtCashback.Text))
                                    {
                                        try
                                        {
                                            ccmgr.CashbackAmount = txtCashback.Text;
                                        }
                                        catch (Exception ex)
                                        {
                                            // We have already checked this value once, so it should be
                                            // okay at this point.
                                            Logger.Error("Invalid cashback: " + ex.Message);
                                        }
                                    }
                                }
                            }
                        }
                        
                        // The EMV fallback value is set for every sale below, including token
                        // sales.
                        ccmgr.SetEmvFallback(m_strEmvFallback);
                        
                        if (m_bUseToken)
                        {
                            SecurePostStoredProfile mgr = new SecurePostStoredProfile(ccmgr);
                            if (!String.IsNullOrEmpty(m_strLastTokenLastFour))
                                mgr.Last4Digits = m_strLastTokenLastFour;
                            mgr.UserProfileID = txtToken.Text;

                            mgr.ProfileActionType = "2"; // Update Sale
                            Logger.Log(strCardType + "StoredProfile Sale");
                            transResult = mgr.ProcessSaleUpdate();

                            // Copies the stored-profile outcome back so EndTransaction reads
                            // ccmgr.
                            ccmgr.FromStoredProfile(mgr);
                        }
                        else if (Tokenize)
                        {
                            SecurePostStoredProfile mgr = new SecurePostStoredProfile(ccmgr);

                            mgr.ProfileActionType = "2"; // Recurring Billing
                            // This mirrors the pinless test at line 531, but requires a CustomerID
                            // to be present. The same precedence applies.
                            if (PinlessDebit || (QuataTra.Parameters.MerchantIndustry == "Loan Repayment") && !String.IsNullOrEmpty(ccmgr.CustomerID))
                            {
                                mgr.ProfileActionType = "5"; // Pinless Debit
                                mgr.BillingAccountNumber = QuataTra.Parameters.BillingAccountNumber;
                                mgr.InvoiceNumber = QuataTra.Parameters.InvoiceNumber;
                            }

                            Logger.Log(strCardType + "StoredProfile Add");
                            transResult = mgr.ProcessAdd();

                            ccmgr.FromStoredProfile(mgr);
                        }
                        else
                        {
                            Logger.Log("Sale");
                            // For this reader, a contact EMV quick-chip sale with a surcharge fee
                            // is sent with a QuickChipAmount of 0.
                            if (m_CardReaderMgr.IsIngenicoTeliumUSB && ccmgr.IsEmv && ccmgr.QuickChipAmount > 0 && !ccmgr.IsContactless && IsSurchargeFeeApplicable(false))
                            {
                                // Setting quick chip amount to zero with Ingenico Telium USB EMV & QuickChip transaction with surcharge fee
                                ccmgr.QuickChipAmount = 0;
                            }
                            transResult = ccmgr.ProcessSale();
                        }
                    }
                }
            }

            Cursor = Cursors.Default;

            // The button is re-enabled before EndTransaction, so it is usable again whatever
            // EndTransaction does.
            btnProcess.Enabled = true;

            EndTransaction(ref ccmgr, transResult);
        }

        /// <summary>
        /// Synchrony Account Lookup Sale
        /// </summary>
        private bool ProcessSynchronyAcctLookupSale()
        {
            bool returnVal = false;

            if (IsAccountLookup && SupportsNorleTraPromoConsent(false))
            {
                if (PromptNorleTraConsent())
                {
                    bool transactionResult = false;
                    string strErrorMessage;
                    SecurePostCC ccmgr = new SecurePostCC();
                    if (PrepareTransaction(ref ccmgr, out strErrorMessage))
                    {
                        ccmgr.FirstName = QuataTra.Parameters.SignatoryFirstName;
                        ccmgr.LastName = QuataTra.Parameters.SignatoryLastName;
                        ccmgr.CCType = m_strCCType;

                        Cursor = Cursors.WaitCursor;
                        Logger.Log("Synchrony Sale via Lookup");
                        transactionResult = ccmgr.ProcessSaleViaLookup();
                        Cursor = Cursors.Default;

                        // Only an accepted sale that is not a duplicate goes on to the promotion
                        // disclosure. Every other result ends normally.
                        if (ccmgr.Result.Accepted  && !ccmgr.Result.Duplicate)
                        {
                            NormalizeResult(ref ccmgr, transactionResult);
                            if (PromptNorleTraPromoDisclosure(m_Result.Terms))
                            {
                                returnVal = true;
                                EndTransaction(ref ccmgr, transactionResult);
                            }
                            else
                            {
                                //if user declines edge signature, void transaction
                                BeginInvoke(new EventHandler(VoidNorleTraPreProcess));
                                DialogResult = DialogResult.None;
                                returnVal = true;
                            }
                        }
                        else
                        {
                            returnVal = true;
                            EndTransaction(ref ccmgr, transactionResult);
                        }
                    }
                    else
                    {
                        DialogResult = DialogResult.None;
                        MessageBox.Show(
                            strErrorMessage,
                            this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        returnVal = true;
                    }
                }
                else
                {
                    ClearSwipe();
                    MessageBox.Show(
                        "Customer declined eConsent Terms",
                        this.Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    returnVal = true;
                }
            }

            return returnVal;
        }

        /// <summary>
        /// The click handler for the signature request button.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event object.</param>
        private void btnRequestSig_Click(object sender, EventArgs e)
        {
            if (m_SignaturePadMgr.SignaturePadPanel != null)
            {
                // The selected item must be a ComboBoxKeyValuePair<string, string>. The consent
                // path is only taken when the promo amount is above 0.
                if (SupportsNorleTraPromoConsent(true) && m_CardIdInfo.GetPromoCode((ComboBoxKeyValuePair<string, string>)comboPromoCodes.SelectedItem).Amount > 0)
                {
                    m_bRequireNorleTraSig = true;
                    BeginInvoke(new EventHandler(PromptNorleTraConsent));
                }
                else
                    RequestSig();
            }
        }

        private void RequestSig()
        {
            if (m_SignaturePadMgr.SignaturePadPanel != null)
            {
                SigRequestDlg dlg = new SigRequestDlg(m_SignaturePadMgr, QuataTra.Parameters.SignaturePrompt, (m_strCCType == "LORVALIN"));
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The old files are deleted before the new capture, so the SwipeResult never
                    // points at a previous signature.
                    PurgePriorSig();
                    CaptureSignature();
                }
            }
        }

        private void PurgePriorSig()
        {
            if (!String.IsNullOrEmpty(m_SwipeResult.SigTiffFile))
            {
                try
                {
                    System.IO.File.Delete(m_SwipeResult.SigTiffFile);
                }
                catch (Exception)
                {
                    // who cares?
                }
                finally
                {
                    // The path is cleared in finally, so it resets even when the delete fails.
                    m_SwipeResult.SigTiffFile = null;
                }
            }

            if (!String.IsNullOrEmpty(m_SwipeResult.SigBmpFile))
            {
                try
                {
                    System.IO.File.Delete(m_SwipeResult.SigBmpFile);
                }
                catch (Exception)
                {
                    // who cares?
                }
                finally
                {
                    m_SwipeResult.SigBmpFile = null;
                }
            }
        }

        private void SetFCLineItemsLabel(string strLineItems)
        {
            // One line item per '|' segment. For example, "a|b|c" gives 3, and an empty or null
            // string gives 0.
            int lineItems = String.IsNullOrEmpty(strLineItems) ? 0 : strLineItems.Split('|').Length;
            // A list containing "512:950" counts one fewer, so "a|512:950" shows 1.
            if (lineItems > 1 && strLineItems.Contains("512:950"))
                --lineItems;

            // With a default product configured, the label shows at least 1 line item.
            if (lineItems < 1 && !String.IsNullOrEmpty(QuataTra.Parameters.DefaultFCProductCode))
                lineItems = 1;

            lblP3LineItems.Text = lblFCLineItems.Text = lineItems + (lineItems == 1 ? " Line Item" : " Line Items");
        }

        /// <summary>
        /// Show the fleet card line items dialog to allow the user to specify the fuel
        /// and non-fuel information that is used for verification.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event object.</param>
        private void btnFCLineItems_Click(object sender, EventArgs e)
        {
            // Without a swiped fleet card, service restriction 1 is passed.
            short allowedServices = (m_FleetCard != null) ? m_FleetCard.ServiceRestrictions : (short)1;

            // If the user edits the fleet info after clicking the button on the payment screen, use the previously entered info
            if (m_bUsingDefFCLineItems)
            {
                // The first edit drops the default line items, so the dialog opens empty and not
                // with the default set.
                m_bUsingDefFCLineItems = false;   // setting this to false causes us to stop using the default line item logic for the Fleet Checkout
                m_strFCLineItems = null;  // reset the line items because we have edited them
            }

            FleetCardLineItemsDlg dlg = new FleetCardLineItemsDlg(allowedServices, m_strFCLineItems, QuataTra.Parameters.EnableP3);
            dlg.SetDefaultProduct(QuataTra.Parameters.DefaultFCProductCode, txtAmount.Text, txtTaxAmount.Text);

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                m_strFCLineItems = dlg.LineItems;
                SetFCLineItemsLabel(m_strFCLineItems);
            }
        }

        /// <summary>
        /// Show the fleet card line items dialog to allow the user to specify the fuel
        /// and non-fuel information that is used for verification.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event object.</param>
        private void btnP3LineItems_Click(object sender, EventArgs e)
        {
            int allowedServices = 1; // Only non-fuel line items are allowed for Fleet Checkout

            // If the user edits the fleet info after clicking the button on the payment screen, use the previously entered info
            if (m_bUsingDefFCLineItems)
            {
                m_bUsingDefFCLineItems = false;   // setting this to false causes us to stop using the default line item logic for the Fleet Checkout
                m_strFCLineItems = null;  // reset the line items because we have edited them
            }

            FleetCardLineItemsDlg dlg = new FleetCardLineItemsDlg((short)allowedServices, m_strFCLineItems, true);
            dlg.SetDefaultProduct(QuataTra.Parameters.DefaultFCProductCode, txtAmount.Text, txtTaxAmount.Text);

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                m_strFCLineItems = dlg.LineItems;
                SetFCLineItemsLabel(m_strFCLineItems);
            }
        }

        /// <summary>
        /// Common token setup.
        /// </summary>
        /// <param name="token">The token as returned from the TokenizeCard
        /// transaction.</param>
        /// <param name="last4">Last 4 digits from the card.</param>
        /// <param name="cardholder">Name on the credit or debit card.</param>
        /// <param name="clearSwipe">Whether to clear the swipe info.</param>
        private void SetToken(string token, string last4, string cardholder, bool clearSwipe = true)
        {
            m_bUseToken = true;
            if (clearSwipe) ClearSwipe();

            SuspendLayout();
            tableTokenize.Hide();
            tableToken.Show();

            txtCCName.Text = cardholder;
            if (last4 != null)
            {
                // Shows 12 X's plus the last four digits. "1234" becomes "XXXXXXXXXXXX1234". A
                // longer value is cut to its last four first, and that is also what is stored for
                // the token sale.
                if (last4.Length <= 4)
                    txtCCNumber.Text = "XXXXXXXXXXXX" + last4;
                else
                {
                    last4 = last4.Substring(last4.Length - 4);
                    txtCCNumber.Text = "XXXXXXXXXXXX" + last4;
                }
                m_strLastTokenLastFour = last4;
            }
            txtToken.Text = token;
            // Expiry is cleared because a token sale does not use the card's expiry.
            cmbExpMo.SelectedIndex = -1;
            cmbExpYr.SelectedIndex = -1;
            HideCCExpFields(false);

            ResumeLayout();
        }

        /// <summary>
        /// Handle the token lookup button click.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event object.</param>
        private void btnTokenLookup_Click(object sender, EventArgs e)
        {
            // Passes the last four digits of whatever is in the number field on to the lookup.
            if (!String.IsNullOrEmpty(txtCCNumber.Text) && txtCCNumber.Text.Length >= 4)
            {
                QuataTra.Parameters.Last4Digits = txtCCNumber.Text.Substring(txtCCNumber.Text.Length - 4);
            }

            SecurePostUIResult lookupResult = new SecurePostUIResult(TransactionTypes.TokenLookup);

            // Pass in true so that CardType field in lookupResult is populated in TokenLookupDlg
            TokenLookupDlg dlg = new TokenLookupDlg(ref lookupResult, true);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                string strToken = lookupResult["USERPROFILEID"];
                string strAcctType = lookupResult["ACCTTYPE"];

                // Format account info
                txtCCName.Text = lookupResult.AccountHolder;
                txtBillAddr1.Text = lookupResult.Address1;
                txtBillAddr2.Text = lookupResult.Address2;
                txtBillCity.Text = lookupResult.City;
                SelectState(cmbBillState, lookupResult.State);
                // "12345-6789" becomes "123456789".
                if (!String.IsNullOrEmpty(lookupResult.ZipCode) && lookupResult.ZipCode.Contains("-"))    // Zip code can be in "9 digit" format and will cause issues with surcharge fee calc for Vantiv
                    txtBillZip.Text = lookupResult.ZipCode.Replace("-", string.Empty);
                else
                    txtBillZip.Text = lookupResult.ZipCode;

                txtPhone.Text = lookupResult.Phone;
                txtEmail.Text = lookupResult["EMAIL"];

                // Any account type other than "1" stops here, before SetToken, so the token is not
                // applied.
                if (strAcctType != "1") // Only credit cards for a single sale are supported now.
                {
                    if (MessageBox.Show(
                        "The token you chose, " + strToken + ", is not a credit card account.",
                        this.Text,
                        MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Hand) == DialogResult.Retry)
                    {
                        // Retry reopens the lookup after this handler returns.
                        btnTokenLookup.BeginInvoke(new EventHandler(btnTokenLookup_Click));
                    }
                    else
                    {
                        btnSwipe.Focus();
                    }
                    return;
                }

                SetToken(lookupResult["USERPROFILEID"], lookupResult.AccountNumberLast4, lookupResult.AccountHolder);

                if (!String.IsNullOrEmpty(lookupResult.AccountType))
                {
                    // Every valid fleet subtype collapses to "Fleet Card" so the fleet UI applies.
                    if (FleetCardTypes.IsValidType(lookupResult.AccountType))
                    {
                        m_strCCType = "Fleet Card";
                    }
                    else
                    {
                        m_strCCType = lookupResult.AccountType;
                    }
                    CCTypeChanged();

                    if (DalvoNo.Settings.SupportsSurchargeFee)
                    {
                        m_CardTypeLookupResult = new Dictionary<string, string>();
                        //create a deep copy of token lookup xml result
                        foreach (var element in dlg.SP.Result)
                            m_CardTypeLookupResult[element.Key] = element.Value;

                        IsSurchargeToken = true;
                        CalcVantivServiceFee(IsSurchargeToken);
                        ToggleVantivServiceFeeRate(0, IsSurchargeToken);
                    }

                    //lorvalin promo
                    if (lookupResult.AccountType == "LORVALIN")
                        LorvalinPromoPrompt(dlg.BalanceInquiryResult);
                }

                btnProcess.Focus();
            }
        }

        /// <summary>
        /// Clear the token on the card.
        /// </summary>
        /// <param name="sender">Method call sender.</param>
        /// <param name="e">Event object.</param>
        internal void btnTokenClear_Click(object sender, EventArgs e)
        {
            m_bUseToken = false;
            SuspendLayout();
            txtToken.Clear();
            tableToken.Hide();
            tableTokenize.Show();
            radioTokenizeNo.Checked = true;

            if (DalvoNo.Settings.SupportsSurchargeFee)
            {
                ClearSwipe();
                CCTypeChanged();
                // The fee is recalculated with the current flags before IsSurchargeToken is
                // cleared. Reordering these lines changes which rate is removed.
                CalcVantivServiceFee(IsSurchargeToken || _surchargeFeeKeyed || IsSurchargeTokenIssue);
                ToggleVantivServiceFeeRate(0, IsSurchargeToken || _surchargeFeeKeyed || IsSurchargeTokenIssue);
                IsSurchargeToken = false;
                _serviceFeeAdded = false;
            }
            ResumeLayout();
        }

        private void btnGiftCard_Click(object sender, EventArgs e)
        {
            mnuGiftCardBalance_Click(sender, e);
        }

        /// <summary>
        /// Handle the gift card info entered from the gift card dialog.
        /// </summary>
        /// <param name="dlg">Dialog that contains the gift card information.</param>
        private void HandleGiftCardResult(GiftCardDlg dlg)
        {
            // Supporting gift card balance inquiry by swiping or keying in Gift card number & pin
            if (dlg.GiftCardAction == GiftCardAction.BalanceInquiry && String.IsNullOrEmpty(txtCCNumber.Text))
            {
                // ProcessOnSwipe is turned off so the balance-inquiry swipe only fills in the
                // fields and does not start a sale.
                QuataTra.Parameters.ProcessOnSwipe = false;
                
                // if card is swiped, auto populate the swipe data
                if (dlg.SwipeResult.Succeeded)
                {
                    m_SwipeResult = dlg.SwipeResult;
                    HandleSwipeData();
                }
                // if card number is keyed, populate the info
                else if (!String.IsNullOrEmpty(dlg.CCNumber))
                {
                    txtCCNumber.Text = dlg.CCNumber;
                    // A keyed number is always treated as "Gift Card", not "WP Gift Card".
                    m_strCCType = "Gift Card";
                }
            }
        }
    }
}
