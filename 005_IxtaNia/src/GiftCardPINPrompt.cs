/*
 * A modal dialog that collects a numeric PIN whose length the caller sets. OK keeps the dialog
 * open until the text is all digits and exactly that long, then exposes it through GiftCardPIN.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia
{
    internal partial class GiftCardPINPrompt : Form
    {
        private readonly int _pinLength;

        public string GiftCardPIN { get; set; } = string.Empty;

        public GiftCardPINPrompt(int pinLength)
        {
            InitializeComponent();
            TopMost = true;

            lblGiftCardPIN.Text = string.Format("Please enter the {0}-digit Gift Card PIN", pinLength);
            txtGiftCardPIN.MaxLength = pinLength;

            _pinLength = pinLength;
        }

        private void GiftCardPINPrompt_Shown(object sender, EventArgs e)
        {
            // TopMost is forced on during construction and replaced by QuataTra.Parameters.TopMost
            // once the dialog is visible.
            TopMost = QuataTra.Parameters.TopMost;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ValidatePIN())
            {
                GiftCardPIN = txtGiftCardPIN.Text;
            }
            else
            {
                // btnOK carries DialogResult.OK, so resetting to None here stops the close on
                // invalid input.
                DialogResult = DialogResult.None;
            }
        }

        private bool ValidatePIN()
        {
            var retVal = true;
            var pin = txtGiftCardPIN.Text.Trim();
            // Key filtering does not catch pasted text, so digits and length are checked again.
            // For example, with length 4, " 1234 " passes after trimming and "12a4" fails.
            if (!System.Text.RegularExpressions.Regex.IsMatch(pin, @"^\d+$") || pin.Length != _pinLength)
            {
                errors.SetError(txtGiftCardPIN, string.Format("PIN must be {0} digits.", _pinLength));
                retVal = false;
            }
            else
            {
                txtGiftCardPIN.Text = pin;
                errors.SetError(txtGiftCardPIN, null);
            }
            return retVal;
        }

        private void txtGiftCardPIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
        }
    }
}
