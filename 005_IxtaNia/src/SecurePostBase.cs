using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace IxtaNia
{
    /// <summary>
    /// The gateway transport every transaction class builds on. A request is an action plus the
    /// merchant's credentials and the fields a subclass adds with AddPostParam; MakeWebRequest
    /// sends them as one form POST (application/x-www-form-urlencoded) to the gateway URL and
    /// parses the answer, "key=value" lines, into Result.
    /// </summary>
    internal abstract class SecurePostBase
    {
        protected string m_sATSID = string.Empty;
        protected string m_sSubID = string.Empty;
        protected string m_sMerchantPIN = string.Empty;
        protected string m_sUrl = string.Empty;

        /// <summary>
        /// The fields of the request being built, in the order they were added. A key added twice
        /// is sent twice.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> _postParams = new List<KeyValuePair<string, string>>();

        protected SecurePostResult _result;

        public SecurePostBase()
            : this(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL) { }

        public SecurePostBase(string atsId, string subId, string merchantPin, string url)
        {
            m_sATSID = atsId ?? string.Empty;
            m_sSubID = subId ?? string.Empty;
            m_sMerchantPIN = merchantPin ?? string.Empty;
            m_sUrl = url ?? string.Empty;
        }

        /// <summary>The merchant's gateway account, sub account, PIN and the gateway URL this request uses.</summary>
        internal string ATSID => m_sATSID;
        internal string SubID => m_sSubID;
        internal string MerchantPIN => m_sMerchantPIN;
        internal string Url => m_sUrl;

        /// <summary>The parsed answer of the last request; null until a request has been made.</summary>
        public SecurePostResult Result => _result;

        /// <summary>The answer text of the last request, as the gateway sent it.</summary>
        public string RawResponse { get; protected set; }

        /// <summary>The reason the last request could not be made or read; empty when it went through.</summary>
        public string LastError { get; protected set; } = string.Empty;

        public bool Error => !string.IsNullOrEmpty(LastError);

        #region Request building

        /// <summary>
        /// Starts a new request for the action: earlier fields are dropped and the action and the
        /// merchant's credentials go first.
        /// </summary>
        protected virtual void InitPostParams(string action)
        {
            _postParams.Clear();
            AddPostParam("action", action);
            AddPostParam("acctid", m_sATSID);
            AddPostParam("subid", m_sSubID);
            AddPostParam("merchantpin", m_sMerchantPIN);
        }

        /// <summary>A null value is sent as an empty field.</summary>
        protected void AddPostParam(string key, string value)
        {
            if (string.IsNullOrEmpty(key))
                return;
            _postParams.Add(new KeyValuePair<string, string>(key, value ?? string.Empty));
        }

        /// <summary>True when the request being built already carries the key (case-insensitive).</summary>
        protected bool HasPostParam(string key)
        {
            return _postParams.Exists(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        protected bool ProcessAction(string action)
        {
            InitPostParams(action);
            return MakeWebRequest();
        }

        /// <summary>
        /// Posts the request built since InitPostParams. True when the gateway answered; the answer
        /// (approved or declined) is then in Result. False when it could not be reached or answered
        /// with an HTTP error; LastError says why and Result is empty.
        /// </summary>
        protected bool MakeWebRequest()
        {
            LastError = string.Empty;
            RawResponse = null;
            _result = null;

            if (string.IsNullOrEmpty(m_sUrl))
            {
                LastError = "No gateway URL is configured";
                _result = new SecurePostResult();
                return false;
            }

            StringBuilder body = new StringBuilder();
            foreach (KeyValuePair<string, string> p in _postParams)
            {
                if (body.Length > 0)
                    body.Append('&');
                body.Append(HttpUtility.UrlEncode(p.Key)).Append('=').Append(HttpUtility.UrlEncode(p.Value));
            }

            try
            {
                Logger.Trace("SecurePost {0} -> {1}", GetPostParam("action"), m_sUrl);
                byte[] data = Encoding.UTF8.GetBytes(body.ToString());
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_sUrl);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    RawResponse = reader.ReadToEnd();

                _result = new SecurePostResult(RawResponse);
                return true;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                Logger.Error("SecurePost request failed: " + ex.Message);
                _result = new SecurePostResult();
                return false;
            }
        }

        private string GetPostParam(string key)
        {
            foreach (KeyValuePair<string, string> p in _postParams)
                if (p.Key == key)
                    return p.Value;
            return null;
        }

        #endregion

        #region File and image helpers

        /// <summary>Returns the full path of an existing file; throws when it is missing.</summary>
        protected string TestFile(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                throw new FileNotFoundException("File not found", filename);
            return Path.GetFullPath(filename);
        }

        /// <summary>The file's bytes as upper-case hex, or an empty string when there is no file.</summary>
        protected static string HexEncodeFile(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                return string.Empty;
            return HexEncode(File.ReadAllBytes(filename));
        }

        /// <summary>The file's bytes as upper-case hex; when it cannot be read, null with the reason in error.</summary>
        public static string HexEncodeFile(string filename, out string error)
        {
            error = null;
            try
            {
                return HexEncode(File.ReadAllBytes(filename));
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Converts an image (a signature .tif) to a JPEG no larger than 800x400 (or 400x200 when
        /// not larger) and returns it hex encoded.
        /// </summary>
        protected string ResizeHexEncodeFile(string filename, bool larger)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                return string.Empty;
            Size max = larger ? new Size(800, 400) : new Size(400, 200);
            using (Image img = Image.FromFile(filename))
            using (Bitmap original = new Bitmap(img))
            using (Bitmap resized = LimitImageDimensions(original, max))
            using (MemoryStream ms = new MemoryStream())
            {
                resized.Save(ms, ImageFormat.Jpeg);
                return HexEncode(ms.ToArray());
            }
        }

        private static string HexEncode(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>The file's bytes as base64, or an empty string when there is no file.</summary>
        public static string Base64Encode(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                return string.Empty;
            return Convert.ToBase64String(File.ReadAllBytes(filename));
        }

        /// <summary>
        /// A copy of the image scaled down, keeping its proportions, to fit within the size. An image
        /// that already fits is copied at its own size.
        /// </summary>
        public static Bitmap LimitImageDimensions(Bitmap original, Size max)
        {
            double factor = Math.Min(1.0, Math.Min((double)max.Width / original.Width, (double)max.Height / original.Height));
            int width = Math.Max(1, (int)(original.Width * factor));
            int height = Math.Max(1, (int)(original.Height * factor));
            Bitmap resized = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(resized))
            {
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(original, 0, 0, width, height);
            }
            return resized;
        }

        /// <summary>
        /// Writes a copy of the image file, limited to 800x400, in the format given, to a temp file
        /// (recorded in TempFiles) and returns its name. No file gives an empty string.
        /// </summary>
        public static string LimitImageDimensions(string filename, ImageFormat format)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                return string.Empty;
            string outName = Path.GetTempFileName() + TempFiles.TempIdentifier;
            using (Image img = Image.FromFile(filename))
            using (Bitmap original = new Bitmap(img))
            using (Bitmap resized = LimitImageDimensions(original, new Size(800, 400)))
                resized.Save(outName, format);
            TempFiles.Files.Add(outName);
            return outName;
        }

        #endregion

        #region Codes and descriptions

        /// <summary>
        /// The gateway's card-type code for a full card or credit-application name, e.g. "Synchrony
        /// Car Care" or "NorleTra" gives "GEMY". A code, or a name with no code, is returned as given.
        /// </summary>
        protected string GetCCTypeCodeFromFullName(string fullName)
        {
            if (string.IsNullOrEmpty(fullName))
                return fullName;
            foreach (KeyValuePair<string, string> app in CreditAppTypes.CreditAppDescriptions)
            {
                if (string.Equals(app.Key, fullName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(app.Value, fullName, StringComparison.OrdinalIgnoreCase))
                    return app.Key;
            }
            switch (fullName)
            {
                case CCPaymentTypes.NorleTra: return CreditAppTypes.NorleTra;
                case CCPaymentTypes.QUASADEX: return CreditAppTypes.QUASADEX;
                case CCPaymentTypes.ServiceCentral: return CreditAppTypes.ServiceCentral;
                case CCPaymentTypes.ComenityCapital: return CreditAppTypes.ComenityCapital;
                case CCPaymentTypes.Cydetec: return CreditAppTypes.Cydetec;
                case CCPaymentTypes.Genesis: return CreditAppTypes.Genesis;
            }
            return fullName;
        }

        /// <summary>
        /// The reason text carried in a decline auth code: "DECLINED:1000500001:Card expired:" and
        /// "DECLINED:Card expired" both give "Card expired". A code with no reason part gives the
        /// code itself.
        /// </summary>
        public static string GetDeclineReason(string authCode)
        {
            if (string.IsNullOrEmpty(authCode))
                return string.Empty;
            string[] parts = authCode.Split(':');
            if (parts.Length < 2)
                return authCode.Trim();
            for (int i = parts.Length - 1; i >= 1; i--)
            {
                string part = parts[i].Trim();
                if (part.Length > 0 && !Regex.IsMatch(part, "^[0-9]+$"))
                    return part;
            }
            return authCode.Trim();
        }

        /// <summary>The display name of a transaction type, e.g. PreAuth gives "Pre Auth".</summary>
        public static string TransactionTypeDescription(TransactionTypes type)
        {
            switch (type)
            {
                case TransactionTypes.Refund: return "Return";
                case TransactionTypes.EBTBalanceInquiry: return "EBT Balance Inquiry";
            }
            return Regex.Replace(type.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }

        #endregion
    }
}
