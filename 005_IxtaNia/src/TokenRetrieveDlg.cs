/*
 * Shows a small progress window and, once it is shown, retrieves a stored profile on a
 * BackgroundWorker so the UI keeps responding. The worker returns either the profile's Result or
 * its LastError string. The completion handler closes with OK only for a non-string result and
 * logs every failure.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace IxtaNia
{
	internal class TokenRetrieveDlg : Form
	{
		public TokenRetrieveDlg( ref SecurePostStoredProfile profile )
		{
			m_Profile = profile;

			InitializeComponent();

			m_Worker = new BackgroundWorker();
			m_Worker.DoWork += new DoWorkEventHandler( ProfileRetrieve_DoWork );
			m_Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler( ProfileRetrieve_RunWorkerCompleted );

			this.Shown += new EventHandler( TokenRetrieveDlg_Shown );
		}

		private void TokenRetrieveDlg_Shown( object sender, EventArgs e )
		{
			m_Worker.RunWorkerAsync( m_Profile );
		}

		/// <summary>
		/// Runs off the UI thread, so it uses only the profile passed in as the argument and never
		/// touches controls.
		/// </summary>
		private void ProfileRetrieve_DoWork( object sender, DoWorkEventArgs e )
		{
			SecurePostStoredProfile profile = (SecurePostStoredProfile) e.Argument;

			if ( profile.ProcessRetrieve() )
				e.Result = profile.Result;
			else
				e.Result = profile.LastError;
		}

		private void ProfileRetrieve_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			// Starts as Cancel so every error path ends without OK; an exception thrown in DoWork
			// arrives here as e.Error.
			this.DialogResult = DialogResult.Cancel;

			if ( e.Error != null )
				EventLogger.Error( "ProfileRetrieve:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ":" + e.Error.Message );
			else if ( e.Result is String )
				EventLogger.Error( "ProfileRetrieve:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ":" + (String) e.Result );
			else
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.panelDeleting = new System.Windows.Forms.FlowLayoutPanel();
			this.picSpinner = new System.Windows.Forms.PictureBox();
			this.lblRetrieving = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelDeleting.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize) ( this.picSpinner ) ).BeginInit();
			this.SuspendLayout();
			//
			// panelDeleting
			//
			this.panelDeleting.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelDeleting.Controls.Add( this.picSpinner );
			this.panelDeleting.Controls.Add( this.lblRetrieving );
			this.panelDeleting.Location = new System.Drawing.Point( 27, 15 );
			this.panelDeleting.Margin = new System.Windows.Forms.Padding( 3, 6, 3, 3 );
			this.panelDeleting.Name = "panelDeleting";
			this.panelDeleting.Size = new System.Drawing.Size( 143, 22 );
			this.panelDeleting.TabIndex = 1;
			//
			// picSpinner
			//
			this.picSpinner.Image = global::IxtaNia.Properties.Resources.loader;
			this.picSpinner.Location = new System.Drawing.Point( 3, 3 );
			this.picSpinner.Name = "picSpinner";
			this.picSpinner.Size = new System.Drawing.Size( 16, 16 );
			this.picSpinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picSpinner.TabIndex = 0;
			this.picSpinner.TabStop = false;
			//
			// lblRetrieving
			//
			this.lblRetrieving.AutoSize = true;
			this.lblRetrieving.Location = new System.Drawing.Point( 25, 5 );
			this.lblRetrieving.Margin = new System.Windows.Forms.Padding( 3, 5, 3, 3 );
			this.lblRetrieving.Name = "lblRetrieving";
			this.lblRetrieving.Size = new System.Drawing.Size( 107, 13 );
			this.lblRetrieving.TabIndex = 0;
			this.lblRetrieving.Text = "Retrieving Account...";
			//
			// btnCancel
			//
			this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles) ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point( 108, 43 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			// TokenRetrieveDlg
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 195, 78 );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.panelDeleting );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TokenRetrieveDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Retrieving Account on File";
			this.panelDeleting.ResumeLayout( false );
			this.panelDeleting.PerformLayout();
			( (System.ComponentModel.ISupportInitialize) ( this.picSpinner ) ).EndInit();
			this.ResumeLayout( false );
		}

		// components
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.FlowLayoutPanel panelDeleting;
		private System.Windows.Forms.PictureBox picSpinner;
		private System.Windows.Forms.Label lblRetrieving;
		private System.Windows.Forms.Button btnCancel;

		// internal stuff
		private BackgroundWorker m_Worker;
		private SecurePostStoredProfile m_Profile;
	}
}
