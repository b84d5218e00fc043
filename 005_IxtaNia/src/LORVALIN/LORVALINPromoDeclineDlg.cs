using System;
using System.Windows.Forms;

namespace IxtaNia.LORVALIN
{
    /// <summary>
    /// Form to display a declined credit transaction.  '
    /// Allows the option to enter a new application for redisposition.
    /// </summary>
    internal partial class LORVALINPromoDeclineDlg : Form
    {
        /// <summary>
        /// Text displayed when a problem arises.
        /// </summary>
        private string DeclineReason { get; set; }
        /// <summary>
        /// Text displayed typically at a head of a modal dialog.
        /// </summary>
        private string LabelText { get; set; }

        /// <summary>
        /// Create the <see cref="LORVALINPromoDeclineDlg"/> form with the specified decline reason,
        /// and optionally a different dialog heading.
        /// </summary>
        /// <param name="sDeclineReason">Text explaining the problem.</param>
        /// <param name="RetryTerms">Determines button text and functionality.</param>
        /// <param name="sLabel">Text used at the end of the modal header.</param>
        public LORVALINPromoDeclineDlg(string sDeclineReason, bool RetryTerms = false, string sLabel = "Promotion Declined!")
        {
            DeclineReason = sDeclineReason;
            LabelText = sLabel;

            InitializeComponent();
            // The button keeps its designer text "Retry Code" unless RetryTerms is set. Its
            // DialogResult is Retry either way, so the caller treats both labels the same.
            btnRetry.Text = RetryTerms ? "Retry" : btnRetry.Text;

            Shown += LORVALINPromoDeclineDlg_Shown;
        }

        public void ToggleRetry()
        {
            btnRetry.Enabled = false;
            btnRetry.Hide();
        }

        public void ToggleWebException()
        {
            // The heading takes sLabel only on this path. Otherwise it keeps the designer text.
            lblDeclined.Text = LabelText;
            btnRetry.Enabled = false;
            btnRetry.Hide();
            btnResend.Enabled = false;
            btnResend.Hide();
            // Details returns Ignore, which the caller treats as a final decline after showing the
            // details.
            btnDetails.Visible = true;
            btnDetails.Enabled = true;
            btnDetails.Show();
        }

        private void LORVALINPromoDeclineDlg_Shown(object sender, EventArgs e)
        {
            this.txtDeclineDetails.Text = DeclineReason;
            // With no title-bar close button, the dialog normally ends through one of its buttons,
            // and the caller branches on that button's DialogResult.
            this.ControlBox = false;

            if (QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            this.Activate();

            PInvoke.SetForegroundWindow(this.Handle);
        }
    }
}
