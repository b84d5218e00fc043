using System.Windows.Forms;

namespace IxtaNia.CreditFacility
{
    /// <summary>
    /// Offers financing from a sale: the customer picks the credit tiers to apply for and gives the
    /// SSN and income (CreditFacilityPromptDlg, on the terminal when it can), then the credit
    /// facility (MultiCreditAppDlg) applies for the chosen applications. While the facility is
    /// open, _creditFacilityDlg holds it so the card reader's prompts can see which application is
    /// next.
    /// </summary>
    internal class CreditTierPrompter
    {
        /// <summary>The credit facility open now; null when none is.</summary>
        internal static MultiCreditAppDlg _creditFacilityDlg;

        private readonly CardReaderMgr _cardReaderMgr;

        public CreditTierPrompter(CardReaderMgr cardReaderMgr)
        {
            _cardReaderMgr = cardReaderMgr;
        }

        /// <summary>The result of the last application applied for; null when none was.</summary>
        public SecurePostResult LastCreditAppResult { get; private set; }

        /// <summary>The last application as it was submitted.</summary>
        public SecurePostCreditApp LastCreditApplication { get; private set; }

        /// <summary>The name of the last application applied for.</summary>
        public string LastAppName { get; private set; }

        /// <summary>
        /// The customer already updated the repair order of the approved loan in the facility (the
        /// pending notice's Update Repair Order), so the sale can go on to the loan directly.
        /// </summary>
        public bool UpdateRepairOrderAccepted { get; private set; }

        /// <param name="creditApps">The applications configured for the merchant, tier 1 first.</param>
        /// <param name="alwaysPrompt">Ask for the applications even when the settings skip the selection screen.</param>
        /// <param name="creditParams">The applicant's data from the sale ("/Key:value" pairs); the SSN and income
        /// the customer gives are added to it.</param>
        /// <param name="error">Why no application was made (cancelled, none chosen); null when the facility ran.</param>
        /// <param name="promptForApps">Let the customer choose the applications first; false applies for all of them.</param>
        public void LaunchCreditFacility(IWin32Window owner, string[] creditApps, bool alwaysPrompt, ref string creditParams, out string error, bool promptForApps)
        {
            error = null;
            LastCreditAppResult = null;
            LastCreditApplication = null;
            LastAppName = null;
            UpdateRepairOrderAccepted = false;

            string[] apps = creditApps;
            if (promptForApps)
            {
                using (CreditFacilityPromptDlg prompt = new CreditFacilityPromptDlg(_cardReaderMgr, creditApps, null, null, alwaysPrompt))
                {
                    if (prompt.ShowDialog(owner) != DialogResult.OK)
                    {
                        error = "Credit application cancelled";
                        return;
                    }
                    apps = prompt.SelectedApps;
                    if (apps == null || apps.Length == 0)
                    {
                        error = "No applications selected";
                        return;
                    }
                    creditParams += prompt.GetInputParameters(apps[0]);
                }
            }

            using (MultiCreditAppDlg facility = new MultiCreditAppDlg(apps, creditParams, _cardReaderMgr))
            {
                _creditFacilityDlg = facility;
                try
                {
                    UpdateRepairOrderAccepted = facility.ShowDialog(owner) == DialogResult.Yes;
                }
                finally
                {
                    _creditFacilityDlg = null;
                }
                LastCreditAppResult = facility.Result;
                LastCreditApplication = facility.LastCreditApplication;
                LastAppName = facility._creditAppController.LastApplicationApplied;
                creditParams += facility._creditAppController.SecondaryAppParams;
            }
        }
    }
}
