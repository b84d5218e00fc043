/*
 * Enrollment panel for a vehicle's VIN and odometer reading, prefilled from QuataTra.Parameters
 * and checked through SecurePostAxiom, with messages shown beside each box by the ErrorProvider.
 * ValidateFields requires both values, runs both checks and stores the combined outcome in
 * FieldsValidated. The per-box Validating handlers re-check one field as focus leaves it but do
 * not update that stored flag. Construction validates once so FieldsValidated starts accurate,
 * then clears the error icons so a new panel shows none.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace IxtaNia.Axiom.Enrollment.Panels
{
    internal partial class VehiclePanel : UserControl, IEnrollmentPanel
    {
        public static readonly String PanelTitle = "Vehicle";

        public Dictionary<string, string> Fields
        {
            get
            {
                return new Dictionary<string, string>() {
                    { "VIN", txtVin.Text },
                    { "ODOMETER", txtOdometer.Text }
                };
            }
        }

        /// <summary>
        /// Changes only when ValidateFields runs; edits made after that are not reflected until it
        /// is called again.
        /// </summary>
        public Boolean FieldsValidated { get; private set; }

        public Boolean Shown { get; set; }

        public VehiclePanel()
        {
            FieldsValidated = false;
            Shown = false;
            InitializeComponent();

            InitFields();
        }

        public void Activated()
        {
            // set focus to the first field
            txtVin.Focus();
            txtVin.DeselectAll();
        }

        public bool ValidateFields()
        {
            Boolean result = true;

            // validate all fields
            result &= ValidateVin(txtVin);
            // Uses &= rather than && so the odometer is still checked, and its error shown, even
            // when the VIN fails.
            result &= ValidateOdometer(txtOdometer);

            FieldsValidated = result;
            return result;
        }

        public override string ToString()
        {
            return PanelTitle;
        }

        #region event handlers

        private void txtVin_Validating(object sender, CancelEventArgs e)
        {
            // An empty VIN counts as missing only once Shown is true; before that the empty string
            // goes to SecurePostAxiom.ValidateVin. The event is never cancelled, so focus can
            // leave an invalid box.
            ValidateVin(txtVin, Shown);
        }
        private void txtOdometer_Validating(object sender, CancelEventArgs e)
        {
            ValidateOdometer(txtOdometer, Shown);
        }
        #endregion event handlers

        #region helper functions

        private void InitFields()
        {
            // set the vehicle fields from the parameters
            txtVin.Text = QuataTra.Parameters.Vin;
            txtOdometer.Text = QuataTra.Parameters.OdometerReading;

            // validate the section and clear all errors
            ValidateFields();
            // Clears icons set by the ValidateFields call above while keeping its result in
            // FieldsValidated.
            errors.SetError(txtVin, null);
            errors.SetError(txtOdometer, null);
        }
        private Boolean ValidateVin(Control field, Boolean required = true)
        {
            String error = null;
            // Trimming means a value of only spaces counts as empty.
            String value = field.Text.Trim();

            // Example: an empty value with required false skips the required message and lets
            // SecurePostAxiom.ValidateVin rule on the empty string.
            if (String.IsNullOrEmpty(value) && required)
            {
                error = "This field is required.";
            }
            else
            {
                SecurePostAxiom.ValidateVin(value, out error);
            }
            errors.SetError(field, error);
            // A null error also clears any earlier icon on the field; the value passes when the
            // error is null or empty.
            return String.IsNullOrEmpty(error);
        }
        private Boolean ValidateOdometer(Control field, Boolean required = true)
        {
            String error = null;
            String value = field.Text.Trim();

            if (String.IsNullOrEmpty(value) && required)
            {
                error = "This field is required.";
            }
            else
            {
                SecurePostAxiom.ValidateOdometer(value, out error);
            }
            errors.SetError(field, error);
            return String.IsNullOrEmpty(error);
        }
        #endregion helper functions
    }
}
