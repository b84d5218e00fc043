/*
 * A settings panel for choosing a signature pad from the supported-hardware list and for setting
 * whether a signature is always required. Init reads the shared QuataTra.Parameters and fills the
 * combo, defaulting the pad to "None". Each selection change swaps what is shown inside the
 * settings group: the prompt label for "None", an AvailableHardwarePanel for entries prefixed "*
 * ", or the device's own configuration panel obtained through SignaturePadMgr. UpdateParameters
 * writes the choices back to Parameters and returns a switch string, and an available-hardware
 * panel finishing its update reloads the list while keeping the current text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace IxtaNia.ConfigPanels
{
    internal partial class SigPadPanel : UserControl, IConfigPanel
    {
        private const string _msgNoAdditionalSettings = "No Additional Settings Required";
        private const string _msgChooseDevice = "Please choose a device from the list above.";
        private const string _msgInvalidHardware = "Invalid Hardware Specified";

        /// <summary>
        /// Child panels parented into grpSignaturePadSettings; each selection change hides and
        /// clears both before setting at most one of them again.
        /// </summary>
        DeviceConfigurationPanel _showingSignaturePadCfgPanel = null;
        SignaturePadMgr _signaturePadMgr = null;
        AvailableHardwarePanel _showingAvailSPPanel = null;

        private string _name;

        //================= public methods =================
        public SigPadPanel(string Name)
        {
            InitializeComponent();
            _name = Name;
            Init();
        }

        void Init()
        {
            checkBoxSigRequired.Checked = QuataTra.Parameters.RequireSignature;
            
            if (string.IsNullOrEmpty(QuataTra.Parameters.SignaturePad))
                QuataTra.Parameters.SignaturePad = "None";
            _signaturePadMgr = new SignaturePadMgr();
            // Setting the combo text here can raise SelectedIndexChanged, which uses
            // _signaturePadMgr, so the manager is created before this call.
            LoadHardwareList(SupportedHardware.SignaturePads, cmbSignaturePad, QuataTra.Parameters.SignaturePad);
        }

        public string PerformValidation()
        {
            return string.Empty;
        }

        string GenerateResultsParam()
        {
            StringBuilder sb = new StringBuilder();
            // Only the signature flag is emitted, so a checked box gives "/RequireSignature:1" and
            // an unchecked one gives an empty string.
            if (checkBoxSigRequired.Checked) sb.Append("/RequireSignature:1");
            return sb.ToString();
        }
        public string UpdateParameters()
        {
            // Entries starting with "*" stand for AvailableHardwareInfo items and are not stored,
            // so the previously saved pad stays in place.
            if (!cmbSignaturePad.Text.StartsWith ("*"))
                QuataTra.Parameters.SignaturePad = cmbSignaturePad.Text;
            QuataTra.Parameters.RequireSignature = checkBoxSigRequired.Checked;
            return GenerateResultsParam();
        }

        #region Config Panel Event Handlers
        private void cmbSignaturePad_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(sender is ComboBox)) return;
            string selectedItem = ((ComboBox)sender).Text;
            if (string.IsNullOrEmpty(selectedItem)) return;

            // The checkbox is enabled by default for each selection; only the "None" branch turns
            // it off and clears it.
            checkBoxSigRequired.Enabled = true;
            if (_showingSignaturePadCfgPanel != null)
            {
                _showingSignaturePadCfgPanel.Hide();
                _showingSignaturePadCfgPanel = null;
            }
            if (_showingAvailSPPanel != null)
            {
                _showingAvailSPPanel.Hide();
                _showingAvailSPPanel = null;
            }
            if (selectedItem == "None")
            {
                checkBoxSigRequired.Checked = false;
                checkBoxSigRequired.Enabled = false;
                lblSignaturePadChoose.Text = _msgChooseDevice;
                lblSignaturePadChoose.Show();
            }
            else if (selectedItem.StartsWith("* "))
            {
                // The "* " prefix is stripped to look up the dictionary key; if no hardware is
                // found, the list is rebuilt and the bare name is selected if it is listed.
                AvailableHardwareInfo hw = _signaturePadMgr.AvailableHardware(selectedItem.Substring(2));
                if (hw == null)
                {
                    LoadHardwareList(SupportedHardware.SignaturePads, cmbSignaturePad, selectedItem.Substring(2));
                    return;
                }
                _showingAvailSPPanel = new AvailableHardwarePanel(hw);
                _showingAvailSPPanel.Parent = grpSignaturePadSettings;
                // When this panel finishes its update, AvailSPPanel_EndUpdate reloads the hardware
                // list.
                _showingAvailSPPanel.EndUpdate += new EventHandler(AvailSPPanel_EndUpdate);
                lblSignaturePadChoose.Hide();
            }

            else
            {
                HardwareConfig hw = _signaturePadMgr.HardwareConfig(selectedItem);
                // A config with no device name shows the invalid-hardware message and returns
                // before the manager is initialized.
                if (string.IsNullOrEmpty(hw.DeviceName)) {
                    lblSignaturePadChoose.Text = _msgInvalidHardware;
                    return;
                }
                if (_signaturePadMgr.Init(hw.DeviceName))
                {
                    // Only a Configurable value of 1 shows the device's own panel; any other value
                    // shows the no-settings message.
                    if (_signaturePadMgr.Configurable == 1L)
                    {
                        lblSignaturePadChoose.Hide();
                        _showingSignaturePadCfgPanel = _signaturePadMgr.DeviceConfigPanel;
                        _showingSignaturePadCfgPanel.Parent = grpSignaturePadSettings;
                        _showingSignaturePadCfgPanel.AutoUpdate += new EventHandler(cfgPanel_AutoUpdate);
                        _showingSignaturePadCfgPanel.Location = new Point(16, 16);
                    }
                    else
                    {
                        lblSignaturePadChoose.Text = _msgNoAdditionalSettings;
                        lblSignaturePadChoose.Show();
                    }
                } else {
                    // A failed Init shows the manager's LastError in the label.
                    lblSignaturePadChoose.Text = _signaturePadMgr.LastError;
                    lblSignaturePadChoose.Show();
                }
            }
        }

        private void AvailSPPanel_EndUpdate(object sender, EventArgs e)
        {
            // The text is saved first because LoadHardwareList clears the items before restoring
            // the selection.
            string current = cmbSignaturePad.Text;
            SupportedHardware.Reload();
            LoadHardwareList(SupportedHardware.SignaturePads, cmbSignaturePad, current);
        }

        private void LoadHardwareList(Dictionary<string, HardwareInfo> hw, ComboBox cmb, string selection)
        {
            if (cmb.Items.Count > 0) cmb.Items.Clear();
            foreach (KeyValuePair<string, HardwareInfo> hwinfo in hw) {
                // Available-only hardware is listed with a "* " prefix, so key "PadX" with an
                // AvailableHardwareInfo value appears as "* PadX".
                string name = hwinfo.Value is AvailableHardwareInfo ? "* " + hwinfo.Key : hwinfo.Key;
                cmb.Items.Add(name);
            }
            // If the exact text is missing but starts with "* ", the bare name is tried, so "*
            // PadX" selects "PadX" when that name is now listed.
            if (cmb.Items.Contains(selection)) cmb.Text = selection;
            else if (selection.StartsWith("* ")) cmb.Text = selection.Substring(2);
        }

        private void cfgPanel_AutoUpdate(object sender, EventArgs e)
        {
            // Only AutoUpdateEventArg carries a link and name, and an empty link does nothing.
            if (!(e is AutoUpdateEventArg)) return;
            string link = ((AutoUpdateEventArg)e).link;
            string name = ((AutoUpdateEventArg)e).name;
            if (string.IsNullOrEmpty(link)) return;
            // An empty error string means the update succeeded and the application exits;
            // otherwise Retry calls this handler again with the same arguments and Cancel stops.
            string errmsg = AutoUpdater.Update(link, name);
            if (string.IsNullOrEmpty(errmsg))
            {
                Application.Exit();
            }
            else
            {
                if (MessageBox.Show(errmsg, Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                    cfgPanel_AutoUpdate(sender, e);
            }
        }
        #endregion Event Handlers

        public string GetName()
        {
            return _name;
        }
    }
}
