using System.IO;
using System.IO.Compression;

namespace Updater
{
    /// <summary>
    /// Unpacks a downloaded zip package. Built into Updater.exe and into IxtaNia.dll (AutoUpdater).
    /// </summary>
    static class Unzipper
    {
        //--------------------------------------------------------------------------------
        // Extract every entry of the zip below sDestDir, replacing existing files; returns the number of files extracted
        public static int ExtractAll(string sZipFilename, string sDestDir)
        {
            int nExtracted = 0;

            using (ZipArchive zip = ZipFile.OpenRead(sZipFilename))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string sPath = Path.Combine(sDestDir, entry.FullName);

                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        // Folder entry
                        Directory.CreateDirectory(sPath);
                    }
                    else
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(sPath));
                        entry.ExtractToFile(sPath, true);
                        nExtracted++;
                    }
                }
            }

            return nExtracted;
        }
    }
}
