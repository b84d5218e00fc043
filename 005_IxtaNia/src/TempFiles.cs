using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IxtaNia
{
    /// <summary>
    /// Simple class to hold list of filenames to delete at form close
    /// </summary>
    internal sealed class TempFiles
    {
        /// <summary>
        /// Single shared instance
        /// </summary>
        private static readonly TempFiles instance = new TempFiles();

        /// <summary>
        /// Local hashset variable consisting of unique filename entries
        /// </summary>
        private HashSet<string> FileNames;

        /// <summary>
        /// Static string variable containing standard identifier for FMSig temporary files
        /// </summary>
        internal static string TempIdentifier { get; set; } = "fm_sig";

        internal static TempFiles Files
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Cleared on the first CatchAllDelete call, so the directory scan runs at most once per
        /// process.
        /// </summary>
        internal bool RunCatchAll = true;

        private TempFiles()
        {
            FileNames = new HashSet<string>();
        }

        internal void Add(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            FileNames.Add(fileName);
        }

        internal void DeleteAll()
        {
            // Files that still exist after deletion stay in the new set, so a later call can try
            // them again.
            if (FileNames.Count == 0)
            {
                return;
            }
            HashSet<string> temp = new HashSet<string>();
            foreach (string fileName in FileNames)
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (System.Exception ex)
                {
                    Logger.Error("TempFiles::DeleteAll::\n" + ex.Message);
                }
                finally
                {
                    // Runs even after a failed delete, so only files that are really gone drop out
                    // of the set.
                    if (File.Exists(fileName))
                    {
                        temp.Add(fileName);
                    }
                }
            }
            FileNames = temp;
        }

        /// <summary>
        /// When widget is closed, use a catch all cleanup function as well
        /// using the significant attributes specific to fmsig documents
        /// </summary>
        /// <param name="filter"> filter string for capturing specific files </param>
        public void CatchAllDelete(string filter = "*fm_sig*")
        {
            if (!RunCatchAll)
            {
                return;
            }

            string path = Path.GetTempPath();
            // Cleared before the path checks, so an invalid temp path also blocks any later
            // attempt.
            RunCatchAll = false;

            // Refuses to scan unless the path contains "Temp", which the split below relies on.
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path) || !path.Contains("Temp"))
            {
                return;
            }

            IEnumerable<string> temp = Directory.EnumerateFiles(path, filter);
            // Takes the text before the first "Temp"; for example "C:\Users\x\AppData\Local\Temp\"
            // becomes "C:\Users\x\AppData\Local\", which is also searched.
            path = path.Split(new string[] { "Temp" }, System.StringSplitOptions.RemoveEmptyEntries)[0];
            if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
            {
                // EnumerateFiles is lazy, so both directories are read only while DeleteEntries
                // loops.
                temp = temp.Concat(Directory.EnumerateFiles(path, filter));
            }
            DeleteEntries(temp);
        }

        /// <summary>
        /// Helper function to commonize deleting a file, wrapped in a try-catch
        /// </summary>
        /// <param name="names"> enumerable list of filenames </param>
        /// <param name="filterOne"> first enumeration filter E.G. (.bmp) </param>
        /// <param name="filterTwo"> second enumeration filter E.G. (.tif) </param>
        /// <param name="filterThree"> third enumeration filter </param>
        private static void DeleteEntries(IEnumerable<string> names, string filterOne = ".bmp", string filterTwo = ".tif", string filterThree = ".png")
        {
            foreach (string name in names)
            {
                string lower = name.ToLower();
                // Only names containing .bmp, .tif or .png are deleted; other files that match the
                // filter are left alone.
                if (!File.Exists(name) || !(lower.Contains(filterOne) || lower.Contains(filterTwo) || lower.Contains(filterThree)))
                {
                    continue;
                }
                try
                {
                    File.Delete(name);
                }
                catch { }
            }
        }
    }
}
