/*
 * Produces the base64 text of an invoice PDF from the shared QuataTra.Parameters, either by
 * checking base64 data passed in or by reading a named file. GetBase64InvoiceFileFromParameters is
 * the entry point: it uses InvoiceData when that is non-empty and falls back to InvoiceFilename
 * only otherwise. Both routes go through ValidateInvoiceFileSize; the base64 route first decodes
 * the data to a temporary file, which is deleted again. Rejected input is logged, and the caller
 * gets an empty string.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Web;
using System.Linq;

namespace IxtaNia
{
    class InvoiceHandler
    {
        /// <summary>
        /// If any application MIME Types are added/changed/altered, must review
        /// <see cref="ValidateInvoiceData(string)"/>
        /// </summary>
        private static List<string> _MIMETypes = new List<string>() { "application/pdf" };

        /// <summary>
        /// Lowercase five-character prefixes accepted for base64 invoice data. ValidateInvoiceData
        /// lowercases the first five characters of the data and compares them to each entry, so an
        /// entry with capitals or of another length can never match.
        /// </summary>
        private static List<string> _base64ApplicationMIMETypes = new List<string>()
        {
            "jvber"
        };

        public static string GetBase64InvoiceFileFromParameters()
        {
            // Stays empty when neither parameter is set or when validation or reading fails, so
            // callers must treat an empty result as no invoice.
            string base64invoice = string.Empty;
            //first check the data element
            if (!string.IsNullOrEmpty(QuataTra.Parameters.InvoiceData))
            {
                if (ValidateInvoiceData(QuataTra.Parameters.InvoiceData))
                {
                    base64invoice = QuataTra.Parameters.InvoiceData;
                }
                else
                {
                    Logger.Error("GetBase64InvoiceFileFromParameters::Invalid Invoice Data - File must be a .pdf");
                    Logger.Trace("InvoiceData: " + QuataTra.Parameters.InvoiceData);
                }
            }
            //if no data element, use the file handle
            else if (!string.IsNullOrEmpty(QuataTra.Parameters.InvoiceFilename))
            {
                // MimeMapping picks the type from the extension alone, so this checks the name and
                // not the contents; a missing file is then rejected by the size check.
                if (ValidateInvoiceFilename(QuataTra.Parameters.InvoiceFilename))
                {
                    //if file exists
                    if (ValidateInvoiceFileSize(QuataTra.Parameters.InvoiceFilename))
                    {
                        try
                        {
                            base64invoice = GetBase64InvoiceFileFromFilename(QuataTra.Parameters.InvoiceFilename);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("Exception processing Invoice Filename: " + ex.Message);
                        }
                    }
                }
                else
                {
                    Logger.Error("GetBase64InvoiceFileFromParameters:Invalid Invoice Filename - File must be a .pdf");
                    Logger.Trace("InvoiceFilename: " + QuataTra.Parameters.InvoiceFilename);
                }
            }
            return base64invoice;
        }

        /// <summary>
        /// Accepts only data longer than five characters whose length is a multiple of four, as
        /// padded base64 always is (a length of 8 passes, 10 fails), and whose prefix is listed in
        /// _base64ApplicationMIMETypes; it then decodes the data to check its size.
        /// </summary>
        public static bool ValidateInvoiceData(string invoiceData)
        {
            //base64 data starting with 'jvber' (PDF header)
            if (invoiceData.Length > 5 && invoiceData.Length % 4 == 0 
                && _base64ApplicationMIMETypes.Contains(invoiceData.Substring(0, 5).ToLower()))
            {
                bool isValid = true;
                string file = null;
                try
                {
                    //Check for valid file (pdf) and size.
                    file = Path.GetTempFileName();
                    // Malformed base64 makes Convert.FromBase64String throw a FormatException,
                    // which the catch below turns into false; writing the bytes to disk lets the
                    // file size check be reused.
                    File.WriteAllBytes(file, Convert.FromBase64String(invoiceData));
                    if (!ValidateInvoiceFileSize(file))
                    {
                        isValid = false;
                    }
                    else
                    {
                        Logger.Log("ValidateInvoiceData:Validated");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Exception::ValidateInvoiceData: " + ex.Message);
                    isValid = false;
                }
                finally
                {
                    // Cleanup has its own try, so a failed delete is logged without changing the
                    // result already decided.
                    try
                    {
                        if (file != null && File.Exists(file))
                        {
                            File.Delete(file);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Exception::ValidateInvoiceData: " + ex.Message);
                    }
                }
                return isValid;
            }
            return false;
        }

        public static string GetBase64InvoiceFileFromFilename(string filename)
        {
            string base64Attachment = string.Empty;
            try
            {
                // The whole file is loaded into memory; GetBase64InvoiceFileFromParameters checks
                // its size before calling this. Any read error is logged and leaves the empty
                // string.
                byte[] buffer = File.ReadAllBytes(filename);
                base64Attachment = Convert.ToBase64String(buffer);
            }
            catch (Exception ex)
            {
                Logger.Error("Exception processing Invoice Filename: " + ex.Message);
            }
            return base64Attachment;
        }

        public static bool ValidateInvoiceFilename(string invoiceFilename)
        {
            // A minimum of five characters still allows a short name such as "a.pdf"; unknown
            // extensions map to application/octet-stream and are rejected.
            return invoiceFilename.Length >= 5 && _MIMETypes.Contains(InvoiceFilenameProcess(invoiceFilename));
        }

        private static bool ValidateInvoiceFileSize(string invoiceFilename)
        {
            bool b = false;
            if (!string.IsNullOrEmpty(invoiceFilename))
            {
                try
                {
                    FileInfo fileInfo = new FileInfo(invoiceFilename);
                    // The limit is inclusive, so a file of exactly MaxFileSize bytes passes. For a
                    // missing file FileInfo.Length throws FileNotFoundException, which is logged,
                    // and the method returns false.
                    if (fileInfo.Length <= Mobile.MobileUtil.MaxFileSize)
                    {
                        b = true;
                    }
                    else
                    {
                        Logger.Log("ValidateInvoiceFileSize:File cannot exceed 5MB.");
                        Logger.Log("ValidateInvoiceFileSize:File: " + invoiceFilename);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
            }
            return b;
        }

        private static string InvoiceFilenameProcess(string invoiceFilename)
        {
            if (!string.IsNullOrEmpty(invoiceFilename))
            {
                // Null is returned for a null or empty name, so the _MIMETypes lookup simply
                // fails.
                return MimeMapping.GetMimeMapping(invoiceFilename);
            }
            return null;
        }
    }
}
