/*
 * A settings panel for update checks: Init loads the on/off flag and interval from
 * QuataTra.Parameters, the radio pair enables the interval box only while automatic checks are
 * selected, validation clamps the interval, and UpdateParameters stores both values and returns a
 * switch string.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace IxtaNia.ConfigPanels
{
    internal partial class UpdatesPanel : UserControl, IConfigPanel
    {
        private string _name;

        public UpdatesPanel(string Name)
        {
            InitializeComponent();
            _name = Name;
            Init();
        }

        void Init() {
            txtAutoUpdateInterval.Text = QuataTra.Parameters.CheckForUpdateInterval.ToString();
            radioAutoUpdate.Checked = QuataTra.Parameters.CheckForUpdates;
            // Set explicitly because unchecking the automatic radio does not by itself check the
            // other one.
            radioNeverUpdate.Checked = !radioAutoUpdate.Checked;
        }
        private void radioAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            txtAutoUpdateInterval.Enabled = radioAutoUpdate.Checked;
        }

        private void txtAutoUpdateInterval_Validated(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtAutoUpdateInterval.Text)) {
                txtAutoUpdateInterval.Text = "1";
                return;
            }
            // A failed parse leaves val at 0, which the clamp raises to 1, so "ab" or "0" become
            // "1" and every value ends up between 1 and 99.
            int val = 1;
            int.TryParse(txtAutoUpdateInterval.Text, out val);
            val = Math.Max(1, Math.Min(99, val));
            txtAutoUpdateInterval.Text = val.ToString();
        }

        public string PerformValidation()
        {
            return string.Empty;
        }

        string GenerateResultsParams()
        {
            StringBuilder sb = new StringBuilder();
            // With checks enabled and interval 7 this gives
            // "/CheckForUpdates:True/CheckForUpdateInterval:7"; with checks disabled only
            // "/CheckForUpdates:False".
            sb.Append("/CheckForUpdates:").Append(QuataTra.Parameters.CheckForUpdates);
            if (QuataTra.Parameters.CheckForUpdates)
                sb.Append("/CheckForUpdateInterval:").Append(QuataTra.Parameters.CheckForUpdateInterval);
            return sb.ToString();
        }
        public string UpdateParameters()
        {
            QuataTra.Parameters.CheckForUpdates = radioAutoUpdate.Checked;
            // The interval is stored even when automatic checks are turned off.
            QuataTra.Parameters.CheckForUpdateInterval = QuataTra.ParseShort(txtAutoUpdateInterval.Text);
            return GenerateResultsParams();
        }

        public string GetName()
        {
            return _name;
        }

    }
}
