/*
 * Sends a keep-alive frame on a websocket after a run of timer ticks and reports when that fails.
 * A repeating timer lowers a countdown each interval. Once the countdown is at zero, the next tick
 * sends a keep-alive, and a successful send resets it to TIME_WATCHDOG_START. SetWatchdog lets any
 * holder of the watchdog push the countdown back, and a failed or impossible send raises
 * WatchdogErrorOccurred with the error text.
 */
using System;
using System.Text;
using System.Text;

namespace SecurePostListener
{
    class Watchdog
    {
        /// <summary>
        /// Set by StartTimer, and locked around each send so keep-alives do not interleave with
        /// other code that locks the same socket.
        /// </summary>
        private Chilkat.WebSocket _webSocket;
        private System.Timers.Timer _timer;
       
        /// <summary>
        /// The number of ticks left before a keep-alive, stored as a string and changed only under
        /// its lock.
        /// </summary>
        private string _watchdog;

        public event EventHandler<string> WatchdogErrorOccurred;

        public Watchdog()
        {
            _watchdog = Constants.TIME_WATCHDOG_START.ToString();
            // Each tick is TIME_MESSAGE_TIMEOUT ms, and AutoReset repeats it; the timer stays off
            // until StartTimer.
            _timer = new System.Timers.Timer(Constants.TIME_MESSAGE_TIMEOUT);
            _timer.Elapsed += Timer_Elapsed;
            _timer.AutoReset = true;
            _timer.Enabled = false;
        }

        /// <summary>
        /// Exceptions are logged here because an Elapsed handler would otherwise lose them.
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                UpdateWatchdog();
            }
            catch(Exception ex)
            {
                IxtaNia.Logger.Error($"Watchdog error occurred: {ex.Message}");
            }
        }

        /// <summary>
        /// A call made while the timer is running is ignored, including its socket argument.
        /// Otherwise it stores the socket and restarts the countdown from the start value.
        /// </summary>
        public void StartTimer(Chilkat.WebSocket webSocket)
        {
            IxtaNia.Logger.Trace("Watchdog starting timer");
            if (_timer != null && _timer.Enabled)
            {
                IxtaNia.Logger.Trace("Timer already running. No further action necessary.");
                return;
            }
            _webSocket = webSocket;
            _timer.Enabled = true;
            SetWatchdog(Constants.TIME_WATCHDOG_START);
            _timer.Start();
            IxtaNia.Logger.Trace("Timer started");
        }

        public void StopTimer()
        {
            IxtaNia.Logger.Trace("Watchdog timer stop requested");
            _timer.Stop();
            _timer.Enabled = false;
        }

        public void SetWatchdog(int watchDogVal)
        {
            lock (_watchdog)
            {
                _watchdog = watchDogVal.ToString();
            }
        }

        /// <summary>
        /// Example: starting at 3, ticks take the countdown to 2, 1 and 0, and the fourth tick
        /// sends a keep-alive, so about four intervals pass without a reset. A failed send leaves
        /// it at 0, so every later tick tries again and raises the error again until the timer is
        /// stopped.
        /// </summary>
        private void UpdateWatchdog()
        {
            string error = null;

            lock (_watchdog)
            {
                if (!string.IsNullOrEmpty(_watchdog))
                {
                    int watchdogVal = 0;
                    if (int.TryParse(_watchdog, out watchdogVal))
                    {
                        if (watchdogVal > 0)
                        {
                            watchdogVal -= 1;
                            _watchdog = watchdogVal.ToString();
                        }
                        else
                        {
                            IxtaNia.Logger.Debug("Watchdog timer expired. Sending keep alive");
                            SendKeepAlive(out error);
                        }
                    }
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                IxtaNia.Logger.Error("Watchdog error detected. Sending error alerts");
                // Raised after the countdown lock is released, so the handler, which stops the
                // timer, does not run while holding it.
                SendWatchdogError(error);
            }
        }

        /// <summary>
        /// Called with the countdown lock held, and then takes the socket lock. It sends a text
        /// frame, resets the countdown only on success, and reports a closed socket or a failed
        /// send through error.
        /// </summary>
        private void SendKeepAlive(out string error)
        {
            error = null;
            try
            {
                string message = "Keep Alive";
                byte[] keepAliveMsg = Encoding.ASCII.GetBytes(message);
                lock (_webSocket)
                {
                    if (_webSocket.IsConnected)
                    {
                        if (_webSocket.SendFrame(message, true))
                        {
                            IxtaNia.Logger.Debug("Keep alive sent");
                            _watchdog = Constants.TIME_WATCHDOG_START.ToString();
                        }
                        else
                        {
                            error = $"Unable to send keep alive: {_webSocket.LastErrorText}";
                            IxtaNia.Logger.Error(error);
                        }
                    }
                    else
                    {
                        error = "Not connected to remote server.";
                        IxtaNia.Logger.Error(error);
                    }
                }
                
            }
            catch(Exception ex)
            {
                error = $"Error occurred sending keep alive: {ex.Message}";
                IxtaNia.Logger.Error(error);
            }
        }

        private void SendWatchdogError(string message)
        {
            WatchdogErrorOccurred?.Invoke(this, message);
        }
    }
}
