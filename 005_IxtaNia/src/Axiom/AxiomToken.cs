/*
 * Obtains a bearer token by POSTing a JSON credential object to a URL from application settings,
 * and keeps it in static fields so every caller in the process shares one token. GetToken drops
 * the cached token once it is more than 23 hours old and requests a new one only when none is
 * held. It passes the response bytes to ParseToken, which reads the JSON through an XML view and
 * returns the text of a token element, or null after logging. Rev builds the JSON key names used
 * in the request body.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Xml;

namespace IxtaNia.Axiom
{
    // Obtains and caches an Authorization API token.
    internal class AxiomToken
    {
        private static readonly string Url = Properties.Settings.Default.IxtaNia_Axiom_Token;
        /// <summary>
        /// The three entries of each array are joined in order, with nothing between them, to form
        /// one value in the request body.
        /// </summary>
        private static readonly string[] I = new string[] { "CLIENT_ID_PLACEHOLDER", "", "" };
        private static readonly string[] S = new string[] { "CLIENT_SECRET_PLACEHOLDER", "", "" };

        private static string Token = null;
        /// <summary>
        /// MinValue means no token has been received yet, which skips the age check below.
        /// </summary>
        private static DateTime TokenCreated = DateTime.MinValue;

        // Retrieved cached token or obtains a fresh token.
        public static async Task<string> GetToken()
        {
            if (TokenCreated > DateTime.MinValue)
            {
                // Expire the cached token after 23 hours.
                if ((DateTime.Now - TokenCreated).TotalHours > 23)
                {
                    // Example: a token stored at 08:00 is dropped on a call at 07:30 the next day,
                    // since 23.5 hours exceeds 23.
                    Token = null;
                }
            }

            if (String.IsNullOrEmpty(Token))
            {
                var request = WebRequest.CreateHttp(Url);
                request.Accept = "application/json";
                request.KeepAlive = false;
                request.ContentType = "application/json";
                request.Method = "POST";

                // Disposing the writer closes the request stream, which has to happen before the
                // response is awaited.
                using (var jsonWriter = new StreamWriter(request.GetRequestStream()))
                {
                    var credentials = String.Format(
                        "{{\"{0}\":\"{1}{2}{3}\", \"{4}\":\"{5}{6}{7}\"}}",
                        Rev("di"), I[0], I[1], I[2],
                        Rev("terces"), S[0], S[1], S[2]
                    );
                    jsonWriter.Write(credentials);
                }
                // HttpWebRequest raises WebException for error status codes, so those reach the
                // caller as exceptions rather than the else branch.
                using (var rsp = await request.GetResponseAsync())
                {
                    if (((HttpWebResponse)rsp).StatusCode == HttpStatusCode.OK)
                    {
                        using (var body = rsp.GetResponseStream())
                        {
                            var content = new MemoryStream();
                            await body.CopyToAsync(content);
                            // The timestamp is set even if ParseToken returns null, but the
                            // IsNullOrEmpty check above still triggers a new request on the next
                            // call.
                            TokenCreated = DateTime.Now;
                            Token = ParseToken(content.ToArray());
                        }
                    }
                    else
                    {
                        Logger.Error("Axiom:GetToken:HttpStatusCode" + ((HttpWebResponse)rsp).StatusCode.ToString());
                    }
                }
            }
            return Token;
        }

        private static string ParseToken(byte[] content)
        {
            string token = null;
            // The JSON reader exposes object members as XML elements named after their keys, so
            // "//token" finds a token member at any nesting depth.
            var jsonReader = JsonReaderWriterFactory.CreateJsonReader(content, new XmlDictionaryReaderQuotas());
            var xml = new XmlDocument();
            try
            {
                xml.Load(jsonReader);
                var node = xml.SelectSingleNode("//token");
                if (node != null)
                {
                    token = node.InnerText;
                }
                else
                {
                    node = xml.SelectSingleNode("//message");
                    if (node != null)
                    {
                        Logger.Error("Axiom:ParseToken" + node.InnerText);
                    }
                    else
                    {
                        Logger.Error("Axiom:ParseToken" + xml.OuterXml);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ParseResponse:" + ex.Message);
            }
            return token;
        }

        // Reverse a string (for credential encoding).
        private static string Rev(string value)
        {
            var sArr = value.ToCharArray();
            Array.Reverse(sArr);
            return new string(sArr);
        }
    }
}
