/*
 * Posts JSON to a remote web API with a bearer token, and first fetches that token through an
 * OAuth password grant when the caller supplies none. AuthenticateAsync builds the grant request,
 * sends it with a Basic client header and takes access_token from the JSON reply. ExecutePostAsync
 * calls it, puts a Bearer header in its place and posts the payload as a StreamContent built by
 * GetStreamContent. Both methods share one static HttpClient and rewrite its default Authorization
 * header in turn, so the header left in place is whichever was set last. A failed post becomes an
 * exception, with XML error details copied into the message when the body has them.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using Extensions;

namespace IxtaNia.WebApi
{
    internal class WebApiController
    {
        #region Private Variables

        /// <summary>
        /// The token endpoint comes from application settings, and each secret below goes through
        /// SimpleAES.DecryptString every time a request is built.
        /// </summary>
        private static readonly string _t2aUrlOAuth = Properties.Settings.Default.IxtaNia_WebApi_OAuthToken;
        private static readonly string _usernameOAuth = "<OAUTH_CLIENT_ID>";
        private static readonly string _passwordOAuth = "<ENCRYPTED_OAUTH_CLIENT_SECRET>";
        private static readonly string _username = "apiuser@merchant.example";
        private static readonly string _password = "<ENCRYPTED_API_PASSWORD>";

        /// <summary>
        /// There is one client for the whole process, so default headers set on it stay in place
        /// across every call, and automatic decompression gives callers gzip or deflate bodies as
        /// plain text.
        /// </summary>
        private static HttpClient _httpClient = new HttpClient(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate });
        #endregion

        #region Public Enum

        public enum ApplicationType
        {
            TEXTTOAPPLY,
            TEXTTOPAY
        }

        #endregion

        #region Construction

        /// <summary>
        /// Runs once, before the class is first used, so every request, for tokens and data alike,
        /// advertises gzip and deflate support.
        /// </summary>
        static WebApiController()
        {
            //Decompress responses on the fly.
            _httpClient.DefaultRequestHeaders.Add("Accept-Encoding", "gzip, deflate");
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Used to obtain the OAuth access token for the target application.
        /// </summary>
        /// <param name="targetApp">Target application</param>
        /// <returns>The access token, or an empty string if none was returned.</returns>
        public async Task<string> AuthenticateAsync(ApplicationType targetApp)
        {
            //Get this out of the way.
            string token = string.Empty;



            // Both application types share one branch, so targetApp does not change the request;
            // any other value leaves the token empty.
            switch (targetApp)
            {
                case ApplicationType.TEXTTOPAY:
                case ApplicationType.TEXTTOAPPLY:
                    {
                        //Oauth requires a different API key.
                        string json = new TextToApplyOAuthRequest
                        {
                            username = _username,
                            password = SimpleAES.DecryptString(_password),
                            scope = "client",
                            grant_type = "password"
                        }.ToJson();

                        //Better to do this on each run, in case the key value changes between authentication attempts.
                        if (_httpClient.DefaultRequestHeaders.Contains("Authorization"))
                        {
                            // Remove comes before Add because Add would otherwise append a second
                            // Authorization value to the shared defaults, and ExecutePostAsync may
                            // have left a Bearer header there.
                            _httpClient.DefaultRequestHeaders.Remove("Authorization");
                        }
                        // The Basic credential is the client id and the decrypted secret joined by
                        // a colon, ASCII-encoded and then Base64-encoded.
                        _httpClient.DefaultRequestHeaders.Add("Authorization", "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(_usernameOAuth + ":" + SimpleAES.DecryptString(_passwordOAuth))));

                        // If the status is not a success, EnsureSuccessStatusCode throws
                        // HttpRequestException; when this method was called from ExecutePostAsync,
                        // that method logs the exception and rethrows it.
                        var response = await _httpClient.PostAsync(_t2aUrlOAuth, new StringContent(json, Encoding.UTF8, "application/json")).ConfigureAwait(false);
                        {
                            //Make sure this is not an HTTP error code!
                            response.EnsureSuccessStatusCode();

                            var tokenResponse = new TextToApplyOAuthResponse();

                            var contents = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                            // A null result leaves the token empty, and ExecutePostAsync treats an
                            // empty token as a failure and throws.
                            tokenResponse = tokenResponse.FromJson<TextToApplyOAuthResponse>(contents);

                            if (null != tokenResponse)
                            {
                                //OAuth token.
                                token = tokenResponse.access_token;
                            }
                        }
                        break;
                    }
            }

            //Return the token.
            return token;
        }


        /// <summary>
        /// Returns null without sending anything when the payload or url is null or empty.
        /// Otherwise it returns the response only when the status is a success and throws on every
        /// other path. A supplied authToken skips authentication entirely.
        /// </summary>
        public async Task<HttpResponseMessage> ExecutePostAsync(string jsonPayload, string url, string authToken = null)
        {
            if (string.IsNullOrEmpty(jsonPayload))
            {
                Logger.Error("WebApiController::ExceutePostAsync:: A JSON payload is required in order to POST.");
                return null;
            }

            if (string.IsNullOrEmpty(url))
            {
                Logger.Error("WebApiController::ExceutePostAsync:: A URI endpoint is required in order to POST.");
                return null;
            }

            var _authToken = authToken;
            if (string.IsNullOrEmpty(_authToken))
            {
                //First, obtain the OAuth token and send it.
                try
                {
                    // Always authenticates as TEXTTOPAY, though AuthenticateAsync treats both
                    // types alike; a bare throw keeps the original stack trace after the error is
                    // logged.
                    _authToken = await AuthenticateAsync(ApplicationType.TEXTTOPAY).ConfigureAwait(false);
                }
                catch (System.Exception ex)
                {
                    Logger.Error("WebApiController::ExceutePostAsync:: Unable to authenticate (OAuth) with the remote server: " + ex.Message);
                    throw;
                }
            }

            // An empty token here means authentication returned no access_token, so control falls
            // through to the final throw.
            if (!string.IsNullOrEmpty(_authToken))
            {

                if (_httpClient.DefaultRequestHeaders.Contains("Authorization"))
                {
                    _httpClient.DefaultRequestHeaders.Remove("Authorization");
                }
                _httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + _authToken);

                //Send the request

                //Compression not supported by the remote server.
                var response = await _httpClient.PostAsync(url, GetStreamContent(jsonPayload))
                    .ConfigureAwait(false);
                {
                    // Error bodies are parsed as XML. The first Error element supplies statusCode,
                    // description, message and details, and any missing child shows as an empty
                    // string in the thrown message.
                    if (!response.IsSuccessStatusCode)
                    {
                        var responseContent = await response.Content.ReadAsStringAsync()
                            .ConfigureAwait(false);
                        var xmlDocument = new XmlDocument();
                        xmlDocument.XmlResolver = null;
                        xmlDocument.LoadXml(responseContent);

                        //If it's an XML, parse out the error contents.
                        XmlNode errorNode = xmlDocument?
                            .GetElementsByTagName("Error")[0];

                        if (errorNode != null)
                        {
                            var errorCode = errorNode["statusCode"]?.InnerText;
                            var errorDescription = errorNode["description"]?.InnerText;
                            var errorMessage = errorNode["message"]?.InnerText;
                            var errorDetails = errorNode["details"]?.InnerText;

                            throw new Exception($"WebApiController::ExecutePostAsync:: Code:{errorCode ?? ""}, Error:{errorDescription ?? ""}, Reason:{errorMessage ?? ""}:{errorDetails ?? ""}");
                        }

                        // Reached when the body parses but holds no Error element.
                        throw new Exception($"WebApiController::ExecutePostAsync::Response Code Does Not Indicate Success");
                    }

                    return response;
                }
            }

            throw new Exception($"WebApiController::ExecutePostAsync:: Unable to retrieve OAuth token.");
        }

        /// <summary>
        /// Wraps the UTF-8 bytes of the payload in a StreamContent typed application/json. The only
        /// caller uses the default compress=false path.
        /// </summary>
        private static StreamContent GetStreamContent(string jsonPayload, bool compress=false)
        {
            byte[] uncompressedBytes = Encoding.UTF8.GetBytes(jsonPayload);
            MemoryStream ms = new MemoryStream();

            if (compress)
            {
                // leaveOpen keeps ms usable after the GZip stream is disposed. Disposing is what
                // writes the final compressed block, so the rewind has to come after the using
                // block.
                using (var compressionStream = new GZipStream(
                    ms, CompressionMode.Compress, leaveOpen: true))
                {
                    compressionStream.Write(uncompressedBytes, 0, uncompressedBytes.Length);
                }

                //Rewind the stream.
                ms.Position = 0;
            }
            else
            {
                // The uncompressed path swaps the empty stream for one over the bytes, already at
                // position zero, so no rewind is needed.
                ms = new MemoryStream(uncompressedBytes);
            }

            var streamContent = new StreamContent(ms);
            streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            if (compress)
            {
                // Content-Encoding is declared only when the body was actually gzipped.
                streamContent.Headers.ContentEncoding.Add("gzip");
            }
            return streamContent;
        }
        #endregion

        #region Companion Objects

        /// <summary>
        /// Holds the password-grant fields that AuthenticateAsync sets and serialises with ToJson;
        /// there scope is set to client and grant_type to password.
        /// </summary>
        public class TextToApplyOAuthRequest
        {
            public string username { get; set; }
            public string password { get; set; }
            public string scope { get; set; }
            public string grant_type { get; set; }
        }

        /// <summary>
        /// AuthenticateAsync reads only access_token from this reply, after deserialising it with
        /// FromJson.
        /// </summary>
        public class TextToApplyOAuthResponse
        {
            public string[] scope { get; set; }
            public string client_id { get; set; }
            public object[] user_allowed_locations { get; set; }
            public string access_token { get; set; }
        }

        #endregion
    }
}
