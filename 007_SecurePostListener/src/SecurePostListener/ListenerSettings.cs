using System;
using System.Collections.Generic;
using System.IO;

using IxtaNia;

namespace SecurePostListener
{
    /// <summary>
    /// The listener's settings, held in memory between Load and Save.
    /// The listener's own settings live in SecurePostListener.xml; the merchant's account (ATSID,
    /// ATSSubID, MerchantPIN) is read from the library's settings.xml, which the library's merchant
    /// settings dialog writes, and the device id from the store the library takes it from. Only the
    /// listener's own settings are saved here.
    /// </summary>
    internal static class ListenerSettings
    {
        private const string SETTINGS_NODE = "SecurePostListener";
        private const string MERCHANT_SETTINGS_NODE = "IxtaNia";
        private const string DEFAULT_PORT = "8443";

        internal static readonly string SettingsFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Ixbera\IxtaNia\SecurePostListener.xml");
        internal static readonly string MerchantSettingsFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Ixbera\IxtaNia\settings.xml");

        #region Merchant (not saved here)
        public static string ATSID { get; set; } = string.Empty;
        public static string ATSSubID { get; set; } = string.Empty;
        public static string MerchantPIN { get; set; } = string.Empty;
        public static string DeviceId { get; set; } = string.Empty;
        #endregion

        #region Listener
        /// <summary>
        /// True for server mode (requests over HTTP on Port), false for cloud mode (web socket).
        /// </summary>
        public static bool UseLocalComm { get; set; } = true;
        public static string Port { get; set; } = DEFAULT_PORT;
        public static string WebSocketSupportPort { get; set; } = Constants.PORT_DEFAULT_SUPPORT.ToString();

        /// <summary>
        /// Defaults of the requests' SwipeImmediate, AutoPrintReceipt and ReturnRawResults, and
        /// whether /AttachFGWnd:1 is left out of the library's parameters.
        /// </summary>
        public static bool SwipeImmediate { get; set; }
        public static bool AutoPrintReceipt { get; set; }
        public static bool ReturnRawResults { get; set; }
        public static bool DisableAttachFGWnd { get; set; }

        /// <summary>
        /// The cloud service: DEV instead of PROD addresses, the backup credential pair, and
        /// addresses that override the ones in Constants (empty or 0 keeps those; ServiceTls false
        /// opens the web socket without TLS).
        /// </summary>
        public static bool UseDev { get; set; }
        public static bool UseBackupCredential { get; set; }
        public static string OAuthAddress { get; set; } = string.Empty;
        public static string ServiceAddress { get; set; } = string.Empty;
        public static int ServicePort { get; set; }
        public static bool ServiceTls { get; set; } = true;

        /// <summary>
        /// The log file (empty: one made per start under the library's folder) and the level, the
        /// number of a Constants.LogLevels value.
        /// </summary>
        public static string LogFilename { get; set; } = string.Empty;
        public static string LogLevel { get; set; } = ((int)Constants.LogLevels.Info).ToString();
        #endregion

        /// <summary>
        /// Reads every setting again; a missing file or entry gives the default. Sets the logger's
        /// level from LogLevel.
        /// </summary>
        public static void Load()
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            SettingsFile.Load(SettingsFilename, SETTINGS_NODE, ref settings);

            UseLocalComm = GetBool(settings, "UseLocalComm", true);
            Port = Get(settings, "Port", DEFAULT_PORT);
            WebSocketSupportPort = Get(settings, "WebSocketSupportPort", Constants.PORT_DEFAULT_SUPPORT.ToString());
            SwipeImmediate = GetBool(settings, "SwipeImmediate", false);
            AutoPrintReceipt = GetBool(settings, "AutoPrintReceipt", false);
            ReturnRawResults = GetBool(settings, "ReturnRawResults", false);
            DisableAttachFGWnd = GetBool(settings, "DisableAttachFGWnd", false);
            UseDev = GetBool(settings, "UseDev", false);
            UseBackupCredential = GetBool(settings, "UseBackupCredential", false);
            OAuthAddress = Get(settings, "OAuthAddress", string.Empty);
            ServiceAddress = Get(settings, "ServiceAddress", string.Empty);
            int servicePort;
            ServicePort = int.TryParse(Get(settings, "ServicePort", string.Empty), out servicePort) ? servicePort : 0;
            ServiceTls = GetBool(settings, "ServiceTls", true);
            LogFilename = Get(settings, "LogFilename", string.Empty);
            LogLevel = Get(settings, "LogLevel", ((int)Constants.LogLevels.Info).ToString());

            Dictionary<string, string> merchant = new Dictionary<string, string>();
            SettingsFile.Load(MerchantSettingsFilename, MERCHANT_SETTINGS_NODE, ref merchant);

            ATSID = Get(merchant, "ATSID", string.Empty);
            ATSSubID = Get(merchant, "ATSSubID", string.Empty);
            MerchantPIN = Get(merchant, "MerchantPIN", string.Empty);
            DeviceId = SettingsFile.LoadDeviceId("DevId");

            ApplyLogLevel();
        }

        /// <summary>
        /// Writes the listener's own settings and applies LogLevel to the logger.
        /// </summary>
        public static void Save()
        {
            Dictionary<string, string> settings = new Dictionary<string, string>
            {
                { "UseLocalComm", UseLocalComm.ToString() },
                { "Port", Port },
                { "WebSocketSupportPort", WebSocketSupportPort },
                { "SwipeImmediate", SwipeImmediate.ToString() },
                { "AutoPrintReceipt", AutoPrintReceipt.ToString() },
                { "ReturnRawResults", ReturnRawResults.ToString() },
                { "DisableAttachFGWnd", DisableAttachFGWnd.ToString() },
                { "UseDev", UseDev.ToString() },
                { "UseBackupCredential", UseBackupCredential.ToString() },
                { "OAuthAddress", OAuthAddress },
                { "ServiceAddress", ServiceAddress },
                { "ServicePort", ServicePort > 0 ? ServicePort.ToString() : string.Empty },
                { "ServiceTls", ServiceTls.ToString() },
                { "LogFilename", LogFilename },
                { "LogLevel", LogLevel },
            };
            SettingsFile.Save(SettingsFilename, SETTINGS_NODE, ref settings);

            ApplyLogLevel();
        }

        private static void ApplyLogLevel()
        {
            int level;
            if (!int.TryParse(LogLevel, out level))
            {
                level = (int)Constants.LogLevels.Info;
            }

            if (level > (int)Constants.LogLevels.None)
            {
                Logger.EnableLogging("SecurePostListener", (Logger.LOG_LEVEL)level);
            }
            else
            {
                Logger.LogLevel = Logger.LOG_LEVEL.NONE;
            }
        }

        private static string Get(Dictionary<string, string> settings, string name, string defaultValue)
        {
            string value;
            return settings.TryGetValue(name, out value) && value != null ? value : defaultValue;
        }

        private static bool GetBool(Dictionary<string, string> settings, string name, bool defaultValue)
        {
            string value = Get(settings, name, null);
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            return value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
