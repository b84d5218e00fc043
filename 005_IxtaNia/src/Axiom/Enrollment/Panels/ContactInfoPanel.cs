using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxtaNia.Axiom.Enrollment.Panels {
    internal partial class ContactInfoPanel : UserControl, IEnrollmentPanel {
        /// <summary>
        /// Enrollment page for the customer's phone and email. Its title is what the list box
        /// draws. The phone is required; an email, when given, also becomes the receipt address.
        /// </summary>
        public static readonly string PanelTitle = "Contact";

        public Dictionary<string, string> Fields {
            get {
                return new Dictionary<string, string> {
                    { "CI_PHONE", txtPhone.Text.Trim() },
                    { "CI_EMAIL", txtEmail.Text.Trim() }
                };
            }
        }

        public bool FieldsValidated { get; private set; }

        public bool Shown { get; set; }

        public ContactInfoPanel() {
            FieldsValidated = false;
            Shown = false;

            InitializeComponent();
            InitFields();
        }

        public void Activated() {
            txtPhone.Focus();
            txtPhone.DeselectAll();
        }

        /// <summary>
        /// Uses &amp;= rather than &amp;&amp;, so every validator runs and each bad field gets its
        /// own error icon.
        /// </summary>
        public bool ValidateFields() {
            bool valid = true;

            valid &= ValidatePhoneField(txtPhone);
            valid &= ValidateEmailField(txtEmail);

            // The list box reads this to draw the page gray or black.
            FieldsValidated = valid;
            return valid;
        }

        public override string ToString() {
            return PanelTitle;
        }

        private void InitFields() {
            txtPhone.Text = QuataTra.Parameters.Phone;
            txtEmail.Text = QuataTra.Parameters.Email;

            // Validates up front so FieldsValidated matches the prefilled data. The errors are
            // then cleared so an unvisited page shows no icons.
            ValidateFields();

            errors.SetError(txtPhone, null);
            errors.SetError(txtEmail, null);
        }

        /// <summary>
        /// Passes Shown as "required": before the page is shown an empty phone is not flagged, but
        /// a bad format still is.
        /// </summary>
        private void txtPhone_Validating(object sender, CancelEventArgs e) {
            ValidatePhoneField(txtPhone, Shown);
        }

        private void txtEmail_Validating(object sender, CancelEventArgs e) {
            ValidateEmailField(txtEmail);
        }

        private bool ValidatePhoneField(Control field, bool required = true) {
            string errorText;
            bool valid = FieldValidation.ValidatePhone(field.Text.Trim(), required, out errorText);

            errors.SetError(field, errorText);
            return valid && !string.IsNullOrEmpty(field.Text.Trim());
        }

        private bool ValidateEmailField(Control field) {
            string errorText;
            bool valid = FieldValidation.ValidateEmail(field.Text.Trim(), false, out errorText);

            errors.SetError(field, errorText);
            return valid;
        }
    }
}
