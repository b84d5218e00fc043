using System;
using System.Windows.Forms;

namespace IxtaNia.Receipt
{
    /// <summary>
    /// Sends the receipt of a transaction as an HTML email to the result's Email address and shows
    /// a wait message meanwhile. The send starts once the dialog is shown and the dialog closes
    /// when it ends. A failed send is thrown from ShowDialog so the caller can fall back to a
    /// printed receipt.
    /// </summary>
    internal partial class SendingEmailDlg : Form
    {
        private readonly SecurePostUIResult _result;
        private string _error;

        public SendingEmailDlg(SecurePostUIResult result)
        {
            _result = result;

            InitializeComponent();
            Shown += SendingEmailDlg_Shown;

            lblMessage.Text = "Sending the receipt to " + result.Email + "...";
        }

        /// <summary>
        /// This hides Form.ShowDialog rather than overriding it, so the failure is thrown only
        /// through a SendingEmailDlg reference.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            DialogResult result = base.ShowDialog(owner);
            if (!string.IsNullOrEmpty(_error))
            {
                throw new Exception(_error);
            }
            return result;
        }

        /// <summary>
        /// The receipt holds the same lines as the printed one: merchant header, transaction tags,
        /// terms, disclosure and the signature image.
        /// </summary>
        internal static HtmlReceiptInfo CreateReceiptInfo(SecurePostUIResult result)
        {
            HtmlReceiptInfo info = new HtmlReceiptInfo();
            info.UseDefaultMerchantInfo();
            info.TransactionType = CCReceiptPrinter.GetTransactionType(result).ToUpper();
            info.TransactionResult = result.Declined ? "DECLINED" : "APPROVED";
            info.PopulateTransactionTags(result);
            info.ParseTerms(result.Terms);
            info.AddDefaultReceiptDisclosure(result);
            info.SignatureFilename = result.SigBmpFilename;
            return info;
        }

        private async void SendingEmailDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);

            try
            {
                HtmlReceiptInfo info = CreateReceiptInfo(_result);
                string subject = string.IsNullOrEmpty(info.MerchantName) ? "Your receipt" : "Your receipt from " + info.MerchantName;
                _error = await HtmlReceiptEmail.SendReceiptEmailAsync(_result.Email, subject, info);
            }
            catch (Exception ex)
            {
                _error = ex.Message;
            }

            DialogResult = string.IsNullOrEmpty(_error) ? DialogResult.OK : DialogResult.Abort;
        }
    }
}
