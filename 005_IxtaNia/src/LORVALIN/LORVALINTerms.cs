/*
 * Downloads the lender's credit-application documents for printing or emailing and prepares them
 * for local use. Construction draws a four-digit print code and reads the terms version text.
 * Print fetches three HTML pages as strings and rewrites their styling and layout with regular
 * expressions in CFNAHTMLEdits, which also appends a rebuilt California notice. It then saves
 * every entry to a temp .html file. Email downloads four PDFs straight to the temp folder. Both
 * replace LORVALIN_Agreements with a new list, so whichever runs last decides what it holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace IxtaNia.LORVALIN
{
    /// <summary>
    /// Base credit-application terms. Print leaves local HTML file paths in LORVALIN_Agreements,
    /// and Email leaves downloaded PDF paths.
    /// </summary>
    internal class LORVALINTerms
    {
        /// <summary>
        /// Print and Email each set RequestMethod to their own member when they start.
        /// </summary>
        public enum ContractRequest
        {
            None,
            Print,
            Email,
            PrintEmail
        }

        /// <summary>
        /// The lender's content service, the IxtaNia_LORVALIN_Terms setting; every document below
        /// is on it.
        /// </summary>
        static string Content => Properties.Settings.Default.IxtaNia_LORVALIN_Terms;

        /// <summary>
        /// Its trimmed text becomes PrintedTermsVersion in the constructor. A download error there
        /// is not caught, so construction fails.
        /// </summary>
        static string LORVALIN_TERMS_VERSION_URL => Content + "cca_html/version.txt";

        /// <summary>
        /// Besides being fetched, the California and agreement URLs give CFNAHTMLEdits the
        /// directory against which image names found in those pages are resolved.
        /// </summary>
        static string LORVALIN_California_Print => Content + "t2a/ca_notice_at_collection_final.html";
        static string LORVALIN_CCAgreement_Print => Content + "t2a/text_2_apply_cca_full_html/text_2_apply_cca_full_version.html";
        static string LORVALIN_PrivacyNotice_Print => Content + "t2a/text_2_apply_privacy_notice.html";

        /// <summary>
        /// Email saves each of these files in the temp folder under its last URL segment.
        /// </summary>
        static string LORVALIN_California_Email => Content + "t2a/ca_notice_at_collection_final.pdf";
        static string LORVALIN_EConsent_Email => Content + "t2a/text_2_apply_electronic_consent_form.pdf";
        static string LORVALIN_PrivacyNotice_Email => Content + "t2a/text_2_apply_privacy_notice.pdf";
        static string LORVALIN_CCAFull_Email => Content + "t2a/text_2_apply_cca_full_version.pdf";

        public string PrintedTermsVersion { get; private set; }
        /// <summary>
        /// Four decimal digits, fixed at construction. The promotional terms print it into the
        /// disclosure as the confirmation code.
        /// </summary>
        public string PrintedCode { get; private set; }
        public List<string> LORVALIN_Agreements { get; set; }
        public ContractRequest RequestMethod { get; set; }

        public LORVALINTerms()
        {
            PrintedCode = GeneratePrintCode();
            PrintedTermsVersion = LORVALINTerms.DownloadString(LORVALIN_TERMS_VERSION_URL);
        }
        
        /// <summary>
        /// The three awaits run one after another. CFNAHTMLEdits must run while the entries are
        /// still HTML text, before the loop turns them into paths. Afterwards the list holds four
        /// entries, the last being the rebuilt California notice.
        /// </summary>
        internal virtual async Task Print()
        {
            RequestMethod = ContractRequest.Print;
            LORVALIN_Agreements = new List<string>()
            {
                await LORVALINTerms.GetContent(LORVALIN_California_Print),
                await LORVALINTerms.GetContent(LORVALIN_CCAgreement_Print),
                await LORVALINTerms.GetContent(LORVALIN_PrivacyNotice_Print)
            };
            
            // Receives the print URLs, not the content, only to derive image directories. A null
            // entry from a non-success fetch makes the first Regex.Replace throw
            // ArgumentNullException.
            CFNAHTMLEdits(LORVALIN_California_Print, LORVALIN_CCAgreement_Print);

            for (int i = 0; i < LORVALIN_Agreements.Count; i++)
            {
                // GetTempFileName returns a unique name, and appending .html gives a separate path
                // whose extension marks it as HTML, e.g. tmp1A2B.tmp becomes tmp1A2B.tmp.html.
                var path = Path.GetTempFileName() + @".html";
                File.WriteAllText(path, LORVALIN_Agreements[i]);
                LORVALIN_Agreements[i] = path;
            }
        }

        /// <summary>
        /// Each entry is a local PDF path, or null where that download failed. No HTML editing is
        /// done.
        /// </summary>
        internal virtual void Email() 
        {
            RequestMethod = ContractRequest.Email;
            LORVALIN_Agreements = new List<string>()
            {
                GetContent(LORVALIN_California_Email, true),
                GetContent(LORVALIN_EConsent_Email, true),
                GetContent(LORVALIN_PrivacyNotice_Email, true),
                GetContent(LORVALIN_CCAFull_Email, true)
            };
        }

        /// <summary>
        /// Edits the three fetched pages in place by index: 0 is the California notice, 1 the
        /// agreement page, 2 the privacy notice. Every page first gets normalized font sizes and
        /// Arial, then each index gets its own rewrites. The patterns target the exact markup the
        /// content service serves, and a pattern that finds no match leaves the page unchanged
        /// without any error.
        /// </summary>
        private void CFNAHTMLEdits(string LORVALIN_California, string LORVALIN_CCAgreement)
        {
            string pattern = @"(font-family:)(\s*.?[^A-z])?(\w*-*\s*\w*)*(.?,?)";
            // Only a one-digit size followed by a fraction or px matches: font-size: 8.5pt; and
            // font-size: 9px; both become font-size: 10pt;, while font-size: 12pt; is left alone.
            string size_Pattern = @"(font-size:\s*)([0-9])(.[0-9]+pt|px)(;)";

            string LORVALIN_1_Pattern = @"(.s5)(.*)(font-size:\s*)([0-9].?[0-9])+(pt;)";
            string LORVALIN_2_Pattern = @"(\.s9.*)(10)";
            string LORVALIN_3_Pattern = @"(<.*>)(AUTHORIZATION)";
            string LORVALIN_4_Pattern = @"(<.*>)(By submitting your application)";
            string LORVALIN_5_Pattern = @"(<ol.*>FEES)";
            string LORVALIN_6_Pattern = @"(<li\s.*>LOST)";
            string LORVALIN_7_Pattern = @"(<li\s.*>ACCOUNT)";
            string LORVALIN_8_Pattern = @"(<li\s.*>CREDIT\sA)";
            string LORVALIN_9_Pattern = @"(<li\s.*>CREDIT\sI)";
            string LORVALIN_10_Pattern = @"(<li\s.*>COMM)";
            string LORVALIN_11_Pattern = @"(<li\s.*>GOVERN)";
            string LORVALIN_12_Pattern = @"(<li\s.*>WAIV)";
            string LORVALIN_13_Pattern = @"(<li\s.*>SEV)";
            string LORVALIN_14_Pattern = @"(<li\s.*>ASSIGN)";
            string LORVALIN_15_Pattern = @"(<li\s.*>CHANGE)";
            string LORVALIN_16_Pattern = @"(<li\s.*>AR)";
            string LORVALIN_17_Pattern = @"(<li\s.*>ENT)";
            string LORVALIN_18_Pattern = @"(<p\s.*>All)";
            string LORVALIN_19_Pattern = @"(<p\ss.*>.*5PM)";
            string LORVALIN_20_Pattern = @"(<p\ss.*>How)";
            string LORVALIN_21_Pattern = @"(You agree that either you or we can choose)";
            string LORVALIN_22_Pattern = @"(<p.*authority)";
            string LORVALIN_23_Pattern = @"(<p.*be\sconducted)";
            string LORVALIN_24_Pattern = @"(Judgment)";
            string LORVALIN_25_Pattern = @"(<p.*reject this)";
            string LORVALIN_26_Pattern = @"(<p.*SIGNATURES)";
            string LORVALIN_27_Pattern = @"(<p.*NOTICES)";
            string LORVALIN_28_Pattern = @"(<p.*RIGHTS)";
            string LORVALIN_29_Pattern = @"(<p.*>What)";
            string LORVALIN_30_Pattern = @"(<p.*>Your\sRights)";

            string LORVALIN_32_Pattern = @"(#l15\s{padding-left:\s)(0)(pt;)";
            string LORVALIN_33_Pattern = @"(<img.*src=.?)(.*jpg)(.?.?>)";
            string LORVALIN_34_Pattern = @"(h1\s{)";

            string LORVALIN_34_5_Pattern = @"(12)(pt.*)(Why|What|How/?)";
            string LORVALIN_35_Pattern = @"(<h4.*)(PRIVACY AND THE USE OF THIS WEBSITE.*)";
            string LORVALIN_36_Pattern = @"(<p.*\n*.*\n*.*California\sPrivacy.*)(.|\n)*(Legal.*</p>)";
            string LORVALIN_37_Pattern = @"(<p.*)(\W+)(.*)(\W+)(src.{2})(\w{5}\d{3}\.\w{3})(.\W+\w{5}=\w{4}\s\w{6}=\d{2}><.p>)";
            string LORVALIN_38_Pattern = @"(<html>)(.|\n)*(purple>)";
            string html_src = @"(src..)(\w+.?\w+)(.?)";

            // Directory part of the notice URL, ending in a slash. The image name found in the
            // page is appended to it.
            string CallORnotice = LORVALIN_California.Substring(0, LORVALIN_California.LastIndexOf(@"/") + 1);
            string CCA_Css = string.Empty;

            for (int i = 0; i < LORVALIN_Agreements.Count; i++)
            {
                // Change the font-size and font-type
                LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], size_Pattern, m => m.Groups[1].Value + @"10pt" + m.Groups[4].Value);
                // Replaces only the first family name and keeps a leading quote and the following
                // comma: font-family:Georgia, serif; becomes font-family:Arial, serif;.
                LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], pattern, m => m.Groups[1].Value + m.Groups[2].Value + @"Arial" + m.Groups[4].Value);

                // CALLOR Notice specific changes 
                if (i == 0)
                {
                    // html_src takes the first src attribute in the page. Its second group, such
                    // as logo.png, names the image that is downloaded to a local temp file.
                    CallORnotice += Regex.Match(LORVALIN_Agreements[i], html_src).Groups[2].Value;
                    string tempImage = GetContent(CallORnotice, false);
                    // The rebuilt notice keeps three pieces: the head from <html> through the last
                    // purple> in the page, the California Privacy section, and the paragraph
                    // holding the image, whose src is pointed at the local copy.
                    string call_Head = Regex.Match(LORVALIN_Agreements[i], LORVALIN_38_Pattern).Value;
                    string call_California = Regex.Match(LORVALIN_Agreements[i], LORVALIN_36_Pattern).Value;
                    string call_Privacy = Regex.Match(LORVALIN_Agreements[i], LORVALIN_37_Pattern).Value;
                    call_Privacy = Regex.Replace(call_Privacy, html_src, m => m.Groups[1].Value + tempImage + m.Groups[3].Value);
                    // Stored rather than written back, so entry 0 keeps the full edited page and
                    // this reduced copy is appended after the loop.
                    CCA_Css = call_Head + call_California + call_Privacy + @"</body></html>";
                }

                // CCA specific changes
                if (i == 1)
                {
                    // Runs after the 10pt pass, so a .s5 rule already reduced to font-size:10pt;
                    // matches here too and becomes 17pt.
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_1_Pattern, m => m.Groups[1].Value + m.Groups[2].Value + m.Groups[3].Value + "17" + m.Groups[5].Value);
                    // Greedy .* means the last 10 on the same line after .s9 becomes 11.
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_2_Pattern, m => m.Groups[1].Value + "11");

                    // Patterns 3 to 30 put a <br> line break before selected headings and
                    // paragraphs. Patterns 3 and 4 put it between the tag and the text. The rest
                    // put it before the match, which, with greedy .*, starts at the first opening
                    // tag of that kind on the line.
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_3_Pattern, m => m.Groups[1].Value + @"<br>" + m.Groups[2].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_4_Pattern, m => m.Groups[1].Value + @"<br>" + m.Groups[2].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_5_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_6_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_7_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_8_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_9_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_10_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_11_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_12_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_13_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_14_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_15_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_16_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_17_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_18_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_19_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_20_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_21_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_22_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_23_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_24_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_25_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_26_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_27_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_28_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_29_Pattern, m => @"<br>" + m.Groups[1].Value);
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_30_Pattern, m => @"<br>" + m.Groups[1].Value);

                    // The image URL is the agreement URL's directory plus the first .jpg src
                    // found. The downloaded temp file then replaces that src in every matching img
                    // tag.
                    string call_Head = LORVALIN_CCAgreement.Substring(0, LORVALIN_CCAgreement.LastIndexOf(@"/") + 1);
                    call_Head += Regex.Match(LORVALIN_Agreements[i], LORVALIN_33_Pattern).Groups[2].Value;
                    string fileName = GetContent(call_Head, false);

                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_33_Pattern, m => m.Groups[1].Value + fileName + m.Groups[3].Value);
                    // The #l15 rule's zero left padding becomes 10pt.
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_32_Pattern, m => m.Groups[1].Value + @"10" + m.Groups[3].Value);
                    
                }

                if (i == 2)
                {

                    // Appends border settings to the h1 rule.
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_34_Pattern, m => m.Groups[1].Value + " border-style: solid; border-color: black; border-width: px;");
                    // A 12 followed on the same line by pt and then Why, What or How becomes 14.
                    LORVALIN_Agreements[i] = Regex.Replace(LORVALIN_Agreements[i], LORVALIN_34_5_Pattern, m => @"14" + m.Groups[2].Value + m.Groups[3].Value);
                    // Keeps only the markup before the PRIVACY AND THE USE OF THIS WEBSITE heading
                    // and closes the page. Without that heading the whole page is kept and the
                    // closing tags are still appended.
                    LORVALIN_Agreements[i] = System.Text.RegularExpressions.Regex.Split(LORVALIN_Agreements[i], LORVALIN_35_Pattern)[0];
                    LORVALIN_Agreements[i] += @"</body></html>";

                }
            }

            // Fourth entry, added after the loop so the loop edits only the three fetched pages.
            LORVALIN_Agreements.Add(CCA_Css);
        }

        /// <summary>
        /// Bytes 250 to 255 are redrawn so that the 250 accepted values split evenly into 25 per
        /// digit; byte 137 gives digit 7. Draws come from the cryptographic generator.
        /// </summary>
        string GeneratePrintCode()
        {
            char[] pin = new Char[4];
            using (var random = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                var buffer = new byte[1];
                for (int i = 0; i < pin.Length; ++i)
                {
                    do
                    {
                        random.GetBytes(buffer);
                    } while (buffer[0] >= 250);
                    pin[i] = (char)('0' + buffer[0] % 10);
                }
            }
            return new string(pin, 0, pin.Length);
        }

        /// <summary>
        /// Uses a new HttpClient per call and returns the body only for a 2xx status, null
        /// otherwise. Network errors from SendAsync are not caught and reach the awaiting caller.
        /// </summary>
        internal static async Task<String> GetContent(String url)
        {
            String result = null;

            using (var client = new System.Net.Http.HttpClient())
            {
                var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, url);
                Logger.Log("GetContent: " + request.RequestUri);
                var message = await client.SendAsync(request);
                if (message.IsSuccessStatusCode)
                {
                    Logger.Log(String.Format("Successful Status Code: {0}", message.IsSuccessStatusCode));
                    result = await message.Content.ReadAsStringAsync();
                }
            }

            return result;
        }

        /// <summary>
        /// Downloads to disk and returns the local path, or null when the download throws. With pdf
        /// true the file keeps its URL name in the temp folder, so
        /// .../text_2_apply_privacy_notice.pdf lands at %TEMP%\text_2_apply_privacy_notice.pdf and
        /// replaces any earlier copy. With pdf false it goes to the fresh name from
        /// GetTempFileName. The directory and file checks afterwards only log.
        /// </summary>
        internal string GetContent(String url, bool pdf)
        {
            var file = url.Split(new[] { @"/" }, StringSplitOptions.None);
            String tempFileName = Path.Combine(Path.GetTempPath(), file[file.Length - 1]);
            var path = Path.GetTempFileName();
            try
            {
                using (WebClient client = new WebClient())
                {
                    Logger.Log("GetContent: " + url);
                    Logger.Log("GetContent: " + (pdf ? tempFileName : path));
                    client.DownloadFile(new Uri(url), pdf ? tempFileName : path);
                    Logger.Log("GetContent: Download Complete.");

                    if (!Directory.Exists(Path.GetDirectoryName(pdf ? tempFileName : path)))
                    {
                        Logger.Log("GetContent::Access Issue: " + (pdf ? tempFileName : path));
                    }
                    else if (!File.Exists(pdf ? tempFileName : path))
                    {
                        Logger.Log("GetContent::Download Issue: " + (pdf ? tempFileName : path));
                    }
                    else
                    {
                        Logger.Log(String.Format("GetContent::File Size: {0}", new FileInfo(pdf ? tempFileName : path).Length));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetContent: " + ex.Message);
                return null;
            }

            return pdf ? tempFileName : path;
        }

        /// <summary>
        /// Sends a browser-style user-agent header and trims surrounding whitespace. Unlike
        /// GetContent, errors are not caught, so a failed download throws to the caller.
        /// </summary>
        internal static string DownloadString(string url)
        {
            string result = null;

            var client = new WebClient();
            client.Headers.Add("user-agent", "Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:95.0) Gecko/20100101 Firefox/95.0");
            result = client.DownloadString(url);

            if (!String.IsNullOrEmpty(result))
            {
                result = result.Trim();
            }

            return result;
        }
    }
}
