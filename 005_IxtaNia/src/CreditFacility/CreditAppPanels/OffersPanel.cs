/*
 * Shows the pre-approval offers from the last credit application result as up to five radio
 * buttons and passes the chosen one to the controller. The constructor fills and reveals the
 * buttons. Showing the panel may prompt the customer on the card reader once; the pick checks the
 * matching button, and its CheckedChanged handler records it in _selectedOffer.
 * ApplyCreditAppValues then validates and hands that button's tag to the controller. If a reader
 * prompt fails and the clerk chooses Cancel, ForceDeclineOffer is raised with null event args.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValviVel.CreditFacility;
using System.Drawing;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
	internal class OffersPanel : UserControl, ICreditApplicationPanel
	{
		#region Fields

		public event EventHandler ForceDeclineOffer;
		private readonly bool _supportsCreditAppPrompts;
		private bool _setErrors = false;
		/// <summary>
		/// Set after the first prompt attempt, even a failed or empty one, so later shows never
		/// prompt again.
		/// </summary>
		private bool _dataPrompted = false;
		/// <summary>
		/// True once at least one radio button has been filled and shown; an empty offer list
		/// leaves it false.
		/// </summary>
		private bool _hasVisibleFields = false;
		private bool _shown = false;
		private bool _promptCancelled;
		private readonly CreditApplicationController _creditAppController;
		private readonly CardReaderMgr _cardReaderMgr;
		private readonly SecurePostResult _result;
		/// <summary>
		/// Updated only when a button becomes checked, never cleared on uncheck, so validation
		/// checks the buttons themselves rather than this field.
		/// </summary>
		private Control _selectedOffer;
		private string[] _offers;

		private readonly string panelName = "Offers";
		#endregion

		public OffersPanel(CreditApplicationController controller, CardReaderMgr cardReaderMgr, SecurePostResult result)
		{
			_creditAppController = controller;
			_cardReaderMgr = cardReaderMgr;
			_result = result;
			_supportsCreditAppPrompts = _cardReaderMgr.SupportsCreditAppPrompts;
			this.InitializeComponent();
			this.InitializePanel();
		}

		#region ICoCreditApplicationPanelMethods

		public bool ApplyCreditAppValues()
		{
			// ValidatePanel overwrites _setErrors, so the previous value is saved here and
			// restored afterwards.
			var currSetErrors = _setErrors;
			_setErrors = true;
			var isValid = this.ValidatePanel(true);
			_setErrors = currSetErrors;

			if (isValid)
			{
				// A valid panel has a checked button, so this is non-null; its tag is the 1-based
				// offer number, "1" to "5".
				_creditAppController.AcceptCydetecPreApprovalOffer((string)_selectedOffer.Tag);
			}

			return isValid;
		}

		public Dictionary<CreditAppFieldId, object> GetPanelValues()
		{
			// No field values are reported; the selection reaches the controller through
			// ApplyCreditAppValues instead.
			return new Dictionary<CreditAppFieldId, object>();
		}

		public bool HasVisibleFields()
		{
			return _hasVisibleFields;
		}

		public bool IsCoAppPanel() { return false; }

		public void SetPanelShown(bool shown)
		{
			_shown = shown;
			if (_shown)
			{
				this.PromptCydetecOffers();
			}
		}

		public bool ValidatePanel(bool setErrorFlags)
		{
			_setErrors = setErrorFlags;

			errors.Clear();
			var isValid = true;

			if (!radioOffer1.Checked && !radioOffer2.Checked && !radioOffer3.Checked && !radioOffer4.Checked && !radioOffer5.Checked)
			{
				isValid = false;
				// With reader prompts no error icon is shown, but the panel still reports invalid.
				if (!_supportsCreditAppPrompts)
				{
					SetError(label1, "An offer must be selected.");
				}
			}

			return isValid;
		}

		/// <summary>
		/// Sets the error.
		/// </summary>
		/// <param name="control">The control.</param>
		/// <param name="errorMsg">The error MSG.</param>
		private void SetError(Control control, string errorMsg)
		{
			if (_setErrors)
			{
				errors.SetError(control, errorMsg);
			}
		}
		#endregion

		private void InitializePanel()
		{
			// Tags carry 1-based offer numbers that are later sent to the controller.
			this.radioOffer1.Tag = "1";
			this.radioOffer2.Tag = "2";
			this.radioOffer3.Tag = "3";
			this.radioOffer4.Tag = "4";
			this.radioOffer5.Tag = "5";

			if (_result !=null && _result.CydetecOffers.Count>0)
			{
				_offers = new string[_creditAppController.LastApplicationResult.CydetecOffers.Count];

				for (int i = 0; i < _creditAppController.LastApplicationResult.CydetecOffers.Count; i++)
				{
					_offers[i] = _creditAppController.LastApplicationResult.CydetecOffers[i].GetIngenicoDisplayValue();
					// Offer index 0 maps to radioOffer1; a sixth or later offer finds no control,
					// so it gets no button.
					if (flowOffers.Controls[string.Format("radioOffer{0}", i + 1)] is RadioButton rb)
					{
						rb.Text = _offers[i];
						rb.Show();
						_hasVisibleFields = true;
					}
				}
			}

		}

		private void PromptCydetecOffers()
		{
			if (_cardReaderMgr != null)
			{
				if (_supportsCreditAppPrompts && !_dataPrompted)
				{
					if (_offers != null && _offers.Count() > 0)
					{
						bool doAgain = false;
						bool cancelOffer = false;
						do
						{
							doAgain = false;
							string errorMsg;
							// Returns a zero-based index; a non-empty errorMsg marks a failed
							// prompt and the index is then ignored.
							int selectionResult = _cardReaderMgr.PromptForOptionSelection(this, "Offer Selection", "Please select from the offers below", _offers, out errorMsg, true);
							if (!string.IsNullOrEmpty(errorMsg))
							{
								var msgText = "There was an error prompting customer for Cydetec loan options";
								Logger.Error(msgText + ": " + errorMsg);

								// Unchecking every button makes validation fail until a new
								// selection is made.
								foreach (var item in flowOffers.Controls)
								{
									if(item is RadioButton rb)
									{
										rb.Checked = false;
									}
								}
								
								// These two messages mean the customer made no choice; any other
								// error keeps the generic text.
								if (errorMsg.Equals("No option selected"))
								{
									msgText = "The customer did not make an offer selection.";
									_promptCancelled = true;
								}
								else if (errorMsg.Equals("Unable to determine user selection."))
								{
									msgText = "An offer selection is required to proceed.";
									_promptCancelled = true;
								}

								var dialogResult = MessageBox.Show($"{msgText}\n\nWould you like to Retry the offer selection?\nNOTE: Cancel will decline the pre-approval offer.", "Offer Selection Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question);
								// Retry repeats the reader prompt; Cancel ends the loop and leads
								// to the decline event below.
								doAgain = dialogResult == DialogResult.Retry;
								cancelOffer = dialogResult == DialogResult.Cancel;
							}
							else
							{
								// For example, a reader result of 2 becomes 3 and checks
								// radioOffer3.
								selectionResult = selectionResult + 1; // Result is zero based.
								if (flowOffers.Controls[string.Format("radioOffer{0}", selectionResult)] is RadioButton rb)
								{
									rb.Checked = true;
								}
							}
						} while (doAgain);

						if (cancelOffer)
						{
							ForceDeclineOffer?.Invoke(this, null);
						}
					}
					else
					{
						Logger.Error("There were no Cydetec loan options in the response!");
					}
					this._dataPrompted = true;
				}
			}
		}

		private void RadioOffer_CheckedChanged(object sender, EventArgs e)
		{
			if (sender is RadioButton rb)
			{
				if (rb.Checked)
				{
					// Radio buttons in one container are mutually exclusive, so the newly checked
					// button replaces the earlier one.
					_selectedOffer = rb;
				}
			}
		}

		public override string ToString()
		{
			return panelName;
		}

		#region ICreditApplicationPanel methods

		public void FocusNextRequiredControl()
		{
		}
		#endregion


		#region "Windows Form Designer generated code"

		private System.ComponentModel.IContainer components;
		private GroupBox groupBox1;
		private FlowLayoutPanel flowOffers;
		private Label label1;
		private RadioButton radioOffer1;
		private RadioButton radioOffer2;
		private RadioButton radioOffer3;
		private RadioButton radioOffer4;
		private RadioButton radioOffer5;
		private ErrorProvider errors;
		private TableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// Disposing components also disposes the ErrorProvider, which was created with that
		/// container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new GroupBox();
			this.label1 = new Label();
			this.flowOffers = new FlowLayoutPanel();
			this.radioOffer1 = new RadioButton();
			this.radioOffer2 = new RadioButton();
			this.radioOffer3 = new RadioButton();
			this.radioOffer4 = new RadioButton();
			this.radioOffer5 = new RadioButton();
			this.errors = new ErrorProvider(this.components);
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.groupBox1.SuspendLayout();
			this.flowOffers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.errors).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AutoSize = true;
			this.groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.flowOffers);
			this.groupBox1.Dock = DockStyle.Fill;
			this.groupBox1.Location = new Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(198, 166);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Pre-Approval Offers";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(3, 16);
			this.label1.Name = "label1";
			this.label1.Padding = new Padding(0, 0, 15, 0);
			this.label1.Size = new Size(189, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Please select from the offers below:";
			// 
			// flowOffers
			// 
			this.flowOffers.AutoSize = true;
			this.flowOffers.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flowOffers.Controls.Add(this.radioOffer1);
			this.flowOffers.Controls.Add(this.radioOffer2);
			this.flowOffers.Controls.Add(this.radioOffer3);
			this.flowOffers.Controls.Add(this.radioOffer4);
			this.flowOffers.Controls.Add(this.radioOffer5);
			this.flowOffers.FlowDirection = FlowDirection.TopDown;
			this.flowOffers.Location = new Point(6, 32);
			this.flowOffers.Name = "flowOffers";
			this.flowOffers.Size = new Size(63, 115);
			this.flowOffers.TabIndex = 1;
			// 
			// radioOffer1
			// 
			this.radioOffer1.AutoSize = true;
			this.radioOffer1.Location = new Point(3, 3);
			this.radioOffer1.Name = "radioOffer1";
			this.radioOffer1.Size = new Size(57, 17);
			this.radioOffer1.TabIndex = 0;
			this.radioOffer1.TabStop = true;
			this.radioOffer1.Text = "Offer 1";
			this.radioOffer1.UseVisualStyleBackColor = true;
			this.radioOffer1.Visible = false;
			this.radioOffer1.CheckedChanged += new EventHandler(this.RadioOffer_CheckedChanged);
			// 
			// radioOffer2
			// 
			this.radioOffer2.AutoSize = true;
			this.radioOffer2.Location = new Point(3, 26);
			this.radioOffer2.Name = "radioOffer2";
			this.radioOffer2.Size = new Size(57, 17);
			this.radioOffer2.TabIndex = 1;
			this.radioOffer2.TabStop = true;
			this.radioOffer2.Text = "Offer 2";
			this.radioOffer2.UseVisualStyleBackColor = true;
			this.radioOffer2.Visible = false;
			this.radioOffer2.CheckedChanged += new EventHandler(this.RadioOffer_CheckedChanged);
			// 
			// radioOffer3
			// 
			this.radioOffer3.AutoSize = true;
			this.radioOffer3.Location = new Point(3, 49);
			this.radioOffer3.Name = "radioOffer3";
			this.radioOffer3.Size = new Size(57, 17);
			this.radioOffer3.TabIndex = 2;
			this.radioOffer3.TabStop = true;
			this.radioOffer3.Text = "Offer 3";
			this.radioOffer3.UseVisualStyleBackColor = true;
			this.radioOffer3.Visible = false;
			this.radioOffer3.CheckedChanged += new EventHandler(this.RadioOffer_CheckedChanged);
			// 
			// radioOffer4
			// 
			this.radioOffer4.AutoSize = true;
			this.radioOffer4.Location = new Point(3, 72);
			this.radioOffer4.Name = "radioOffer4";
			this.radioOffer4.Size = new Size(57, 17);
			this.radioOffer4.TabIndex = 3;
			this.radioOffer4.TabStop = true;
			this.radioOffer4.Text = "Offer 4";
			this.radioOffer4.UseVisualStyleBackColor = true;
			this.radioOffer4.Visible = false;
			this.radioOffer4.CheckedChanged += new EventHandler(this.RadioOffer_CheckedChanged);
			// 
			// radioOffer5
			// 
			this.radioOffer5.AutoSize = true;
			this.radioOffer5.Location = new Point(3, 95);
			this.radioOffer5.Name = "radioOffer5";
			this.radioOffer5.Size = new Size(57, 17);
			this.radioOffer5.TabIndex = 4;
			this.radioOffer5.TabStop = true;
			this.radioOffer5.Text = "Offer 5";
			this.radioOffer5.UseVisualStyleBackColor = true;
			this.radioOffer5.Visible = false;
			this.radioOffer5.CheckedChanged += new EventHandler(this.RadioOffer_CheckedChanged);
			// 
			// errors
			// 
			this.errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			this.errors.ContainerControl = this;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
			this.tableLayoutPanel1.Location = new Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(204, 172);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// OffersPanel
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "OffersPanel";
			this.Size = new Size(210, 178);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.flowOffers.ResumeLayout(false);
			this.flowOffers.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.errors).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
