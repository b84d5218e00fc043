/*
 * Lets the user pick a check scanner from SupportedHardware.CheckScanners and saves the choice to
 * QuataTra.Parameters.CheckScanner. The constructor fills the drop-down from the saved value. Each
 * selection change then rebuilds the settings group with one of three things: a status label, a
 * panel for "* " entries (AvailableHardwareInfo values), or the device's own configuration panel
 * from CheckScannerMgr. When an available-hardware panel finishes, the list reloads. When a device
 * panel asks for an auto-update, the updater runs and the application exits on success.
 */
using IxtaNia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxtaNia.ConfigPanels
{
    internal partial class CheckScanner : UserControl, IConfigPanel
    {
        /// <summary>
        /// Supplies hardware configs, available-hardware details, LastError and the device
        /// configuration panel; Init replaces this instance with a new one.
        /// </summary>
        private CheckScannerMgr _checkScannerMgr = new CheckScannerMgr();

        /// <summary>
        /// At most one of these two is set at a time. Both are hidden and cleared at the start of
        /// every non-empty selection change.
        /// </summary>
        private DeviceConfigurationPanel _showingCheckScannerCfgPanel = null;
        private AvailableHardwarePanel _showingAvailCSPanel = null;
        private string _name;

        private const string _msgNoAdditionalSettings = "No Additional Settings Required";
        private const string _msgChooseDevice = "Please choose a device from the list above.";
        private const string _msgInvalidHardware = "Invalid Hardware Specified";

        /// <summary>
        /// InitializeComponent must run before Init, because Init fills cmbCheckScanner and
        /// selecting an entry raises its SelectedIndexChanged handler.
        /// </summary>
        public CheckScanner(string Name)
        {
            InitializeComponent();
            _name = Name;
            Init();
        }

        private void Init()
        {
            // A missing or empty saved choice becomes "None" before loading, so LoadHardwareList
            // never calls StartsWith on a null string.
            if (String.IsNullOrEmpty(QuataTra.Parameters.CheckScanner))
            {
                QuataTra.Parameters.CheckScanner = "None";
            }
            _checkScannerMgr = new CheckScannerMgr();
            LoadHardwareList(SupportedHardware.CheckScanners,
                cmbCheckScanner, QuataTra.Parameters.CheckScanner);
        }

        /// <summary>
        /// Rebuilds the list and prefixes keys whose value is AvailableHardwareInfo with "* ". A
        /// saved "* X" that is not listed is retried as "X", so a device shown without the prefix
        /// after a reload stays selected.
        /// </summary>
        private void LoadHardwareList(Dictionary<string, HardwareInfo> hw,
            ComboBox cmb, string selection)
        {
            if (cmb.Items.Count > 0)
            {
                cmb.Items.Clear();
            }
            foreach (KeyValuePair<string, HardwareInfo> item in hw)
            {
                string hardware = item.Value is AvailableHardwareInfo ? "* " + item.Key : item.Key;
                cmb.Items.Add(hardware);
            }
            if (cmb.Items.Contains(selection))
            {
                // Setting Text on a DropDownList selects the matching item, which raises
                // SelectedIndexChanged and builds the settings area.
                cmb.Text = selection;
            }
            else if (selection.StartsWith("* "))
            {
                cmb.Text = selection.Substring(2);
            }
        }

        public string PerformValidation()
        {
            return string.Empty;
        }

        public string UpdateParameters()
        {
            // The stored text keeps any "* " prefix, and LoadHardwareList accepts it with or
            // without one.
            QuataTra.Parameters.CheckScanner = cmbCheckScanner.Text;
            return string.Empty;
        }

        /// <summary>
        /// Shows the settings for the newly chosen name. An empty selection leaves the current
        /// panels and label untouched.
        /// </summary>
        private void cmbCheckScanner_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                string selection = ((ComboBox)sender).Text;
                if (!String.IsNullOrEmpty(selection))
                {
                    if (_showingCheckScannerCfgPanel != null)
                    {
                        _showingCheckScannerCfgPanel.Hide();
                        _showingCheckScannerCfgPanel = null;
                    }
                    if (_showingAvailCSPanel != null)
                    {
                        _showingAvailCSPanel.Hide();
                        _showingAvailCSPanel = null;
                    }
                    if (selection == "None")
                    {
                        lblCheckScannerChoose.Text = _msgChooseDevice;
                        lblCheckScannerChoose.Show();
                    }
                    else
                    {
                        // A "* " entry is looked up by its name without the prefix. Its panel
                        // reports completion through EndUpdate.
                        if (selection.StartsWith("* "))
                        {
                            AvailableHardwareInfo info = _checkScannerMgr.AvailableHardware(selection.Substring(2));
                            _showingAvailCSPanel = new AvailableHardwarePanel(info);
                            _showingAvailCSPanel.Parent = grpCheckScannerSettings;
                            _showingAvailCSPanel.EndUpdate += new EventHandler(AvailCSPanel_EndUpdate);
                            lblCheckScannerChoose.Hide();
                        }
                        else
                        {
                            HardwareConfig hwConfig = _checkScannerMgr.HardwareConfig(selection);
                            if (String.IsNullOrEmpty(hwConfig.DeviceName))
                            {
                                lblCheckScannerChoose.Text = _msgInvalidHardware;
                            }
                            else
                            {
                                // Configurable and DeviceConfigPanel are read only after Init
                                // returns true for this device. On false, the manager's LastError
                                // is shown instead.
                                if (_checkScannerMgr.Init(hwConfig.DeviceName))
                                {
                                    // Only a value of 1 attaches the device's panel at (16, 16)
                                    // with AutoUpdate wired. Any other value shows the no-settings
                                    // message.
                                    if (_checkScannerMgr.Configurable == 1)
                                    {
                                        lblCheckScannerChoose.Hide();
                                        _showingCheckScannerCfgPanel = _checkScannerMgr.DeviceConfigPanel;
                                        _showingCheckScannerCfgPanel.Parent = grpCheckScannerSettings;
                                        _showingCheckScannerCfgPanel.AutoUpdate += new EventHandler(cfgPanel_AutoUpdate);
                                        _showingCheckScannerCfgPanel.Location = new System.Drawing.Point(16, 16);
                                    }
                                    else
                                    {
                                        lblCheckScannerChoose.Text = _msgNoAdditionalSettings;
                                        lblCheckScannerChoose.Show();
                                    }
                                }
                                else
                                {
                                    lblCheckScannerChoose.Text = _checkScannerMgr.LastError;
                                    lblCheckScannerChoose.Show();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void AvailCSPanel_EndUpdate(object sender, EventArgs e)
        {
            // The text is captured before Reload because LoadHardwareList clears the items. It is
            // then used to reselect the same device.
            string selection = cmbCheckScanner.Text;
            SupportedHardware.Reload();
            LoadHardwareList(SupportedHardware.CheckScanners, cmbCheckScanner, selection);
        }

        private void cfgPanel_AutoUpdate(object sender, EventArgs e)
        {
            // Only an AutoUpdateEventArg with a non-empty link runs AutoUpdater.Update. An empty
            // result counts as success and exits the application. Any other result is shown with
            // Retry and Cancel; Retry re-enters this handler with the same arguments until it
            // succeeds or the user cancels.
            if (e is AutoUpdateEventArg)
            {
                string link = ((AutoUpdateEventArg)e).link;
                string packageName = ((AutoUpdateEventArg)e).name;
                if (!string.IsNullOrEmpty(link))
                {
                    string update = AutoUpdater.Update(link, packageName);
                    if (String.IsNullOrEmpty(update))
                    {
                        Application.Exit();
                    }
                    else
                    {
                        DialogResult result = MessageBox.Show(update,
                            this.Text,
                            MessageBoxButtons.RetryCancel,
                            MessageBoxIcon.Exclamation);
                        if (result == DialogResult.Retry)
                        {
                            cfgPanel_AutoUpdate(sender, e);
                        }
                    }
                }
            }
        }

        public string GetName()
        {
            return _name;
        }
    }
}
