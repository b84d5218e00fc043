/*
 * Shows a small wait dialog while a credit application's Quick Screen runs on a BackgroundWorker.
 * Load closes the dialog if the application lacks the Quick Screen requirements. Otherwise Shown
 * starts the worker, which calls ProcessQuickScreen off the UI thread. The completion handler
 * turns the outcome into a DialogResult and closes the form: Abort with a stored message on an
 * exception, Cancel, or OK. Callers then read DialogResult and Error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.NorleTra
{
	/// <summary>
	/// Automatically goes thru a Quick Screen process for the passed in
	/// SecurePostNorleTraCreditApp credit application. BackgroundWorker is used
	/// to perform the functionality, so you can cancel to abort the transmit
	/// process.
	/// </summary>
	internal class AutoQuickScreenDlg : Form
	{
		public SecurePostNorleTraCreditApp	CreditApp;

		private BackgroundWorker		m_worker;
		/// <summary>
		/// Holds the exception message only when the worker failed, and stays null otherwise.
		/// </summary>
		private string					m_strError;

		private IContainer				components;
		private Label					lblWait;
		private Button					btnCancel;
		private PictureBox				picWait;
		private FlowLayoutPanel			panelWait;

		/// <summary>
		/// Public constructor.
		/// </summary>
		public AutoQuickScreenDlg() : this( new SecurePostNorleTraCreditApp( QuataTra.Parameters.ATSID,
																			   QuataTra.Parameters.GALVEFENSubID,
																			   QuataTra.Parameters.MerchantPIN,
																			   QuataTra.Parameters.URL ) )
		{
		}

		/// <summary>
		/// Public constructor.
		/// </summary>
		/// <param name="creditapp">
		/// The credit application structure that we want to auto-transmit as Quick Screen
		/// </param>
		public AutoQuickScreenDlg( SecurePostNorleTraCreditApp creditapp )
		{
			this.CreditApp	= creditapp;

			this.InitializeComponent();

			this.Load	+= new EventHandler( AutoQuickScreenDlg_Load );

			this.Shown	+= new EventHandler( AutoQuickScreenDlg_Shown );
		}

		/// <summary>
		/// Error retrieval.
		/// </summary>
		public string Error
		{
			get{ return( m_strError ); }
		}

		private void AutoQuickScreenDlg_Load( object sender, EventArgs e )
		{
			// Runs before the form is first displayed, so an incomplete application closes the
			// dialog with DialogResult set to None.
			if ( !this.CreditApp.HasQuickScreenRequirements())
			{
				this.DialogResult	= DialogResult.None;
				this.Close();
			}
		}

		private void AutoQuickScreenDlg_Shown( object sender, EventArgs e )
		{
			m_worker = new System.ComponentModel.BackgroundWorker();
			m_worker.WorkerSupportsCancellation = true;
			m_worker.DoWork += new DoWorkEventHandler( QuickScreen_DoWork );
			m_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler( QuickScreen_RunWorkerCompleted );

			// The credit application goes in as the worker argument, so DoWork reads it from
			// e.Argument rather than from the form's field.
			m_worker.RunWorkerAsync( CreditApp );
		}

		private void QuickScreen_DoWork( object sender, DoWorkEventArgs e )
		{
			BackgroundWorker		worker		= sender as BackgroundWorker;
			SecurePostNorleTraCreditApp       creditapp	= (SecurePostNorleTraCreditApp)e.Argument;

			// Cancellation is checked once, before the call, so a cancel requested while
			// ProcessQuickScreen is running does not interrupt it.
			if ( !worker.CancellationPending )
			{
				e.Result = creditapp.ProcessQuickScreen();
			}
		}

		private void QuickScreen_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			// Runs on the UI thread. An exception thrown inside ProcessQuickScreen arrives here as
			// e.Error and is checked before the cancelled and success cases.
			if ( e.Error != null )
			{
				m_strError			= e.Error.Message;
                this.DialogResult	= DialogResult.Abort;
            }
			else if ( e.Cancelled )
			{
				this.DialogResult	= DialogResult.Cancel;
			}
			else
			{
				this.DialogResult	= DialogResult.OK;
			}

			this.Close();
		}

		private void btnCancel_Click( object sender, EventArgs e )
		{
			// Only requests cancellation, which the worker sees only if the request comes before
			// ProcessQuickScreen starts.
			m_worker.CancelAsync();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblWait	= new Label();
			this.btnCancel	= new Button();
			this.picWait	= new PictureBox();
			this.panelWait	= new FlowLayoutPanel();
			( (ISupportInitialize)this.picWait ).BeginInit();
			this.panelWait.SuspendLayout();
			this.SuspendLayout();
			//
			// lblWait
			//
			this.lblWait.Anchor		= AnchorStyles.Left;
			this.lblWait.AutoSize	= true;
			this.lblWait.Location	= new Point( 41, 6 );
			this.lblWait.Name		= "lblWait";
			this.lblWait.Size		= new Size( 126, 26 );
			this.lblWait.TabIndex	= 0;
			this.lblWait.Text		= "QuickScreen in progress.\r\nPlease wait...\r\n";
			//
			// btnCancel
			//
			this.btnCancel.DialogResult				= DialogResult.Cancel;
			this.btnCancel.Location					= new Point( 113, 56 );
			this.btnCancel.Name						= "btnCancel";
			this.btnCancel.Size						= new Size( 75, 23 );
			this.btnCancel.TabIndex					= 1;
			this.btnCancel.Text						= "Cancel";
			this.btnCancel.UseVisualStyleBackColor	= true;
			this.btnCancel.Click					+= new EventHandler( this.btnCancel_Click );
			//
			// picWait
			//
			this.picWait.Anchor		= AnchorStyles.Left;
			this.picWait.Image		= IxtaNia.Properties.Resources.loader;
			this.picWait.Location	= new Point( 3, 3 );
			this.picWait.Name		= "picWait";
			this.picWait.Size		= new Size( 32, 32 );
			this.picWait.TabIndex	= 2;
			this.picWait.TabStop	= false;
			//
			// panelWait
			//
			this.panelWait.Controls.Add( this.picWait );
			this.panelWait.Controls.Add( this.lblWait );
			this.panelWait.Location	= new Point( 12, 12 );
			this.panelWait.Name		= "panelWait";
			this.panelWait.Size		= new Size( 184, 38 );
			this.panelWait.TabIndex	= 3;
			//
			// AutoQuickScreenDlg
			//
			this.AutoScaleDimensions	= new SizeF( 6F, 13F );
			this.AutoScaleMode			= AutoScaleMode.Font;
			this.CancelButton			= this.btnCancel;
			this.ClientSize				= new Size( 200, 91 );
			this.Controls.Add( this.panelWait );
			this.Controls.Add( this.btnCancel );
			this.FormBorderStyle		= FormBorderStyle.FixedDialog;
			this.MaximizeBox			= false;
			this.MinimizeBox			= false;
			this.Name					= "AutoQuickScreenDlg";
			this.StartPosition			= FormStartPosition.CenterParent;
			this.Text					= "QuickScreen";
			( (ISupportInitialize)this.picWait ).EndInit();
			this.panelWait.ResumeLayout( false );
			this.panelWait.PerformLayout();
			this.ResumeLayout( false );
		}
	}
}
