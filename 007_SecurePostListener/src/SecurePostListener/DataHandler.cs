using System.Collections.Generic;

namespace SecurePostListener
{
    /// <summary>
    /// Values shared by every request thread of the process (the last result and the last error),
    /// kept in memory by name. A name never set reads as null.
    /// </summary>
    internal sealed class DataHandler
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public static DataHandler Instance { get; } = new DataHandler();

        private DataHandler()
        {
        }

        public void SetValue(string key, string value)
        {
            lock (_values)
            {
                _values[key] = value;
            }
        }

        public string GetValue(string key)
        {
            string value;

            lock (_values)
            {
                _values.TryGetValue(key, out value);
            }

            return value;
        }
    }
}
