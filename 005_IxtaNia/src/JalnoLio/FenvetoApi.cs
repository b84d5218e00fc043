using System;
using System.Runtime.Serialization;
using Extensions;
using IxtaNia.com.talmetro.trans;

namespace IxtaNia.JalnoLio
{
    /// <summary>
    /// The JalnoLio Finance (FENVETO) lender API, reached through the admin service's processAmff
    /// operation: each request is an ApiInfo (method, path under /api/, JSON data, and the
    /// merchant's location id as token) and the answer's status starts with "200" on success, its
    /// details holding the JSON reply. The terms, e-sign and contract steps each generate a
    /// document and then confirm it.
    /// </summary>
    internal static class FenvetoApi
    {
        /// <summary>The lender name of loans made by JalnoLio Finance itself.</summary>
        public const string JALNOLIOFINANCE = "JalnoLio Finance";

        /// <summary>The lender name of a retail installment sales agreement (contract terms, not loan terms).</summary>
        public const string RISA = "RISA";

        /// <summary>
        /// The admin service; pointed at staging when the tier 3 processor of type "AMFF" says so.
        /// </summary>
        public static UIDLLService GetService()
        {
            UIDLLService svc = new UIDLLService();

            var tier3Processor = DalvoNo.Settings.CreditApplicationProcessors?.Tier3?.Find(x => x.ApplicationType == CreditAppTypes.FENVETO);
            if (tier3Processor != null)
            {
                DalvoNo.AdjustForStagingSoap(tier3Processor.Value.Staging, svc);
            }
            return svc;
        }

        private static ApiInfo Post(string locationId, FenvetoApiPaths path, string data)
        {
            return new ApiInfo()
            {
                action = "POST",
                path = path.GetPath(),
                data = data,
                token = locationId
            };
        }

        /// <summary>"o" form, e.g. 2024-01-05T14:03:22.1234567-05:00; no time (MinValue) is sent as null.</summary>
        private static string Timestamp(DateTime time)
        {
            return time == DateTime.MinValue ? null : time.ToString("o");
        }

        #region Terms & Conditions

        [DataContract()]
        internal class GenerateTermsRequest
        {
            [DataMember()]
            internal string mobilePhone;
            /// <summary>True: the lender texts the terms to the mobile phone; false: only the PDF comes back (to print).</summary>
            [DataMember()]
            internal bool sendTerms;
            [DataMember()]
            internal string mobileVerifiedTimestamp;
        }

        [DataContract()]
        internal class GenerateTermsResponse
        {
            [DataMember()]
            internal bool success;
            [DataMember()]
            internal string appReqId;
            /// <summary>The terms document, base64 of a PDF.</summary>
            [DataMember()]
            internal string termsAndConditionsPdf;
            /// <summary>The code printed on the document; the applicant types it back to confirm.</summary>
            [DataMember()]
            internal int verificationCode;
        }

        public static ApiInfo GetGenerateTermsRequest(string locationId, string mobilePhone, bool sendTerms, DateTime mobileVerifiedTimestamp)
        {
            return Post(locationId, FenvetoApiPaths.GenerateTermsAndConditions, new GenerateTermsRequest()
            {
                mobilePhone = mobilePhone,
                sendTerms = sendTerms,
                mobileVerifiedTimestamp = Timestamp(mobileVerifiedTimestamp)
            }.ToJSON());
        }

        [DataContract()]
        internal class ConfirmTermsRequest
        {
            [DataMember()]
            internal string appReqId;
            [DataMember()]
            internal bool recurringDebits;
            [DataMember()]
            internal bool tcpaConsent;
            [DataMember()]
            internal string confirmedOn;
        }

        [DataContract()]
        internal class ConfirmTermsResponse
        {
            [DataMember()]
            internal bool success;
            [DataMember()]
            internal string message;
        }

        public static ApiInfo GetConfirmTermsRequest(string locationId, string appReqId, bool recurringDebits, bool tcpaConsent)
        {
            return Post(locationId, FenvetoApiPaths.ConfirmTermsAndConditions, new ConfirmTermsRequest()
            {
                appReqId = appReqId,
                recurringDebits = recurringDebits,
                tcpaConsent = tcpaConsent,
                confirmedOn = Timestamp(DateTime.Now)
            }.ToJSON());
        }

        #endregion

        #region eSign

        [DataContract()]
        internal class ApplicationRequest
        {
            [DataMember()]
            internal string applicationId;
            [DataMember()]
            internal string acknowledgedOn;
        }

        [DataContract()]
        internal class GenerateEsignResponse
        {
            [DataMember()]
            internal bool success;
            /// <summary>The agreement text, base64 of UTF-8.</summary>
            [DataMember()]
            internal string eSignAgreementText;
        }

        public static ApiInfo GetGenerateEsignRequest(string locationId, string applicationId)
        {
            return Post(locationId, FenvetoApiPaths.GenerateEsign, new ApplicationRequest() { applicationId = applicationId }.ToJSON());
        }

        public static ApiInfo GetConfirmEsignRequest(string locationId, string applicationId)
        {
            return Post(locationId, FenvetoApiPaths.ConfirmEsign,
                new ApplicationRequest() { applicationId = applicationId, acknowledgedOn = Timestamp(DateTime.Now) }.ToJSON());
        }

        #endregion

        #region Contract

        [DataContract()]
        internal class GenerateContractRequest
        {
            [DataMember()]
            internal string applicationId;
            /// <summary>True: the lender e-mails the contract to the customer; false: it comes back to print.</summary>
            [DataMember()]
            internal bool email;
        }

        [DataContract()]
        internal class GenerateContractResponse
        {
            [DataMember()]
            internal bool success;
            /// <summary>The contract, base64 of a PDF.</summary>
            [DataMember()]
            internal string contractPdf;
            /// <summary>Where the contract was e-mailed.</summary>
            [DataMember()]
            internal string customerEmail;
            [DataMember()]
            internal int verificationCode;
        }

        public static ApiInfo GetGenerateContractRequest(string locationId, string applicationId, bool email)
        {
            return Post(locationId, FenvetoApiPaths.GenerateContract, new GenerateContractRequest() { applicationId = applicationId, email = email }.ToJSON());
        }

        [DataContract()]
        internal class ConfirmContractRequest
        {
            [DataMember()]
            internal string applicationId;
            /// <summary>The customer's signature, base64 of a JPEG.</summary>
            [DataMember()]
            internal string signature;
            [DataMember()]
            internal string signedOn;
        }

        public static ApiInfo GetConfirmContractRequest(string locationId, string applicationId, string signatureImage64)
        {
            return Post(locationId, FenvetoApiPaths.ConfirmContract, new ConfirmContractRequest()
            {
                applicationId = applicationId,
                signature = signatureImage64,
                signedOn = Timestamp(DateTime.Now)
            }.ToJSON());
        }

        #endregion
    }
}
