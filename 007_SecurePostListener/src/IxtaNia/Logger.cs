/*
 * Process-wide file logger used only through static members that forward to one private instance.
 * A caller first calls EnableLogging, which sets the component name and level and picks a
 * timestamped file under the roaming application-data folder. Until a filename is set and the
 * level is above NONE, every message call returns without writing. Each Error, Warning, Log, Trace
 * and Debug call goes through WriteMessage, which filters by level and appends one line to the
 * file under a lock on the instance. Mask and Ellide shorten sensitive or long values before they
 * are put into a message.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace IxtaNia
{
    sealed class Logger
    {
        /// <summary>
        /// Order matters: a message is written when its level is at or below the configured one, so
        /// INFO (3) writes ERROR, WARNING and INFO but drops TRACE and DEBUG.
        /// </summary>
        public enum LOG_LEVEL { NONE = 0, ERROR, WARNING, INFO, TRACE, DEBUG };

        /// <summary>
        /// Full path of the log file; null means nothing is written, whatever the level.
        /// </summary>
        private string _filename;
        private string _componentName;
        private LOG_LEVEL _loggingLevel;

        //This class is a latent Singleton, you must use it via the static members below
        private static readonly Logger _instance = new Logger();

        private Logger()
        {
            _filename = null;
            _componentName = null;
            _loggingLevel = LOG_LEVEL.NONE;
        }

        /// <summary>
        /// The setter stores null for an empty string, so null is the single "no file" value that
        /// IsLoggingEnabled and EnableLogging test.
        /// </summary>
        public static string LogFilename
        {
            get { return _instance._filename; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    _instance._filename = null;
                }
                else
                {
                    _instance._filename = value;
                }
            }
        }

        public static string ComponentName
        {
            get { return _instance._componentName; }
            set { _instance._componentName = value; }
        }

        public static bool IsLoggingEnabled
        {
            get
            {
                return (!String.IsNullOrEmpty(Logger.LogFilename)) && (Logger.LogLevel > LOG_LEVEL.NONE);
            }
        }

        public static LOG_LEVEL LogLevel
        {
            get
            {
                return _instance._loggingLevel;
            }
            set
            {
                _instance._loggingLevel = value;
            }
        }
               
        public static string LogDirectory
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Ixbera\IxtaNia");
            }
        }

        /// <summary>
        /// Name and level are set on every call, but a new file is picked only when none is set
        /// yet, so a second call with another component name keeps writing to the first file. If
        /// the folder cannot be created the filename is cleared and false is returned, which leaves
        /// logging off.
        /// </summary>
        public static bool EnableLogging(string componentName="Unknown", LOG_LEVEL level=LOG_LEVEL.INFO)
        {
            ComponentName = componentName;
            LogLevel = level;
            if (string.IsNullOrEmpty(LogFilename))
            {
                LogFilename = GenerateLogFilename(ComponentName);
                string strDir = Path.GetDirectoryName(LogFilename);
                if (!Directory.Exists(strDir))
                {
                    try
                    {
                        Directory.CreateDirectory(strDir);
                    }
                    catch (Exception)
                    {
                        LogFilename = null;
                    }
                }
            }
            return !string.IsNullOrEmpty(LogFilename);
        }

        /// <summary>
        /// The file is named after the component and the local time to the second. For example,
        /// "Svc" gives "Svc-" plus 14 digits plus ".log" inside LogDirectory, and two calls in the
        /// same second give the same name.
        /// </summary>
        public static string GenerateLogFilename(string baseName)
        {
            string filename = baseName + '-' + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
            return Path.Combine(LogDirectory, filename);
        }

        public static void Error(string message)
        {
            WriteMessage(message, _instance._componentName, Logger.LOG_LEVEL.ERROR);
        }

        public static void Error(string message, string source)
        {
            WriteMessage(message, source, Logger.LOG_LEVEL.ERROR);
        }

        public static void Warning(string message)
        {
            WriteMessage(message, _instance._componentName, Logger.LOG_LEVEL.WARNING);
        }

        public static void Warning(string message, string source)
        {
            WriteMessage(message, source, Logger.LOG_LEVEL.WARNING);
        }

        public static void Log(string message)
        {
            WriteMessage(message, _instance._componentName, Logger.LOG_LEVEL.INFO);
        }

        public static void Log(string message, string source)
        {
            WriteMessage(message, source, Logger.LOG_LEVEL.INFO);
        }

        public static void Trace(string message)
        {
            WriteMessage(message, _instance._componentName, Logger.LOG_LEVEL.TRACE);
        }

        public static void Trace(string message, string source)
        {
            WriteMessage(message, source, Logger.LOG_LEVEL.TRACE);
        }

        public static void Debug(string message)
        {
            WriteMessage(message, _instance._componentName, Logger.LOG_LEVEL.DEBUG);
        }

        public static void Debug(string message, string source)
        {
            WriteMessage(message, source, Logger.LOG_LEVEL.DEBUG);
        }

        /// <summary>
        /// Values longer than four keep their last four characters and values of two to four keep
        /// their last one, with the rest padded with X to the original length. For example,
        /// "1234567890" becomes "XXXXXX7890" and "123" becomes "XX3". Null, empty and one-character
        /// values come back unchanged.
        /// </summary>
        public static string Mask(string value)
        {
            if ((value != null) && (value.Length > 4))
                return value.Substring(value.Length - 4, 4).PadLeft(value.Length, 'X');
            else if ((value != null) && (value.Length > 1))
                return value.Substring(value.Length - 1, 1).PadLeft(value.Length, 'X');
            return value;
        }

        /// <summary>
        /// Values under 12 characters are reported by length only, and longer ones by their first
        /// four characters plus the length. For example, a 14-character value starting "ABCD"
        /// becomes "ABCD...(len=14)", and null or empty gives "&lt;empty&gt;".
        /// </summary>
        public static string Ellide(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "<empty>";
            else if (value.Length < 12)
                return string.Format("...(len={0})", value.Length);
            else
                return string.Format("{0}...(len={1})", value.Substring(0, 4), value.Length);
        }

        /// <summary>
        /// The enabled check and the level filter run before the lock is taken, so a filtered-out
        /// message costs no locking; the lock keeps writes from threads in this process from
        /// interleaving.
        /// </summary>
        public static void WriteMessage(string message, string source, Logger.LOG_LEVEL level)
        {
            if (Logger.IsLoggingEnabled && (level <= Logger.LogLevel))
            {
                lock (_instance)
                {
                    _instance.Write(message, source, level);
                }
            }
        }

        private void Write(string message, string source, Logger.LOG_LEVEL level)
        {
            // Any exception while opening or writing the file is discarded, so a logging failure
            // never reaches the caller and the message is simply lost.
            try
            {
                // This is checked before the file is opened for append, so the two header lines
                // (assembly path, then file version) go only into a newly created file.
                bool bWriteHeader = !System.IO.File.Exists(_filename);
                // The folder is recreated if it is missing at write time, since EnableLogging
                // creates it only once.
                CreateLoggingDirectory(_filename);
                // FileShare.ReadWrite lets other handles read or write the file while this one
                // appends.
                using (FileStream fs = System.IO.File.Open(_filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        string strTimestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        if (bWriteHeader)
                        {
                            string strLoc = Assembly.GetExecutingAssembly().Location;
                            sw.WriteLine(string.Format("[{0}: {1}][{2}] {3}", _componentName, strTimestamp, level.ToString(), strLoc));
                            sw.WriteLine(string.Format("[{0}: {1}][{2}] {3}", _componentName, strTimestamp, level.ToString(), FileVersionInfo.GetVersionInfo(strLoc).FileVersion));
                        }
                        sw.WriteLine(string.Format("[{0}: {1}][{2}] {3}", source, strTimestamp, level.ToString(), message));
                        sw.Flush();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Errors here are swallowed; if the folder still does not exist, the following File.Open
        /// fails and Write drops the message.
        /// </summary>
        private void CreateLoggingDirectory(string filename)
        {
            if (!String.IsNullOrEmpty(filename))
            {
                try
                {
                    string dirName = Path.GetDirectoryName(filename);
                    if (!string.IsNullOrEmpty(dirName) && !Directory.Exists(dirName))
                    {
                        Directory.CreateDirectory(dirName);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
