/*
 * Shows a modal dialog that edits the listener's mode and port in ListenerSettings. The
 * constructor copies the saved values into the controls. Changing the mode or the port calls
 * UpdateDisplay, which enables the port box and rebuilds the address label. OK and Merchant
 * Settings both call ListenerSettings.Save before setting DialogResult. Cancel closes through its
 * designer-set DialogResult and saves nothing. The device id is shown read-only and is never
 * written here.
 */
namespace SecurePostListener
{
  using System;
  using System.Windows.Forms;

  /// <summary>
  /// The listener's own configuration: server or cloud mode, and the port requests come in on in
  /// server mode. OK saves the settings; "Merchant Settings..." saves them too and closes with
  /// DialogResult.Yes, so the caller goes on to the library's merchant settings; Cancel keeps
  /// them as they were.
  /// </summary>
  internal class ConfigDialog : Form
  {
    /// <summary>
    /// The address shown for server mode is http://localIp:port/.
    /// </summary>
    private readonly string _localIp;

    private System.ComponentModel.IContainer components = null;
    private GroupBox grpMode;
    private RadioButton rdoServer;
    private RadioButton rdoCloud;
    private Label lblPort;
    private NumericUpDown numPort;
    private Label lblAddress;
    private Label lblAddressVal;
    private Label lblDeviceId;
    private TextBox txtDeviceId;
    private Button btnMerchantSettings;
    private Button btnOK;
    private Button btnCancel;

    /// <summary>
    /// Initializes a new instance of the <see cref="ConfigDialog" /> class from the settings in
    /// memory (ListenerSettings).
    /// </summary>
    /// <param name="owner">The main window, which the dialog opens over.</param>
    /// <param name="localIp">The local address shown for server mode.</param>
    public ConfigDialog(Form owner, string localIp)
    {
      // The controls are null until this runs, so it must come before any use of them below.
      this.InitializeComponent();

      this.Owner = owner;
      // Set before the port and mode are assigned, because those assignments fire handlers that
      // call UpdateDisplay, which reads this field.
      this._localIp = localIp;

      // Mono centres the dialog over its owner without keeping it on the screen as Windows does.
      this.Shown += (sender, e) => this.Top = Math.Max(this.Top, Screen.FromControl(this).WorkingArea.Top);

      int port;
      // A stored value such as "abc" or "70000" falls back to 8443, because assigning a value
      // outside 1–65535 to NumericUpDown.Value throws.
      if (!int.TryParse(ListenerSettings.Port, out port) || port < this.numPort.Minimum || port > this.numPort.Maximum)
      {
        port = 8443;
      }

      this.numPort.Value = port;
      this.rdoServer.Checked = ListenerSettings.UseLocalComm;
      this.rdoCloud.Checked = !ListenerSettings.UseLocalComm;
      this.txtDeviceId.Text = ListenerSettings.DeviceId;
      // Brings the port box's enabled state and the address label in line with the loaded values.
      this.UpdateDisplay();
    }

    /// <summary>
    /// Writes the mode and port to the settings file.
    /// </summary>
    private void SaveSettings()
    {
      ListenerSettings.UseLocalComm = this.rdoServer.Checked;
      // The int cast drops any fraction, so "8443" is written rather than "8443.0".
      ListenerSettings.Port = ((int)this.numPort.Value).ToString();
      ListenerSettings.Save();
    }

    private void UpdateDisplay()
    {
      // In cloud mode the port box is only disabled, so its value is still saved.
      this.numPort.Enabled = this.rdoServer.Checked;
      this.lblAddressVal.Text = "http://" + this._localIp + ":" + ((int)this.numPort.Value).ToString() + "/";
    }

    /// <summary>
    /// Both radio buttons share this handler, so one mode switch runs UpdateDisplay twice, once for
    /// each button.
    /// </summary>
    private void Mode_CheckedChanged(object sender, EventArgs e)
    {
      this.UpdateDisplay();
    }

    private void numPort_ValueChanged(object sender, EventArgs e)
    {
      this.UpdateDisplay();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      this.SaveSettings();
      // Setting DialogResult closes the modal dialog and returns OK to the caller.
      this.DialogResult = DialogResult.OK;
    }

