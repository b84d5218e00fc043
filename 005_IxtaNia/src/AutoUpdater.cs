/*
 * Downloads a package into a fresh temp folder, passes it to Unzipper.ExtractAll with that folder
 * as target, and launches the setup.exe found there. Problems come back as text instead of
 * exceptions. The short overload runs the full one without waiting and returns only the message.
 * The full one also reports whether the installer started, or finished in time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Updater;

namespace IxtaNia
{
    class AutoUpdater
    {
        public static String Update(String strLink, String strName)
        {
            String strResult = null;

            Update(strLink, strName, false, out strResult);

            return strResult;
        }

        /// <summary>
        /// Returns true once setup.exe has started; when bWait is set, it returns true only if
        /// setup also exits within 300000 ms (five minutes). strResult stays empty unless a step
        /// fails, in which case it holds a message starting with "ERROR:".
        /// </summary>
        public static Boolean Update(String strLink, String strName, Boolean bWait, out String strResult)
        {
            Boolean bReturn = false;

            // The folder is deleted and recreated on every call, so nothing from an earlier
            // download is carried into this one.
            DirectoryInfo di = new DirectoryInfo(Path.GetTempPath() + "Ixbera");

            strResult = String.Empty;

            try
            {
                // Delete old installation copies.
                if (di.Exists)
                {
                    di.Delete(true);
                }

                di.Create();
                // Exists keeps the value read before Create until refreshed.
                di.Refresh();
            }
            catch (Exception e)
            {
                strResult = "ERROR: Failed to create temp directory [" + di.FullName + "]: " + e.Message;
            }

            if (di.Exists)
            {
                FileInfo fi = new FileInfo(di.FullName + "\\" + strName);

                try
                {
                    WebClient webClient = new WebClient();

                    webClient.DownloadFile(strLink, fi.FullName);

                    // This is the first read of fi's state, so it reflects whatever DownloadFile
                    // wrote.
                    if (fi.Exists)
                    {
                        Unzipper.ExtractAll(fi.FullName, di.FullName);

                        string strSetupFile = di.FullName + "\\setup.exe";

                        if (File.Exists(strSetupFile))
                        {
                            try
                            {
                                Process p = Process.Start(strSetupFile);

                                bReturn = true;

                                if (bWait)
                                {
                                    // WaitForExit returns false on timeout, so an installer still
                                    // running after five minutes yields false with no error text.
                                    bReturn = p.WaitForExit(300000);
                                }
                            }
                            catch (Exception e)
                            {
                                strResult = "ERROR: " + e.Message;
                            }
                        }
                        else
                        {
                            strResult = "ERROR: 'setup.exe' NOT FOUND";
                        }
                    }
                    else
                    {
                        strResult = "ERROR: DOWNLOAD FAILED";
                    }
                }
                catch (Exception e)
                {
                    strResult = "ERROR: " + e.Message;
                }
            }

            return bReturn;
        }
    }
}
