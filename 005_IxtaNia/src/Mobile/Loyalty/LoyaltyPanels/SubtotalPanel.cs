/*
 * Collects a pre-tax subtotal and an order number in a fixed 390x390 panel and hands both to the
 * shared LoyaltyController. In the integrated workflow the subtotal is prefilled as amount minus
 * tax. Otherwise, the cash/check description and the red disclaimer are shown. ValidatePanel only
 * checks the input. ApplyPanelValues also locks both text boxes and copies their text to the
 * controller. The SetErrors flag decides whether validation messages reach the ErrorProvider;
 * callers that force it on restore the earlier value afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IxtaNia.Mobile.Loyalty.LoyaltyPanels
{
	internal class SubtotalPanel : UserControl, ILoyaltyPanel
	{
		/// <summary>
		/// When false, SetError does nothing, so validation runs without showing markers.
		/// </summary>
		private bool SetErrors = false;
		private readonly decimal SubtotalAmount;
		private readonly LoyaltyController Controller;

		private const string CashCheckDescription = "This is a guided process to assist a customer in redeeming and earning loyalty points for Work Orders paid complete with cash or check. Start by entering the pre-tax subtotal below.";

		private IContainer components;
		private TableLayoutPanel tableMain;
		private FlowLayoutPanel flowSubtotal;
		private Label labelSubtotal;
		private TextBox textSubtotal;
		private ErrorProvider errors;
		private TableLayoutPanel tableLayoutPanel2;
		private Label labelDescription;
		private FlowLayoutPanel flowNotAMember;
		private Label labelNotAMember;
		private Label label2;
		private FlowLayoutPanel flowTitle;
		private Label labelTitle;
		private TableLayoutPanel tableLayoutPanel1;
		private FlowLayoutPanel flowOrderNumber;
		private Label labelOrderNumber;
		private TextBox textOrderNumber;
		private Label labelCreditDisclaimer;

		public SubtotalPanel(LoyaltyController controller)
		{
			this.Controller = controller;
			// For example, Amount 107.50 and TaxAmount 7.50 give 100.00. Zero leaves the box
			// empty, because SetPanelShown only fills positive amounts.
			this.SubtotalAmount = controller.IntegratedWorkflow ? QuataTra.Parameters.Amount - QuataTra.Parameters.TaxAmount : decimal.Zero;
			this.InitializeComponent();
			this.textOrderNumber.Text = QuataTra.Parameters.MerchantOrderNumber;
			if (!controller.IntegratedWorkflow)
			{
				this.labelDescription.Text = CashCheckDescription;
				this.labelCreditDisclaimer.Show();
			}
		}

		#region ILoyaltyPanel Members
		public bool ApplyPanelValues()
		{
			bool oldSetErrors = this.SetErrors;
			this.SetErrors = true;
			// Passing true makes a valid subtotal disable both boxes and push their text to the
			// controller.
			bool isValid = this.ValidatePanelData(true);
			this.SetErrors = oldSetErrors;
			return isValid;
		}

		public bool AssignFocus()
		{
			// Takes focus only while the subtotal is empty; false tells the caller that focus was
			// not placed here.
			if (string.IsNullOrEmpty(this.textSubtotal.Text))
			{
				this.textSubtotal.Focus();
				return true;
			}
			return false;
		}

		public bool ValidatePanel(bool setErrorFlags)
		{
			this.SetErrors = setErrorFlags;
			// Clears earlier markers first, so a check with setErrorFlags false leaves none
			// visible. SetErrors keeps the passed value after this call.
			this.errors.Clear();
			return this.ValidatePanelData(false);
		}

		public bool ValidatePanelData(bool setValue)
		{
			bool isValid = this.ValidateAmount(textSubtotal, true);
			if (isValid && setValue)
			{
				this.textSubtotal.Enabled = false;
				this.textOrderNumber.Enabled = false;

				if (!string.IsNullOrEmpty(this.textSubtotal.Text))
				{
					// The controller gets the text as ValidateAmount reformatted it, such as
					// "1,234.50", not a decimal.
					Controller.SubtotalAmount = this.textSubtotal.Text;
				}
				if (!string.IsNullOrEmpty(this.textOrderNumber.Text))
				{
					Controller.MerchantOrderNumber = this.textOrderNumber.Text;
				}
			}

			return isValid;
		}
		#endregion

		public override string ToString()
		{
			return LoyaltyController.ControllerState.SUBTOTAL.ToString();
		}

		public void SetPanelShown(bool shown, out string error)
		{
			error = null;
			if (this.SubtotalAmount > decimal.Zero)
			{
				//ensure decimals of zero for a cleaner looking value
				this.textSubtotal.Text = string.Format("{0:0.00}", this.SubtotalAmount);
				// The prefilled amount becomes read-only only when LockParams is set.
				this.textSubtotal.ReadOnly = QuataTra.Parameters.LockParams;
			}
		}

		#region validation methods
		protected bool ValidateAmount(Control control, bool bRequired)
		{
			bool valid = false;
			if (control != null)
			{
				// Keeps only digits and dots, so "$1,234.5" becomes "1234.5", while "1.2.3"
				// survives here and then fails TryParse.
				string strval = Regex.Replace(control.Text, "[^0-9.]", "");
				if (String.IsNullOrEmpty(strval))
				{
					valid = !bRequired;
					if (bRequired)
					{
						SetError(control, "This field is required.");
					}
					else
					{
						SetError(control, null);
					}

				}
				else
				{
					decimal amount;
					valid = Decimal.TryParse(strval, out amount);
					if (!valid)
					{
						SetError(control, "Invalid value.");
					}
					else if (amount > 0.0M)
					{
						// Rewrites the box in place, so "1234.5" shows as "1,234.50".
						control.Text = amount.ToString("#,#0.00");
						SetError(control, null);
					}
					else
					{
						valid = false;
						SetError(control, "Value must be greater than zero.");
					}
				}
			}
			return valid;
		}
		#endregion

		#region helper methods
		private void SetError(Control control, string errorMsg)
		{
			if (this.SetErrors)
			{
				this.errors.SetError(control, errorMsg);
			}
		}
		#endregion

		#region wire up methods
		private void textSubtotal_Validated(object sender, EventArgs e)
		{
			bool oldSetError = this.SetErrors;
			this.SetErrors = true;
			// On leaving the box, an empty field gets no error because it is not required here.
			// Unparsable or non-positive values are still marked.
			this.ValidateAmount(textSubtotal, false);
			this.SetErrors = oldSetError;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Disposing the container also releases the ErrorProvider created with it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.tableMain = new TableLayoutPanel();
			this.flowTitle = new FlowLayoutPanel();
			this.labelTitle = new Label();
			this.labelDescription = new Label();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.flowSubtotal = new FlowLayoutPanel();
			this.labelSubtotal = new Label();
			this.textSubtotal = new TextBox();
			this.flowOrderNumber = new FlowLayoutPanel();
			this.labelOrderNumber = new Label();
			this.textOrderNumber = new TextBox();
			this.labelCreditDisclaimer = new Label();
			this.flowNotAMember = new FlowLayoutPanel();
			this.labelNotAMember = new Label();
			this.label2 = new Label();
			this.errors = new ErrorProvider(this.components);
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.tableMain.SuspendLayout();
			this.flowTitle.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowSubtotal.SuspendLayout();
			this.flowOrderNumber.SuspendLayout();
			this.flowNotAMember.SuspendLayout();
			((ISupportInitialize)(this.errors)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableMain
			// 
			this.tableMain.AutoSize = true;
			this.tableMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableMain.ColumnCount = 1;
			this.tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableMain.Controls.Add(this.flowTitle, 0, 0);
			this.tableMain.Controls.Add(this.labelDescription, 0, 1);
			this.tableMain.Controls.Add(this.tableLayoutPanel1, 0, 2);
			this.tableMain.Controls.Add(this.flowNotAMember, 0, 3);
			this.tableMain.Dock = DockStyle.Fill;
			this.tableMain.Location = new Point(0, 0);
			this.tableMain.Margin = new Padding(0);
			this.tableMain.Name = "tableMain";
			this.tableMain.RowCount = 4;
			this.tableMain.RowStyles.Add(new RowStyle());
			this.tableMain.RowStyles.Add(new RowStyle());
			this.tableMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableMain.RowStyles.Add(new RowStyle());
			this.tableMain.Size = new Size(390, 390);
			this.tableMain.TabIndex = 0;
			// 
			// flowTitle
			// 
			this.flowTitle.AutoSize = true;
			this.flowTitle.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flowTitle.BackColor = Color.FromArgb(33, 63, 153);
			this.flowTitle.Controls.Add(this.labelTitle);
			this.flowTitle.Dock = DockStyle.Fill;
			this.flowTitle.Location = new Point(0, 0);
			this.flowTitle.Margin = new Padding(0);
			this.flowTitle.Name = "flowTitle";
			this.flowTitle.Size = new Size(390, 47);
			this.flowTitle.TabIndex = 6;
			// 
			// labelTitle
			// 
			this.labelTitle.Anchor = AnchorStyles.Left;
			this.labelTitle.AutoSize = true;
			this.labelTitle.BackColor = Color.Transparent;
			this.labelTitle.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelTitle.ForeColor = Color.White;
			this.labelTitle.Location = new Point(3, 3);
			this.labelTitle.Margin = new Padding(3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Padding = new Padding(6, 12, 0, 12);
			this.labelTitle.Size = new Size(117, 41);
			this.labelTitle.TabIndex = 1;
			this.labelTitle.Text = "Loyalty Program";
			// 
			// labelDescription
			// 
			this.labelDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.labelDescription.AutoSize = true;
			this.labelDescription.Location = new Point(3, 50);
			this.labelDescription.Margin = new Padding(3);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Padding = new Padding(6, 3, 6, 3);
			this.labelDescription.Size = new Size(384, 32);
			this.labelDescription.TabIndex = 4;
			this.labelDescription.Text = "This is a guided process to assist a customer in redeeming and earning loyalty points. Please start by entering the pre-tax subtotal below.";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.flowSubtotal, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.flowOrderNumber, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelCreditDisclaimer, 0, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 85);
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new Size(390, 227);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// flowSubtotal
			// 
			this.flowSubtotal.AutoSize = true;
			this.flowSubtotal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flowSubtotal.Controls.Add(this.labelSubtotal);
			this.flowSubtotal.Controls.Add(this.textSubtotal);
			this.flowSubtotal.Dock = DockStyle.Fill;
			this.flowSubtotal.FlowDirection = FlowDirection.TopDown;
			this.flowSubtotal.Location = new Point(0, 0);
			this.flowSubtotal.Margin = new Padding(0);
			this.flowSubtotal.Name = "flowSubtotal";
			this.flowSubtotal.Padding = new Padding(9, 3, 0, 3);
			this.flowSubtotal.Size = new Size(202, 48);
			this.flowSubtotal.TabIndex = 3;
			// 
			// labelSubtotal
			// 
			this.labelSubtotal.AutoSize = true;
			this.labelSubtotal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelSubtotal.Location = new Point(12, 6);
			this.labelSubtotal.Margin = new Padding(3, 3, 3, 0);
			this.labelSubtotal.Name = "labelSubtotal";
			this.labelSubtotal.Size = new Size(103, 13);
			this.labelSubtotal.TabIndex = 0;
			this.labelSubtotal.Text = "Pre-tax Subtotal*";
			// 
			// textSubtotal
			// 
			this.textSubtotal.Location = new Point(12, 22);
			this.textSubtotal.Margin = new Padding(3, 3, 15, 3);
			this.textSubtotal.Name = "textSubtotal";
			this.textSubtotal.Size = new Size(170, 20);
			this.textSubtotal.TabIndex = 1;
			this.textSubtotal.Validated += new EventHandler(this.textSubtotal_Validated);
			// 
			// flowOrderNumber
			// 
			this.flowOrderNumber.AutoSize = true;
			this.flowOrderNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flowOrderNumber.Controls.Add(this.labelOrderNumber);
			this.flowOrderNumber.Controls.Add(this.textOrderNumber);
			this.flowOrderNumber.Dock = DockStyle.Fill;
			this.flowOrderNumber.FlowDirection = FlowDirection.TopDown;
			this.flowOrderNumber.Location = new Point(202, 0);
			this.flowOrderNumber.Margin = new Padding(0);
			this.flowOrderNumber.Name = "flowOrderNumber";
			this.flowOrderNumber.Padding = new Padding(0, 3, 0, 3);
			this.flowOrderNumber.Size = new Size(188, 48);
			this.flowOrderNumber.TabIndex = 4;
			// 
			// labelOrderNumber
			// 
			this.labelOrderNumber.AutoSize = true;
			this.labelOrderNumber.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelOrderNumber.Location = new Point(3, 6);
			this.labelOrderNumber.Margin = new Padding(3, 3, 3, 0);
			this.labelOrderNumber.Name = "labelOrderNumber";
			this.labelOrderNumber.Size = new Size(85, 13);
			this.labelOrderNumber.TabIndex = 0;
			this.labelOrderNumber.Text = "Order Number";
			// 
			// textOrderNumber
			// 
			this.textOrderNumber.Location = new Point(3, 22);
			this.textOrderNumber.Margin = new Padding(3, 3, 15, 3);
			this.textOrderNumber.Name = "textOrderNumber";
			this.textOrderNumber.Size = new Size(170, 20);
			this.textOrderNumber.TabIndex = 1;
			// 
			// labelCreditDisclaimer
			// 
			this.labelCreditDisclaimer.Anchor = AnchorStyles.Top;
			this.labelCreditDisclaimer.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.labelCreditDisclaimer, 2);
			this.labelCreditDisclaimer.ForeColor = Color.Red;
			this.labelCreditDisclaimer.Location = new Point(43, 57);
			this.labelCreditDisclaimer.Margin = new Padding(3, 9, 3, 0);
			this.labelCreditDisclaimer.Name = "labelCreditDisclaimer";
			this.labelCreditDisclaimer.Size = new Size(304, 13);
			this.labelCreditDisclaimer.TabIndex = 5;
			this.labelCreditDisclaimer.Text = "Customers also paying by credit card will result in double points.";
			this.labelCreditDisclaimer.Visible = false;
			// 
			// flowNotAMember
			// 
			this.flowNotAMember.BackColor = Color.FromArgb(233, 236, 245);
			this.flowNotAMember.Controls.Add(this.labelNotAMember);
			this.flowNotAMember.Controls.Add(this.label2);
			this.flowNotAMember.Dock = DockStyle.Fill;
			this.flowNotAMember.FlowDirection = FlowDirection.TopDown;
			this.flowNotAMember.Location = new Point(0, 312);
			this.flowNotAMember.Margin = new Padding(0);
			this.flowNotAMember.Name = "flowNotAMember";
			this.flowNotAMember.Padding = new Padding(6, 12, 0, 12);
			this.flowNotAMember.Size = new Size(390, 78);
			this.flowNotAMember.TabIndex = 5;
			// 
			// labelNotAMember
			// 
			this.labelNotAMember.Anchor = AnchorStyles.Left;
			this.labelNotAMember.AutoSize = true;
			this.labelNotAMember.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelNotAMember.ForeColor = Color.FromArgb(33, 63, 153);
			this.labelNotAMember.Location = new Point(9, 15);
			this.labelNotAMember.Margin = new Padding(3);
			this.labelNotAMember.Name = "labelNotAMember";
			this.labelNotAMember.Size = new Size(121, 16);
			this.labelNotAMember.TabIndex = 0;
			this.labelNotAMember.Text = "Not a member yet?";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(9, 37);
			this.label2.Margin = new Padding(3);
			this.label2.Name = "label2";
			this.label2.Size = new Size(370, 26);
			this.label2.TabIndex = 1;
			this.label2.Text = "In the next step, the customer can enroll into the loyalty program with either a mobile phone number or email.";
			// 
			// errors
			// 
			this.errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.errors.ContainerControl = this;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.tableMain, 0, 0);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(0, 0);
			this.tableLayoutPanel2.Margin = new Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel2.Size = new Size(390, 390);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// SubtotalPanel
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel2);
			this.Margin = new Padding(0);
			this.MaximumSize = new Size(390, 390);
			this.MinimumSize = new Size(390, 390);
			this.Name = "SubtotalPanel";
			this.Size = new Size(390, 390);
			this.tableMain.ResumeLayout(false);
			this.tableMain.PerformLayout();
			this.flowTitle.ResumeLayout(false);
			this.flowTitle.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowSubtotal.ResumeLayout(false);
			this.flowSubtotal.PerformLayout();
			this.flowOrderNumber.ResumeLayout(false);
			this.flowOrderNumber.PerformLayout();
			this.flowNotAMember.ResumeLayout(false);
			this.flowNotAMember.PerformLayout();
			((ISupportInitialize)(this.errors)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
