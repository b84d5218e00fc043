/*
 * Loads seven checkboxes from settings in QuataTra.Parameters when the panel is built, and writes
 * them back when UpdateParameters is called. That call also returns a string of "/Key:1" switches,
 * one for each checked box. PerformValidation accepts every state of the boxes, and GetName
 * returns the name passed to the constructor.
 */
using System.Windows.Forms;

namespace IxtaNia.ConfigPanels
{
    internal partial class StartupPanel : UserControl, IConfigPanel
    {
        private string _name;

        public StartupPanel(string Name)
        {
            // Must run before Init, which sets Checked on checkboxes that InitializeComponent
            // creates.
            InitializeComponent();
            // Inside the constructor the parameter Name hides the inherited Name property, so this
            // stores the argument, not the designer-set "StartupPanel".
            this._name = Name;
            Init();
        }

        private void Init()
        {
            chkPromptForPaymentMethod.Checked = QuataTra.Parameters.PromptForPaymentMethod;
            chckWarnOnPreAuth.Checked = QuataTra.Parameters.WarnOnPreAuth;
            chkHideAddressGroup.Checked = QuataTra.Parameters.HideAddressGroup;
            chkHideIdGroup.Checked = QuataTra.Parameters.HideIdGroup;
            chkHideVacGroup.Checked = QuataTra.Parameters.HideVacGroup;
            chkDisableKeyedMasking.Checked = QuataTra.Parameters.DisableKeyedMasking;
            chckbxDisableKeyedEntry.Checked = QuataTra.Parameters.DisableKeyedEntry;
        }

        #region IConfigPanel Members

        public string UpdateParameters()
        {
            QuataTra.Parameters.PromptForPaymentMethod = chkPromptForPaymentMethod.Checked;
            QuataTra.Parameters.WarnOnPreAuth = chckWarnOnPreAuth.Checked;
            QuataTra.Parameters.HideAddressGroup = chkHideAddressGroup.Checked;
            QuataTra.Parameters.HideIdGroup = chkHideIdGroup.Checked;
            QuataTra.Parameters.HideVacGroup = chkHideVacGroup.Checked;
            QuataTra.Parameters.DisableKeyedMasking = chkDisableKeyedMasking.Checked;
            QuataTra.Parameters.DisableKeyedEntry = chckbxDisableKeyedEntry.Checked;

            return GenerateResultsParams();
        }

        /// <summary>
        /// Unchecked boxes add nothing, and switches are joined with no separator, in the order of
        /// these checks. For example, only the address and identification boxes checked gives
        /// "/HideAddressGroup:1/HideIdGroup:1". No box checked gives an empty string.
        /// </summary>
        private string GenerateResultsParams()
        {
            System.Text.StringBuilder appendParams = new System.Text.StringBuilder();

            if ( chkPromptForPaymentMethod.Checked) { appendParams.Append("/PromptForPaymentMethod:1"); }
            if ( chckWarnOnPreAuth.Checked) { appendParams.Append("/WarnOnPreAuth:1"); }
            if ( chkHideAddressGroup.Checked) { appendParams.Append("/HideAddressGroup:1"); }
            if ( chkHideIdGroup.Checked) { appendParams.Append("/HideIdGroup:1"); }
            if ( chkHideVacGroup.Checked) { appendParams.Append("/HideVacGroup:1"); }
            if ( chkDisableKeyedMasking.Checked) { appendParams.Append("/DisableKeyedMasking:1"); }
            if ( chckbxDisableKeyedEntry.Checked) { appendParams.Append("/DisableKeyedEntry:1"); }

            return appendParams.ToString();
        }

        /// <summary>
        /// Returns an empty string whatever the boxes hold.
        /// </summary>
        public string PerformValidation()
        {
            return string.Empty;
        }

        public string GetName()
        {
            return _name;
        }

        #endregion
    }
}
