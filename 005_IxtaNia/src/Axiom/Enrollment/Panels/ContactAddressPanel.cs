/*
 * Collects and checks the billing address step of enrollment. The constructor pre-fills the
 * controls from QuataTra.Parameters and runs a silent validation, so FieldsValidated is known
 * before the panel is shown. ValidateFields later re-checks all required fields on demand, while
 * each control's Validating handler checks only that control as focus leaves it. Fields turns the
 * current entries into a keyed dictionary, converting the state name back to its abbreviation and
 * fixing the country.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxtaNia.Axiom.Enrollment.Panels {
    internal partial class ContactAddressPanel : UserControl, IEnrollmentPanel {
        public static readonly string PanelTitle = "Address";

        /// <summary>
        /// Built anew on each read from whatever the controls hold, whether or not they passed
        /// validation.
        /// </summary>
        public Dictionary<string, string> Fields {
            get {
                return new Dictionary<string, string> {
                    { "CI_BILLADDR1", txtBillAddr1.Text },
                    { "CI_BILLADDR2", txtBillAddr2.Text },
                    { "CI_BILLCITY", txtBillCity.Text },
                    { "CI_BILLSTATE", USStates.StateAbbr(listBillState.Text )},
                    { "CI_BILLZIP", txtBillZip.Text },
                    { "CI_BILLCOUNTRY", "USA" }
                };
            }
        }

        /// <summary>
        /// Only ValidateFields changes this flag; the single-field Validating handlers update the
        /// error icons but leave the flag alone.
        /// </summary>
        public bool FieldsValidated { get; private set; }

        public bool Shown { get; set; }
        
        public ContactAddressPanel() {
            FieldsValidated = false;
            Shown = false;

            InitializeComponent();
            InitFields();
        }

        public void Activated() {
            txtBillAddr1.Focus();
            txtBillAddr1.DeselectAll();
        }

        public bool ValidateFields() {
            bool valid = true;

            // &= does not short-circuit, so all four validators run and set their error icons even
            // after one of them fails.
            valid &= ValidateAddress1Field(txtBillAddr1);
            valid &= ValidateCityField(txtBillCity);
            valid &= ValidateStateField(listBillState);
            valid &= ValidateZipField(txtBillZip);

            FieldsValidated = valid;
            return valid;
        }

        public override string ToString() {
            return PanelTitle;
        }

        private void InitFields() {
            listBillState.Items.AddRange(USStates.StateNames);

            txtBillAddr1.Text = QuataTra.Parameters.BillAddr1;
            txtBillAddr2.Text = QuataTra.Parameters.BillAddr2;
            txtBillCity.Text = QuataTra.Parameters.BillCity;
            // A two-character value is taken as an abbreviation and turned into its name to match
            // the list entries; anything else is used as given.
            if (QuataTra.Parameters.BillState.Length == 2)
                listBillState.Text = USStates.StateName(QuataTra.Parameters.BillState);
            else
                listBillState.Text = QuataTra.Parameters.BillState;
            txtBillZip.Text = QuataTra.Parameters.BillZip;

            // Sets FieldsValidated. The icons this raises are then cleared, so a pre-filled panel
            // shows no errors before the user reaches it.
            ValidateFields();

            errors.SetError(txtBillAddr1, null);
            errors.SetError(txtBillCity, null);
            errors.SetError(listBillState, null);
            errors.SetError(txtBillZip, null);
        }

        private void txtBillAddr1_Validating(object sender, CancelEventArgs e) {
            // Passes Shown as required: before the panel is shown, empty fields raise no error,
            // but bad non-empty values still do. e.Cancel is never set, so focus can always move
            // on.
            ValidateAddress1Field(txtBillAddr1, Shown);
        }

        private void txtBillCity_Validating(object sender, CancelEventArgs e) {
            ValidateCityField(txtBillCity, Shown);
        }

        private void listBillState_Validating(object sender, CancelEventArgs e) {
            ValidateStateField(listBillState, Shown);
        }

        private void txtBillZip_Validating(object sender, CancelEventArgs e) {
            ValidateZipField(txtBillZip, Shown);
        }

        private bool ValidateAddress1Field(Control field, bool required = true) {
            string errorText = null;
            string value = field.Text.Trim();

            // Input is trimmed first, so a whitespace-only entry counts as empty.
            if (string.IsNullOrEmpty(value))
                errorText = required ? "This field is required." : null;
            else if (!Validation.ValidateAddress(value))
                errorText = "Invalid address.";

            errors.SetError(field, errorText);
            return string.IsNullOrEmpty(errorText);
        }

        private bool ValidateCityField(Control field, bool required = true) {
            string errorText = null;
            string value = field.Text.Trim();

            if (string.IsNullOrEmpty(value))
                errorText = required ? "This field is required." : null;
            else if (!Validation.ValidateCity(value))
                errorText = "Invalid city.";

            errors.SetError(field, errorText);
            return string.IsNullOrEmpty(errorText);
        }

        private bool ValidateStateField(ListControl field, bool required = true) {
            // With a DropDownList, SelectedIndex < 0 means nothing was chosen; when the field is
            // not required, no error is set at all.
            var errorText = field.SelectedIndex < 0 && required ? "This field is required." : null;

            errors.SetError(field, errorText);
            return string.IsNullOrEmpty(errorText);
        }

        private bool ValidateZipField(Control field, bool required = true) {
            string errorText = null;
            string value = field.Text.Trim();

            if (string.IsNullOrEmpty(value))
                errorText = required ? "This field is required." : null;
            else if (!Validation.ValidateZip(value))
                errorText = "Invalid zip code.";

            errors.SetError(field, errorText);
            return string.IsNullOrEmpty(errorText);
        }
    }
}
