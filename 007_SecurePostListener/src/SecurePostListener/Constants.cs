namespace SecurePostListener
{
    /// <summary>
    /// Fixed values of the listener: the cloud service's addresses, its status codes, the keys of
    /// the shared data, the credentials and the timings of the connect, poll and keep-alive loops.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// The two values of the string flags; the flags are also locked on, so they stay strings.
        /// </summary>
        public const string TRUE = "TRUE";
        public const string FALSE = "FALSE";

        /// <summary>
        /// Same order as IxtaNia.Logger.LOG_LEVEL; ListenerSettings.LogLevel holds the number.
        /// </summary>
        public enum LogLevels { None = 0, Error, Warning, Info, Trace, Debug };

        #region Cloud service
        /// <summary>
        /// The OAuth token endpoint (JSON POST with Basic authentication).
        /// ListenerSettings.OAuthAddress overrides both.
        /// </summary>
        public const string ADDRESS_OAUTH_PROD = "https://cloud.payments.example/oauth/token";
        public const string ADDRESS_OAUTH_DEV = "https://cloud-dev.payments.example/oauth/token";

        /// <summary>
        /// The web socket host and port, reached over TLS. ListenerSettings.ServiceAddress,
        /// ServicePort and ServiceTls override them.
        /// </summary>
        public const string ADDRESS_SERVICE_PROD = "listener.payments.example";
        public const string ADDRESS_SERVICE_DEV = "listener-dev.payments.example";
        public const int PORT_SERVICE_PROD = 443;
        public const int PORT_SERVICE_DEV = 443;

        /// <summary>
        /// The scope asked for in the token request.
        /// </summary>
        public const string SITE = "SecurePostListener";

        /// <summary>
        /// Handshake answers: the protocol switch, and the service asking for the backup credentials.
        /// </summary>
        public const int CODE_SUCCESS = 101;
        public const int CODE_ROTATE_CREDENTIALS = 401;

        /// <summary>
        /// Placeholder credentials: SimpleAES text of an empty value under SimpleAES's placeholder key.
        /// Supply the real values (SimpleAES.EncryptToString of each) with the real key.
        /// MPDATA/MPLABEL are the Basic user and password of the token request; SIGNALDATA and
        /// SIGNALDATA_..._LABEL the username and password in its body. _1 is the primary pair,
        /// _2 the backup pair (ListenerSettings.UseBackupCredential).
        /// </summary>
        private static readonly string Placeholder = SimpleAES.EncryptToString(string.Empty);
        public static readonly string MPDATA_PROD_1 = Placeholder;
        public static readonly string MPLABEL_PROD_1 = Placeholder;
        public static readonly string MPDATA_PROD_2 = Placeholder;
        public static readonly string MPLABEL_PROD_2 = Placeholder;
        public static readonly string MPDATA_DEV_1 = Placeholder;
        public static readonly string MPLABEL_DEV_1 = Placeholder;
        public static readonly string MPDATA_DEV_2 = Placeholder;
        public static readonly string MPLABEL_DEV_2 = Placeholder;
        public static readonly string SIGNALDATA_PROD_1 = Placeholder;
        public static readonly string SIGNALDATA_PROD_LABEL_1 = Placeholder;
        public static readonly string SIGNALDATA_PROD_2 = Placeholder;
        public static readonly string SIGNALDATA_PROD_LABEL_2 = Placeholder;
        public static readonly string SIGNALDATA_DEV_1 = Placeholder;
        public static readonly string SIGNALDATA_DEV_LABEL_1 = Placeholder;
        public static readonly string SIGNALDATA_DEV_2 = Placeholder;
        public static readonly string SIGNALDATA_DEV_LABEL_2 = Placeholder;
        #endregion

        #region Support listener
        /// <summary>
        /// Support clients reach the listener on this machine only, by default on this port
        /// (ListenerSettings.WebSocketSupportPort).
        /// </summary>
        public const string ADDRESS_SUPPORT = "127.0.0.1";
        public const int PORT_DEFAULT_SUPPORT = 8444;
        #endregion

        #region Shared data keys (DataHandler)
        public const string DATA_LAST_RESULT = "LastResult";
        public const string DATA_LAST_ERROR = "LastError";
        #endregion

        #region Timings (milliseconds, except the watchdog count)
        public const int TIME_CONNECT_TIMEOUT = 10000;
        public const int TIME_READ_SEND_TIMEOUT = 10000;
        public const int TIME_RECONNECT_INTERVAL = 5000;
        public const int TIME_POLL_INTERVAL_TIME = 100;
        public const int TIME_MESSAGE_QUEUE_POLL = 100;

        /// <summary>
        /// One watchdog tick; a keep-alive goes out after TIME_WATCHDOG_START + 1 ticks without a
        /// response sent.
        /// </summary>
        public const int TIME_MESSAGE_TIMEOUT = 5000;
        public const int TIME_WATCHDOG_START = 3;
        #endregion
    }
}
