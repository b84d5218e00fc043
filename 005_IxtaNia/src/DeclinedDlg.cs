/*
 * Shows a modal decline notice whose title, headline and detail text come either from a plain
 * reason string or from a SecurePostUIResult. Both other constructors chain to the parameterless
 * one, which builds the controls and hooks Shown so the window is pulled to the front once it
 * appears. The designer maps Details to DialogResult.Yes, Retry to OK and Abort to Cancel. The
 * ShowDialog below hides the base method: with QuataTra.Parameters.ExitOnDecline set, it returns
 * Cancel without showing the form, but only for callers holding a DeclinedDlg reference.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Displays a Transaction Declined message and detail message.
    /// </summary>
    internal partial class DeclinedDlg : Form
    {
        public DeclinedDlg()
        {
            InitializeComponent();
            // Subscribing here gives every constructor path the same foreground handling.
            Shown += DeclinedDlg_Shown;
        }

        public DeclinedDlg(string sDeclineReason)
            : this()
        {
            txtDeclineDetails.Text = sDeclineReason;
            // Puts the caret at the start of the read-only text so it opens scrolled to its first
            // line.
            txtDeclineDetails.SelectionStart = 0;

            // sDeclineReason must not be null, since Length is read; reasons under 25 characters
            // are centred.
            if (sDeclineReason.Length < 25)
            {
                txtDeclineDetails.TextAlign = HorizontalAlignment.Center;
            }
        }

        /// <summary>
        /// A non-empty CustomerMessage overrides the auth code. Otherwise a non-empty AuthCode is
        /// turned into text by GetDeclineReason. For LORVALIN accounts, fixed texts replace this
        /// message entirely.
        /// </summary>
        public DeclinedDlg(SecurePostUIResult result)
            : this()
        {
            // Picks the detail text: a non-empty CustomerMessage wins, otherwise a non-empty
            // AuthCode is passed through GetDeclineReason, and if both are null or empty sAuth
            // stays as AuthCode.
            string sAuth = result.AuthCode;
            if (!string.IsNullOrEmpty(result.CustomerMessage))
            {
                sAuth = result.CustomerMessage;
            }
            else if (!string.IsNullOrEmpty(sAuth))
            {
                sAuth = SecurePostBase.GetDeclineReason(sAuth);
            }

            // In the LORVALIN branch a non-empty VAC wins over a REFERRED auth code, and anything else
            // gets the no-credit text.
            if (result.AccountType == "LORVALIN")
            {
                // The transaction type description prefixes the window title in all three LORVALIN
                // branches, giving for example "<description> Declined".
                string trnType = SecurePostBase.TransactionTypeDescription(result.TransactionType);
                if (!string.IsNullOrEmpty(result.VAC))
                {
                    Text = trnType + " Declined";
                    lblDeclined.Text = "APPROVAL NUMBER NOT FOUND";
                    txtDeclineDetails.Text = "Retry or Call LORVALIN Authorization Department\r\n1 800 762 9000";
                }
                else if (result.AuthCode != null && result.AuthCode.Contains("REFERRED"))
                {
                    Text = trnType + " Referred";
                    // In the referred case the headline repeats the window title just set.
                    lblDeclined.Text = Text;
                    txtDeclineDetails.Text = "Please contact LORVALIN Authorization Department\r\n1 800 762 9000";
                }
                else
                {
                    Text = trnType + " Declined";
                    lblDeclined.Text = trnType + " Transaction Declined.";
                    txtDeclineDetails.Text = "No Credit Available.";
                    txtDeclineDetails.TextAlign = HorizontalAlignment.Center;
                }
            } else {
                // Detail is used only when neither CustomerMessage nor AuthCode produced any text.
                if (string.IsNullOrEmpty(sAuth) && !string.IsNullOrEmpty(result.Detail))
                {
                    sAuth = result.Detail;
                }
                txtDeclineDetails.Text = sAuth;
                txtDeclineDetails.SelectionStart = 0;

                // Null, empty or short text (under 25 characters) is centred.
                if (string.IsNullOrEmpty(sAuth) || sAuth.Length < 25)
                {
                    txtDeclineDetails.TextAlign = HorizontalAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Setting DialogResult as well as returning it lets code that reads the property after the
        /// call also see Cancel when the dialog was skipped.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            if (QuataTra.Parameters.ExitOnDecline)
            {
                DialogResult = DialogResult.Cancel;
                return DialogResult;
            }
            return base.ShowDialog(owner);
        }

        /// <summary>
        /// When the TopMost parameter is set the dialog stays above other windows; Activate and
        /// SetForegroundWindow then bring it to the front.
        /// </summary>
        private void DeclinedDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            Activate();
            PInvoke.SetForegroundWindow(Handle);
        }
    }
}
