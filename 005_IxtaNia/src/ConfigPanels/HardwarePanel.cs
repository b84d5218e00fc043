/*
 * Lets the user choose a card reader from SupportedHardware.CardReaders and saves it to
 * QuataTra.Parameters.CardReader. The constructor loads the drop-down from the saved value. Each
 * selection change replaces the content of the settings group with one of three things: a panel
 * for "* " entries (AvailableHardwareInfo values), the reader's own configuration panel from
 * CardReaderMgr, or a status label. When an available-hardware panel finishes, the list reloads.
 * When a device panel asks for an auto-update, the updater runs and the application exits on
 * success.
 */
using IxtaNia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxtaNia.ConfigPanels
{
    internal partial class HardwarePanel : UserControl, IConfigPanel
    {
        /// <summary>
        /// Created in Init. Supplies hardware configs, available-hardware details, LastError and
        /// the device configuration panel.
        /// </summary>
        private CardReaderMgr _cardReaderMgr;

        /// <summary>
        /// At most one of these two is set. Both are hidden and cleared at the start of each
        /// non-empty selection change.
        /// </summary>
        private DeviceConfigurationPanel _showingCardReaderCfgPanel = null;
        private AvailableHardwarePanel _showingAvailPanel = null;
        private string _name;

        private const string _msgInvalidHardware = "Invalid Hardware Specified";
        private const string _msgNoAdditionalSettings = "No Additional Settings Required";

        public HardwarePanel(string Name)
        {
            InitializeComponent();
            _name = Name;
            Init();
        }

        private void Init()
        {
            // An empty saved reader is replaced by a fixed default name before loading, which also
            // keeps LoadHardwareList's StartsWith call off a null string.
            if (String.IsNullOrEmpty(QuataTra.Parameters.CardReader))
            {
                QuataTra.Parameters.CardReader = "MagTek USB Swipe Reader";
            }
            _cardReaderMgr = new CardReaderMgr();
            LoadHardwareList(SupportedHardware.CardReaders, cmbCardReader, QuataTra.Parameters.CardReader);
        }

        /// <summary>
        /// Rebuilds the list and prefixes keys whose value is AvailableHardwareInfo with "* ". A
        /// saved "* X" that is not listed is retried as "X". Setting Text on a DropDownList selects
        /// the matching item, which raises SelectedIndexChanged and so builds the settings area.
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
                cmb.Text = selection;
            }
            else
            {
                if (selection.StartsWith("* "))
                {
                    cmb.Text = selection.Substring(2);
                }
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
            QuataTra.Parameters.CardReader = cmbCardReader.Text;
            return string.Empty;
        }

        private void cmbCardReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox)
            {
                string selection = ((ComboBox)sender).Text;
                if (!String.IsNullOrEmpty(selection))
                {
                    if (_showingCardReaderCfgPanel != null)
                    {
                        _showingCardReaderCfgPanel.Hide();
                        _showingCardReaderCfgPanel = null;
                    }
                    if (_showingAvailPanel != null)
                    {
                        _showingAvailPanel.Hide();
                        _showingAvailPanel = null;
                    }

                    // A "* " entry is looked up by its name without the prefix. The resulting
                    // panel reports completion through EndUpdate.
                    if (selection.StartsWith("* "))
                    {
                        AvailableHardwareInfo info = _cardReaderMgr.AvailableHardware(selection.Substring(2));
                        _showingAvailPanel = new AvailableHardwarePanel(info);
                        _showingAvailPanel.Parent = grpCardReaderSettings;
                        _showingAvailPanel.EndUpdate += new EventHandler(AvailCRPanel_EndUpdate);
                        lblCardReaderChoose.Hide();
                    }
                    else
                    {
                        // The indexer and cast throw if the name is missing from CardReaders or
                        // maps to anything other than InstalledHardwareInfo.
                        InstalledHardwareInfo installedInfo = (InstalledHardwareInfo)SupportedHardware.CardReaders[selection];
                        HardwareConfig hwConfig = _cardReaderMgr.HardwareConfig(selection);
                        if (String.IsNullOrEmpty(hwConfig.DeviceName))
                        {
                            lblCardReaderChoose.Text = _msgInvalidHardware;
                        }
                        else
                        {
                            // Success is judged only by whether LastError is empty afterwards. A
                            // non-empty LastError is shown in the label, which is first grown to
                            // at least 65 pixels high so a longer message has room to wrap.
                            _cardReaderMgr.Init(hwConfig.DeviceName);
                            if (!String.IsNullOrEmpty(_cardReaderMgr.LastError))
                            {
                                if (lblCardReaderChoose.Height < 65)
                                {
                                    lblCardReaderChoose.Height = 65;
                                }
                                lblCardReaderChoose.Text = _cardReaderMgr.LastError;
                                lblCardReaderChoose.Show();
                            }
                            else
                            {
                                // A value of 1 hides the label, restores its 13-pixel height and
                                // attaches the device's panel at (16, 16). Any other value shows
                                // the no-settings message.
                                if (_cardReaderMgr.Configurable == 1)
                                {
                                    lblCardReaderChoose.Hide();
                                    lblCardReaderChoose.Height = 13;
                                    _showingCardReaderCfgPanel = _cardReaderMgr.DeviceConfigPanel;
                                    _showingCardReaderCfgPanel.Parent = grpCardReaderSettings;
                                    _showingCardReaderCfgPanel.AutoUpdate += new EventHandler(cfgPanel_AutoUpdate);
                                    _showingCardReaderCfgPanel.Location = new System.Drawing.Point(16, 16);
                                    try
                                    {
                                        // If the device panel has a direct child named LFCust that
                                        // is a CheckBox, it is preset from
                                        // DalvoNo.Settings.LicenseFeeCustomer. Any exception here
                                        // is swallowed so the panel stays shown.
                                        if (_showingCardReaderCfgPanel.Controls.ContainsKey("LFCust"))
                                        {
                                            CheckBox chk = _showingCardReaderCfgPanel.Controls["LFCust"] as CheckBox;
                                            if (chk != null)
                                            {
                                                chk.Checked = DalvoNo.Settings.LicenseFeeCustomer;
                                            }
                                        }
                                    }
                                    catch (Exception) { }
                                }
                                else
                                {
                                    lblCardReaderChoose.Text = _msgNoAdditionalSettings;
                                    lblCardReaderChoose.Show();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void AvailCRPanel_EndUpdate(object sender, EventArgs e)
        {
            // Captured before Reload because LoadHardwareList clears the items. It is then used to
            // reselect the device, without its "* " prefix if the device is no longer listed with
            // one.
            string selection = cmbCardReader.Text;
            SupportedHardware.Reload();
            LoadHardwareList(SupportedHardware.CardReaders, cmbCardReader, selection);
        }

        private void cfgPanel_AutoUpdate(object sender, EventArgs e)
        {
            // Only an AutoUpdateEventArg with a non-empty link runs AutoUpdater.Update. An empty
            // result means success and exits the application. Any other result is shown with Retry
            // and Cancel, and Retry re-enters this handler with the same arguments.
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
