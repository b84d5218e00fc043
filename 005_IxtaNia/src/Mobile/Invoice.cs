/*
 * Holds one invoice's data as string properties, maps its status strings to display labels,
 * classifies it by type flags and decodes its attached page images. Status text is converted
 * through the GetInvoiceStatus and GetAuthorizationStatus extension calls on every property read,
 * with nothing cached. Images come from base64 page content in fileInfo and are decoded only when
 * GetInvoiceImages is called.
 */
using Extensions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace IxtaNia.Mobile
{
    internal class Invoice
    {
        /// <summary>
        /// Values are distinct bits, so one invoiceType can combine them; 3 means TextToPay plus
        /// TextToAuthorize, and the Is... methods test each bit separately.
        /// </summary>
        [Flags]
        public enum InvoiceTypes
        {
            TextToPay = 1,
            TextToAuthorize = 2,
            WebsitePayment = 4
        }

        public string invoiceStatus { get; set; }
        public string acctId { get; set; }
        public string subId { get; set; }
        public string linkCode { get; set; }
        public string name { get; set; }
        public string amount { get; set; }
        public string acctName { get; set; }
        public string description { get; set; }
        public string phone { get; set; }
        public string taxAmount { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string invoiceUrl { get; set; }
        public string historyId { get; set; }
        public string orderKeyId { get; set; }
        public string transResult { get; set; }
        public string authCode { get; set; }
        public string invoiceDate { get; set; }
        public string last4Digits { get; set; }
        public string cardDescription { get; set; }
        public string invoiceKeyId { get; set; }
        public string maxAgeInDays { get; set; }
        public string actualUrl { get; set; }
        public string associateId { get; set; }
        public string merchantOrderNumber { get; set; }
        public string paidDate { get; set; }
        public string email { get; set; }
        public string optCashDiscount { get; set; }
        public string surchargeFee { get; set; }
        public string keyword { get; set; }
        public string shortcode { get; set; }
        public string[] customerMessages { get; set; }
        public string invoiceFile { get; set; }
        public InvoiceTypes invoiceType { get; set; }
        public FileInformation fileInfo { get; set; }
        public string lineItems { get; set; }
        public string laborAmount { get; internal set; }
        public string miscAmount { get; internal set; }
        public string authorizationText { get; set; }
        public string invoiceStatusT2Authorize { get; set; }
        public string invoiceSignature { get; set; }
        /// <summary>
        /// Recomputed from invoiceStatus on each read, so changing the string changes this value.
        /// </summary>
        public InvoiceStatus InvoiceStatusEnum { get { return invoiceStatus.GetInvoiceStatus(); } }

        public string InvoiceLabel
        {
            get
            {
                // A null or empty status yields an empty label rather than "None" or "Unknown";
                // "Unknown" covers any enum value not listed below.
                if (!string.IsNullOrEmpty(invoiceStatus))
                {
                    switch (invoiceStatus.GetInvoiceStatus())
                    {
                        case InvoiceStatus.UNPAID:
                            return "Unpaid";
                        case InvoiceStatus.VIEWED:
                            return "Viewed";
                        case InvoiceStatus.PAID:
                            return "Paid";
                        case InvoiceStatus.CLOSED:
                            return "Closed";
                        case InvoiceStatus.VOIDED:
                            return "Voided";
                        case InvoiceStatus.NONE:
                            return "None";
                        default:
                            return "Unknown";
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Reads invoiceStatusT2Authorize, a status kept separately from invoiceStatus.
        /// </summary>
        public TextToAuthorize.AuthorizationStatus AuthorizationStatusEnum { get { return invoiceStatusT2Authorize.GetAuthorizationStatus(); } }

        public string AuthorizationLabel
        {
            get
            {
                // Same pattern as InvoiceLabel: empty for a null or empty status, "Unknown" for
                // any unlisted enum value.
                if (!string.IsNullOrEmpty(invoiceStatusT2Authorize))
                {
                    switch (invoiceStatusT2Authorize.GetAuthorizationStatus())
                    {
                        case TextToAuthorize.AuthorizationStatus.SENT:
                            return "Sent";
                        case TextToAuthorize.AuthorizationStatus.VIEWED:
                            return "Viewed";
                        case TextToAuthorize.AuthorizationStatus.AUTHORIZED:
                            return "Authorized";
                        case TextToAuthorize.AuthorizationStatus.VOIDED:
                            return "Voided";
                        case TextToAuthorize.AuthorizationStatus.CLOSED:
                            return "Closed";
                        case TextToAuthorize.AuthorizationStatus.NONE:
                            return "None";
                        default:
                            return "Unknown";
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Maps page number to image. The dictionary is empty when fileInfo or fileContent is null
        /// or has no entries, since the null-conditional Length comparison is then false. Each call
        /// decodes anew and creates new Image objects, which the caller must dispose.
        /// </summary>
        public Dictionary<int, Image> GetInvoiceImages()
        {
            var invoiceImageDict = new Dictionary<int, Image>();

            if (fileInfo?.fileContent?.Length > 0)
            {
                foreach (var file in fileInfo.fileContent)
                {
                    // Convert.FromBase64String throws FormatException on malformed content, which
                    // aborts the whole call.
                    using (var ms = new MemoryStream(Convert.FromBase64String(file.content)))
                    {
                        // Image.FromStream needs its stream to stay open while the image is used,
                        // so the image is built on a separate copy that outlives the using block
                        // disposing ms.
                        var image = Image.FromStream(new MemoryStream(ms.ToArray()));

                        // Add throws ArgumentException if two entries share a page number.
                        invoiceImageDict.Add(file.page, image);
                    }
                }
            }

            return invoiceImageDict;
        }

        /// <summary>
        /// Holds the attached file's name and its pages, each page as a FileContent.
        /// </summary>
        public class FileInformation
        {
            public string fileName { get; set; }
            public FileContent[] fileContent { get; set; }
        }

        public class FileContent
        {
            /// <summary>
            /// Page number, used as the key in the result of GetInvoiceImages.
            /// </summary>
            public int page { get; set; }
            /// <summary>
            /// Base64-encoded image data for one page, decoded by GetInvoiceImages.
            /// </summary>
            public string content { get; set; }
        }

        /// <summary>
        /// True whenever the TextToPay bit is set, even alongside other bits; the default
        /// invoiceType of 0 makes all three checks false.
        /// </summary>
        public bool IsTextToPay()
        {
            return invoiceType.HasFlag(InvoiceTypes.TextToPay);
        }

        public bool IsTextToAuthorize()
        {
            return invoiceType.HasFlag(InvoiceTypes.TextToAuthorize);
        }

        public bool IsWebsitePayment()
        {
            return invoiceType.HasFlag(InvoiceTypes.WebsitePayment);
        }
    }
}
