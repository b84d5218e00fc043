/*
 * Runs an EBT balance check for one card: the card comes from a swipe handed to the constructor or
 * captured with the Swipe button. ParseSwipeResult turns that swipe into track data, card details
 * and a masked number for the read-only box. Check Balance builds a SecurePostCC request from the
 * swipe plus the global parameters and runs one of three inquiries chosen by the combo box.
 * _swipeResult and _swipeInfo are shared state: Load and btnSwipe_Click fill them through
 * ParseSwipeResult, and PrepareRequest reads them. Load must run first because it creates
 * m_CardReaderMgr, which parsing and requests both use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxtaNia
{
    internal class EbtBalanceInquiryDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Replaced on every swipe, then rewritten by ParseSwipeResult so that its tracks and
        /// SwipeData hold what PrepareRequest sends.
        /// </summary>
        private IxtaNia.SwipeResult _swipeResult;
        /// <summary>
        /// PrepareRequest takes the expiry and, when present, the unmasked card number from here
        /// rather than from the masked text box.
        /// </summary>
        private IxtaNia.SwipeInfo _swipeInfo;
        /// <summary>
        /// Null until Load creates it, so no swipe, parse or request can come before the form has
        /// loaded.
        /// </summary>
        private IxtaNia.CardReaderMgr m_CardReaderMgr;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCardNumber;
        private System.Windows.Forms.TextBox textBoxCCNum;
        private System.Windows.Forms.Button btnCheckBalance;
        private System.Windows.Forms.Button btnSwipe;
        private System.Windows.Forms.Label lblBalanceType;
        private System.Windows.Forms.ComboBox cmbBoxBalanceType;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// The swipe result passed in must not be null, because Load parses it straight away and
        /// reads its Succeeded flag.
        /// </summary>
        public EbtBalanceInquiryDlg(IxtaNia.SwipeInfo swipeInfo, IxtaNia.SwipeResult swipeResult)
        {
            this._swipeInfo = swipeInfo;
            this._swipeResult = swipeResult;
            InitializeComponent();
        }

        private void EbtBalanceInquiryDlg_Load(object sender, EventArgs e)
        {
            // Index values follow the item order set in InitializeComponent: 0 General, 1 Food
            // Stamp, 2 Cash Benefit. Any other subtype falls back to General.
            if (QuataTra.Parameters.TransactionSubType == "EBT_FOODSTAMPBALANCEINQUIRY")
            {
                cmbBoxBalanceType.SelectedIndex = 1;
            }
            else if (QuataTra.Parameters.TransactionSubType == "EBT_CASHBENEFITBALANCEINQUIRY")
            {
                cmbBoxBalanceType.SelectedIndex = 2;
            }
            else
            {
                cmbBoxBalanceType.SelectedIndex = 0;
            }
            // With LockParams set, the preselected balance type cannot be changed by the user.
            if (QuataTra.Parameters.LockParams)
            {
                cmbBoxBalanceType.Enabled = false;
            }

            // The manager has to exist before ParseSwipeResult, which reads its
            // EncryptedReaderType.
            this.m_CardReaderMgr = new IxtaNia.CardReaderMgr();
            this.m_CardReaderMgr.Init(QuataTra.Parameters.CardReader);

            // Parses the swipe given to the constructor. If it failed, the box stays empty and
            // Check Balance stays disabled.
            ParseSwipeResult();

            UpdateCheckForBalanceButton();
        }
        private void textboxCCNum_Changed(object sender, EventArgs e)
        {
            UpdateCheckForBalanceButton();
        }

        /// <summary>
        /// The text box is read-only, so its text comes only from ParseSwipeResult. TextChanged
        /// calls this method again each time that text is set.
        /// </summary>
        private void UpdateCheckForBalanceButton()
        {
            if (String.IsNullOrEmpty(this.textBoxCCNum.Text))
            {
                this.btnCheckBalance.Enabled = false;
            }
            else
            {
                this.btnCheckBalance.Enabled = true;
            }
        }

        private void btnSwipe_Click(object sender, EventArgs e)
        {
            this._swipeResult = new SwipeResult();
            // Resetting _swipeInfo means a swipe that fails to parse leaves no card number from an
            // earlier swipe for PrepareRequest to pick up.
            this._swipeInfo = new SwipeInfo();
            // The swipe is taken for an amount of 0.01, with this form as owner.
            this._swipeResult = this.m_CardReaderMgr.Swipe(this, (decimal).01);

            ParseSwipeResult();
        }

        /// <summary>
        /// Clicking the empty box starts a swipe when the reader supports keyed entry. BeginInvoke
        /// posts the call, so it runs after the click has been handled.
        /// </summary>
        private void textboxCCNum_Cick(object sender, EventArgs e)
        {
            if ((String.IsNullOrEmpty(this.textBoxCCNum.Text) && this.m_CardReaderMgr.SupportsKeyed))
            {
                this.btnSwipe.BeginInvoke(new EventHandler(this.btnSwipe_Click));
            }
        }

        private void ParseSwipeResult()
        {
            if (this._swipeResult.Succeeded == false)
            {
                return;
            }

            // The parser is set up for the reader's encryption type, and Track3 is passed in
            // alongside the raw swipe data.
            TrackParser trackParser = new TrackParser(this.m_CardReaderMgr.EncryptedReaderType);
            if (!trackParser.Parse(_swipeResult.SwipeData, _swipeResult.Track3))
            {
                return;
            }

            this._swipeInfo = new SwipeInfo(trackParser);
            // Tracks the reader already returned are kept. The parser's tracks only fill in empty
            // ones.
            if (string.IsNullOrEmpty(this._swipeResult.Track1) && !string.IsNullOrEmpty(trackParser.Track1))
            {
                this._swipeResult.Track1 = trackParser.Track1;
            }

            if (string.IsNullOrEmpty(this._swipeResult.Track2) && !string.IsNullOrEmpty(trackParser.Track2))
            {
                this._swipeResult.Track2 = trackParser.Track2;
            }

            // Encrypted swipes send the parser's data, or Track3 for reader type 9. Plain swipes
            // send Track1 followed directly by Track2.
            if (trackParser.IsEncrypted)
            {
                this._swipeResult.SwipeData = trackParser.SwipeData;
                if (this.m_CardReaderMgr.EncryptedReaderType == 9)
                {
                    this._swipeResult.SwipeData = trackParser.Track3;
                }
            }
            else
            {
                this._swipeResult.SwipeData = this._swipeResult.Track1 + this._swipeResult.Track2;
            }
            // If the chosen swipe data turned out to be just the bare card number, the two tracks
            // are sent instead.
            if (this._swipeResult.SwipeData == trackParser.CCNumber)
            {
                this._swipeResult.SwipeData = this._swipeResult.Track1 + _swipeResult.Track2;
            }
            string ccNum = trackParser.CCNumber;
            // Only numbers longer than 10 characters are masked. A 10-character number is shown
            // unmasked.
            if (ccNum.Length > 10)
            {
                ccNum = IxtaNia.SwipeInfo.MaskCCNumber(ccNum);
            }
            this.textBoxCCNum.Text = ccNum;
        }

        /// <summary>
        /// A true return from the inquiry only means the call went through. The result still has to
        /// be Accepted before the balances are shown. The selected type's balance comes first,
        /// followed by any other balances the host returned.
        /// </summary>
        private void btnCheckBalance_Click(object sender, EventArgs e)
        {
            SecurePostCC spParam = new SecurePostCC(QuataTra.Parameters.ATSID
                                                    , QuataTra.Parameters.GALVEFENSubID
                                                    , QuataTra.Parameters.MerchantPIN
                                                    , QuataTra.Parameters.URL);
            bool success = false;
            string message = string.Empty;

            PrepareRequest(ref spParam);
            switch (this.cmbBoxBalanceType.SelectedIndex)
            {
                case 0: // General
                    success = spParam.ProcessEBTBalanceInquiry();
                    // Balance is shown as sent, with a "$" in front. Food and cash balances go
                    // through ConvertBalanceToCurrencyString.
                    message = "EBT Balance: $" + (string.IsNullOrEmpty(spParam.Result.Balance) ? "0.00" : spParam.Result.Balance);
                    if (!string.IsNullOrEmpty(spParam.Result.FoodBalance))
                    {
                        message += "\nEBT Food Stamp Balance: " + ConvertBalanceToCurrencyString(spParam.Result.FoodBalance);
                    }
                    if (!string.IsNullOrEmpty(spParam.Result.CashBalance))
                    {
                        message += "\nEBT Cash Benefit Balance: " + ConvertBalanceToCurrencyString(spParam.Result.CashBalance);
                    }
                    break;

                case 1: // Food Stamp
                    success = spParam.ProcessEBTFoodStampBalanceInquiry();
                    message = "EBT Food Stamp Balance: " + ConvertBalanceToCurrencyString(spParam.Result.FoodBalance);
                    if (!string.IsNullOrEmpty(spParam.Result.Balance))
                    {
                        message += "\nEBT Balance: $" + (string.IsNullOrEmpty(spParam.Result.Balance) ? "0.00" : spParam.Result.Balance);
                    }
                    if (!string.IsNullOrEmpty(spParam.Result.CashBalance))
                    {
                        message += "\nEBT Cash Benefit Balance: " + ConvertBalanceToCurrencyString(spParam.Result.CashBalance);
                    }
                    break;

                case 2: // Cash Benefit
                    success = spParam.ProcessEBTCashBenefitBalanceInquiry();
                    message = "EBT Cash Benefit Balance: " + ConvertBalanceToCurrencyString(spParam.Result.CashBalance);
                    if (!string.IsNullOrEmpty(spParam.Result.Balance))
                    {
                        message += "\nEBT Balance: $" + (string.IsNullOrEmpty(spParam.Result.Balance) ? "0.00" : spParam.Result.Balance);
                    }
                    if (!string.IsNullOrEmpty(spParam.Result.FoodBalance))
                    {
                        message += "\nEBT Food Stamp Balance: " + ConvertBalanceToCurrencyString(spParam.Result.FoodBalance);
                    }
                    break;
            }

            if (success)
            {
                SecurePostUIResult receiptResult = new SecurePostUIResult();
                receiptResult.TransactionType = TransactionTypes.EBTBalanceInquiry;
                receiptResult.Init(spParam.Result);
                // A rejected inquiry reports AuthCode, while a failed call (else branch) reports
                // LastError.
                if (!receiptResult.Accepted)
                {
                    MessageBox.Show(this, "Error obtaining EBT balance: " + receiptResult.AuthCode, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // show balance
                InfoDialog info = new InfoDialog("EBT Balance", message, receiptResult);
                info.ShowDialog(this);
            }
            else
            {
                MessageBox.Show(this, "Error obtaining EBT balance: " + spParam.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The card number comes from _swipeInfo when it has one, otherwise from the text box.
        /// Expiry always comes from _swipeInfo, so it is empty if no swipe was parsed.
        /// </summary>
        private void PrepareRequest(ref SecurePostCC sp)
        {
            string ccNum = string.IsNullOrEmpty(this._swipeInfo.CCNumber) ? this.textBoxCCNum.Text : _swipeInfo.CCNumber;
            string expMonth = this._swipeInfo.ExpMo;
            string expYear = this._swipeInfo.ExpYr;

            sp.CCNumber = ccNum;
            sp.ExpMonth = expMonth;
            sp.ExpYear = expYear;

            sp.Memo = QuataTra.Parameters.Memo;
            sp.POCustomerRefID = QuataTra.Parameters.POCustomerRefID;
            sp.PONumber = QuataTra.Parameters.POCustomerRefID;
            sp.SupplierRefNum = QuataTra.Parameters.SupplierRefNum;
            sp.CardholderRefNum = QuataTra.Parameters.CardholderRefNum;
            sp.ChargeDescriptor = QuataTra.Parameters.ChargeDescriptor;

            sp.EmvCapable = this.m_CardReaderMgr.IsEmvCapable;

            // With no swipe data, only the number, expiry and parameters set above are sent.
            if (!string.IsNullOrEmpty(_swipeResult.SwipeData))
            {
                int encryptedReaderType = 0;
                // Encrypted data goes with the reader type. Otherwise the raw swipe and both
                // tracks are sent.
                if (TrackParser.IsEncryptedSwipeData(_swipeResult.SwipeData, out encryptedReaderType))
                {
                    sp.EncryptedSwipeData = _swipeResult.SwipeData;
                    sp.EncryptedReaderType = m_CardReaderMgr.EncryptedReaderType;
                    if (this.m_CardReaderMgr.EncryptedReaderType == 9 && _swipeResult.SigData != null && _swipeResult.SigData.StartsWith("EMV|"))
                    {
                        sp.SetEmvTransactionData(new Dictionary<string, string>());
                    }
                }
                else
                {
                    sp.SwipeData = _swipeResult.SwipeData;
                    sp.Track1 = _swipeResult.Track1;
                    sp.Track2 = _swipeResult.Track2;
                }

                if (TrackParser.IsContactless(_swipeResult))
                {
                    sp.ContactlessFlag = "1";
                }
                // A PIN block is attached only when both the encrypted block and its key serial
                // number are present.
                if (!String.IsNullOrEmpty(_swipeResult.EPB) && !String.IsNullOrEmpty(_swipeResult.KSN))
                {
                    sp.EncryptedPinBlock = _swipeResult.EPB;
                    sp.KeySerialNumber = _swipeResult.KSN;
                }
                
            }
        }
        /// <summary>
        /// Integer strings are treated as cents. For example, "1234" becomes 12.34 and is formatted
        /// with the current culture's currency format, which gives "$12.34" under US settings. Null
        /// or empty becomes "0", then "$0.00". "12.50" fails int.TryParse, is left as is and
        /// becomes "$12.50". A "$" is added whenever the text does not already contain one.
        /// </summary>
        private string ConvertBalanceToCurrencyString(string balance)
        {
            string ret = string.IsNullOrEmpty(balance) ? "0" : balance;
            int balanceInt = 0;
            if (int.TryParse(ret, out balanceInt))
            {
                ret = (balanceInt / 100m).ToString("C");
            }
            if (ret.Contains("$") == false)
            {
                ret = "$" + ret;
            }
            return ret;
        }

        /// <summary>
        /// Closing always returns OK, whether or not a balance was obtained.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        #region InitializeComponent
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 3 by 2 grid with the Close button below it. The card box is read-only and
        /// wires TextChanged and Click. The balance combo is a drop-down list, so users can pick
        /// only its three items.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCardNumber = new System.Windows.Forms.Label();
            this.textBoxCCNum = new System.Windows.Forms.TextBox();
            this.btnSwipe = new System.Windows.Forms.Button();
            this.btnCheckBalance = new System.Windows.Forms.Button();
            this.lblBalanceType = new System.Windows.Forms.Label();
            this.cmbBoxBalanceType = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblCardNumber, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCCNum, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSwipe, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCheckBalance, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblBalanceType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbBoxBalanceType, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(13, 13);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(319, 60);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblCardNumber
            // 
            this.lblCardNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCardNumber.AutoSize = true;
            this.lblCardNumber.Location = new System.Drawing.Point(7, 8);
            this.lblCardNumber.Name = "lblCardNumber";
            this.lblCardNumber.Size = new System.Drawing.Size(72, 13);
            this.lblCardNumber.TabIndex = 0;
            this.lblCardNumber.Text = "Card Number:";
            // 
            // textBoxCCNum
            // 
            this.textBoxCCNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxCCNum.Location = new System.Drawing.Point(85, 4);
            this.textBoxCCNum.Name = "textBoxCCNum";
            this.textBoxCCNum.ReadOnly = true;
            this.textBoxCCNum.Size = new System.Drawing.Size(132, 20);
            this.textBoxCCNum.TabIndex = 1;
            this.textBoxCCNum.TextChanged += new System.EventHandler(this.textboxCCNum_Changed);
            this.textBoxCCNum.Click += new System.EventHandler(this.textboxCCNum_Cick);
            // 
            // btnSwipe
            // 
            this.btnSwipe.Location = new System.Drawing.Point(223, 3);
            this.btnSwipe.Name = "btnSwipe";
            this.btnSwipe.Size = new System.Drawing.Size(95, 23);
            this.btnSwipe.TabIndex = 3;
            this.btnSwipe.Text = "Swipe";
            this.btnSwipe.UseVisualStyleBackColor = true;
            this.btnSwipe.Click += new System.EventHandler(this.btnSwipe_Click);
            // 
            // btnCheckBalance
            // 
            this.btnCheckBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCheckBalance.Location = new System.Drawing.Point(223, 33);
            this.btnCheckBalance.Name = "btnCheckBalance";
            this.btnCheckBalance.Size = new System.Drawing.Size(95, 23);
            this.btnCheckBalance.TabIndex = 2;
            this.btnCheckBalance.Text = "Check Balance";
            this.btnCheckBalance.UseVisualStyleBackColor = true;
            this.btnCheckBalance.Click += new System.EventHandler(this.btnCheckBalance_Click);
            // 
            // lblBalanceType
            // 
            this.lblBalanceType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBalanceType.AutoSize = true;
            this.lblBalanceType.Location = new System.Drawing.Point(3, 38);
            this.lblBalanceType.Name = "lblBalanceType";
            this.lblBalanceType.Size = new System.Drawing.Size(76, 13);
            this.lblBalanceType.TabIndex = 4;
            this.lblBalanceType.Text = "Balance Type:";
            // 
            // cmbBoxBalanceType
            // 
            this.cmbBoxBalanceType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbBoxBalanceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxBalanceType.FormattingEnabled = true;
            this.cmbBoxBalanceType.Items.AddRange(new object[] {
            "General Balance",
            "Food Stamp Balance",
            "Cash Benefit Balance"});
            this.cmbBoxBalanceType.Location = new System.Drawing.Point(85, 34);
            this.cmbBoxBalanceType.Name = "cmbBoxBalanceType";
            this.cmbBoxBalanceType.Size = new System.Drawing.Size(132, 21);
            this.cmbBoxBalanceType.TabIndex = 5;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(236, 79);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // EbtBalanceInquiryDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 107);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EbtBalanceInquiryDlg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EBT Balance";
            this.Load += new System.EventHandler(this.EbtBalanceInquiryDlg_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
