using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Deletes a stored profile (account on file) at the gateway on a BackgroundWorker once shown,
    /// and shows the outcome. An accepted delete closes with DialogResult.OK at once; the answer is
    /// in Result. A decline or error stays open with its reason: Retry returns
    /// DialogResult.Retry, Abort returns DialogResult.Abort, and Cancel returns
    /// DialogResult.Cancel.
    /// </summary>
    internal partial class TokenDeleteResultDlg : Form
    {
        private readonly SecurePostStoredProfile m_Profile;
        private readonly BackgroundWorker m_Worker;

        /// <summary>
        /// The delete's answer, or the error when the gateway could not be reached.
        /// </summary>
        public SecurePostUIResult Result { get; private set; }

        public TokenDeleteResultDlg(ref SecurePostStoredProfile profile)
        {
            m_Profile = profile;
            Result = new SecurePostUIResult(TransactionTypes.TokenLookup);

            InitializeComponent();

            m_Worker = new BackgroundWorker();
            m_Worker.DoWork += new DoWorkEventHandler(ProfileDelete_DoWork);
            m_Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ProfileDelete_RunWorkerCompleted);

            Shown += new EventHandler(TokenDeleteResultDlg_Shown);
        }

        private void TokenDeleteResultDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);

            // Starting in Shown lets the form paint before the work begins.
            m_Worker.RunWorkerAsync(m_Profile);
        }

        private void ProfileDelete_DoWork(object sender, DoWorkEventArgs e)
        {
            SecurePostStoredProfile profile = (SecurePostStoredProfile)e.Argument;
            e.Result = profile.ProcessDelete();
        }

        private void ProfileDelete_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            // e.Result throws when e.Error is set, so Error is checked first.
            if (e.Error != null)
            {
                Result.SetError(e.Error.Message);
            }
            else if ((bool)e.Result)
            {
                Result.Init(m_Profile.Result);
            }
            else
            {
                Result.SetError(m_Profile.LastError);
            }

            if (Result.Accepted)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            string reason = Result.Error ? Result.Detail : SecurePostBase.GetDeclineReason(Result.AuthCode);
            EventLogger.Error("ProfileDelete:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ":" + reason);
            ShowFailure(reason);
        }

        private void ShowFailure(string reason)
        {
            SuspendLayout();
            picSpinner.Image = Properties.Resources.error;
            picSpinner.Size = new System.Drawing.Size(32, 32);
            lblStatus.Text = "The account on file was not deleted.";
            txtReason.Text = reason ?? string.Empty;
            txtReason.Visible = true;
            btnRetry.Visible = true;
            btnAbort.Visible = true;
            ResumeLayout();
            AcceptButton = btnRetry;
            btnRetry.Focus();
        }
    }
}
