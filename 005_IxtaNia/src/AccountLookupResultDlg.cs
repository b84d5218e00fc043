/*
 * Shows the outcome of a credit account lookup (cardholder, address, balance and available credit,
 * all read from the keyed values of a SecurePostUIResult) and, when a sale is to follow, collects
 * photo ID details. The constructor fills the read-only fields, loads photo ID values saved in
 * QuataTra.Parameters, and picks the buttons: standalone mode offers Sale and Account Payment,
 * while embedded mode shows the photo ID group and OK at once. OK runs the field validators,
 * writes the photo ID back to Parameters, sets IssueSale and closes with DialogResult.Yes. Account
 * Payment sets AccountPayment and closes with DialogResult.Yes too, so callers tell the two apart
 * by these flags.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using IxtaNia.CreditFacility;

namespace IxtaNia
{
	/// <summary>
	/// Summary description for AccountLookupResultDlg.
	/// </summary>
	internal class AccountLookupResultDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set true by btnOK_Click once every photo ID error is clear; the caller reads it after
		/// the dialog closes.
		/// </summary>
		internal bool IssueSale = false;
		internal bool AccountPayment = false;
		/// <summary>
		/// Lookup data indexed by string keys such as "LENDER", "PAYTYPE" and "BALANCE"; the
		/// properties and the constructor all read from it.
		/// </summary>
		internal SecurePostUIResult Result;
		private bool m_bStandalone = true;
		/// <summary>
		/// Exact string match on the lender, or a Genesis account type; such accounts never see or
		/// validate the photo ID group.
		/// </summary>
		private bool IsCydetecOrGenesis
		{
			get
			{
				return Result["LENDER"] == "Cydetec Retail Credit" ||
					CreditAppUtil.IsGenesis(Result.AccountType);
			}
		}
		/// <summary>
		/// Comenity Capital accounts get the state row and may leave the expiration date blank.
		/// </summary>
		private bool IsComenityCapital
		{
			get
			{
				return Result["PAYTYPE"] == "ComenityCapital";
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpAccount;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox grpPhotoID;
		private System.Windows.Forms.TableLayoutPanel tablePhotoID;
		private System.Windows.Forms.Label lblPhotoIDType;
		private System.Windows.Forms.ComboBox cmbPhotoIDType;
		private System.Windows.Forms.Label lblPhotoIDNumber;
		private System.Windows.Forms.Label lblPhotoIDExpDate;
		private IxtaNia.SensitiveMaskedTextBox txtPhotoIDNumber;
		private IxtaNia.SensitiveMaskedTextBox txtPhotoIDExpDate;
		private System.Windows.Forms.Label lblPhotoIDExpDateHelp;
		private System.Windows.Forms.TableLayoutPanel tableAccountLookup;
		private System.Windows.Forms.FlowLayoutPanel panelButtons;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ErrorProvider errors;
		private System.Windows.Forms.Button btnSale;
		private System.Windows.Forms.Button btnAcctPmt;
		private System.Windows.Forms.TableLayoutPanel tableAccount;
		private System.Windows.Forms.TextBox txtAvailableCredit;
		private System.Windows.Forms.Label lblAvailableCredit;
		private System.Windows.Forms.Label lblCardholder;
		private System.Windows.Forms.TextBox txtCardholder;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.Label lblBalance;
		private System.Windows.Forms.TextBox txtBalance;
		private System.Windows.Forms.Label lblPhotoIDState;
		internal ComboBox cmbPhotoIDState;

        public AccountLookupResultDlg(SecurePostUIResult r, bool bStandalone)
		{
			// 
			// Required for Windows Form Designer support
			//
			Result = r;
			m_bStandalone = bStandalone;
			InitializeComponent();

            // These handlers mark a field when focus leaves it; btnOK_Click also calls them
            // directly so untouched fields are checked.
            txtPhotoIDNumber.Validated += new EventHandler(txtPhotoIDNumber_Validated);
			txtPhotoIDExpDate.Validated += new EventHandler(txtPhotoIDExpDate_Validated);
            cmbPhotoIDState.Validated += new EventHandler(cmbPhotoIDState_Validated);

            // Account info
            StringBuilder sbAddress = new StringBuilder();
            // Address example: ADDRESS1 "12 Main St", CITY "Springfield", STATE "IL", ZIPCODE
            // "62701" gives "12 Main St", a line break, then "Springfield, IL 62701". A city
            // without a state is dropped.
            if (!String.IsNullOrEmpty(r["ADDRESS1"]))
            {
                sbAddress.AppendLine(r["ADDRESS1"]);
            }
            if (!String.IsNullOrEmpty(r["ADDRESS2"]))
            {
                sbAddress.AppendLine(r["ADDRESS2"]);
            }

            if (!String.IsNullOrEmpty(r["CITY"]) && !String.IsNullOrEmpty(r["STATE"]))
            {
                sbAddress.AppendFormat("{0}, {1}", r["CITY"], r["STATE"]);
            }
            else if (!String.IsNullOrEmpty(r["STATE"]))
            {
                sbAddress.Append(r["STATE"]);
            }

            // The space is added only after a state, so with no state the ZIP follows the previous
            // line directly.
            if (!String.IsNullOrEmpty(r["ZIPCODE"]))
            {
                if (!String.IsNullOrEmpty(r["STATE"]))
                    sbAddress.Append(' ');
                sbAddress.Append(r["ZIPCODE"]);
            }

            // balance and open to buy
            decimal amt;
            // Balance is taken as dollars and rounded to whole units, so "1234.56" shows "$1,235";
            // unparsable input leaves the designer's "-".
            if (!String.IsNullOrEmpty(r["BALANCE"])
                && decimal.TryParse(r["BALANCE"], out amt))
            {
                txtBalance.Text = "$" + amt.ToString("#,##0");
            }
            if (!String.IsNullOrEmpty(r["OPENTOBUY"])
                && decimal.TryParse(r["OPENTOBUY"], out amt))
            {
                // OPENTOBUY is read as cents: "250000" becomes 2500 and shows "$2,500".
                amt = amt / 100;
                txtAvailableCredit.Text = "$" + amt.ToString("#,##0");
            }

            if (!String.IsNullOrEmpty(r["ACCTNAME"]))
            {
                txtCardholder.Text = r["ACCTNAME"];
            }
            else
            {
                txtCardholder.Text = r["FIRSTNAME"] + " " + r["LASTNAME"];
            }
            // Trim turns the " " left by an empty first and last name into an empty string.
            txtCardholder.Text = txtCardholder.Text.Trim();  // we should be right, but sometimes there's no name on the account
            txtAddress.Text = sbAddress.ToString();

			// load saved parameters
			cmbPhotoIDType.Text = QuataTra.Parameters.PhotoIDTypeFull;
			txtPhotoIDNumber.Text = QuataTra.Parameters.PhotoIDNumber;
			txtPhotoIDExpDate.Text = QuataTra.Parameters.PhotoIDExpDate;
            // The list is filled first: the text set below can only choose an item it holds.
            cmbPhotoIDState.Items.AddRange(USStates.StateNames);
            // A two-character saved value is taken as an abbreviation and expanded to the full
            // name; anything else is used as is.
            cmbPhotoIDState.Text = QuataTra.Parameters.PhotoIDState.Length == 2 ? USStates.StateName(QuataTra.Parameters.PhotoIDState) : QuataTra.Parameters.PhotoIDState;

			// hide/show appropriate buttons and sections
			if(m_bStandalone)
			{
				// In standalone mode the Sale button depends on a setting, and Account Payment
				// only appears for the three listed account types.
				if(QuataTra.Parameters.AllowAccountLookup)
					btnSale.Show();
														
				if(r.AccountType == "Goodyear" || r.AccountType == "NorleTra" ||
					r.AccountType == CreditAppTypes.CreditAppDescriptions["ALNC"])
				{
					btnAcctPmt.Show();
				}
				btnCancel.Text = "Close";
			}
			else
			{
				ShowPhotoIDGroup();
				btnOK.Show();
			}
		}

		private void btnSale_Click(object sender, System.EventArgs e)
		{
			// Layout is suspended so the AutoSize form grows once, after the photo ID group and OK
			// appear together.
			this.SuspendLayout();
			ShowPhotoIDGroup();
			btnSale.Hide();
			btnAcctPmt.Hide();
			
			btnOK.Show();
			this.ResumeLayout();
			txtPhotoIDNumber.Focus();
		}

		/// <summary>
		/// Cydetec and Genesis accounts never show the photo ID section. Comenity Capital accounts
		/// also get the state row.
		/// </summary>
		private void ShowPhotoIDGroup()
		{
			if(!IsCydetecOrGenesis)
			{
                if (IsComenityCapital)
                {
                    lblPhotoIDState.Show();
                    cmbPhotoIDState.Show();
                }

				grpPhotoID.Show();
			}
		}

		private void txtPhotoIDNumber_Validated(object sender, EventArgs e)
		{
			// Clearing first removes an old marker once the field has been corrected.
			errors.SetError(txtPhotoIDNumber, null);

			if(String.IsNullOrEmpty(txtPhotoIDNumber.Text))
			{
				errors.SetError(txtPhotoIDNumber, "This field is required.");
			}
		}
		private void txtPhotoIDExpDate_Validated(object sender, EventArgs e)
		{
			// A non-empty parse result replaces what was typed; for Comenity Capital an empty
			// result is accepted and blanks the field.
			string parsedDate = SecurePostAcctLookup.ParseExpiration(txtPhotoIDExpDate.Text.Trim());
			if(String.IsNullOrEmpty(parsedDate) && !IsComenityCapital)
			{
				errors.SetError(txtPhotoIDExpDate, "This field is required.");
				return;
			}

			errors.SetError(txtPhotoIDExpDate, null);
			txtPhotoIDExpDate.Text = parsedDate;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// After this call the ErrorProvider messages are the pass/fail record that the
			// condition below reads.
			ValidatePhotoIDGroup(sender, e);

			// For Cydetec or Genesis accounts nothing is checked, so the loaded photo ID values
			// are saved again unchanged.
			if(String.IsNullOrEmpty(errors.GetError(txtPhotoIDExpDate))
				&& String.IsNullOrEmpty(errors.GetError(txtPhotoIDNumber))
                && String.IsNullOrEmpty(errors.GetError(cmbPhotoIDState)))
			{
				// save data in parameters
				QuataTra.Parameters.PhotoIDType = cmbPhotoIDType.Text;
				QuataTra.Parameters.PhotoIDNumber = txtPhotoIDNumber.Text;
				QuataTra.Parameters.PhotoIDExpDate = txtPhotoIDExpDate.Text;
                QuataTra.Parameters.PhotoIDState = USStates.StateAbbr(cmbPhotoIDState.Text);
			
				IssueSale = true;
				DialogResult = System.Windows.Forms.DialogResult.Yes;
				Close();   
			}
			else
			{
				MessageBox.Show(this, "Please correct the indicated fields to continue.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}		
		}
		private void ValidatePhotoIDGroup(object sender, EventArgs e)
		{
			if(!IsCydetecOrGenesis)
			{
				txtPhotoIDNumber_Validated(sender, e);
				// The state combo is visible only for Comenity Capital accounts once the group is
				// shown, so other accounts skip this check.
				if (cmbPhotoIDState.Visible)
					cmbPhotoIDState_Validated(sender, e);
				if (!IsComenityCapital)
					txtPhotoIDExpDate_Validated(sender, e);
			}
		}

		private void btnAcctPmt_Click(object sender, System.EventArgs e)
		{
			// Account payment closes without any photo ID check.
			AccountPayment = true;
			DialogResult = System.Windows.Forms.DialogResult.Yes;
			Close();
		}

        private void cmbPhotoIDState_Validated(object sender, EventArgs e)
        {
            errors.SetError(cmbPhotoIDState, null);

            // With a DropDownList combo the text is empty until an item is selected.
            if (String.IsNullOrEmpty(cmbPhotoIDState.Text))
            {
                errors.SetError(cmbPhotoIDState, "This field is required.");
            }
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Disposing the container also releases the ErrorProvider created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAccount = new System.Windows.Forms.GroupBox();
            this.tableAccount = new System.Windows.Forms.TableLayoutPanel();
            this.txtAvailableCredit = new System.Windows.Forms.TextBox();
            this.lblAvailableCredit = new System.Windows.Forms.Label();
            this.lblCardholder = new System.Windows.Forms.Label();
            this.txtCardholder = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpPhotoID = new System.Windows.Forms.GroupBox();
            this.tablePhotoID = new System.Windows.Forms.TableLayoutPanel();
            this.cmbPhotoIDState = new System.Windows.Forms.ComboBox();
            this.lblPhotoIDState = new System.Windows.Forms.Label();
            this.lblPhotoIDExpDateHelp = new System.Windows.Forms.Label();
            this.txtPhotoIDExpDate = new IxtaNia.SensitiveMaskedTextBox();
            this.lblPhotoIDType = new System.Windows.Forms.Label();
            this.cmbPhotoIDType = new System.Windows.Forms.ComboBox();
            this.lblPhotoIDNumber = new System.Windows.Forms.Label();
            this.lblPhotoIDExpDate = new System.Windows.Forms.Label();
            this.txtPhotoIDNumber = new IxtaNia.SensitiveMaskedTextBox();
            this.tableAccountLookup = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAcctPmt = new System.Windows.Forms.Button();
            this.btnSale = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpAccount.SuspendLayout();
            this.tableAccount.SuspendLayout();
            this.grpPhotoID.SuspendLayout();
            this.tablePhotoID.SuspendLayout();
            this.tableAccountLookup.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAccount
            // 
            this.grpAccount.Controls.Add(this.tableAccount);
            this.grpAccount.Location = new System.Drawing.Point(12, 12);
            this.grpAccount.Margin = new System.Windows.Forms.Padding(12, 12, 12, 3);
            this.grpAccount.MinimumSize = new System.Drawing.Size(256, 60);
            this.grpAccount.Name = "grpAccount";
            this.grpAccount.Size = new System.Drawing.Size(256, 133);
            this.grpAccount.TabIndex = 2;
            this.grpAccount.TabStop = false;
            this.grpAccount.Text = "Account";
            // 
            // tableAccount
            // 
            this.tableAccount.ColumnCount = 2;
            this.tableAccount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableAccount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAccount.Controls.Add(this.txtAvailableCredit, 1, 3);
            this.tableAccount.Controls.Add(this.lblAvailableCredit, 0, 3);
            this.tableAccount.Controls.Add(this.lblCardholder, 0, 0);
            this.tableAccount.Controls.Add(this.txtCardholder, 1, 0);
            this.tableAccount.Controls.Add(this.lblAddress, 0, 1);
            this.tableAccount.Controls.Add(this.txtAddress, 1, 1);
            this.tableAccount.Controls.Add(this.lblBalance, 0, 2);
            this.tableAccount.Controls.Add(this.txtBalance, 1, 2);
            this.tableAccount.Location = new System.Drawing.Point(6, 19);
            this.tableAccount.Name = "tableAccount";
            this.tableAccount.RowCount = 4;
            this.tableAccount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAccount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableAccount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAccount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAccount.Size = new System.Drawing.Size(244, 108);
            this.tableAccount.TabIndex = 2;
            // 
            // txtAvailableCredit
            // 
            this.txtAvailableCredit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtAvailableCredit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAvailableCredit.Location = new System.Drawing.Point(95, 91);
            this.txtAvailableCredit.Name = "txtAvailableCredit";
            this.txtAvailableCredit.ReadOnly = true;
            this.txtAvailableCredit.Size = new System.Drawing.Size(120, 13);
            this.txtAvailableCredit.TabIndex = 7;
            this.txtAvailableCredit.Text = "-";
            // 
            // lblAvailableCredit
            // 
            this.lblAvailableCredit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAvailableCredit.AutoSize = true;
            this.lblAvailableCredit.Location = new System.Drawing.Point(3, 91);
            this.lblAvailableCredit.Name = "lblAvailableCredit";
            this.lblAvailableCredit.Size = new System.Drawing.Size(83, 13);
            this.lblAvailableCredit.TabIndex = 6;
            this.lblAvailableCredit.Text = "Available Credit:";
            this.lblAvailableCredit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCardholder
            // 
            this.lblCardholder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCardholder.AutoSize = true;
            this.lblCardholder.Location = new System.Drawing.Point(3, 3);
            this.lblCardholder.Name = "lblCardholder";
            this.lblCardholder.Size = new System.Drawing.Size(61, 13);
            this.lblCardholder.TabIndex = 0;
            this.lblCardholder.Text = "Cardholder:";
            this.lblCardholder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCardholder
            // 
            this.txtCardholder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCardholder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCardholder.Location = new System.Drawing.Point(95, 3);
            this.txtCardholder.Name = "txtCardholder";
            this.txtCardholder.ReadOnly = true;
            this.txtCardholder.Size = new System.Drawing.Size(146, 13);
            this.txtCardholder.TabIndex = 1;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(3, 23);
            this.lblAddress.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(48, 13);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address:";
            // 
            // txtAddress
            // 
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress.Location = new System.Drawing.Point(95, 23);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(146, 42);
            this.txtAddress.TabIndex = 3;
            // 
            // lblBalance
            // 
            this.lblBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(3, 71);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(49, 13);
            this.lblBalance.TabIndex = 4;
            this.lblBalance.Text = "Balance:";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBalance
            // 
            this.txtBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtBalance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBalance.Location = new System.Drawing.Point(95, 71);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(120, 13);
            this.txtBalance.TabIndex = 5;
            this.txtBalance.Text = "-";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(196, 32);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpPhotoID
            // 
            this.grpPhotoID.Controls.Add(this.tablePhotoID);
            this.grpPhotoID.Location = new System.Drawing.Point(12, 151);
            this.grpPhotoID.Margin = new System.Windows.Forms.Padding(12, 3, 12, 12);
            this.grpPhotoID.Name = "grpPhotoID";
            this.grpPhotoID.Size = new System.Drawing.Size(256, 151);
            this.grpPhotoID.TabIndex = 1;
            this.grpPhotoID.TabStop = false;
            this.grpPhotoID.Text = "Photo ID";
            this.grpPhotoID.Visible = false;
            // 
            // tablePhotoID
            // 
            this.tablePhotoID.ColumnCount = 2;
            this.tablePhotoID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tablePhotoID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePhotoID.Controls.Add(this.cmbPhotoIDState, 1, 4);
            this.tablePhotoID.Controls.Add(this.lblPhotoIDState, 0, 4);
            this.tablePhotoID.Controls.Add(this.lblPhotoIDExpDateHelp, 1, 3);
            this.tablePhotoID.Controls.Add(this.txtPhotoIDExpDate, 1, 2);
            this.tablePhotoID.Controls.Add(this.lblPhotoIDType, 0, 0);
            this.tablePhotoID.Controls.Add(this.cmbPhotoIDType, 1, 0);
            this.tablePhotoID.Controls.Add(this.lblPhotoIDNumber, 0, 1);
            this.tablePhotoID.Controls.Add(this.lblPhotoIDExpDate, 0, 2);
            this.tablePhotoID.Controls.Add(this.txtPhotoIDNumber, 1, 1);
            this.tablePhotoID.Location = new System.Drawing.Point(6, 19);
            this.tablePhotoID.Name = "tablePhotoID";
            this.tablePhotoID.RowCount = 5;
            this.tablePhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tablePhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tablePhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tablePhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tablePhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tablePhotoID.Size = new System.Drawing.Size(244, 126);
            this.tablePhotoID.TabIndex = 0;
            // 
            // cmbPhotoIDState
            // 
            this.cmbPhotoIDState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhotoIDState.FormattingEnabled = true;
            this.cmbPhotoIDState.Location = new System.Drawing.Point(73, 101);
            this.cmbPhotoIDState.Name = "cmbPhotoIDState";
            this.cmbPhotoIDState.Size = new System.Drawing.Size(152, 21);
            this.cmbPhotoIDState.TabIndex = 8;
            this.cmbPhotoIDState.Visible = false;
            // 
            // lblPhotoIDState
            // 
            this.lblPhotoIDState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPhotoIDState.AutoSize = true;
            this.lblPhotoIDState.Location = new System.Drawing.Point(3, 105);
            this.lblPhotoIDState.Name = "lblPhotoIDState";
            this.lblPhotoIDState.Size = new System.Drawing.Size(35, 13);
            this.lblPhotoIDState.TabIndex = 7;
            this.lblPhotoIDState.Text = "State:";
            this.lblPhotoIDState.Visible = false;
            // 
            // lblPhotoIDExpDateHelp
            // 
            this.lblPhotoIDExpDateHelp.AutoSize = true;
            this.lblPhotoIDExpDateHelp.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblPhotoIDExpDateHelp.Location = new System.Drawing.Point(73, 78);
            this.lblPhotoIDExpDateHelp.Name = "lblPhotoIDExpDateHelp";
            this.lblPhotoIDExpDateHelp.Size = new System.Drawing.Size(145, 13);
            this.lblPhotoIDExpDateHelp.TabIndex = 6;
            this.lblPhotoIDExpDateHelp.Text = "MM/DD/YYYY or MM/YYYY";
            // 
            // txtPhotoIDExpDate
            // 
            this.txtPhotoIDExpDate.Location = new System.Drawing.Point(73, 55);
            this.txtPhotoIDExpDate.MaxLength = 10;
            this.txtPhotoIDExpDate.Name = "txtPhotoIDExpDate";
            this.txtPhotoIDExpDate.Size = new System.Drawing.Size(84, 20);
            this.txtPhotoIDExpDate.TabIndex = 5;
            // 
            // lblPhotoIDType
            // 
            this.lblPhotoIDType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPhotoIDType.AutoSize = true;
            this.lblPhotoIDType.Location = new System.Drawing.Point(3, 6);
            this.lblPhotoIDType.Name = "lblPhotoIDType";
            this.lblPhotoIDType.Size = new System.Drawing.Size(34, 13);
            this.lblPhotoIDType.TabIndex = 0;
            this.lblPhotoIDType.Text = "Type:";
            this.lblPhotoIDType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPhotoIDType
            // 
            this.cmbPhotoIDType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhotoIDType.Items.AddRange(new object[] {
            "Driver License",
            "State ID Card",
            "Passport",
            "Green Card",
            "Military ID"});
            this.cmbPhotoIDType.Location = new System.Drawing.Point(73, 3);
            this.cmbPhotoIDType.Name = "cmbPhotoIDType";
            this.cmbPhotoIDType.Size = new System.Drawing.Size(152, 21);
            this.cmbPhotoIDType.TabIndex = 1;
            // 
            // lblPhotoIDNumber
            // 
            this.lblPhotoIDNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPhotoIDNumber.AutoSize = true;
            this.lblPhotoIDNumber.Location = new System.Drawing.Point(3, 32);
            this.lblPhotoIDNumber.Name = "lblPhotoIDNumber";
            this.lblPhotoIDNumber.Size = new System.Drawing.Size(47, 13);
            this.lblPhotoIDNumber.TabIndex = 2;
            this.lblPhotoIDNumber.Text = "Number:";
            this.lblPhotoIDNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPhotoIDExpDate
            // 
            this.lblPhotoIDExpDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPhotoIDExpDate.AutoSize = true;
            this.lblPhotoIDExpDate.Location = new System.Drawing.Point(3, 58);
            this.lblPhotoIDExpDate.Name = "lblPhotoIDExpDate";
            this.lblPhotoIDExpDate.Size = new System.Drawing.Size(56, 13);
            this.lblPhotoIDExpDate.TabIndex = 4;
            this.lblPhotoIDExpDate.Text = "Expiration:";
            this.lblPhotoIDExpDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPhotoIDNumber
            // 
            this.txtPhotoIDNumber.Location = new System.Drawing.Point(73, 29);
            this.txtPhotoIDNumber.MaxLength = 24;
            this.txtPhotoIDNumber.Name = "txtPhotoIDNumber";
            this.txtPhotoIDNumber.Size = new System.Drawing.Size(152, 20);
            this.txtPhotoIDNumber.TabIndex = 3;
            // 
            // tableAccountLookup
            // 
            this.tableAccountLookup.AutoSize = true;
            this.tableAccountLookup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableAccountLookup.ColumnCount = 1;
            this.tableAccountLookup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAccountLookup.Controls.Add(this.grpPhotoID, 0, 1);
            this.tableAccountLookup.Controls.Add(this.grpAccount, 0, 0);
            this.tableAccountLookup.Controls.Add(this.panelButtons, 0, 2);
            this.tableAccountLookup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableAccountLookup.Location = new System.Drawing.Point(0, 0);
            this.tableAccountLookup.Name = "tableAccountLookup";
            this.tableAccountLookup.RowCount = 3;
            this.tableAccountLookup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAccountLookup.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAccountLookup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableAccountLookup.Size = new System.Drawing.Size(280, 346);
            this.tableAccountLookup.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnAcctPmt);
            this.panelButtons.Controls.Add(this.btnSale);
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Location = new System.Drawing.Point(3, 317);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(274, 26);
            this.panelButtons.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(196, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnAcctPmt
            // 
            this.btnAcctPmt.Location = new System.Drawing.Point(90, 3);
            this.btnAcctPmt.Name = "btnAcctPmt";
            this.btnAcctPmt.Size = new System.Drawing.Size(100, 23);
            this.btnAcctPmt.TabIndex = 3;
            this.btnAcctPmt.Text = "Account Payment";
            this.btnAcctPmt.UseVisualStyleBackColor = true;
            this.btnAcctPmt.Visible = false;
            this.btnAcctPmt.Click += new System.EventHandler(this.btnAcctPmt_Click);
            // 
            // btnSale
            // 
            this.btnSale.Location = new System.Drawing.Point(9, 3);
            this.btnSale.Name = "btnSale";
            this.btnSale.Size = new System.Drawing.Size(75, 23);
            this.btnSale.TabIndex = 1;
            this.btnSale.Text = "Sale";
            this.btnSale.UseVisualStyleBackColor = true;
            this.btnSale.Visible = false;
            this.btnSale.Click += new System.EventHandler(this.btnSale_Click);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // AccountLookupResultDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 346);
            this.Controls.Add(this.tableAccountLookup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountLookupResultDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account Lookup";
            this.grpAccount.ResumeLayout(false);
            this.tableAccount.ResumeLayout(false);
            this.tableAccount.PerformLayout();
            this.grpPhotoID.ResumeLayout(false);
            this.tablePhotoID.ResumeLayout(false);
            this.tablePhotoID.PerformLayout();
            this.tableAccountLookup.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion		
		#endregion
	}
}
