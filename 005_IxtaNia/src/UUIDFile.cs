/*
 * Keeps per-transaction result files, each named by a UUID, in a fixed folder under roaming
 * AppData, with the file extension giving the kind, such as .pending or .response.
 * HandleResponseFiles writes a file, removes the .pending marker once a response arrives and then
 * purges files older than a day. ReadResponseFiles returns the response text, "PENDING" or a
 * status string. Every file path goes through BuildFilePath, which confines it to the folder, and
 * errors are logged and turned into status strings or ignored rather than thrown.
 */
using System;
using System.Linq;

namespace IxtaNia
{
    class UUIDFile
    {
        /// <summary>
        /// The trailing backslash matters because BuildFilePath appends the UUID directly to this
        /// string.
        /// </summary>
        static string strUUIDFilePath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Ixbera\DraviLioRDP\UUID\");
        /// <summary>
        /// Checks in this order: the newest response file when the UUID is "getLast", then
        /// UUID.response, then UUID.pending. For "getLast", First throws when no file name contains
        /// "response", and GetFiles throws when the folder is missing; both cases end in "ERROR".
        /// </summary>
        public static string ReadResponseFiles(string UUID)
        {
            Logger.Log("UUID::ReadResponseFiles::");

            if (String.IsNullOrEmpty(UUID))
            {
                Logger.Error("UUID::ReadFile::UUID Not found:" + UUID);
                return "UUID NOT FOUND";
            }

            string strFileName = string.Empty;

            try
            {
                strFileName = BuildFilePath(UUID, ".response");
                if (UUID.Equals("getLast"))
                {
                    var the_directory = new System.IO.DirectoryInfo(@strUUIDFilePath);
                    var files = the_directory.GetFiles().OrderByDescending(f => f.LastWriteTime);// get the list of files from our directory ordered by last write date

                    //get the latest file whose name contains "response"
                    var first = files.Where(f => f.Name.Contains("response")).First();

                    if (System.IO.File.Exists(first.FullName))
                    {
                        using (System.IO.FileStream fs = new System.IO.FileStream(first.FullName, System.IO.FileMode.Open))
                        {
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                            {
                                return sr.ReadToEnd();
                            }
                        }
                    }
                }

                if (System.IO.File.Exists(strFileName))
                {
                    Logger.Log("UUID::ReadResponseFiles:: Reading File");
                    using (System.IO.FileStream fs = new System.IO.FileStream(strFileName, System.IO.FileMode.Open))
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                        {
                            return sr.ReadToEnd();
                        }
                    }
                }
                //else Check whether the transaction is in progress
                strFileName = BuildFilePath(UUID, ".pending");
                if (System.IO.File.Exists(strFileName))
                {
                    Logger.Log("UUID::ReadResponseFiles:: Pending Transaction");
                    return "PENDING";
                }
                Logger.Error("UUID::ReadFile::Not found:" + strFileName);
                return "FILE NOT FOUND";
            }
            catch (Exception Ex)
            {
                Logger.Error("UUID::ReadFile::" + strFileName);
                Logger.Error("UUID::ReadFile::" + Ex.Message);
                return "ERROR";
            }
        }

        /// <summary>
        /// With json false, an existing file is kept and the new response is dropped, so the first
        /// write wins; with json true, the old file is deleted first so the latest response
        /// replaces it. Example: ("abc", "pending") creates abc.pending, and a later ("abc",
        /// "response", text) writes abc.response and deletes abc.pending.
        /// </summary>
        public static void HandleResponseFiles(string UUID, string responseType, string response = null, bool json = false)
        {
            Logger.Log("UUID::HandleResponseFiles::");

            if (string.IsNullOrEmpty(UUID)) { return; }
            if (string.IsNullOrEmpty(responseType)) { return; }

            string strFileName = string.Empty;
            try
            {
                System.IO.Directory.CreateDirectory(strUUIDFilePath);
                strFileName = BuildFilePath(UUID, "." + responseType);
                if (!json)
                {
                    if (!System.IO.File.Exists(strFileName))
                    {
                        using (System.IO.StreamWriter sw = System.IO.File.CreateText(strFileName))
                        {
                            Logger.Log("UUID::HandleResponseFiles::Write:: " + strFileName);
                            sw.Write(response);
                        }
                    }
                }
                else
                {
                    DeleteFile(UUID, responseType);
                    // WriteFile checks for the file again, so if DeleteFile failed and the old
                    // file is still there, nothing is written.
                    WriteFile(response, strFileName);
                }
            }
            catch (Exception Ex)
            {
                Logger.Error("UUID::WriteFile::" + strFileName);
                Logger.Error("UUID::WriteFile::" + Ex.Message);
            }

            // Runs after the try even if writing failed; the comparison ignores case, so
            // "Response" also removes the pending marker.
            if (responseType.ToLower() == "response")
            {
                DeleteFile(UUID, "pending");
            }

            DeleteFiles();
        }

        private static void WriteFile(string response, string fileName)
        {
            Logger.Log("UUID::HandleResponseFiles::Write::" + fileName);
            if (!System.IO.File.Exists(fileName))
            {
                using (System.IO.StreamWriter sw = System.IO.File.CreateText(fileName))
                {
                    sw.Write(response);
                }
            }
        }

        private static void DeleteFile(string UUID, string responseType)
        {
            Logger.Log("UUID::HandleResponseFiles::Delete::" + UUID + responseType);
            if (string.IsNullOrEmpty(UUID)) { return; }
            if (string.IsNullOrEmpty(responseType)) { return; }

            string strFileName = string.Empty;
            try
            {
                strFileName = BuildFilePath(UUID, "." + responseType);
                if (System.IO.File.Exists(strFileName))
                {
                    System.IO.File.Delete(strFileName);
                }
            }
            catch (Exception Ex)
            {
                Logger.Error("UUID::DeleteFile::" + strFileName);
                Logger.Error("UUID::DeleteFile::" + Ex.Message);
            }
        }

        /// <summary>
        /// GetFullPath resolves any .. segments in the UUID before the prefix check, so a UUID such
        /// as "..\x" resolves into the parent folder and throws; callers catch this and report it
        /// as an error. The base path ends in a separator, so a sibling folder whose name merely
        /// starts with UUID doesn't pass either.
        /// </summary>
        private static string BuildFilePath(string UUID, string extension)
        {
            string baseDir = System.IO.Path.GetFullPath(strUUIDFilePath);
            string fullPath = System.IO.Path.GetFullPath(strUUIDFilePath + UUID + extension);
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("UUID path outside of UUID folder: " + UUID);
            return fullPath;
        }

        private static void DeleteFiles()
        {
            try
            {
                foreach (string fileName in System.IO.Directory.EnumerateFiles(strUUIDFilePath))
                {
                    // Age is measured from the creation time, not the last write, and because one
                    // try surrounds the whole loop, the first failed delete stops the rest of the
                    // purge.
                    if (System.IO.File.GetCreationTime(fileName).AddHours(24) < DateTime.Now)
                    {
                        System.IO.File.Delete(fileName);
                    }
                }
            }
            catch (Exception Ex)
            {
                Logger.Error("UUID::DeleteFiles::" + Ex.Message);
            }
        }
    }
}
