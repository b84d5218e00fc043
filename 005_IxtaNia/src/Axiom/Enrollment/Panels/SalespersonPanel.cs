/*
 * Enrollment panel showing the salesperson's first name, last name and id, prefilled from
 * QuataTra.Parameters at construction. Fields exposes the current text under fixed uppercase keys,
 * and validation always passes because none of these values is required.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace IxtaNia.Axiom.Enrollment.Panels
{
    internal partial class SalespersonPanel : UserControl, IEnrollmentPanel
    {
        public static readonly String PanelTitle = "Salesperson";

        /// <summary>
        /// Builds a new dictionary on each get, so it reflects the text boxes at that moment, and
        /// edits to the returned dictionary never reach the controls.
        /// </summary>
        public Dictionary<string, string> Fields
        {
            get
            {
                return new Dictionary<string, string>() {
                    { "SALESPERSONFIRSTNAME", txtSalespersonFirstName.Text },
                    { "SALESPERSONLASTNAME", txtSalespersonLastName.Text },
                    { "SALESPERSONID", txtSalespersonId.Text }
                };
            }
        }

        public Boolean FieldsValidated { get { return true; } }   // no fields are required

        public Boolean Shown { get; set; }

        public SalespersonPanel()
        {
            Shown = false;
            InitializeComponent();

            // Must follow InitializeComponent, which creates the text boxes that InitFields writes
            // into.
            InitFields();
        }

        public void Activated()
        {
            // set focus to the first field
            txtSalespersonFirstName.Focus();
            // Clears any selection after focusing so the prefilled first name is not highlighted.
            txtSalespersonFirstName.DeselectAll();
        }

        public bool ValidateFields()
        {
            return true;
        }

        public override string ToString()
        {
            return PanelTitle;
        }

        #region helper functions

        private void InitFields()
        {
            // set the salesperson fields from the parameters
            txtSalespersonFirstName.Text = QuataTra.Parameters.SalespersonFirstName;
            txtSalespersonLastName.Text = QuataTra.Parameters.SalespersonLastName;
            // The id box is filled from AssociateId.
            txtSalespersonId.Text = QuataTra.Parameters.AssociateId;
        }

        #endregion helper functions
    }
}
