/*
 * A modal dialog that voids a payment by order ID and transaction ID. The constructor titles the
 * form by payment type and ACH method, prefills fields from QuataTra.Parameters, and shows the
 * lookup button only when both keys are set. ProcessImmediate voids without UI when both
 * parameters are digits-only, and otherwise shows the dialog. The Process button voids with the
 * text-box values and then shows summary and detail results. Both paths pass through
 * NormalizeResult into m_Result, the result object given to the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
	internal class TransVoidDlg : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code

		internal System.Windows.Forms.Label lblTransID;
		internal System.Windows.Forms.TextBox txtTransID;
		internal System.Windows.Forms.Label lblOrderID;
		internal System.Windows.Forms.TextBox txtOrderID;
		internal System.Windows.Forms.Button btnProcess;
		internal System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ErrorProvider errors;
		private Button btnTransLookup;
		private Label lblVersion;
		private TableLayoutPanel tableForm;
		private FlowLayoutPanel flowButtons;

		#endregion

		public TransVoidDlg( PaymentTypes pt, ref SecurePostUIResult result )
		{
			InitializeComponent();
			MonoLayout.Apply( this, new SizeF( 6F, 13F ) );

            Icon = IxtaNia.Properties.Resources.DraviLio;

            m_Result = result;
			m_PaymentType = pt;

			this.Load += new System.EventHandler(this.TransVoidDlg_Load);
            this.Shown += new EventHandler(TransVoidDlg_Shown);
			this.txtOrderID.Validated += new EventHandler(this.txtOrderID_Validated);
			this.txtTransID.Validated += new EventHandler(this.txtTransID_Validated);

			if( QuataTra.Parameters.CenterScreen )
			{
				StartPosition = FormStartPosition.CenterScreen;
			}

			if( QuataTra.Parameters.TopMost )
			{
				// TopMost is applied again in the Load handler.
				TopLevel = true;
				TopMost = true;
			}

			switch( m_PaymentType )
			{
				case PaymentTypes.DebitCard:
					this.Text = "Debit Card Void";
					break;
				case PaymentTypes.ACH:
					// The title follows ACHMethod, and unknown values give "ACH Void". Processing
					// pairs the methods differently: ExtACH with PaperGuarantee, and Check21 with
					// CheckGuarantee.
					switch( QuataTra.Parameters.ACHMethod )
					{
						case "ExtACH":
							this.Text = "Extended ACH Void";
							break;
						case "Check21":
							this.Text = "Check21 Void";
							break;
						case "CheckGuarantee":
							this.Text = "Check Guarantee Void";
							break;
						case "PaperGuarantee":
							this.Text = "Paper Guarantee Void";
							break;
						default:
							this.Text = "ACH Void";
							break;
					}
					break;
				case PaymentTypes.CreditCard:
				default:
					this.Text = "Credit Card Void";
					break;
			}

			// LockParams disables only fields that were actually prefilled.
			if( !string.IsNullOrEmpty( QuataTra.Parameters.OrderID ) )
			{
				txtOrderID.Text = QuataTra.Parameters.OrderID;
				if( QuataTra.Parameters.LockParams )
				{
					txtOrderID.Enabled = false;
				}
			}
			if( !string.IsNullOrEmpty( QuataTra.Parameters.TransID ) )
			{
				txtTransID.Text = QuataTra.Parameters.TransID;
				if( QuataTra.Parameters.LockParams )
				{
					txtTransID.Enabled = false;
				}
			}
			// Lookup needs both keys to be non-empty. Otherwise the form shrinks by the hidden
			// button's height plus its vertical margin, with designer values 23 + (3 + 3) = 29
			// pixels.
			if( !(string.IsNullOrEmpty( QuataTra.Parameters.TripleDesKey )) &&
				 !(string.IsNullOrEmpty( QuataTra.Parameters.SoapReportingKey )) )
			{
				btnTransLookup.Visible = true;
			}
			else
			{
				this.Height = this.Height - ( btnTransLookup.Height + btnTransLookup.Margin.Vertical );
			}
		}

		public void ProcessImmediate()
		{
			// The void runs with no user interaction only when both parameter IDs pass the digits
			// check. Otherwise the dialog is shown for entry.
			string strOrderID = QuataTra.Parameters.OrderID;
			string strTransID = QuataTra.Parameters.TransID;

			if( TrackParser.IsDigitsOnly( strOrderID ) &&
				 TrackParser.IsDigitsOnly( strTransID ) )
			{
				bool bSucceeded = false;
				SecurePost sp = null;
				// ACH voids go through SecurePostACH, with the call chosen by ACHMethod. Every
				// other payment type uses SecurePostCC.ProcessVoid. The transaction ID is always
				// passed before the order ID.
				if( m_PaymentType == PaymentTypes.ACH )
				{
					sp = new SecurePostACH( QuataTra.Parameters.ATSID,
						 QuataTra.Parameters.GALVEFENSubID,
						 QuataTra.Parameters.MerchantPIN,
						 QuataTra.Parameters.URL );
					switch(QuataTra.Parameters.ACHMethod)
					{
						case "ExtACH":
						case "PaperGuarantee":
							bSucceeded = ((SecurePostACH)sp).ProcessExtACHVoid( strTransID, strOrderID );
							break;
						case "Check21":
						case "CheckGuarantee":
							bSucceeded = ((SecurePostACH)sp).ProcessCheck21Void( strTransID, strOrderID );
							break;
						default:
							bSucceeded = ((SecurePostACH)sp).ProcessACHVoid( strTransID, strOrderID );
							break;
					}
				}
				else
				{
					sp = new SecurePostCC( QuataTra.Parameters.ATSID,
						 QuataTra.Parameters.GALVEFENSubID,
						 QuataTra.Parameters.MerchantPIN,
						 QuataTra.Parameters.URL );
					bSucceeded = ((SecurePostCC)sp).ProcessVoid( strTransID, strOrderID );
				}
				NormalizeResult( ref sp, bSucceeded, strTransID, strOrderID );
			}
			else
			{
				ShowDialog();
			}
		}

		private void NormalizeResult( ref SecurePost sp, bool bSucceeded,
			 string strTransID, string strOrderID )
		{
			// Success copies the response, and failure records LastError. Either way, an empty
			// OrderID or TransactionID is filled with the submitted value, so the result names the
			// void that was attempted.
			if( bSucceeded )
			{
				m_Result.Init( sp.Result );
			}
			else
			{
				m_Result.SetError( sp.LastError );
			}
			if( string.IsNullOrEmpty( m_Result.OrderID ) )
			{
				m_Result.OrderID = strOrderID;
			}
			if( string.IsNullOrEmpty( m_Result.TransactionID ) )
			{
				m_Result.TransactionID = strTransID;
			}
		}

		private void TransVoidDlg_Load(object sender, System.EventArgs e)
		{
			if( QuataTra.Parameters.TopMost )
			{
				TopLevel = true;
				TopMost = true;
			}

			// Shows the program version in the corner label.
			this.lblVersion.Text = DalvoNo.Version.ToString();
		}

        /// <summary>
        /// Safeguard in case the window doesn't come to the front.
        /// </summary>
        private void TransVoidDlg_Shown( object sender, EventArgs e )
        {
            PInvoke.SetForegroundWindow( Handle );
        }

        private void txtOrderID_Validated( object sender, EventArgs e )
		{
			// Validated fires after focus leaves the field. The field is trimmed and flagged
			// immediately.
			ValidateDigitsOnly( txtOrderID, true );
		}

		private void txtTransID_Validated( object sender, EventArgs e )
		{
			ValidateDigitsOnly( txtTransID, true );
		}

		private bool ValidateDigitsOnly( Control control, bool bRequired )
		{
			bool bSuccess = false;

			// The trimmed text is written back, so " 123 " becomes "123" and passes. An empty
			// field fails only when required, and its error text says the field is required.
			string s = control.Text.Trim();
			control.Text = s;
			if( string.IsNullOrEmpty( s ) )
			{
				bSuccess = !bRequired;
				errors.SetError( control,
					 bRequired ? "This field is required." : null );
			}
			else
			{
				string strDigits;
				bSuccess = Validation.ValidateDigitsOnly( s, out strDigits );
				errors.SetError( control,
					 bSuccess ? null : "This value may only consist of numeric digits." );
			}

			return bSuccess;
		}

		private void btnProcess_Click(object sender, System.EventArgs e)
		{
			bool bValid = true;

			// The non-short-circuit & validates both fields, so both show their error icons even
			// when the first one fails.
			if( bValid &=
				 ValidateDigitsOnly( txtOrderID, true ) & ValidateDigitsOnly( txtTransID, true ) )
			{
				bool bOkay = false;
				SecurePost sp = null;

				if( m_PaymentType == PaymentTypes.ACH )
				{
					sp = new SecurePostACH( QuataTra.Parameters.ATSID,
						 QuataTra.Parameters.GALVEFENSubID,
						 QuataTra.Parameters.MerchantPIN,
						 QuataTra.Parameters.URL );
					switch(QuataTra.Parameters.ACHMethod)
					{
						case "ExtACH":
						case "PaperGuarantee":
							bOkay = ((SecurePostACH)sp).ProcessExtACHVoid( txtTransID.Text,
								 txtOrderID.Text );
							break;
						case "Check21":
						case "CheckGuarantee":
							bOkay = ((SecurePostACH)sp).ProcessCheck21Void( txtTransID.Text,
								 txtOrderID.Text );
							break;
						default:
							bOkay = ((SecurePostACH)sp).ProcessACHVoid( txtTransID.Text,
								 txtOrderID.Text );
							break;
					}
				}
				else
				{
					sp = new SecurePostCC( QuataTra.Parameters.ATSID,
						 QuataTra.Parameters.GALVEFENSubID,
						 QuataTra.Parameters.MerchantPIN,
						 QuataTra.Parameters.URL );
					bOkay = ((SecurePostCC)sp).ProcessVoid( txtTransID.Text, txtOrderID.Text );
				}

				NormalizeResult( ref sp, bOkay, txtTransID.Text, txtOrderID.Text );

				// If TransVoidDlg was launch by CmdLine, we want SimpleResultsDlg to come
				// up with the results of the transaction.
				//
				SimpleResultDlg dlg = new SimpleResultDlg( m_Result );
				// The form closes with whatever result is stored here. Yes from the summary opens
				// the detailed view.
				DialogResult result = dlg.ShowDialog( this );
				if( result == DialogResult.Yes )
				{
					DetailedResultDlg ddlg = new DetailedResultDlg( m_Result );
					result = ddlg.ShowDialog( this );
					// Retry from the detailed view becomes None, which keeps this dialog open for
					// another attempt.
					if( result == DialogResult.Retry )
					{
						result = DialogResult.None;
					}
				}
				DialogResult = result;
			}
			else
			{
				MessageBox.Show( "Please correct the indicated fields to continue.",
					 Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}

		private void btnTransLookup_Click( object sender, EventArgs e )
		{
			// Sets the report mode before opening the search. The IDs are then read back from
			// Parameters, and the fields change only when both IDs are non-empty.
			QuataTra.Parameters.OutputIDs = true;
			QuataTra.Parameters.ReportActionType = "VOID";
			ReportDateSearch rds = new ReportDateSearch();
			if( rds.ShowDialog( this ) == DialogResult.Retry )
			{
				DialogResult = DialogResult.None;
			}

			if( !string.IsNullOrEmpty( QuataTra.Parameters.OrderID )
				 && !string.IsNullOrEmpty( QuataTra.Parameters.TransID ) )
			{
				txtOrderID.Text = QuataTra.Parameters.OrderID;
				txtTransID.Text = QuataTra.Parameters.TransID;
			}
			// The fields are revalidated whether or not the lookup changed them.
			ValidateDigitsOnly( txtOrderID, true );
			ValidateDigitsOnly( txtTransID, true );

			// Resets the shared parameters so a later void or ProcessImmediate does not reuse the
			// lookup's IDs.
			QuataTra.Parameters.OutputIDs = false;
			QuataTra.Parameters.ReportActionType = "";
			QuataTra.Parameters.OrderID = "";
			QuataTra.Parameters.TransID = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblTransID = new System.Windows.Forms.Label();
			this.txtTransID = new System.Windows.Forms.TextBox();
			this.lblOrderID = new System.Windows.Forms.Label();
			this.txtOrderID = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnProcess = new System.Windows.Forms.Button();
			this.btnTransLookup = new System.Windows.Forms.Button();
			this.errors = new System.Windows.Forms.ErrorProvider(this.components);
			this.lblVersion = new System.Windows.Forms.Label();
			this.tableForm = new System.Windows.Forms.TableLayoutPanel();
			this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
			this.tableForm.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTransID
			// 
			this.lblTransID.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblTransID.AutoSize = true;
			this.lblTransID.Location = new System.Drawing.Point(15, 32);
			this.lblTransID.Name = "lblTransID";
			this.lblTransID.Size = new System.Drawing.Size(80, 13);
			this.lblTransID.TabIndex = 2;
			this.lblTransID.Text = "&Transaction ID:";
			// 
			// txtTransID
			// 
			this.txtTransID.Location = new System.Drawing.Point(101, 29);
			this.txtTransID.MaxLength = 128;
			this.txtTransID.Name = "txtTransID";
			this.txtTransID.Size = new System.Drawing.Size(100, 20);
			this.txtTransID.TabIndex = 3;
			// 
			// lblOrderID
			// 
			this.lblOrderID.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOrderID.AutoSize = true;
			this.lblOrderID.Location = new System.Drawing.Point(45, 6);
			this.lblOrderID.Name = "lblOrderID";
			this.lblOrderID.Size = new System.Drawing.Size(50, 13);
			this.lblOrderID.TabIndex = 0;
			this.lblOrderID.Text = "&Order ID:";
			// 
			// txtOrderID
			// 
			this.txtOrderID.Location = new System.Drawing.Point(101, 3);
			this.txtOrderID.MaxLength = 32;
			this.txtOrderID.Name = "txtOrderID";
			this.txtOrderID.Size = new System.Drawing.Size(100, 20);
			this.txtOrderID.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(76, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(67, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// btnProcess
			// 
			this.btnProcess.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnProcess.Location = new System.Drawing.Point(3, 3);
			this.btnProcess.Name = "btnProcess";
			this.btnProcess.Size = new System.Drawing.Size(67, 22);
			this.btnProcess.TabIndex = 0;
			this.btnProcess.Text = "&Process";
			this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
			// 
			// btnTransLookup
			// 
			this.btnTransLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTransLookup.Location = new System.Drawing.Point(134, 55);
			this.btnTransLookup.Margin = new System.Windows.Forms.Padding(3, 3, 19, 3);
			this.btnTransLookup.Name = "btnTransLookup";
			this.btnTransLookup.Size = new System.Drawing.Size(68, 23);
			this.btnTransLookup.TabIndex = 4;
			this.btnTransLookup.Text = "&Lookup";
			this.btnTransLookup.UseVisualStyleBackColor = true;
			this.btnTransLookup.Visible = false;
			this.btnTransLookup.Click += new System.EventHandler(this.btnTransLookup_Click);
			// 
			// errors
			// 
			this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errors.ContainerControl = this;
			// 
			// lblVersion
			// 
			this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblVersion.AutoSize = true;
			this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
			this.lblVersion.Location = new System.Drawing.Point(3, 125);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(51, 13);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "#.#.##.#";
			// 
			// tableForm
			// 
			this.tableForm.ColumnCount = 2;
			this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
			this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableForm.Controls.Add(this.flowButtons, 0, 3);
			this.tableForm.Controls.Add(this.txtOrderID, 1, 0);
			this.tableForm.Controls.Add(this.txtTransID, 1, 1);
			this.tableForm.Controls.Add(this.btnTransLookup, 1, 2);
			this.tableForm.Controls.Add(this.lblOrderID, 0, 0);
			this.tableForm.Controls.Add(this.lblTransID, 0, 1);
			this.tableForm.Location = new System.Drawing.Point(12, 12);
			this.tableForm.Name = "tableForm";
			this.tableForm.RowCount = 4;
			this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableForm.Size = new System.Drawing.Size(221, 109);
			this.tableForm.TabIndex = 0;
			// 
			// flowButtons
			// 
			this.flowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tableForm.SetColumnSpan(this.flowButtons, 2);
			this.flowButtons.Controls.Add(this.btnProcess);
			this.flowButtons.Controls.Add(this.btnCancel);
			this.flowButtons.Location = new System.Drawing.Point(59, 81);
			this.flowButtons.Margin = new System.Windows.Forms.Padding(0, 0, 16, 0);
			this.flowButtons.Name = "flowButtons";
			this.flowButtons.Size = new System.Drawing.Size(146, 28);
			this.flowButtons.TabIndex = 5;
			// 
			// TransVoidDlg
			// 
			this.AcceptButton = this.btnProcess;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(245, 141);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.tableForm);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TransVoidDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Void";
			((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
			this.tableForm.ResumeLayout(false);
			this.tableForm.PerformLayout();
			this.flowButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Filled by NormalizeResult and handed to the result dialogs.
		/// </summary>
		private SecurePostUIResult m_Result;
		/// <summary>
		/// Chooses both the title and the ACH or card processing path.
		/// </summary>
		private PaymentTypes m_PaymentType;
	}
}
