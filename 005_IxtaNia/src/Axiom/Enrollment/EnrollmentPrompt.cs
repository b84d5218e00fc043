/*
 * Asks whether the customer wants to join the loyalty program. When the card reader supports it,
 * the question goes to the pin pad first; otherwise, or after a pin pad failure, a Yes/No dialog
 * asks the associate. PromptForEnrollment logs and returns the answer, and reports through
 * promptedAssociate whether the dialog was used. The constructor only adjusts the dialog's wording
 * when there is a fee.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.Axiom.Enrollment {
    internal partial class EnrollmentPrompt : Form {
        public const string ProgramTitle = "misaRo Tread Loyalty";

        public static bool PromptForEnrollment(IWin32Window owner, CardReaderMgr cardReaderMgr, out bool promptedAssociate) {
            bool enroll = false;

            bool checkAssociate = true;
            // A fee of zero or less leaves the price out of both the pin pad question and the
            // dialog text.
            var loyaltyFee = DalvoNo.Settings.AddOnProductRate;

            promptedAssociate = false;

            if (cardReaderMgr.SupportsPinPadPrompts2) {
                string failureDetail;

                if (loyaltyFee > 0)
                    enroll = cardReaderMgr.PromptForConfirmationWithDetails(owner, ProgramTitle, ProgramTitle, out failureDetail,
                        "Would you like to apply for",
                        "the misaRo Tread Loyalty program",
                        $"for {loyaltyFee:c}?");
                else
                    enroll = cardReaderMgr.PromptForConfirmationWithDetails(owner, ProgramTitle, ProgramTitle, out failureDetail, 
                        "Would you like to apply for",
                        "the misaRo Tread Loyalty program?");

                Logger.Log("Tread Loyalty Enrollment Prompt:Customer Response:" + enroll);

                // A non-empty failureDetail means the pin pad prompt did not complete, so
                // checkAssociate stays true and the associate is asked instead; otherwise the
                // customer's answer is final.
                if (!string.IsNullOrEmpty(failureDetail)) {
                    MessageBox.Show(owner,
                        "There was a problem prompting the customer for misaRo Tread Loyalty enrollment:\n\n" + failureDetail, ProgramTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else {
                    checkAssociate = false;

                    if (!enroll)
                        MessageBox.Show(owner, "Customer has declined misaRo Tread Loyalty.", ProgramTitle, 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            if (checkAssociate) {
                promptedAssociate = true;
                var enrollmentPrompt = new EnrollmentPrompt(loyaltyFee);

                // Only btnYes yields Yes; No, Escape through CancelButton or closing the window
                // all count as not enrolling.
                enroll = enrollmentPrompt.ShowDialog(owner) == DialogResult.Yes;

                Logger.Log("Tread Loyalty Enrollment Prompt:Associate Response:" + enroll);
            }

            return enroll;
        }

        public EnrollmentPrompt(decimal amount) {
            InitializeComponent();

            picQuestion.Image = SystemIcons.Question.ToBitmap();

            if (amount > 0)
                lblEnrollmentPrompt.Text =
                    $"Would the customer like to enroll in the misaRo Tread Loyalty program for {amount:c}?";
        }

        private void btnViewBrochure_Click(object sender, EventArgs e) {
            // Opens the brochure address through the shell, which normally starts the default
            // browser.
            System.Diagnostics.Process.Start("https://misaro.example/tread-loyalty/");
        }
    }
}
