/*
 * Holds the customer's first and last name as an enrollment page. It is filled from
 * QuataTra.Parameters when created, and read back through Fields. Both the whole-page
 * ValidateFields and each box's Validating event check the names through ValidateNameField.
 * FieldsValidated changes only when ValidateFields runs, while Shown (publicly settable, false at
 * construction) decides whether the per-box checks show the required-field error.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxtaNia.Axiom.Enrollment.Panels {
    internal partial class ContactNamePanel : UserControl, IEnrollmentPanel {
        /// <summary>
        /// Enrollment page for the customer's name. Its title is what the list box draws.
        /// </summary>
        public static readonly string PanelTitle = "Name";

        /// <summary>
        /// Builds a new dictionary on each read, so edits to it never reach the text boxes; a blank
        /// box gives an empty string.
        /// </summary>
        public Dictionary<string, string> Fields {
            get {
                return new Dictionary<string, string> {
                    { "CI_FIRSTNAME", txtFirstName.Text.Trim() },
                    { "CI_LASTNAME", txtLastName.Text.Trim() }
                };
            }
        }

        public bool FieldsValidated { get; private set; }

        public bool Shown { get; set; }

        public ContactNamePanel() {
            FieldsValidated = false;
            Shown = false;

            InitializeComponent();
            InitFields();
        }

        public void Activated() {
            txtFirstName.Focus();
            txtFirstName.DeselectAll();
        }

        public bool ValidateFields() {
            bool valid = true;

            // &= instead of && makes both names get checked and both get their error icon, even
            // when the first one fails.
            valid &= ValidateNameField(txtFirstName);
            valid &= ValidateNameField(txtLastName);

            FieldsValidated = valid;
            return valid;
        }

        public override string ToString() {
            return PanelTitle;
        }

        private void InitFields() {
            txtFirstName.Text = QuataTra.Parameters.FirstName;
            txtLastName.Text = QuataTra.Parameters.LastName;

            // Sets FieldsValidated for the prefilled names; the errors are cleared afterwards so a
            // new page opens without icons even when the names are empty.
            ValidateFields();

            errors.SetError(txtFirstName, null);
            errors.SetError(txtLastName, null);
        }

        /// <summary>
        /// Passes Shown as "required", so an empty field is flagged only once the page was shown.
        /// </summary>
        private void txtFirstName_Validating(object sender, CancelEventArgs e) {
            ValidateNameField(txtFirstName, Shown);
        }

        private void txtLastName_Validating(object sender, CancelEventArgs e) {
            ValidateNameField(txtLastName, Shown);
        }

        /// <summary>
        /// With required false an empty field gets no error text yet still returns false, because
        /// the result also needs non-empty text: a blank first name before Shown shows no icon but
        /// fails.
        /// </summary>
        private bool ValidateNameField(Control field, bool required = true) {
            string errorText = null;
            if (!Validation.ValidateRequiredValue(field.Text.Trim()))
                errorText = required ? "This field is required." : null;

            errors.SetError(field, errorText);
            return string.IsNullOrEmpty(errorText) && !string.IsNullOrEmpty(field.Text.Trim());
        }
    }
}
