using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Runtime.Serialization.Json;

namespace IxtaNia.CreditFacility.TextToApply
{
    class TextToApplyToken
    {

        private static readonly string Url            = "https://apply.lender.example/text2apply/oauth/token";
        private static readonly string AuthUsername   = "<CLIENT_ID>";
        private static readonly string AuthPwd        = "<ENCRYPTED_CLIENT_SECRET>";
        private static readonly string Username       = "<SERVICE_USERNAME>";
        private static readonly string Pwd            = "<ENCRYPTED_SERVICE_PASSWORD>";

        //used for caching
        private static string Token = null;
        private static DateTime TokenExpiry = DateTime.MaxValue;

        public static string GetToken()
        {
            // Token stays null when a sign-in fails or the response has no access_token, so each
            // later call signs in again; once a token is stored it is returned until the expires_in
            // time sent with it passes, or for the life of the process when none is sent.
            if (string.IsNullOrEmpty(Token) || DateTime.UtcNow >= TokenExpiry)
            {
                // Create a request using a URL that can receive a post.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);

                // content type
                request.ContentType = ((string)("application/json"));
                request.Accept = "application/json";

                //set auth
                request.Headers.Add( "Authorization", "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(AuthUsername + ":" + SimpleAES.DecryptString(AuthPwd))));

                request.Method = "POST";

                //Json attributed we neeto pass.
                using (StreamWriter stream = new StreamWriter(request.GetRequestStream()))
                {
                    // The values are joined in without escaping, so a quote or backslash in the
                    // decrypted password would break the JSON body.
                    string JsonInfo = "{\"username\":\"" + Username + "\",\"password\":\"" + SimpleAES.DecryptString(Pwd) + "\",\"scope\":\"client\",\"grant_type\":\"password\"}";
                    stream.Write(JsonInfo);
                }

                //get the response and parse out the token.
                using (WebResponse response = request.GetResponse())
                {
                    // GetResponse throws a WebException for error statuses, so this branch only
                    // sees other non-200 success codes such as 201 or 204, which leave Token
                    // unset.
                    if ( ((HttpWebResponse)response).StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        using (Stream stream = response.GetResponseStream())
                        {
                            MemoryStream mem = new MemoryStream();
                            stream.CopyTo(mem);
                            Token =  ParseToken(mem.ToArray());
                        }
                    }
                    else
                    {
                        Logger.Error("TextToApplyToken:GetToken:HttpStatusCode::" + ((HttpWebResponse)response).StatusCode.ToString());
                    }
                }
            }
            return Token;
        }

        private static string ParseToken(byte[] content)
        {
            string retVal = null;
            // The JSON reader maps the response to XML elements, so {"access_token":"abc"} becomes
            // an access_token element under root and the XPath below finds it at any depth.
            var reader      = JsonReaderWriterFactory.CreateJsonReader(content, new XmlDictionaryReaderQuotas());
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(reader);
                //get the access token
                XmlNode accessToken = doc.SelectSingleNode(@"//access_token");
                if (accessToken != null)
                {
                    retVal = accessToken.InnerText;
                    XmlNode expiresIn = doc.SelectSingleNode(@"//expires_in");
                    long seconds;
                    TokenExpiry = (expiresIn != null && long.TryParse(expiresIn.InnerText, out seconds)) ? DateTime.UtcNow.AddSeconds(seconds) : DateTime.MaxValue;
                }
                else
                {
                    Logger.Error("TextToApplyToken:ParseToken::" + doc.OuterXml);
                }
            }
            catch(Exception ex)
            {
                // Parse errors are logged and swallowed, so the caller gets null rather than an
                // exception.
                Logger.Error("TextToApplyToken:ParseToken::" + ex.Message);
            }
            return retVal;
        }

    }
}
