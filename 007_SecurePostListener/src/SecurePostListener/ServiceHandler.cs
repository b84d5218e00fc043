/*
 * Opens a websocket to the listener service, polls it for messages on a background thread, and
 * tears it down on request or on error. Connect gets an access token with Basic credentials, opens
 * a Chilkat REST connection, upgrades it to a websocket with a GET handshake, and then starts the
 * watchdog on that socket. StartListening must follow a successful Connect; its thread reads
 * frames and queues their text with the message handler. The polling loop, the watchdog's
 * keep-alive and the close in Disconnect all lock the same websocket object, so reads, keep-alives
 * and the close frame never overlap. Errors raised by the watchdog or the message handler go
 * through StopListening, which raises ServiceDisconnected.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;

namespace SecurePostListener
{
    class ServiceHandler
    {
        #region Private Members
        /// <summary>
        /// The underlying connection; the websocket runs over it once UseConnection succeeds, so
        /// Disconnect closes both together.
        /// </summary>
        private Chilkat.Rest _restConnection;
        /// <summary>
        /// Created in Connect and shared with the watchdog and the message handler; it is also the
        /// lock object for each frame read, keep-alive and close.
        /// </summary>
        private Chilkat.WebSocket _webSocket;
        /// <summary>
        /// Sends timed keep-alive frames on the connection; its failures end the session through
        /// Watchdog_WatchdogErrorOccurred.
        /// </summary>
        private Watchdog _watchdog;
        /// <summary>
        /// Given the watchdog at construction; it receives the text of each frame through Enqueue.
        /// </summary>
        private MessageHandler _messageHandler;

        /// <summary>
        /// Holds Constants.TRUE or Constants.FALSE and is touched only through the lock wrappers,
        /// so the polling thread sees a stop made from another thread.
        /// </summary>
        private string _stopRequested;
        private string _isConnected;
        /// <summary>
        /// The last token returned by the token endpoint; GetOAuthToken reuses it only when asked
        /// not to fetch a new one.
        /// </summary>
        private string _oAuthToken;
        #endregion

        #region Public Properties
        /// <summary>
        /// Raised with null event args when StopListening runs with sendAlert true, which happens
        /// after any watchdog or message handler error.
        /// </summary>
        public event EventHandler ServiceDisconnected;
        /// <summary>
        /// Forwards the message handler's progress, and also the "Message found" event from the
        /// poll loop.
        /// </summary>
        public event EventHandler<EventMessage> ReportProgress;
        #endregion
        #region Constructor
        /// <summary>
        /// Both flags start false, and the error events are wired before any connection exists, so
        /// a later failure always reaches StopListening.
        /// </summary>
        public ServiceHandler()
        {
            _stopRequested = Constants.FALSE;
            _isConnected = Constants.FALSE;
            _watchdog = new Watchdog();
            _watchdog.WatchdogErrorOccurred += Watchdog_WatchdogErrorOccurred;
            _messageHandler = new MessageHandler(_watchdog);
            _messageHandler.MessageHandlerErrorOccurred += MessageHandler_MessageHandlerErrorOccured;
            _messageHandler.ReportProgress += MessageHandler_ReportProgress;

            // Ensure TLS 1.2 for .NET Framework
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Relays progress unchanged; ListenForMessage also calls it directly.
        /// </summary>
        private void MessageHandler_ReportProgress(object sender, EventMessage e)
        {
            ReportProgress?.Invoke(sender, e);
        }

        /// <summary>
        /// Any message handler error ends the session and raises ServiceDisconnected; the error
        /// text is only traced, and only when it is not empty.
        /// </summary>
        private void MessageHandler_MessageHandlerErrorOccured(object sender, string e)
        {
            IxtaNia.Logger.Log("Service handler recognized message handler error. Trigger disconnect actions");
            if (!string.IsNullOrEmpty(e))
            {
                IxtaNia.Logger.Trace($"Error received: {e}");
            }
            StopListening(true, "Message handler encountered error");
        }

        /// <summary>
        /// Any watchdog error, such as a failed keep-alive, ends the session the same way and
        /// raises ServiceDisconnected.
        /// </summary>
        private void Watchdog_WatchdogErrorOccurred(object sender, string e)
        {
            IxtaNia.Logger.Log("Service handler recognized watchdog error. Trigger disconnect actions");
            if (!string.IsNullOrEmpty(e))
            {
                IxtaNia.Logger.Trace($"Error received: {e}");
            }
            StopListening(true, "Watchdog encountered error");
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns true at once when already connected. Otherwise each step runs only if the
        /// previous one succeeded, and the method returns false at the first failure, closing the
        /// REST connection if it was opened. A rotate-credentials status retries once with the
        /// backup credential pair.
        /// </summary>
        public bool Connect()
        {
            bool connected = false;

            if (!IsConnected())
            {
                if (UnlockChilKat())
                {
                    _restConnection = new Chilkat.Rest();
                    _restConnection.IdleTimeoutMs = Constants.TIME_CONNECT_TIMEOUT;
                    // Example: with no ServiceAddress set and UseDev true, the dev constant is
                    // used; a configured address wins whatever UseDev says. The port follows the
                    // same order, with zero or less meaning unset.
                    string address = !string.IsNullOrEmpty(ListenerSettings.ServiceAddress) ? ListenerSettings.ServiceAddress : ListenerSettings.UseDev ? Constants.ADDRESS_SERVICE_DEV : Constants.ADDRESS_SERVICE_PROD;
                    int port = ListenerSettings.ServicePort > 0 ? ListenerSettings.ServicePort : ListenerSettings.UseDev ? Constants.PORT_SERVICE_DEV : Constants.PORT_SERVICE_PROD;
                    
                    IxtaNia.Logger.Log($"Connecting to {address}:{port}");
                    // Auto-reconnect is off, so a dropped link stays down until Connect is called
                    // again.
                    if (_restConnection.Connect(address, port, ListenerSettings.ServiceTls /*tls*/, false /*auto-reconnect*/))
                    {
                        IxtaNia.Logger.Trace("Connected to server");
                        _webSocket = new Chilkat.WebSocket();
                        _webSocket.IdleTimeoutMs = Constants.TIME_READ_SEND_TIMEOUT;
                        // The websocket takes over the open REST connection instead of opening its
                        // own.
                        if (_webSocket.UseConnection(_restConnection))
                        {
                            // Adds the websocket upgrade headers that the GET below sends.
                            if (_webSocket.AddClientHeaders())
                            {
                                IxtaNia.Logger.Trace("Attempting to perform handshake");
                                int responseStatusCode = -1;
                                // The request path is only the query string from
                                // GetHandshakeParams, which fetches a fresh token on every
                                // attempt. The outcome is read from ResponseStatusCode, not from
                                // the return value.
                                _restConnection.FullRequestNoBody("GET", GetHandshakeParams());
                                responseStatusCode = _restConnection.ResponseStatusCode;
                                if (responseStatusCode == Constants.CODE_SUCCESS)
                                {
                                    IxtaNia.Logger.Trace("Handshake successful");
                                    IxtaNia.Logger.Trace("Validating server handshake");
                                    // Checks the server's upgrade response before the socket is
                                    // treated as open.
                                    if (_webSocket.ValidateServerHandshake())
                                    {
                                        IxtaNia.Logger.Log("Connection successfull");
                                        connected = true;
                                        // Connected is set before the watchdog starts, so
                                        // StartListening can begin polling as soon as Connect
                                        // returns true.
                                        SetConnected(true);
                                        // The watchdog gets this same socket object, so its
                                        // keep-alives share a lock with the polling loop.
                                        _watchdog.StartTimer(_webSocket);
                                    }
                                    else
                                    {
                                        IxtaNia.Logger.Error("Unable to validate server handshake");
                                    }
                                }
                                else
                                {
                                    // Recursion is bounded: the flag is set to true and saved
                                    // before the retry, so a second rotate status on the backup
                                    // pair falls through to the error below.
                                    if (responseStatusCode == Constants.CODE_ROTATE_CREDENTIALS && !ListenerSettings.UseBackupCredential)
                                    {
                                        IxtaNia.Logger.Log("Using new credentials");
                                        ListenerSettings.UseBackupCredential = true;
                                        ListenerSettings.Save();
                                        return Connect();
                                    }
                                    IxtaNia.Logger.Error($"Error performing handshake: responseStatusCode:{responseStatusCode}: " + _restConnection.LastErrorText);
                                    // A failed handshake would otherwise leave the REST link open,
                                    // so it is closed here before returning false.
                                    _restConnection.Disconnect(Constants.TIME_CONNECT_TIMEOUT);
                                }
                               
                            }
                            else
                            {
                                IxtaNia.Logger.Error("Error adding client headers: " + _webSocket.LastErrorText);
                                _restConnection.Disconnect(Constants.TIME_CONNECT_TIMEOUT);
                            }
                        }
                        else
                        {
                            IxtaNia.Logger.Error("Error establishing websocket: " + _webSocket.LastErrorText);
                            _restConnection.Disconnect(Constants.TIME_CONNECT_TIMEOUT);
                        }
                    }
                    else
                    {
                        IxtaNia.Logger.Error("Unable to connect to server: " + _restConnection.LastErrorText);
                    }
                }
            }
            else
            {
                // Already connected
                connected = true;
            }

            return connected;
        }

        /// <summary>
        /// Sends a websocket close frame with status 0 and the reason text, then drops the REST
        /// connection. Each step takes its object's lock so it cannot cut into a frame read or
        /// keep-alive in progress. A failed close frame is logged, and the REST disconnect still
        /// runs.
        /// </summary>
        private void Disconnect(string disconnectMessage)
        {
            lock (_webSocket)
            {
                // A null reason becomes an empty close message.
                string message = string.IsNullOrEmpty(disconnectMessage) ? string.Empty : disconnectMessage;
                if (!_webSocket.SendClose(true, 0, message))
                {
                    IxtaNia.Logger.Error("Error sending close message: " + _webSocket.LastErrorText);
                }
            }

            lock (_restConnection)
            {
                if (!_restConnection.Disconnect(Constants.TIME_READ_SEND_TIMEOUT))
                {
                    IxtaNia.Logger.Error("Error sending close message: " + _restConnection.LastErrorText);
                }
            }
        }

        /// <summary>
        /// Builds the handshake query as ?serialnum=&lt;device
        /// id&gt;&amp;accesstoken=&lt;token&gt;; for example, device id ABC and token xyz give
        /// ?serialnum=ABC&amp;accesstoken=xyz. A token failure is logged but does not stop the
        /// handshake: it goes out with an empty accesstoken, and the server's status decides the
        /// outcome.
        /// </summary>
        private string GetHandshakeParams()
        {
            string error = null;
            // Passing true forces a new token request instead of reusing _oAuthToken.
            string accessToken = GetOAuthToken(true, out error);
            string deviceId = ListenerSettings.DeviceId;

            StringBuilder handshakeParams = new StringBuilder();

            if (!string.IsNullOrEmpty(error))
            {
                IxtaNia.Logger.Error("Error occurred getting OAuth token: " + error);
            }

            if (!string.IsNullOrEmpty(accessToken))
            {
                IxtaNia.Logger.Trace("OAuth Token obtained");
            }
            else
            {
                IxtaNia.Logger.Trace("OAuth Token empty");
            }

            // Request parameters
            handshakeParams.Append("?");
            handshakeParams.Append("serialnum=" + deviceId);
            handshakeParams.Append("&");
            handshakeParams.Append("accesstoken=" + (accessToken == null ? string.Empty : accessToken));

            return handshakeParams.ToString();
        }

        /// <summary>
        /// Returns at once. The loop runs on a background thread, so it does not keep the process
        /// alive at exit. Call it only after Connect has returned true, because the thread checks
        /// the connected flag once and ends if it is false.
        /// </summary>
        public void StartListening()
        {
           Thread listenThread = new Thread(StartListenProcess)
           {
                IsBackground = true
           };
           listenThread.Start();
         
        }

        /// <summary>
        /// The stop flag is set first so the polling loop leaves after its current pass. The
        /// watchdog is stopped before the close frame, so no keep-alive goes out while the socket
        /// closes. The close is sent only while the socket still reports connected, and exceptions
        /// from it are logged, so the flag update and the alert still happen.
        /// </summary>
        public void StopListening(bool sendAlert, string reason)
        {
            SetStopRequested(true);
            _watchdog.StopTimer();
            _messageHandler.StopHandlingMessages();
            if (_webSocket.IsConnected)
            {
                try
                {
                    Disconnect(reason);
                }
                catch(Exception ex)
                {
                    IxtaNia.Logger.Error("Exception occurred sending send close: " + ex.Message);
                }
            }
            // The handler is marked disconnected even if the close failed, so a later Connect
            // opens a new connection.
            SetConnected(false);
            if(sendAlert)
                SendDisconnectAlert();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Hands the websocket to the message handler, then polls once per TIME_POLL_INTERVAL_TIME
        /// until a stop is requested. An exception from a poll only sets the stop flag, which ends
        /// the loop; it does not call StopListening.
        /// </summary>
        private void StartListenProcess()
        {
            IxtaNia.Logger.Trace($"Requesting to start service polling");
            if (IsConnected() && _webSocket != null)
            {
                IxtaNia.Logger.Trace($"Starting service polling");
                // Cleared here so that an earlier StopListening does not end this new loop at
                // once.
                SetStopRequested(false);
                _messageHandler.StartHandlingMessages(_webSocket);
                while (!IsStopRequested())
                {
                    try
                    {
                      ListenForMessage();
                    }
                    catch (Exception ex)
                    {
                        IxtaNia.Logger.Error("Unexpected error occurred: " + ex.Message + Environment.NewLine + "Stopping service");
                        SetStopRequested(true);
                    }
                    
                    // The sleep follows every pass, including the one that set the stop flag, so a
                    // stop can take up to one interval to end the loop.
                    Thread.Sleep(Constants.TIME_POLL_INTERVAL_TIME);
               }
                IxtaNia.Logger.Trace($"Stopping service polling");
            }
            else
            {
                IxtaNia.Logger.Error("Service is not connected to server. Unable to start polling");
            }
        }

        /// <summary>
        /// Reads at most one frame per call, and only when PollDataAvailable reports data. The text
        /// is queued after the lock is released, so queue work never delays a keep-alive or a
        /// close.
        /// </summary>
        private void ListenForMessage()
        {
            string message = string.Empty;
            lock (_webSocket)
            {
                if (_webSocket.PollDataAvailable())
                {
                    if (_webSocket.ReadFrame())
                    {
                       // Raised for each frame read, before its text is fetched.
                       MessageHandler_ReportProgress(this, new EventMessage(ListenerEvents.ConnectionAccepted, "Message found"));
                       IxtaNia.Logger.Log("Successfully read message data");
                        message = _webSocket.GetFrameData();
                    }
                }
            }

            // Empty frame text is dropped instead of queued.
            if (!string.IsNullOrEmpty(message))
            {
                IxtaNia.Logger.Trace("Data received - " + message + ". Adding message to message queue");
                // Hands the text to the message handler's queue, and this thread goes back to
                // polling.
                _messageHandler.Enqueue(message);
            }
           
        }
        #region Lock Variable Wrappers
        /// <summary>
        /// Flags are stored as the Constants.TRUE or FALSE strings and compared by value.
        /// </summary>
        private void SetStopRequested(bool stopRequested)
        {
            lock (_stopRequested)
            {
                _stopRequested = stopRequested ? Constants.TRUE : Constants.FALSE;
            }
        }

        private bool IsStopRequested()
        {
            bool isStopRequested = false;

            lock (_stopRequested)
            {
                isStopRequested = _stopRequested == Constants.TRUE;
            }

            return isStopRequested;
        }

        private bool IsConnected()
        {
            bool connected = false;

            lock (_isConnected)
            {
                connected = _isConnected == Constants.TRUE;
            }

            return connected;
        }

        private void SetConnected(bool isConnected)
        {
            lock (_isConnected)
            {
                _isConnected = isConnected ? Constants.TRUE : Constants.FALSE;
            }
        }
        #endregion

        /// <summary>
        /// Raised with null event args; subscribers get no reason text.
        /// </summary>
        private void SendDisconnectAlert()
        {
            ServiceDisconnected?.Invoke(this, null);
        }

        /// <summary>
        /// Chooses one of four stored credential pairs, dev or prod by UseDev and primary or backup
        /// by UseBackupCredential. It decrypts the user name and password and returns them as a
        /// Basic Authorization header, along with JSON Content-Type and Accept headers.
        /// </summary>
        private System.Net.WebHeaderCollection GetOauthHeader()
        {
            string username = null;
            string pass = null;
            if (ListenerSettings.UseDev)
            {
                username = ListenerSettings.UseBackupCredential ? SimpleAES.DecryptString(Constants.MPDATA_DEV_2) : SimpleAES.DecryptString(Constants.MPDATA_DEV_1);
                pass = ListenerSettings.UseBackupCredential ? SimpleAES.DecryptString(Constants.MPLABEL_DEV_2) : SimpleAES.DecryptString(Constants.MPLABEL_DEV_1);
            }
            else
            {
                username = ListenerSettings.UseBackupCredential ? SimpleAES.DecryptString(Constants.MPDATA_PROD_2) : SimpleAES.DecryptString(Constants.MPDATA_PROD_1);
                pass = ListenerSettings.UseBackupCredential ? SimpleAES.DecryptString(Constants.MPLABEL_PROD_2) : SimpleAES.DecryptString(Constants.MPLABEL_PROD_1);
            }

            // Example: user a and password b encode "a:b" to YTpi.
            string encodedAuth = Base64Encode($"{username}:{pass}");

            System.Net.WebHeaderCollection headers = new System.Net.WebHeaderCollection
            {
                 {"Content-Type", "application/json" },
                 {"Authorization", "Basic " + encodedAuth},
                 {"Accept", "application/json" }
            };

            return headers;
        }

        /// <summary>
        /// Encodes as ASCII, so characters outside that range become '?' before encoding; null or
        /// empty input yields an empty string.
        /// </summary>
        private string Base64Encode(string rawMessage)
        {
            string encodedMessage = string.Empty;
            if (!string.IsNullOrEmpty(rawMessage))
            {
                byte[] message = Encoding.ASCII.GetBytes(rawMessage);
                encodedMessage = Convert.ToBase64String(message);
            }
            return encodedMessage;
        }
       
        /// <summary>
        /// Posts the JSON of an OAuthRequest to the token endpoint with Basic credentials, returns
        /// the access_token field of the reply, and caches it in _oAuthToken. It fetches when
        /// getNew is true or nothing is cached, and otherwise returns the cache. After a failed
        /// fetch it returns an empty string with error set, even if an older token is cached.
        /// </summary>
        private string GetOAuthToken(bool getNew, out string error)
        {
            error = null;
            string access_token = string.Empty;

            // The non-short-circuit | evaluates both sides, and either condition triggers a fetch.
            if (string.IsNullOrEmpty(_oAuthToken) | getNew)
            {
                try
                {

                    // Create web connection
                    System.Net.WebHeaderCollection headers = new System.Net.WebHeaderCollection();
                    OAuthRequest authRequestObj = new OAuthRequest();
                    FMWebClient client = new FMWebClient();
                    // The endpoint is chosen the same way as the service address: the configured
                    // value, else the dev or prod constant.
                    string requestUrl = !string.IsNullOrEmpty(ListenerSettings.OAuthAddress) ? ListenerSettings.OAuthAddress : ListenerSettings.UseDev? Constants.ADDRESS_OAUTH_DEV : Constants.ADDRESS_OAUTH_PROD;
                    string serializedObject = string.Empty;
                    string serializedResponse = string.Empty;

                    // The body is the JSON of a newly constructed OAuthRequest, written to memory
                    // and rewound so it can be read back as text.
                    using (MemoryStream authRequestObjStream = new MemoryStream())
                    {
                        DataContractJsonSerializer tokenRequestObj = new DataContractJsonSerializer(typeof(OAuthRequest));
                        tokenRequestObj.WriteObject(authRequestObjStream, authRequestObj);
                        authRequestObjStream.Position = 0;
                        using (StreamReader json = new StreamReader(authRequestObjStream))
                        {
                            serializedObject = json.ReadToEnd();
                        }
                    }
                    client.Headers.Add(GetOauthHeader());
                    serializedResponse = client.UploadString(requestUrl, serializedObject);

                    if (!string.IsNullOrEmpty(serializedResponse))
                    {
                        using (MemoryStream respStream = new MemoryStream(Encoding.UTF8.GetBytes(serializedResponse)))
                        {
                            DataContractJsonSerializer tokenResponseObj = new DataContractJsonSerializer(typeof(OAuthResponse));
                            var deserializedObj = tokenResponseObj.ReadObject(respStream);

                            // A reply that parses but has no access_token gives null here, and
                            // error stays null.
                            if (deserializedObj is OAuthResponse)
                            {
                                var authResponse = deserializedObj as OAuthResponse;
                                if (authResponse != null)
                                {
                                    access_token = authResponse.access_token;
                                    _oAuthToken = access_token;
                                }
                                
                            }
                        }
                    }
                    else
                    {
                        // An empty reply leaves the returned token empty and the cache as it was.
                        error = "Error occurred getting OAuth token: No response received";
                    }
                }
                catch (Exception ex)
                {
                    // Network, HTTP and JSON errors all land here; the text is logged here and
                    // again by GetHandshakeParams.
                    error = "Error occurred parsing oauth response: " + ex.Message;
                    IxtaNia.Logger.Error(error);
                }
            }
            else if (!string.IsNullOrEmpty(_oAuthToken))
            {
                access_token = _oAuthToken;
            }

            return access_token;
        }

       
        /// <summary>
        /// Unlocks the Chilkat bundle, which Connect needs before it creates the REST and websocket
        /// objects. It runs on every Connect made while not connected. On failure it returns false
        /// and logs Chilkat's error text.
        /// </summary>
        private bool UnlockChilKat()
        {
            Chilkat.Global chilkatGlobal = new Chilkat.Global();
            bool success = chilkatGlobal.UnlockBundle("YOUR-CHILKAT-UNLOCK-CODE");

            if (!success)
            {
                IxtaNia.Logger.Error("Error unlocking Chilkat: " + chilkatGlobal.LastErrorText);
                return success;
            }

            IxtaNia.Logger.Trace("Chilkat successfully unlocked");
            return success;
        }

        #endregion
    }
}
