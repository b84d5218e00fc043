/*
 * Shows a modal entry for the receipt address. OK leaves the dialog open with an error icon until
 * FieldValidation.ValidateEmail accepts the trimmed text, and Cancel closes it through the
 * designer's CancelButton.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.Receipt
{
    /// <summary>
    /// Asks for the address an email receipt goes to. EmailAddress prefills the entry and, after
    /// OK, holds the checked address.
    /// </summary>
    internal partial class EmailPrompt : Form
    {
        public string EmailAddress
        {
            // Trimmed on read, so validation and the caller both get the address without
            // surrounding spaces.
            get { return txtEmail.Text.Trim(); }
            set { txtEmail.Text = value; }
        }

        public EmailPrompt()
        {
            InitializeComponent();
            Shown += EmailPrompt_Shown;
        }

        private void EmailPrompt_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);
            txtEmail.Focus();
            txtEmail.SelectAll();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string error;
            if (!FieldValidation.ValidateEmail(EmailAddress, true, out error))
            {
                errors.SetError(txtEmail, error);
                txtEmail.Focus();
                return;
            }
            // Clearing the error and then setting DialogResult closes the modal dialog with OK.
            errors.SetError(txtEmail, null);
            DialogResult = DialogResult.OK;
        }
    }
}
