namespace SecurePostListener
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using System.Net;
  using System.Net.Sockets;
  using System.Threading;
  using System.Windows.Forms;

  using IxtaNia;

  using Microsoft.Win32;

  using ListenEvent = SecurePostListener.ListenerEvents;

  /// <summary>
  /// Main window and tray icon of the listener. It owns one BackgroundWorker that runs either the
  /// TCP server loop or the WebSocket loop, and it turns the worker's progress codes into status
  /// text, icon colour and log lines.
  /// </summary>
  internal class MainForm : Form
  {
    /// <summary>
    /// The port the listener will listen to by default if not configured otherwise. (Used in Server Mode only.)
    /// </summary>
    private const int DefaultPort = 8443;

    /// <summary>
    /// Indicates if main form is waiting to attempt a reconnect.
    /// </summary>
    private bool _attemptReconnect;

    /// <summary>
    /// Indicates if a disconnect has occurred, either by request, or due to some unforeseen circumstances.
    /// </summary>
    private bool _disconnectOccurred;

    /// <summary>
    /// Stores the local IP of the machine.
    /// </summary>
    private string _localIp;

    /// <summary>
    /// The background thread that performs message listening.
    /// </summary>
    private BackgroundWorker _listenerWorker;

    /// <summary>
    /// WebSocket client that manages the connection to the remote server and relays messages.
    /// </summary>
    private ServiceHandler _serviceHandler;

    /// <summary>
    /// Manages both the web server portion for support clients, and the support client messaging to the remote server.
    /// </summary>
    private SupportHandler _supportHandler;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Label lblModeDetail;
    private System.Windows.Forms.Label lblStatusLabel;
    private System.Windows.Forms.Label lblStatus;

    private System.Windows.Forms.MenuStrip menuStrip;
    private System.Windows.Forms.ToolStripMenuItem mnuListener;
    private System.Windows.Forms.ToolStripMenuItem mnuStart;
    private System.Windows.Forms.ToolStripMenuItem mnuStop;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem mnuConfigure;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem mnuExit;
    private System.Windows.Forms.ToolStripMenuItem mnuHelp;
    private System.Windows.Forms.ToolStripMenuItem mnuAbout;

    private System.Windows.Forms.PictureBox imgStatus;

    private NotifyIcon trayIcon;
    private ContextMenuStrip mnuTray;
    private ToolStripMenuItem traymnuRestore;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripMenuItem traymnuStart;
    private ToolStripMenuItem traymnuStop;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem traymnuExit;
    private ToolStripMenuItem traymnuConfigure;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem mnuConfigureHardware;
    private TableLayoutPanel tableListenerDetails;
    private FlowLayoutPanel flowStatusVal;
    private Label lblMode;
    private Label lblModeVal;
    private Label lblAddress;
    private TextBox txtDeviceId;
    private TableLayoutPanel tableModeDetailVals;

    #region Properties

    /// <summary>
    /// Gets a value indicating whether Is processing message.
    /// </summary>
    public bool IsProcessingMessage { get; private set; }

    /// <summary>
    /// Gets the local IP.
    /// </summary>
    internal string LocalIP
    {
      // The address is looked up once and cached in _localIp. Later network changes are not picked
      // up until the process restarts.
      get
      {
        if (string.IsNullOrEmpty(this._localIp))
        {
          var hostEntry = Dns.GetHostEntry(Dns.GetHostName());
          foreach (var ip in hostEntry.AddressList)
          {
            // AddressFamily and ProtocolFamily are different enum types, so they are compared by
            // name. The first address that is not IPv6 wins.
            if (ip.AddressFamily.ToString() != ProtocolFamily.InterNetworkV6.ToString())
            {
              this._localIp = ip.ToString();
              break;
            }
          }
        }

        // With no usable address, or an empty address list, the loopback address is used so the
        // displayed URL is never blank.
        if (string.IsNullOrEmpty(this._localIp))
        {
          this._localIp = "127.0.0.1";
        }

        return this._localIp;
      }
    }

    #endregion

    #region Constructors and Destructors

    /// <summary>
    /// Initializes a new instance of the <see cref="MainForm" /> class.
    /// </summary>
    public MainForm()
    {
      this.InitializeComponent();

      this.Icon = Properties.Resources.SecurePostListener;
      // The tray icon shares the form icon. Its double-click restores the window, because
      // minimizing hides the form entirely.
      this.trayIcon.Icon = this.Icon;
      this.trayIcon.DoubleClick += this.trayIcon_DoubleClick;

      // load the saved settings
      ListenerSettings.Load();
      // Progress and completion events are raised on the context captured by RunWorkerAsync. That
      // is the UI thread here, so those handlers may touch controls directly.
      this._listenerWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
      this._listenerWorker.DoWork += this.Listener_DoWork;
      this._listenerWorker.RunWorkerCompleted += this.Listener_RunWorkerCompleted;
      this._listenerWorker.ProgressChanged += this.Listener_ProgressChanged;

      // SystemEvents is static and holds a reference to this handler for the life of the process.
      SystemEvents.SessionSwitch += this.SystemEvents_SessionSwitch;

      this._serviceHandler = new ServiceHandler();
      this._serviceHandler.ServiceDisconnected += this.ServiceHandler_ServiceDisconnected;
      this._serviceHandler.ReportProgress += this.ServiceHandler_ReportProgress;
      this._supportHandler = new SupportHandler(this._serviceHandler);

      // wire up the logger to use the log filename saved in settings
      if (!string.IsNullOrEmpty(ListenerSettings.LogFilename))
      {
        Logger.LogFilename = ListenerSettings.LogFilename;
      }
    }

    #endregion

    #region Methods

    #region Event Handlers

    /// <summary>
    /// Handles the SessionSwitch event of the SystemEvents control, which occurs when a user logs in or out.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
    {
      // Console connect starts the listener and console disconnect stops it. Both go through the
      // menu handlers, so their busy guards apply.
      if (e.Reason == SessionSwitchReason.ConsoleConnect)
      {
        this.mnuStart_Click(sender, e);
      }

      if (e.Reason == SessionSwitchReason.ConsoleDisconnect)
      {
        this.mnuStop_Click(sender, e);
      }
    }

    /// <summary>
    /// Handles the Load event of the MainForm control.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void MainForm_Load(object sender, EventArgs e)
    {
      var assembly = System.Reflection.Assembly.GetExecutingAssembly().Location;
      var version = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly).FileVersion;

      Logger.Log("Assembly: " + assembly);
      Logger.Log("Version: " + version);

      this.ConfigureCommDisplay();

      // first check if we have our required config data
      if (!string.IsNullOrEmpty(ListenerSettings.ATSID) && !string.IsNullOrEmpty(ListenerSettings.MerchantPIN) && !string.IsNullOrEmpty(ListenerSettings.Port))
      {
        Logger.Log("Starting Up...");

        // we have the necessary configuration data, try to auto start the listener
        this.BeginInvoke(new EventHandler(this.AutoStartListener));
      }
      else
      {
        // missing required config, display and let user enter it
        this.WindowState = FormWindowState.Normal;
      }
    }

    /// <summary>
    /// Handles the FormClosing event of the MainForm control.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (this._listenerWorker.IsBusy)
      {
        // Closing is vetoed only while a transaction is in flight. Otherwise the worker is asked
        // to cancel and the form closes without waiting for it.
        if (this.IsProcessingMessage)
        {
          // kind of a weird way to do this, but its actually better practice - do not cancel by default
          e.Cancel = true;

          // stop, and cancel the form closing, this is a special case where we do not want to allow an exit during a message
          MessageBox.Show("The listener is currently processing a transaction. Please cancel the current transaction and try again.", "Processing...", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        else
        {
          // processing, but not a message...don't cancel, but send an additional request
          this._listenerWorker.CancelAsync();
          Logger.Log("Exiting");
        }
      }
      else
      {
        Logger.Log("Exiting");
      }

      // if not cancelling the exit, remove any existing card id config
      if (!e.Cancel)
      {
        // this is a courtesy to prevent accidents/abuse...in case the listener app crashes/hangs/is locked etc, the card id config cannot be easily altered and resent since the listener app is locked
        try
        {
          // This runs only when the close goes ahead. A missing file or a locked folder is
          // swallowed.
          File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Ixbera\IxtaNia\cardidinf.xml"));
        }
        catch
        {
          // ignore any errors here if file doesn't exist etc
        }
      }
    }

    #region Minimize / TrayIcon handling

    /// <summary>
    /// Handles the Resize event of the MainForm control.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void MainForm_Resize(object sender, EventArgs e)
    {
      // Minimizing hides the form so it lives only in the tray.
      if (this.WindowState == FormWindowState.Minimized)
      {
        this.Hide();
      }
    }

    /// <summary>
    /// Handles the DoubleClick event of the trayIcon control.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void trayIcon_DoubleClick(object sender, EventArgs e)
    {
      this.Show();
      // Show comes before the state change, because a hidden form restored to Normal would stay
      // invisible.
      this.WindowState = FormWindowState.Normal;
    }

    #endregion

    #region Menu Events

    /// <summary>
    /// Handles the Click event of the mnuStart control.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void mnuStart_Click(object sender, EventArgs e)
    {
      // RunWorkerAsync throws while the worker is busy, so a start on a running listener is
      // ignored.
      if (!this._listenerWorker.IsBusy)
      {
        this.StartListening();
      }
    }

    /// <summary>
    /// Handles the Click event of the mnuStop control.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void mnuStop_Click(object sender, EventArgs e)
    {
      // Stop is a no-op when nothing is running, so callers may invoke it unconditionally.
      if (this._listenerWorker.IsBusy)
      {
        this.StopListening();
      }
    }

    /// <summary>
    /// Handles the Click event of the mnuConfigure control.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void mnuConfigure_Click(object sender, EventArgs e)
    {
      // ensure we are stopped while we change these settings
      this.mnuStop_Click(null, null);

      // capture the current listener settings (to see if port or mode change...if this changes, we will restart the listener with the new settings momentarily)
      var prevMode = ListenerSettings.UseLocalComm;
      // Port is held as a string, so any textual change counts as a change.
      var prevPort = ListenerSettings.Port;

      // ask for the port
      ConfigDialog dlg = new ConfigDialog(this, this.LocalIP);
      var result = dlg.ShowDialog();
      // The dialog persists its values, so the in-memory copy must be reloaded before comparing
      // against prevMode and prevPort.
      ListenerSettings.Load(); // reload saved settings

      // update the UI display
      this.ConfigureCommDisplay();

      // now validate if we are changing the mode or port while the listener is still running or stopping
      if (this._listenerWorker.IsBusy && (prevMode != ListenerSettings.UseLocalComm || (prevMode && prevPort != ListenerSettings.Port) || (prevMode == ListenerSettings.UseLocalComm && prevPort != ListenerSettings.Port)))
      {
        // request a new attempt after stopping, which will pick up the new settings
        this._attemptReconnect = true;
      }

      // handle response code for users that want to edit device settings as well
      if (result == DialogResult.Yes)
      {
        // The dialog returns Yes when the user asked to go on to the merchant device settings.
        this.mnuConfigureHardware_Click(sender, e);
      }

      // now restart the listener
      this.mnuStart_Click(null, null);
    }

    /// <summary>
    /// Handles the Click event of the mnuConfigureHardware control.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void mnuConfigureHardware_Click(object sender, EventArgs e)
    {
      // ensure we are stopped while we change these settings
      this.mnuStop_Click(null, null);

      // Open the config dialog and ask for the updated settings
      SydaFenUI gtwSecurePostUi = new SydaFenUI();
      gtwSecurePostUi.ShowConfigDialog();
      ListenerSettings.Load(); // reload the in memory saved settings

      // now restart the listener
      this.mnuStart_Click(null, null);
    }

    /// <summary>
    /// Handles the Click event of the mnuExit control.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void mnuExit_Click(object sender, EventArgs e)
    {
      // Application.Exit raises FormClosing on open forms, so the in-transaction veto still
      // applies.
      Application.Exit();
    }

    /// <summary>
    /// Handles the Click event of the mnuAbout control.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void mnuAbout_Click(object sender, EventArgs e)
    {
      // Open the about box
      SydaFenUI gtwSecurePostUi = new SydaFenUI();
      gtwSecurePostUi.ShowAboutBox();
    }

    #endregion

    #region Tray menu actions

    /// <summary>
    /// The traymnu restore_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void traymnuRestore_Click(object sender, EventArgs e)
    {
      this.trayIcon_DoubleClick(sender, e);
    }

    /// <summary>
    /// The traymnu start_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void traymnuStart_Click(object sender, EventArgs e)
    {
      this.mnuStart_Click(sender, e);
    }

    /// <summary>
    /// The stop tool strip menu item_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void stopToolStripMenuItem_Click(object sender, EventArgs e)
    {
      this.mnuStop_Click(sender, e);
    }

    /// <summary>
    /// The traymnu configure_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void traymnuConfigure_Click(object sender, EventArgs e)
    {
      // The window is restored first so the configuration dialog opens over a visible form.
      this.trayIcon_DoubleClick(sender, e);
      this.mnuConfigure_Click(sender, e);
    }

    /// <summary>
    /// The traymnu exit_ click.
    /// </summary>
    /// <param name="sender">
    /// The sender.
    /// </param>
    /// <param name="e">
    /// The e.
    /// </param>
    private void traymnuExit_Click(object sender, EventArgs e)
    {
      this.Close();
    }
    #endregion

    /// <summary>
    /// Automatics the start listener.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private async void AutoStartListener(object sender, EventArgs e)
    {
      // delay awhile so they can't actually see what happened...make things happen "too fast"
      await System.Threading.Tasks.Task.Delay(250);

      // check if the preference to be minimized to traybar on startup is checked
      if (this.WindowState == FormWindowState.Minimized)
      {
        this.Hide();
      }

      // fire and forget listener start after a few miliseconds
      this.BeginInvoke(new EventHandler(this.mnuStart_Click));
    }

    #endregion

    /// <summary>
    /// Updates the Communication Mode displays.
    /// </summary>
    private void ConfigureCommDisplay()
    {
      // update labels accordingly
      var deviceIdSize = TextRenderer.MeasureText(ListenerSettings.DeviceId, this.txtDeviceId.Font);
      this.lblModeVal.Text = ListenerSettings.UseLocalComm ? "Server" : "Cloud";
      this.lblModeDetail.Text = ListenerSettings.UseLocalComm ? "Address:" : "Device ID:";
      // The address is always built, but it is shown only in server mode.
      this.lblAddress.Text = "http://" + this.LocalIP + ":" + ListenerSettings.Port.ToString() + "/";
      this.txtDeviceId.Text = ListenerSettings.DeviceId;
      this.txtDeviceId.Width = deviceIdSize.Width;
      this.txtDeviceId.Height = deviceIdSize.Height;
      // Clears the selection so the device ID is not shown highlighted.
      this.txtDeviceId.Select(0, 0);

      this.lblAddress.Visible = ListenerSettings.UseLocalComm;
      this.txtDeviceId.Visible = !ListenerSettings.UseLocalComm;
    }

    /// <summary>
    /// Triggers the listener to start listening on the specified port.
    /// </summary>
    private void StartListening()
    {
      // if we are missing the config entirely don't start
      if (string.IsNullOrEmpty(ListenerSettings.ATSID) || string.IsNullOrEmpty(ListenerSettings.MerchantPIN))
      {
        // ask if they want to set this now
        if (MessageBox.Show("Please configure your Merchant settings.", this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
        {
          // PerformClick routes through mnuConfigure_Click, which restarts the listener itself
          // after the dialog closes.
          this.mnuConfigure.PerformClick();
        }

        return;
      }

      this.imgStatus.Image = Properties.Resources.bullet_orange;
      this.lblStatus.Text = "Starting...";

      // Start is disabled before RunWorkerAsync so a second click cannot reach it while the worker
      // spins up.
      this.mnuStart.Enabled = false;
      this.traymnuStart.Enabled = false;
      // The port string is parsed only in server mode. WebSocket mode ignores the argument.
      this._listenerWorker.RunWorkerAsync(ListenerSettings.Port);
      this.mnuStop.Enabled = true;
      this.traymnuStop.Enabled = true;
    }

    /// <summary>
    /// Triggers the listener to stop listening on the specified port.
    /// </summary>
    private void StopListening()
    {
      // Refusing a stop mid-transaction leaves the Stop menu items enabled so the user can try
      // again later.
      if (this.IsProcessingMessage)
      {
        // stop, and cancel the request, this is a special case where we do not want to allow an exit during a message
        MessageBox.Show("The listener is currently processing a transaction. Please cancel the current transaction and try again.", "Processing...", MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
      else
      {
        Logger.Log("Stopping listener...");
        this.imgStatus.Image = Properties.Resources.bullet_orange;
        this.lblStatus.Text = "Stopping...";

        this.mnuStop.Enabled = false;
        this.traymnuStop.Enabled = false;

        // CancelAsync only sets CancellationPending. Each listen loop polls it, so the stop takes
        // effect on the next poll, up to the current sleep or connect attempt.
        this._listenerWorker.CancelAsync();
      }
    }

    /// <summary>
    /// Starts the background thread for listening.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void Listener_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;

      // be sure not to run the risk of an infinite loop because we are waiting...we only wait if the conditions on the service disconnect indicate we should
      this._attemptReconnect = false;

      if (ListenerSettings.UseLocalComm)
      {
        Logger.Log("Server Mode: http://" + this.LocalIP + ":" + ListenerSettings.Port + "/");

        // use localhost mode
        this.ListenServerMode(worker, e);
      }
      else
      {
        Logger.Log("WebSocket Mode: " + ListenerSettings.DeviceId + " (" + (ListenerSettings.UseDev ? "DEV" : "PROD") + ") ");

        // use the service connector
        this.ListenWebSocketMode(worker, e);
      }
    }

    /// <summary>
    /// Handles progress change events.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void Listener_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // handle exit before applying any UI changes, which could result in UI exceptions
      if (this.Disposing)
      {
        return;
      }

      string message = string.Empty;
      if (e.UserState != null)
      {
        message = e.UserState.ToString();
      }

      // ProgressPercentage carries a ListenEvent code rather than a percentage. Codes not listed
      // are ignored.
      switch ((ListenEvent)e.ProgressPercentage)
      {
        case ListenEvent.InitException:
          // IsProcessingMessage is the flag that the close and stop guards read. Each case sets it
          // to match the listener's state.
          this.IsProcessingMessage = false;
          Logger.Log("Startup Failure: " + message);
          this.imgStatus.Image = Properties.Resources.bullet_red;
          this.lblStatus.Text = "Error!";

          MessageBox.Show("An error occurred when attempting to start the Listener:\r\n" + message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
          break;

        case ListenEvent.Listening:
          this.IsProcessingMessage = false;
          Logger.Log("Awaiting Connection...");
          this.imgStatus.Image = Properties.Resources.bullet_green;
          this.lblStatus.Text = "Listening...";
          break;

        case ListenEvent.RequestAccepted:
          Logger.Log("Connection Accepted: " + message);
          this.IsProcessingMessage = true;
          this.imgStatus.Image = Properties.Resources.bullet_blue;
          this.lblStatus.Text = "Processing Request...";
          break;

        case ListenEvent.RequestReceived:
          this.IsProcessingMessage = true;
          Logger.Log("Request: " + message);
          break;

        case ListenEvent.ResponseSent:
          this.IsProcessingMessage = false;
          Logger.Log("Response Sent: " + message);
          this.imgStatus.Image = Properties.Resources.bullet_green;
          this.lblStatus.Text = "Listening...";
          break;

        case ListenEvent.UpdateRequested:
          // stop listening...stopping updates
          this.IsProcessingMessage = false;
          Logger.Log("Updating");

          this.imgStatus.Image = Properties.Resources.bullet_green;
          this.lblStatus.Text = "Updating";

          this._listenerWorker.CancelAsync();
          Application.Exit();

          break;
        case ListenEvent.RequestCancelled:
          Logger.Log("Connection Rejected: " + message);
          this.IsProcessingMessage = false;
          Logger.Log("Response Sent: " + message);
          this.imgStatus.Image = Properties.Resources.bullet_green;
          this.lblStatus.Text = "Listening...";
          break;
        case ListenEvent.Reconnecting:
          Logger.Log("Reconnecting: " + message);
          this.IsProcessingMessage = false;
          this.imgStatus.Image = Properties.Resources.bullet_orange;
          this.lblStatus.Text = "Reconnecting...";
          break;
      }
    }

    /// <summary>
    /// Handles the background operation complete event.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void Listener_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      Logger.Log("Stopped");
      if (!this.Disposing)
      {
        // do not write stopped to the screen if we are showing an error
        if (this.lblStatus.Text != "Error!")
        {
          this.imgStatus.Image = Properties.Resources.bullet_white;
          this.lblStatus.Text = "Stopped";
        }

        this.mnuStart.Enabled = true;
        this.traymnuStart.Enabled = true;
      }

      // check if a new attempt is necessary on a new communication mode
      if (this._attemptReconnect)
      {
        Logger.Log("Worker completed as result of comm change. Attempting to start listening with new comm");

        // must fire and forget from the UI thread
        this.BeginInvoke(new EventHandler(this.mnuStart_Click));
      }
    }

    #region Listener Modes

    /// <summary>
    /// Runs the listener in server mode (Localhost), which allows interaction from local support clients, as well as HTTPS requests from the remote server.
    /// </summary>
    /// <param name="worker">The background worker running this request.</param>
    /// <param name="e">The event arguments for this background worker.</param>
    private void ListenServerMode(BackgroundWorker worker, DoWorkEventArgs e)
    {
      bool initOk = false;

      // parse the port
      int port = DefaultPort;
      // A non-numeric port falls back to DefaultPort. A numeric value outside 0 to 65535 makes the
      // TcpListener constructor below throw, outside the try, so the worker completes with an
      // error instead of an InitException report.
      if (!int.TryParse((string)e.Argument, out port))
      {
        port = DefaultPort;
      }

      Logger.Log(string.Format("Starting listener on port {0}", port));

      // listen for connections
      TcpListener tcpListener = new TcpListener(IPAddress.Any, port);
      try
      {
        tcpListener.Start();
        initOk = true;
      }
      catch (Exception ex)
      {
        worker.ReportProgress((int)ListenEvent.InitException, ex.Message);
      }

      if (initOk)
      {
        worker.ReportProgress((int)ListenEvent.Listening);

        while (!worker.CancellationPending)
        {
          // Wait for client connection
          if (tcpListener.Pending())
          {
            TcpClient accepted = tcpListener.AcceptTcpClient();
            // Each accepted client gets its own thread. The loop keeps accepting while earlier
            // requests are still being processed.
            var processor = new RequestProcessor(accepted, null);

            processor.ProgressReported += this.Processor_ProgressReported;

            // create and start new connection handling thread in STA mode
            Thread handler = new Thread(processor.ProcessAndSend);
            // The apartment state can only be set before Start.
            handler.SetApartmentState(ApartmentState.STA);
            handler.Start();
          }

          Thread.Sleep(100);
        }

        tcpListener.Stop();
      }

      // Every run ends as cancelled, so RunWorkerCompleted sees Cancelled and must not read
      // Result.
      e.Cancel = true;
    }

    /// <summary>
    /// Processes progress reports from the request processor, and interprets them based on ListenEvent values.
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">The ListenEvent value.</param>
    private void Processor_ProgressReported(object sender, EventMessage e)
    {
      // pass progress updates through to the UI
      this._listenerWorker.ReportProgress((int)e.ListenEvent, e.Message);
    }

    /// <summary>
    /// Runs the listener in web socket mode, which allows interaction via a remote server including remote support using a SecureSupport client.
    /// </summary>
    /// <param name="worker">The background worker running this request.</param>
    /// <param name="e">The event arguments for this background worker.</param>
    private void ListenWebSocketMode(BackgroundWorker worker, DoWorkEventArgs e)
    {
      DateTime dtLast = DateTime.Now;
      bool conn;

      // try a simple connect to see if the service is responding
      this._disconnectOccurred = false;
      conn = false;
      while (!conn && !worker.CancellationPending)
      {
        conn = this._serviceHandler.Connect();

        // Do not spam that we are trying to connect if server is down...introduce a wait between attempts
        if (DateTime.Now.Subtract(dtLast).TotalMilliseconds < Constants.TIME_RECONNECT_INTERVAL)
        {
          Thread.Sleep(Constants.TIME_RECONNECT_INTERVAL);
        }

        dtLast = DateTime.Now;
      }

      if (conn)
      {
        // inform client that we have a connection
        worker.ReportProgress((int)ListenEvent.Listening);

        // start a new ping thread that will wait for a ping outside of the message request wait chain thread
        this._serviceHandler.StartListening();
        this._supportHandler.StartListening();

        // even though this is done asynchronously, loop here so that we can cancel the request which cancels the thread
        while (!worker.CancellationPending)
        {
          // this loop is only intended for when a disconnect occurs...so it can attempt to reconnect
          if (this._disconnectOccurred)
          {
            // inform client that we are reconnecting
            worker.ReportProgress((int)ListenEvent.Reconnecting, "Attempting reconnect");

            // re-attempt to listen, since a disconnect occurred
            this.ListenWebSocketMode(worker, e);
          }

          Thread.Sleep(500); // wait a while before checking disconnect attempt again
        }

        // we are now disconnecting
        this._serviceHandler.StopListening(false, "Stop Requested");
        this._supportHandler.SetStopRequested(false);
      }
      else
      {
        // The retry loop ends without a connection only when cancellation is pending. This branch
        // therefore runs when a stop arrives before any connect succeeds.
        string message = "Failed to establish connection to remote server.";
        Logger.Log(message);
        worker.ReportProgress((int)ListenEvent.InitException, message);
      }
    }

    /// <summary>
    /// Handles the progress changed event from the serviceHandler class.
    /// </summary>
    /// <param name="sender">sender.</param>
    /// <param name="e">e.</param>
    private void ServiceHandler_ReportProgress(object sender, EventMessage e)
    {
      // Progress is forwarded only while the worker is running.
      if (this._listenerWorker.IsBusy)
      {
        this._listenerWorker.ReportProgress((int)e.ListenEvent, e.Message);
      }
    }

    /// <summary>
    /// Handles the Service Disconnected event from the ServiceHandler.
    /// </summary>
    /// <param name="sender">The object sending this event.</param>
    /// <param name="e">Empty EventArgs.</param>
    private void ServiceHandler_ServiceDisconnected(object sender, EventArgs e)
    {
      // Only flags the loop, which notices within its 500 ms poll. The support handler is told to
      // stop at once.
      this._disconnectOccurred = true;
      this._supportHandler.SetStopRequested(true);
    }

    #endregion

    #endregion

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components holds the tray icon and its menu, so disposing it removes the icon from the
      // notification area.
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
      this.components = new System.ComponentModel.Container();
      this.lblModeDetail = new System.Windows.Forms.Label();
      this.lblStatusLabel = new System.Windows.Forms.Label();
      this.lblStatus = new System.Windows.Forms.Label();
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.mnuListener = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuStart = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuStop = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuConfigure = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuConfigureHardware = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
      this.mnuTray = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.traymnuRestore = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.traymnuStart = new System.Windows.Forms.ToolStripMenuItem();
      this.traymnuStop = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.traymnuConfigure = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.traymnuExit = new System.Windows.Forms.ToolStripMenuItem();
      this.imgStatus = new System.Windows.Forms.PictureBox();
      this.tableListenerDetails = new System.Windows.Forms.TableLayoutPanel();
      this.lblAddress = new System.Windows.Forms.Label();
      this.txtDeviceId = new System.Windows.Forms.TextBox();
      this.flowStatusVal = new System.Windows.Forms.FlowLayoutPanel();
      this.lblMode = new System.Windows.Forms.Label();
      this.lblModeVal = new System.Windows.Forms.Label();
      this.tableModeDetailVals = new System.Windows.Forms.TableLayoutPanel();
      this.menuStrip.SuspendLayout();
      this.mnuTray.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
      this.tableListenerDetails.SuspendLayout();
      this.flowStatusVal.SuspendLayout();
      this.tableModeDetailVals.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblModeDetail
      // 
      this.lblModeDetail.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblModeDetail.AutoSize = true;
      this.lblModeDetail.Location = new System.Drawing.Point(3, 31);
      this.lblModeDetail.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
      this.lblModeDetail.Name = "lblModeDetail";
      this.lblModeDetail.Size = new System.Drawing.Size(48, 13);
      this.lblModeDetail.TabIndex = 2;
      this.lblModeDetail.Text = "Address:";
      this.lblModeDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblStatusLabel
      // 
      this.lblStatusLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblStatusLabel.AutoSize = true;
      this.lblStatusLabel.Location = new System.Drawing.Point(3, 58);
      this.lblStatusLabel.Name = "lblStatusLabel";
      this.lblStatusLabel.Size = new System.Drawing.Size(40, 13);
      this.lblStatusLabel.TabIndex = 2;
      this.lblStatusLabel.Text = "Status:";
      // 
      // lblStatus
      // 
      this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblStatus.AutoSize = true;
      this.lblStatus.Location = new System.Drawing.Point(27, 4);
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size(47, 13);
      this.lblStatus.TabIndex = 5;
      this.lblStatus.Text = "Stopped";
      // 
      // menuStrip
      // 
      this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuListener,
            this.mnuHelp});
      this.menuStrip.Location = new System.Drawing.Point(0, 0);
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.Size = new System.Drawing.Size(360, 24);
      this.menuStrip.TabIndex = 6;
      this.menuStrip.Text = "menuStrip1";
      // 
      // mnuListener
      // 
      this.mnuListener.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStart,
            this.mnuStop,
            this.toolStripSeparator1,
            this.mnuConfigure,
            this.mnuConfigureHardware,
            this.toolStripSeparator2,
            this.mnuExit});
      this.mnuListener.Name = "mnuListener";
      this.mnuListener.Size = new System.Drawing.Size(60, 20);
      this.mnuListener.Text = "Listener";
      // 
      // mnuStart
      // 
      this.mnuStart.Image = global::SecurePostListener.Properties.Resources.play_blue;
      this.mnuStart.Name = "mnuStart";
      this.mnuStart.Size = new System.Drawing.Size(179, 22);
      this.mnuStart.Text = "Start";
      this.mnuStart.Click += this.mnuStart_Click;
      // 
      // mnuStop
      // 
      this.mnuStop.Enabled = false;
      this.mnuStop.Image = global::SecurePostListener.Properties.Resources.stop_blue;
      this.mnuStop.Name = "mnuStop";
      this.mnuStop.Size = new System.Drawing.Size(179, 22);
      this.mnuStop.Text = "Stop";
      this.mnuStop.Click += this.mnuStop_Click;
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
      // 
      // mnuConfigure
      // 
      this.mnuConfigure.Image = global::SecurePostListener.Properties.Resources.cog;
      this.mnuConfigure.Name = "mnuConfigure";
      this.mnuConfigure.Size = new System.Drawing.Size(179, 22);
      this.mnuConfigure.Text = "Configure...";
      this.mnuConfigure.Click += this.mnuConfigure_Click;
      // 
      // mnuConfigureHardware
      // 
      this.mnuConfigureHardware.Image = global::SecurePostListener.Properties.Resources.device;
      this.mnuConfigureHardware.Name = "mnuConfigureHardware";
      this.mnuConfigureHardware.Size = new System.Drawing.Size(179, 22);
      this.mnuConfigureHardware.Text = "Merchant Settings...";
      this.mnuConfigureHardware.Click += this.mnuConfigureHardware_Click;
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(176, 6);
      // 
      // mnuExit
      // 
      this.mnuExit.Image = global::SecurePostListener.Properties.Resources.door_open;
      this.mnuExit.Name = "mnuExit";
      this.mnuExit.Size = new System.Drawing.Size(179, 22);
      this.mnuExit.Text = "Exit";
      this.mnuExit.Click += this.mnuExit_Click;
      // 
      // mnuHelp
      // 
      this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout});
      this.mnuHelp.Name = "mnuHelp";
      this.mnuHelp.Size = new System.Drawing.Size(44, 20);
      this.mnuHelp.Text = "Help";
      // 
      // mnuAbout
      // 
      this.mnuAbout.Image = global::SecurePostListener.Properties.Resources.information;
      this.mnuAbout.Name = "mnuAbout";
      this.mnuAbout.Size = new System.Drawing.Size(107, 22);
      this.mnuAbout.Text = "About";
      this.mnuAbout.Click += this.mnuAbout_Click;
      // 
      // trayIcon
      // 
      this.trayIcon.ContextMenuStrip = this.mnuTray;
      this.trayIcon.Text = "SecurePost Listener";
      this.trayIcon.Visible = true;
      // 
      // mnuTray
      // 
      this.mnuTray.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.mnuTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.traymnuRestore,
            this.toolStripSeparator5,
            this.traymnuStart,
            this.traymnuStop,
            this.toolStripSeparator3,
            this.traymnuConfigure,
            this.toolStripSeparator4,
            this.traymnuExit});
      this.mnuTray.Name = "mnuTray";
      this.mnuTray.Size = new System.Drawing.Size(132, 152);
      // 
      // traymnuRestore
      // 
      this.traymnuRestore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.traymnuRestore.Name = "traymnuRestore";
      this.traymnuRestore.Size = new System.Drawing.Size(131, 26);
      this.traymnuRestore.Text = "&Restore";
      this.traymnuRestore.Click += this.traymnuRestore_Click;
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(128, 6);
      // 
      // traymnuStart
      // 
      this.traymnuStart.Image = global::SecurePostListener.Properties.Resources.play_blue;
      this.traymnuStart.Name = "traymnuStart";
      this.traymnuStart.Size = new System.Drawing.Size(131, 26);
      this.traymnuStart.Text = "&Start";
      this.traymnuStart.Click += this.traymnuStart_Click;
      // 
      // traymnuStop
      // 
      this.traymnuStop.Image = global::SecurePostListener.Properties.Resources.stop_blue;
      this.traymnuStop.Name = "traymnuStop";
      this.traymnuStop.Size = new System.Drawing.Size(131, 26);
      this.traymnuStop.Text = "S&top";
      this.traymnuStop.Click += this.stopToolStripMenuItem_Click;
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(128, 6);
      // 
      // traymnuConfigure
      // 
      this.traymnuConfigure.Image = global::SecurePostListener.Properties.Resources.cog;
      this.traymnuConfigure.Name = "traymnuConfigure";
      this.traymnuConfigure.Size = new System.Drawing.Size(131, 26);
      this.traymnuConfigure.Text = "&Configure";
      this.traymnuConfigure.Click += this.traymnuConfigure_Click;
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(128, 6);
      // 
      // traymnuExit
      // 
      this.traymnuExit.Image = global::SecurePostListener.Properties.Resources.door_open;
      this.traymnuExit.Name = "traymnuExit";
      this.traymnuExit.Size = new System.Drawing.Size(131, 26);
      this.traymnuExit.Text = "E&xit";
      this.traymnuExit.Click += this.traymnuExit_Click;
      // 
      // imgStatus
      // 
      this.imgStatus.Image = global::SecurePostListener.Properties.Resources.bullet_white;
      this.imgStatus.Location = new System.Drawing.Point(3, 3);
      this.imgStatus.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
      this.imgStatus.Name = "imgStatus";
      this.imgStatus.Size = new System.Drawing.Size(16, 16);
      this.imgStatus.TabIndex = 7;
      this.imgStatus.TabStop = false;
      // 
      // tableListenerDetails
      // 
      this.tableListenerDetails.ColumnCount = 2;
      this.tableListenerDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
      this.tableListenerDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableListenerDetails.Controls.Add(this.tableModeDetailVals, 1, 1);
      this.tableListenerDetails.Controls.Add(this.lblModeDetail, 0, 1);
      this.tableListenerDetails.Controls.Add(this.flowStatusVal, 1, 2);
      this.tableListenerDetails.Controls.Add(this.lblMode, 0, 0);
      this.tableListenerDetails.Controls.Add(this.lblStatusLabel, 0, 2);
      this.tableListenerDetails.Controls.Add(this.lblModeVal, 1, 0);
      this.tableListenerDetails.Location = new System.Drawing.Point(12, 27);
      this.tableListenerDetails.Name = "tableListenerDetails";
      this.tableListenerDetails.RowCount = 3;
      this.tableListenerDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableListenerDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableListenerDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableListenerDetails.Size = new System.Drawing.Size(332, 79);
      this.tableListenerDetails.TabIndex = 10;
      // 
      // lblAddress
      // 
      this.lblAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblAddress.AutoSize = true;
      this.lblAddress.Location = new System.Drawing.Point(3, 3);
      this.lblAddress.Margin = new System.Windows.Forms.Padding(3);
      this.lblAddress.Name = "lblAddress";
      this.lblAddress.Size = new System.Drawing.Size(52, 13);
      this.lblAddress.TabIndex = 13;
      this.lblAddress.Text = "127.0.0.1";
      // 
      // txtDeviceId
      // 
      this.txtDeviceId.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.txtDeviceId.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.txtDeviceId.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtDeviceId.Location = new System.Drawing.Point(61, 3);
      this.txtDeviceId.Name = "txtDeviceId";
      this.txtDeviceId.ReadOnly = true;
      this.txtDeviceId.Size = new System.Drawing.Size(180, 13);
      this.txtDeviceId.TabIndex = 14;
      this.txtDeviceId.Text = "0000";
      // 
      // flowStatusVal
      // 
      this.flowStatusVal.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.flowStatusVal.AutoSize = true;
      this.flowStatusVal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.flowStatusVal.Controls.Add(this.imgStatus);
      this.flowStatusVal.Controls.Add(this.lblStatus);
      this.flowStatusVal.Location = new System.Drawing.Point(78, 53);
      this.flowStatusVal.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.flowStatusVal.Name = "flowStatusVal";
      this.flowStatusVal.Size = new System.Drawing.Size(77, 22);
      this.flowStatusVal.TabIndex = 11;
      // 
      // lblMode
      // 
      this.lblMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblMode.AutoSize = true;
      this.lblMode.Location = new System.Drawing.Point(3, 6);
      this.lblMode.Name = "lblMode";
      this.lblMode.Size = new System.Drawing.Size(37, 13);
      this.lblMode.TabIndex = 0;
      this.lblMode.Text = "Mode:";
      // 
      // lblModeVal
      // 
      this.lblModeVal.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.lblModeVal.AutoSize = true;
      this.lblModeVal.Location = new System.Drawing.Point(78, 6);
      this.lblModeVal.Name = "lblModeVal";
      this.lblModeVal.Size = new System.Drawing.Size(38, 13);
      this.lblModeVal.TabIndex = 12;
      this.lblModeVal.Text = "Server";
      // 
      // tableModeDetailVals
      // 
      this.tableModeDetailVals.AutoSize = true;
      this.tableModeDetailVals.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableModeDetailVals.ColumnCount = 2;
      this.tableModeDetailVals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableModeDetailVals.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableModeDetailVals.Controls.Add(this.txtDeviceId, 1, 0);
      this.tableModeDetailVals.Controls.Add(this.lblAddress, 0, 0);
      this.tableModeDetailVals.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableModeDetailVals.Location = new System.Drawing.Point(78, 28);
      this.tableModeDetailVals.Name = "tableModeDetailVals";
      this.tableModeDetailVals.RowCount = 1;
      this.tableModeDetailVals.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableModeDetailVals.Size = new System.Drawing.Size(251, 19);
      this.tableModeDetailVals.TabIndex = 12;
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.ClientSize = new System.Drawing.Size(360, 116);
      this.Controls.Add(this.tableListenerDetails);
      this.Controls.Add(this.menuStrip);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MainMenuStrip = this.menuStrip;
      this.MaximizeBox = false;
      this.Name = "MainForm";
      this.Text = "SecurePostListener";
      this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
      this.Load += this.MainForm_Load;
      this.FormClosing += this.MainForm_FormClosing;
      this.Resize += this.MainForm_Resize;
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.mnuTray.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
      this.tableListenerDetails.ResumeLayout(false);
      this.tableListenerDetails.PerformLayout();
      this.flowStatusVal.ResumeLayout(false);
      this.flowStatusVal.PerformLayout();
      this.tableModeDetailVals.ResumeLayout(false);
      this.tableModeDetailVals.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
