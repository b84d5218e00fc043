/*
 * Writes leveled, timestamped lines to a log file under the user's application-data folder,
 * through one shared instance that all the static methods use. Init sets the threshold from
 * DalvoNo.Settings.Logging and fixes the file path. WriteMessage and WriteMultiline append only
 * when a message's level is at or below that threshold and a path exists. LogEntryPoint masks
 * secret and card-like values in a slash-separated parameter string before logging it at INFO.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Diagnostics;

namespace IxtaNia
{
    internal class Logger
    {
        /// <summary>
        /// Lower numbers are more severe, and a message is written only when its value is at or
        /// below the configured level, so NONE writes nothing.
        /// </summary>
        public enum LOG_LEVEL
        {
            NONE = 0,
            ERROR = 1,
            WARNING = 2,
            INFO = 3,
            TRACE = 4,
            DEBUG = 5
        }

        /// <summary>
        /// Created on first use of the class; its constructor runs Init, so the settings are read
        /// at that moment.
        /// </summary>
        private static readonly Logger _instance = new Logger();
        /// <summary>
        /// While this is null, every write does nothing. Once set it is not recomputed, so the date
        /// in the name is the date of the first Init that set it.
        /// </summary>
        private string _logFilename = null;
        private LOG_LEVEL _loggingLevel = LOG_LEVEL.NONE;
        /// <summary>
        /// Matched against the digits-only form of each parameter value in LogEntryPoint; a match
        /// causes that value to be masked.
        /// </summary>
        private const string CC_REGEX = "(3[47][0-9]{13}?)|((?:6|5|4)[0-9]{18}?)|((?:6|5|4)[0-9]{17}?)|((?:6|5)[0-9]{16}?)|((?:6|5)[0-9]{15}?)|(30[0-5]{1}[0-9]{11}?)|(309[0-9]{11}?)|((?:36|38|39)[0-9]{12}?)|([4][0-9]{18}?)|([4][0-9]{15}?)|([4][0-9]{12}?)|([24][0-9]{15}?)";

        Logger()
        {
            Init();
        }

        /// <summary>
        /// Runs from the constructor and again at every LogEntryPoint, so a changed level setting
        /// takes effect at the next entry point. A setting of zero or less leaves the previous
        /// level unchanged.
        /// </summary>
        void Init()
        {
            if(DalvoNo.Settings.Logging > 0) {
                // A setting of 1 gives INFO (3), 2 gives TRACE (4) and 3 gives DEBUG (5), so
                // errors and warnings are written whenever logging is enabled.
                _loggingLevel = (LOG_LEVEL)(DalvoNo.Settings.Logging + 2); //plus 2
                if(string.IsNullOrEmpty(_logFilename)) {
                    try {
                        _logFilename = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Ixbera\IxtaNia\Trace_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log");
                    }
                    catch(Exception excp) {
                        System.Diagnostics.Trace.WriteLine("[" + _logFilename + "]: CreateText failed: " + excp.Message);
                        _logFilename = null;
                    }
                }
            }
        }

        /// <summary>
        /// Also forwards the message to EventLogger; the format overload reaches it too, because it
        /// delegates here.
        /// </summary>
        public static void Error(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
            _instance.WriteMessage("[ERROR]" + message, LOG_LEVEL.ERROR);
            EventLogger.Error(message);
        }

        /// <summary>
        /// The flattened text covers the whole inner-exception chain.
        /// </summary>
        public static void Error(Exception excp)
        {
            System.Diagnostics.Trace.WriteLine(FlattenException(excp));
            _instance.WriteMessage("[ERROR]" + FlattenException(excp), LOG_LEVEL.ERROR);
        }

        public static void Error(string format, params Object[] args)
        {
            Error(string.Format(format, args));
        }

        public static void Warning(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
            _instance.WriteMessage("[WARNING]" + message, LOG_LEVEL.WARNING);
        }

        public static void Warning(string format, params Object[] args)
        {
            Warning(string.Format(format, args));
        }

        public static void Log(string message)
        {
            _instance.WriteMessage(message, LOG_LEVEL.INFO);
        }

        public static void Log(string format, params Object[] args)
        {
            Log(string.Format(format, args));
        }

        public static void LogEntryPoint(string method, string parms)
        {
            string mask;
            _instance.Init();
            if(parms != null) {
                // Each secret is replaced wherever its literal text occurs in the string, not only
                // after its own switch. Masked keeps the last two characters, so 123456 becomes
                // ****56.
                if(parms.IndexOf("/MerchantPIN:", StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(QuataTra.Parameters.MerchantPIN)) {
                    mask = SecurePostUIResult.Masked(QuataTra.Parameters.MerchantPIN, false);
                    parms = parms.Replace(QuataTra.Parameters.MerchantPIN, mask);
                }
                if(parms.IndexOf("/TripleDesKey:", StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(QuataTra.Parameters.TripleDesKey)) {
                    mask = SecurePostUIResult.Masked(QuataTra.Parameters.TripleDesKey, false);
                    parms = parms.Replace(QuataTra.Parameters.TripleDesKey, mask);
                }
                if(parms.IndexOf("/SoapReportingKey:", StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(QuataTra.Parameters.SoapReportingKey)) {
                    mask = SecurePostUIResult.Masked(QuataTra.Parameters.SoapReportingKey, false);
                    parms = parms.Replace(QuataTra.Parameters.SoapReportingKey, mask);
                }
                if(parms.IndexOf("/ExpMon:", StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(QuataTra.Parameters.ExpMon)) {
                    mask = SecurePostUIResult.Masked(QuataTra.Parameters.ExpMon, false);
                    parms = parms.Replace(QuataTra.Parameters.ExpMon, mask);
                }
                if(parms.IndexOf("/ExpYear:", StringComparison.OrdinalIgnoreCase) >= 0 && !string.IsNullOrEmpty(QuataTra.Parameters.ExpYear)) {
                    mask = SecurePostUIResult.Masked(QuataTra.Parameters.ExpYear, false);
                    parms = parms.Replace(QuataTra.Parameters.ExpYear, mask);
                }

                char[] palsTrim = { ':' };
                char[] palSep = { '/' };
                // Each doubled slash becomes the BEL character so the split on '/' keeps it inside
                // its value; it is turned back into a slash when the value is trimmed.
                if(parms.Contains("//"))
                    parms = parms.Replace("//", new string((char)7, 1));
                string[] pals = parms.Split(palSep, StringSplitOptions.RemoveEmptyEntries);
                string newParms = string.Empty;
                Regex re = new Regex(CC_REGEX);
                for(int n = 0; n < pals.Length; n++) {
                    // Splits at the first colon only, so values that contain colons stay whole.
                    // Segments with no colon are left out of the rebuilt string.
                    string[] pal = pals[n].Split(palsTrim, 2);
                    if(pal.Length == 2) {
                        string parm = pal[0].Trim();
                        string val = pal[1].Trim().Replace((char)7, '/');
                        string digits = Validation.DigitsOnly(val);
                        if(parm.Equals("invoicedata", StringComparison.OrdinalIgnoreCase)) {
                            // At INFO or lower, a longer invoicedata value is cut to its first 16
                            // characters plus its length, e.g. a 300-character value ends with
                            // ...(length=300).
                            if((int)_instance._loggingLevel <= (int)IxtaNia.Logger.LOG_LEVEL.INFO && val.Length > 128)
                                val = string.Format("{0}...(length={1})", val.Substring(0, 16), val.Length);
                        }
                        else if(re.IsMatch(digits) && !parm.Equals("ReturnFileName", StringComparison.OrdinalIgnoreCase)) {
                            // The logged value becomes the masked digits alone, so any separators
                            // in the original value are dropped.
                            val = SecurePostUIResult.Masked(digits, false);
                        }
                        // Each kept pair is rebuilt as /name:value plus a space, so a non-empty
                        // result ends with a space.
                        newParms += ("/" + parm + ":" + val + " ");
                    }
                }
                parms = newParms;
            }
            Log("[{0}]: {1}", method, parms);
        }

        /// <summary>
        /// Writes a timestamped "[method]:" header through Log, then each non-empty line of text,
        /// indented and without timestamps.
        /// </summary>
        public static void LogMultiline(string method, string text)
        {
            Log("[{0}]:", method);
            _instance.WriteMultiline(text, LOG_LEVEL.INFO);
        }

        public static void Trace(string message)
        {
            _instance.WriteMessage(message, LOG_LEVEL.TRACE);
        }

        public static void Trace(string format, params Object[] args)
        {
            Trace(string.Format(format, args));
        }

        public static void Debug(string message)
        {
        }

        public static void Debug(string format, params Object[] args)
        {
            Debug(string.Format(format, args));
        }

        /// <summary>
        /// Walks from the outer exception inward, appending each message and then its stack trace;
        /// null yields an empty string.
        /// </summary>
        public static string FlattenException(Exception excp)
        {
            StringBuilder st = new StringBuilder();
            for( ; excp != null; excp = excp.InnerException) {
                st.AppendLine(excp.Message);
                st.AppendLine(excp.StackTrace);
            }
            return st.ToString();
        }

        void WriteMessage(string message, LOG_LEVEL level)
        {
            if((int)level <= (int)_loggingLevel && !string.IsNullOrEmpty(_logFilename)) {
                lock(_logFilename) {
                    try {
                        // Checked before opening, because Append mode creates the file; the #Lib
                        // and #Version header lines go only into a new file.
                        bool newFile = !File.Exists(_logFilename);
                        // ReadWrite sharing lets other handles keep the file open while this one
                        // appends.
                        FileStream fs = File.Open(_logFilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                        using(StreamWriter sw = new StreamWriter(fs)) {
                            if(newFile) {
                                sw.WriteLine("#Lib " + System.Reflection.Assembly.GetExecutingAssembly().Location);
                                sw.WriteLine("#Version " + DalvoNo.VersionNumber.ToString());
                            }
                            sw.WriteLine(string.Format("[{0}] {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), message));
                            sw.Flush();
                        }
                        fs.Close();
                    }
                    catch(Exception excp) {
                        // Write failures are reported to Trace and not rethrown to the caller.
                        System.Diagnostics.Trace.WriteLine("[" + _logFilename + "]: write failed: " + excp.Message);
                    }
                }
            }
        }

        void WriteMultiline(string text, LOG_LEVEL level)
        {
            if(text != null) {
                // Splitting on both CR and LF with empty entries removed handles CRLF and LF line
                // endings alike, and it drops blank lines.
                string[] lines = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if((int)level <= (int)_loggingLevel && !string.IsNullOrEmpty(_logFilename)) {
                    lock(_logFilename) {
                        try {
                            FileStream fs = File.Open(_logFilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                            using(StreamWriter sw = new StreamWriter(fs)) {
                                foreach(string line in lines)
                                    sw.WriteLine("    " + line);
                                sw.Flush();
                            }
                            fs.Close();
                        }
                        catch(Exception excp) {
                            System.Diagnostics.Trace.WriteLine("[" + _logFilename + "]: write failed: " + excp.Message);
                        }
                    }
                }
            }
        }
    }
}
