/*
 * Prepares the document set for a promotional credit plan identified by a promo code, on top of
 * the base terms class. The constructor picks production or staging URLs and checks with a HEAD
 * request that the disclosure for this code exists. It then seeds a six-slot LORVALIN_Agreements
 * list with the delivery-language text. Email and Print fill the other slots by fixed index, and
 * the printed copy of the disclosure carries the PrintedCode drawn by the base constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace IxtaNia.LORVALIN
{
    internal class LORVALINPromoTerms : LORVALINTerms
    {
        string _disclosure;
        public string PromoCode { get; private set; }
        /// <summary>
        /// Fixed slots: 0 delivery language, 1 email language, 2 e-consent PDF path, 3 disclosure
        /// PDF path, 4 printed disclosure HTML path, 5 verification language. Text slots hold the
        /// trimmed text itself, not a path.
        /// </summary>
        public List<string> LORVALIN_Agreements { get; set; }

        string LORVALIN_Delivery_Language = "https://content.lender.example/fastload-content/t2p/pinpad-how-does-customer-receive-promo-terms.txt";
        string LORVALIN_eConsent = "https://content.lender.example/fastload-content/t2p/electronic-communication-consent-ecom.pdf";
        /// <summary>
        /// The XXXX marker is replaced with the promo code to form _disclosure.
        /// </summary>
        string LORVALIN_Promo_Disclosure = "https://content.lender.example/fastload-content/t2p/6mo_promotional_disclosure_XXXX.pdf";
        string LORVALIN_Promo_Email = "https://content.lender.example/fastload-content/t2p/email-language-for-6-month-credit-plan-disclosure-and-econsent-notice.txt";
        string LORVALIN_Verification_Language = "https://content.lender.example/fastload-content/t2p/pinpad-confirmation-code-acknowledgement.txt";

        /// <summary>
        /// The base constructor has already run, so PrintedCode and PrintedTermsVersion are set. If
        /// the disclosure check or the first download throws, no object is created.
        /// </summary>
        public LORVALINPromoTerms(string promoCode)
        {
            // Must run before _disclosure is built, because that value is derived from
            // LORVALIN_Promo_Disclosure.
            if (DalvoNo.Settings.Staging)
            {
                LORVALIN_Delivery_Language = "https://content.lender.example/fastload-content/t2p-stage/pinpad-how-does-customer-receive-promo-terms.txt";
                LORVALIN_eConsent = "https://content.lender.example/fastload-content/t2p-stage/electronic-communication-consent-ecom.pdf";
                LORVALIN_Promo_Disclosure = "https://content.lender.example/fastload-content/t2p-stage/6mo_promotional_disclosure_XXXX.pdf";
                LORVALIN_Promo_Email = "https://content.lender.example/fastload-content/t2p-stage/email-language-for-6-month-credit-plan-disclosure-and-econsent-notice.txt";
                LORVALIN_Verification_Language = "https://content.lender.example/fastload-content/t2p-stage/pinpad-confirmation-code-acknowledgement.txt";
            }

            PromoCode = promoCode;
            // For promo code AB12 the last path segment becomes
            // 6mo_promotional_disclosure_AB12.pdf.
            _disclosure = LORVALIN_Promo_Disclosure.Replace(@"XXXX", PromoCode);
            DisclosureStatus();
            LORVALIN_Agreements = new List<string>()
            {
                LORVALINTerms.DownloadString(LORVALIN_Delivery_Language),
                null,
                null,
                null,
                null,
                null
            };
        }

        /// <summary>
        /// Sends a HEAD request so only the status is fetched. Any failure is logged with the URL
        /// and rethrown to the constructor, whether it is a non-OK status or the exception
        /// GetResponse raises for error statuses.
        /// </summary>
        void DisclosureStatus()
        {
            try
            {
                var request = System.Net.WebRequest.Create(_disclosure);
                request.Method = "HEAD";
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                        throw new Exception(String.Format("Status Code: {0}", response.StatusCode));
                }            
            }
            catch (Exception ex)
            {
                Logger.Error("LORVALIN Promo Terms: DisclosureStatus: " + ex.Message + " - " + _disclosure + " ");
                throw ex;
            }
        }

        /// <summary>
        /// Fills slots 1, 2, 3 and 5 and does not touch slot 4, which only Print fills. PDF slots
        /// hold a temp path, or null when that download failed.
        /// </summary>
        internal override void Email()
        {
            Logger.Log("Downloading Terms:: " + LORVALIN_Promo_Email);
            LORVALIN_Agreements[1] = LORVALINTerms.DownloadString(LORVALIN_Promo_Email);

            Logger.Log("Downloading Terms:: " + LORVALIN_eConsent);
            LORVALIN_Agreements[2] = GetContent(LORVALIN_eConsent, true);

            Logger.Log("Downloading Terms:: " + _disclosure);
            LORVALIN_Agreements[3] = GetContent(_disclosure, true);

            Logger.Log("Downloading Terms:: " + LORVALIN_Verification_Language);
            LORVALIN_Agreements[5] = LORVALINTerms.DownloadString(LORVALIN_Verification_Language);

            Logger.Log("Downloading Terms:: Finished");
        }

        internal override async Task Print()
        {
            // Replaces every occurrence of pdf, so the .pdf extension becomes .html and the HTML
            // version of the same disclosure is fetched.
            var DisclosureFile = _disclosure.Replace(@"pdf", @"html");
            Logger.Log("Downloading Terms:: " + DisclosureFile);
            var file = GetContent(DisclosureFile, true);
            if (File.Exists(file))
            {
                var lines = File.ReadAllLines(file);
                // Finds the first line containing </body> in any letter case. The confirmation
                // code is placed there so it appears at the end of the document.
                int index = Array.FindIndex(lines, ele => ele.IndexOf(@"</body>", StringComparison.OrdinalIgnoreCase) != -1);                      
                string insert = "<div style = \"font:bold 13px sans-serif;text-align:left\"><font color=\"red\">Confirmation Code: " + PrintedCode + "</font></BODY>";

                lines[index] = System.Text.RegularExpressions.Regex.Replace(lines[index], @"</body>", insert, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                File.WriteAllLines(file, lines);
                LORVALIN_Agreements[4] = file;
            }
            else
            {
                Logger.Log("LORVALINPromoTerms::Print: File does not Exist: " + DisclosureFile);
            }

            // Slot 4 is set again so it holds GetContent's result even when the file check failed,
            // which then may be null. Slot 5 is downloaded only if Email has not already filled
            // it.
            LORVALIN_Agreements[4] = file;
            LORVALIN_Agreements[5] = String.IsNullOrEmpty(LORVALIN_Agreements[5]) ? LORVALINTerms.DownloadString(LORVALIN_Verification_Language) : LORVALIN_Agreements[5];
        }

       
    }
}
