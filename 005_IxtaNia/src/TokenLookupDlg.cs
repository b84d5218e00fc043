/*
 * Shows a dialog that retrieves a stored payment profile from a token and the card's last four
 * digits, then fills a shared SecurePostUIResult from the outcome. Load takes the starting values
 * from QuataTra.Parameters, and Shown may click Search automatically; ProcessImmediate does the
 * same retrieval without any UI. Search checks both fields as required, calls ProcessRetrieve on
 * the UI thread, and sets OK only when the result is accepted. Add passes control to TokenEditDlg
 * and takes over that dialog's results.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia
{
	internal class TokenLookupDlg : Form
	{
		public TokenLookupDlg( ref SecurePostUIResult result, bool bHideAddButton )
		{
			// The form's internal result (returned to caller)
			m_Result = result;

			InitializeComponent();

			// add the mask control over the token field
			tableRetrieve.Controls.Add( txtUserProfileID.Mask, 1, 0 );

			this.Icon = Properties.Resources.DraviLio;
			this.Load += new EventHandler( TokenLookupDlg_Load );
			this.Shown += new EventHandler( TokenLookupDlg_Shown );
			this.txtUserProfileID.Validated += new EventHandler( txtUserProfileID_Validated );
			this.txtLast4Digits.Validated += new EventHandler( txtLast4Digits_Validated );

			// set visibility of add
			btnAdd.Visible = !bHideAddButton;
			// When Add is hidden, the window is also made 25 pixels narrower.
			if ( bHideAddButton )
			{
				btnAdd.Visible = false;
				this.Size = new System.Drawing.Size( this.Size.Width - 25, this.Size.Height );
			}
			else
				btnAdd.Visible = true;
		}

		/// <summary>
		/// Retrieves without showing the form and returns false, leaving m_Result untouched, when
		/// either parameter is empty. Unlike Search, it does no digit check on the values and also
		/// copies the token into the result.
		/// </summary>
		public bool ProcessImmediate()
		{
			bool bRetVal = false;

			string sToken = QuataTra.Parameters.Token;
			string sLast4 = QuataTra.Parameters.Last4Digits;

			if ( !String.IsNullOrEmpty( sToken ) && !String.IsNullOrEmpty( sLast4 ) )
			{
				m_StoredProfile = new SecurePostStoredProfile( QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID,
					QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL );

				m_StoredProfile.UserProfileID = sToken;
				m_StoredProfile.Last4Digits = sLast4;

				if ( m_StoredProfile.ProcessRetrieve() )
				{
					bRetVal = true;
					m_Result.Init( m_StoredProfile.Result );
					m_Result.Token = sToken;
					m_Result.AccountNumber = sLast4;
				}
				else
					m_Result.SetError( m_StoredProfile.LastError );
			}
			
			return bRetVal;
		}

		private void TokenLookupDlg_Load( object sender, EventArgs e )
		{
			if ( QuataTra.Parameters.CenterScreen )
				StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

			// TopLevel and TopMost can be set from command line but not before the form is visible
			if ( QuataTra.Parameters.TopMost )
			{
				TopLevel = true;
				TopMost = true;
			}

			// Validating right after filling the fields runs the Validated handlers with bRequired
			// false, so empty parameters raise no error but bad ones are flagged at once.
			txtUserProfileID.Text = QuataTra.Parameters.Token;
			txtLast4Digits.Text = QuataTra.Parameters.Last4Digits;

			// apply data from command line
			ValidateChildren();

			// show version
			lblVersion.Text = DalvoNo.Version.ToString();
		}

		/// <summary>
		/// Search is clicked whenever both boxes hold text, even text that failed validation, so
		/// Search itself then reports the errors.
		/// </summary>
		private void TokenLookupDlg_Shown( object sender, EventArgs e )
		{
			// TopLevel and TopMost can be set from command line but not before the form is visible
			if ( QuataTra.Parameters.TopMost )
			{
				TopLevel = true;
				TopMost = true;
			}

			// force focus to us
			PInvoke.SetForegroundWindow( Handle );

			// process query immediate
			if ( QuataTra.Parameters.ProcessImmediate && !String.IsNullOrEmpty( txtUserProfileID.Text ) && !String.IsNullOrEmpty( txtLast4Digits.Text ) )
				btnSearch.PerformClick();
		}

		private void txtUserProfileID_Validated( object sender, EventArgs e )
		{
			ValidateUserProfileIDField( false );
		}

		private void txtLast4Digits_Validated( object sender, EventArgs e )
		{
			ValidateLast4DigitsField( false );
		}

		/// <summary>
		/// Trims the text and treats it as valid only if Validation.DigitsOnly leaves something,
		/// writing the cleaned value back into the box. An empty box is valid unless bRequired is
		/// true, which is how the Validated handler (false) and Search (true) differ.
		/// </summary>
		private bool ValidateUserProfileIDField( bool bRequired )
		{
			string sValue = txtUserProfileID.Text.Trim();
			bool bStatus = false;

			if ( !String.IsNullOrEmpty( sValue ) )
			{
				sValue = Validation.DigitsOnly( sValue );

				bStatus = !String.IsNullOrEmpty( sValue );
				if ( bStatus && sValue != txtUserProfileID.Text )
					txtUserProfileID.Text = sValue;

				errors.SetError( txtUserProfileID, (bStatus) ? null : "Invalid Token." );
			}
			else
			{
				bStatus = !bRequired;
				errors.SetError( txtUserProfileID, ( bRequired ) ? "This field is required." : null );
			}

			return bStatus;
		}

		private bool ValidateLast4DigitsField( bool bRequired )
		{
			string sValue = txtLast4Digits.Text.Trim();
			bool bStatus = false;

			if ( !String.IsNullOrEmpty( sValue ) )
			{
				sValue = Validation.DigitsOnly( sValue );
				// Valid only when exactly four characters remain, so "123" fails, and the cleaned
				// value is not written back.
				bStatus = (sValue.Length == 4);
				errors.SetError( txtLast4Digits, (bStatus) ? null : "Last 4 Digits must contain 4 digits." );
			}
			else
			{
				bStatus = !bRequired;
				errors.SetError( txtLast4Digits, ( bRequired ) ? "This field is required." : null );
			}

			return bStatus;
		}

		/// <summary>
		/// DialogResult is cleared first because the designer gives btnSearch DialogResult.OK,
		/// which would otherwise close the form after any click, including a failed one.
		/// </summary>
		private void btnSearch_Click( object sender, EventArgs e )
		{
			// run the retrieve
			this.DialogResult = DialogResult.None;

			if ( this.ValidateUserProfileIDField( true ) && this.ValidateLast4DigitsField( true ) )
			{
				this.Cursor = Cursors.WaitCursor;
				btnSearch.Enabled = false;
				// Lets the wait cursor and the disabled button repaint before ProcessRetrieve
				// blocks the UI thread.
				Application.DoEvents();

				m_StoredProfile = new SecurePostStoredProfile( QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID,
					QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL );

				m_StoredProfile.UserProfileID = txtUserProfileID.Text;
				m_StoredProfile.Last4Digits = txtLast4Digits.Text;

				bool bStatus = m_StoredProfile.ProcessRetrieve();

				btnSearch.Enabled = true;
				this.Cursor = Cursors.Default;

				if ( bStatus )
				{
					m_Result.Init( m_StoredProfile.Result );
					m_Result.AccountNumber = m_StoredProfile.Last4Digits;

					// A successful call can still be declined; the form then stays open and
					// AuthCode is shown as the message.
					if ( m_StoredProfile.Result.Accepted )
						this.DialogResult = DialogResult.OK;
					else
					{
						MessageBox.Show( m_StoredProfile.Result.AuthCode, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning );
						EventLogger.Warning( "ShowTokenLookupDialog:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + m_StoredProfile.LastError );
					}
				}
				else
				{
					MessageBox.Show( "Error:\n" + m_StoredProfile.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
					EventLogger.Error( "ShowTokenLookupDialog:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + m_StoredProfile.LastError );
				}
			}
			else
				MessageBox.Show( "Please correct the highlighted errors.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning );
		}

		private void btnAdd_Click( object sender, EventArgs e )
		{
			this.DialogResult = DialogResult.None;

			// Set before the edit dialog opens, so it stays true even if that dialog is cancelled.
			m_AddClicked = true;

			// add button
			TokenEditDlg dlg = new TokenEditDlg();
			// Only OK from the edit dialog closes this form, but either way m_Result is then
			// replaced by that dialog's Results.
			if ( dlg.ShowDialog() == DialogResult.OK )
			{
				this.DialogResult = dlg.DialogResult;
				this.Close();
			}

			// return back result
			this.m_Result = dlg.Results;
		}

		public bool AddClicked
		{
			get { return this.m_AddClicked; }
		}

		/// <summary>
		/// Each read calls ProcessSale again on the last retrieved profile, so reading it twice
		/// calls it twice. Returns null before any retrieval has created a profile.
		/// </summary>
		public SecurePostResult BalanceInquiryResult
		{
			get
			{
				if ( m_StoredProfile == null )
					return null;

				m_StoredProfile.ProfileActionType = "9";	// force balance inquiry
				m_StoredProfile.ProcessSale();

				return m_StoredProfile.BalanceInquiryResult;
			}
		}

		public SecurePostStoredProfile SP
		{
			get
			{
				return m_StoredProfile;
			}
		}

		public SecurePostUIResult Results
		{
			get
			{
				return m_Result;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableRetrieve = new System.Windows.Forms.TableLayoutPanel();
			this.lblUserProfileID = new System.Windows.Forms.Label();
			this.lblLast4Digits = new System.Windows.Forms.Label();
			this.txtUserProfileID = new IxtaNia.SensitiveTextBox();
			this.txtLast4Digits = new System.Windows.Forms.MaskedTextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.errors = new System.Windows.Forms.ErrorProvider( this.components );
			this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.lblVersion = new System.Windows.Forms.Label();
			this.tableRetrieve.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize) ( this.errors ) ).BeginInit();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			//
			// tableRetrieve
			//
			this.tableRetrieve.ColumnCount = 2;
			this.tableRetrieve.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 80F ) );
			this.tableRetrieve.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.tableRetrieve.Controls.Add( this.lblUserProfileID, 0, 0 );
			this.tableRetrieve.Controls.Add( this.lblLast4Digits, 0, 1 );
			this.tableRetrieve.Controls.Add( this.txtUserProfileID, 1, 0 );
			this.tableRetrieve.Controls.Add( this.txtLast4Digits, 1, 1 );
			this.tableRetrieve.Location = new System.Drawing.Point( 12, 12 );
			this.tableRetrieve.Name = "tableRetrieve";
			this.tableRetrieve.RowCount = 2;
			this.tableRetrieve.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 26F ) );
			this.tableRetrieve.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 26F ) );
			this.tableRetrieve.Size = new System.Drawing.Size( 246, 52 );
			this.tableRetrieve.TabIndex = 0;
			//
			// lblUserProfileID
			//
			this.lblUserProfileID.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblUserProfileID.AutoSize = true;
			this.lblUserProfileID.Location = new System.Drawing.Point( 27, 0 );
			this.lblUserProfileID.Name = "lblUserProfileID";
			this.lblUserProfileID.Size = new System.Drawing.Size( 50, 26 );
			this.lblUserProfileID.TabIndex = 0;
			this.lblUserProfileID.Text = "Account:";
			this.lblUserProfileID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblLast4Digits
			//
			this.lblLast4Digits.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblLast4Digits.AutoSize = true;
			this.lblLast4Digits.Location = new System.Drawing.Point( 9, 26 );
			this.lblLast4Digits.Name = "lblLast4Digits";
			this.lblLast4Digits.Size = new System.Drawing.Size( 68, 26 );
			this.lblLast4Digits.TabIndex = 2;
			this.lblLast4Digits.Text = "Last 4 Digits:";
			this.lblLast4Digits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// txtUserProfileID
			//
			this.txtUserProfileID.LengthDataShown = 4;
			this.txtUserProfileID.Location = new System.Drawing.Point( 83, 3 );
			this.txtUserProfileID.MaxLength = 32;
			this.txtUserProfileID.Name = "txtUserProfileID";
			this.txtUserProfileID.SetTabStop = false;
			this.txtUserProfileID.Size = new System.Drawing.Size( 100, 20 );
			this.txtUserProfileID.TabIndex = 1;
			//
			// txtLast4Digits
			//
			this.txtLast4Digits.HidePromptOnLeave = true;
			this.txtLast4Digits.Location = new System.Drawing.Point( 83, 29 );
			this.txtLast4Digits.Mask = "0000";
			this.txtLast4Digits.Name = "txtLast4Digits";
			this.txtLast4Digits.Size = new System.Drawing.Size( 34, 20 );
			this.txtLast4Digits.TabIndex = 3;
			//
			// btnCancel
			//
			this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point( 165, 3 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			// btnSearch
			//
			this.btnSearch.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSearch.Location = new System.Drawing.Point( 84, 3 );
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size( 75, 23 );
			this.btnSearch.TabIndex = 0;
			this.btnSearch.Text = "Search";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler( this.btnSearch_Click );
			//
			// errors
			//
			this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errors.ContainerControl = this;
			//
			// panelButtons
			//
			this.panelButtons.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelButtons.Controls.Add( this.btnCancel );
			this.panelButtons.Controls.Add( this.btnSearch );
			this.panelButtons.Controls.Add( this.btnAdd );
			this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.panelButtons.Location = new System.Drawing.Point( 12, 64 );
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size( 243, 29 );
			this.panelButtons.TabIndex = 1;
			//
			// btnAdd
			//
			this.btnAdd.Location = new System.Drawing.Point( 3, 3 );
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size( 75, 23 );
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler( this.btnAdd_Click );
			//
			// lblVersion
			//
			this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblVersion.AutoSize = true;
			this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
			this.lblVersion.Location = new System.Drawing.Point( 3, 97 );
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size( 51, 13 );
			this.lblVersion.TabIndex = 102;
			this.lblVersion.Text = "#.#.##.#";
			//
			// TokenLookupDlg
			//
			this.AcceptButton = this.btnSearch;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size( 270, 113 );
			this.Controls.Add( this.lblVersion );
			this.Controls.Add( this.panelButtons );
			this.Controls.Add( this.tableRetrieve );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TokenLookupDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Account on File Lookup";
			this.tableRetrieve.ResumeLayout( false );
			this.tableRetrieve.PerformLayout();
			( (System.ComponentModel.ISupportInitialize) ( this.errors ) ).EndInit();
			this.panelButtons.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		// components
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableRetrieve;
		private System.Windows.Forms.Label lblUserProfileID;
		private System.Windows.Forms.Label lblLast4Digits;
		private SensitiveTextBox txtUserProfileID;
		private System.Windows.Forms.MaskedTextBox txtLast4Digits;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.ErrorProvider errors;
		private System.Windows.Forms.FlowLayoutPanel panelButtons;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnAdd;

		// internal data
		private SecurePostUIResult m_Result;
		/// <summary>
		/// Created anew by every Search and by ProcessImmediate, and null until one of them has
		/// run.
		/// </summary>
		private SecurePostStoredProfile m_StoredProfile;
		private bool m_AddClicked;
	}
}
