/*
 * Credit version of the ACH sale dialog. It keeps the base form but reads the same ACHMethod
 * string twice: once to set the window title, and once in the ExecuteTransaction override to
 * choose which SecurePostACH disbursement call runs.
 */
namespace IxtaNia
{
    class ACHCreditDlg : ACHSaleDlg
    {
        public ACHCreditDlg(ref SecurePostUIResult result)
            : base(ref result)
        {

            // Any ACHMethod value not listed here, including null, falls to the default title
            // "Check Credit".
            switch (QuataTra.Parameters.ACHMethod)
            {
                case "ExtACH":
                    this.Text = "Extended ACH Credit";
                    break;
                case "Check21":
                    this.Text = "Check21 Credit";
                    break;
                case "CheckGuarantee":
                    this.Text = "Check Guarantee Credit";
                    break;
                case "PaperGuarantee":
                    this.Text = "Paper Guarantee Credit";
                    break;
                default:
                    this.Text = "Check Credit";
                    break;
            }

        }

        protected override bool ExecuteTransaction(ref SecurePostACH sp)
        {
            bool success = false;
            // Only ExtACH and unlisted methods call a disbursement on sp. Check21, CheckGuarantee
            // and PaperGuarantee return false without touching sp.
            switch (QuataTra.Parameters.ACHMethod)
            {
                case "ExtACH":
                    success = sp.ProcessExtACHConsumerDisbursement();
                    break;
                case "Check21":
                    success = false;
                    break;
                case "CheckGuarantee":
                    success = false;
                    break;
                case "PaperGuarantee":
                    success = false;
                    break;
                default:
                    success = sp.ProcessACHDisbursement();
                    break;
            }
            return success;
        }
    }
}
