using System;
using System.Net;

namespace SecurePostListener
{
    /// <summary>
    /// The web client of the token request: a WebClient whose requests give up after the
    /// listener's connect timeout instead of the framework's default.
    /// </summary>
    internal class FMWebClient : WebClient
    {
        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Constants.TIME_CONNECT_TIMEOUT;
            return request;
        }
    }
}