    private void btnMerchantSettings_Click(object sender, EventArgs e)
    {
      this.SaveSettings();
      this.DialogResult = DialogResult.Yes;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.grpMode = new System.Windows.Forms.GroupBox();
      this.rdoServer = new System.Windows.Forms.RadioButton();
      this.rdoCloud = new System.Windows.Forms.RadioButton();
      this.lblPort = new System.Windows.Forms.Label();
      this.numPort = new System.Windows.Forms.NumericUpDown();
      this.lblAddress = new System.Windows.Forms.Label();
      this.lblAddressVal = new System.Windows.Forms.Label();
      this.lblDeviceId = new System.Windows.Forms.Label();
      this.txtDeviceId = new System.Windows.Forms.TextBox();
      this.btnMerchantSettings = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.grpMode.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
      this.SuspendLayout();
      // 
      // grpMode
      // 
      this.grpMode.Controls.Add(this.rdoServer);
      this.grpMode.Controls.Add(this.rdoCloud);
      this.grpMode.Location = new System.Drawing.Point(12, 12);
      this.grpMode.Name = "grpMode";
      this.grpMode.Size = new System.Drawing.Size(336, 70);
      this.grpMode.TabIndex = 0;
      this.grpMode.TabStop = false;
      this.grpMode.Text = "Mode";
      // 
      // rdoServer
      // 
      this.rdoServer.AutoSize = true;
      this.rdoServer.Location = new System.Drawing.Point(12, 20);
      this.rdoServer.Name = "rdoServer";
      this.rdoServer.Size = new System.Drawing.Size(220, 17);
      this.rdoServer.TabIndex = 0;
      this.rdoServer.Text = "Server (requests over HTTP on this computer)";
      this.rdoServer.CheckedChanged += this.Mode_CheckedChanged;
      // 
      // rdoCloud
      // 
      this.rdoCloud.AutoSize = true;
      this.rdoCloud.Location = new System.Drawing.Point(12, 43);
      this.rdoCloud.Name = "rdoCloud";
      this.rdoCloud.Size = new System.Drawing.Size(220, 17);
      this.rdoCloud.TabIndex = 1;
      this.rdoCloud.Text = "Cloud (requests from the cloud service)";
      this.rdoCloud.CheckedChanged += this.Mode_CheckedChanged;
      // 
      // lblPort
      // 
      this.lblPort.AutoSize = true;
      this.lblPort.Location = new System.Drawing.Point(12, 95);
      this.lblPort.Name = "lblPort";
      this.lblPort.Size = new System.Drawing.Size(29, 13);
      this.lblPort.TabIndex = 1;
      this.lblPort.Text = "Port:";
      // 
      // numPort
      // 
      this.numPort.Location = new System.Drawing.Point(90, 93);
      this.numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
      this.numPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.numPort.Name = "numPort";
      this.numPort.Size = new System.Drawing.Size(80, 20);
      this.numPort.TabIndex = 2;
      this.numPort.Value = new decimal(new int[] { 8443, 0, 0, 0 });
      this.numPort.ValueChanged += this.numPort_ValueChanged;
      // 
      // lblAddress
      // 
      this.lblAddress.AutoSize = true;
      this.lblAddress.Location = new System.Drawing.Point(12, 122);
      this.lblAddress.Name = "lblAddress";
      this.lblAddress.Size = new System.Drawing.Size(48, 13);
      this.lblAddress.TabIndex = 3;
      this.lblAddress.Text = "Address:";
      // 
      // lblAddressVal
      // 
      this.lblAddressVal.AutoSize = true;
      this.lblAddressVal.Location = new System.Drawing.Point(87, 122);
      this.lblAddressVal.Name = "lblAddressVal";
      this.lblAddressVal.Size = new System.Drawing.Size(100, 13);
      this.lblAddressVal.TabIndex = 4;
      this.lblAddressVal.Text = "http://127.0.0.1:8443/";
      // 
      // lblDeviceId
      // 
      this.lblDeviceId.AutoSize = true;
      this.lblDeviceId.Location = new System.Drawing.Point(12, 147);
      this.lblDeviceId.Name = "lblDeviceId";
      this.lblDeviceId.Size = new System.Drawing.Size(58, 13);
      this.lblDeviceId.TabIndex = 5;
      this.lblDeviceId.Text = "Device ID:";
      // 
      // txtDeviceId
      // 
      this.txtDeviceId.Location = new System.Drawing.Point(90, 144);
      this.txtDeviceId.Name = "txtDeviceId";
      this.txtDeviceId.ReadOnly = true;
      this.txtDeviceId.Size = new System.Drawing.Size(258, 20);
      this.txtDeviceId.TabIndex = 6;
      // 
      // btnMerchantSettings
      // 
      this.btnMerchantSettings.Location = new System.Drawing.Point(12, 182);
      this.btnMerchantSettings.Name = "btnMerchantSettings";
      this.btnMerchantSettings.Size = new System.Drawing.Size(130, 23);
      this.btnMerchantSettings.TabIndex = 7;
      this.btnMerchantSettings.Text = "Merchant Settings...";
      this.btnMerchantSettings.Click += this.btnMerchantSettings_Click;
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(192, 182);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 8;
      this.btnOK.Text = "OK";
      this.btnOK.Click += this.btnOK_Click;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(273, 182);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 9;
      this.btnCancel.Text = "Cancel";
      // 
      // ConfigDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(360, 217);
      this.Controls.Add(this.grpMode);
      this.Controls.Add(this.lblPort);
      this.Controls.Add(this.numPort);
      this.Controls.Add(this.lblAddress);
      this.Controls.Add(this.lblAddressVal);
      this.Controls.Add(this.lblDeviceId);
      this.Controls.Add(this.txtDeviceId);
      this.Controls.Add(this.btnMerchantSettings);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ConfigDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Configure Listener";
      this.grpMode.ResumeLayout(false);
      this.grpMode.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
