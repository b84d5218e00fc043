/*
 * Builds a configured SOAP service client, sends a fixed terms-and-conditions notice to an
 * applicant by SMTP email or by SMS, and builds ApiInfo descriptors for the lender's REST calls
 * (terms, eSign, contract, signature upload, identifications and address verification). The email
 * senders share one static account setting and report failure by returning an error string or
 * false instead of throwing. The SMS senders share one message template and create their own
 * UIDLLService for each call. The request builders send nothing themselves: each one sets an HTTP
 * verb, a path from GardaTroApiPaths, an optional JSON body made by ToJSON, and the location id as
 * the token. The nested DataContract classes define those JSON bodies and the response shapes.
 */
using IxtaNia.com.talmetro.trans;
using Extensions;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;

namespace IxtaNia.GardaTro
{
    internal class GardaTroApi
    {
        #region Factory Methods
        /// <summary>
        /// Creates a new SOAP client and looks in the settings for a tier 3 processor whose
        /// ApplicationType is "EZPY". The ?. chain yields null when the settings, the processor
        /// list or the Tier3 list is missing.
        /// </summary>
        public static UIDLLService GetService()
        {
            //Get web service endpoint
            UIDLLService svc = new UIDLLService();

            // Look up the tier 3 GardaTro processor
            var tier3Processor = DalvoNo.Settings.CreditApplicationProcessors?.Tier3?.Find(x => x.ApplicationType == "EZPY");
            if (tier3Processor != null)
            {
                // Passes that entry's Staging value to DalvoNo.AdjustForStagingSoap, which
                // receives the client so it can point it at staging. When the lookup yields null,
                // the client keeps its default setup.
                DalvoNo.AdjustForStagingSoap(tier3Processor.Value.Staging, svc);
            }
            return svc;
        }
        #endregion

        #region Terms & Conditions Api Methods
        /// <summary>
        /// The subject and body are shared by the async and the blocking email paths, so both send
        /// identical text.
        /// </summary>
        private static readonly string TermsAndConditionsSubject = "GardaTro Terms and Conditions";
        private static readonly string TermsAndConditionsBody = "To continue your application with GardaTro Finance please review the State Law Disclosures and Terms and Conditions of this Credit Application attached to this email.";
        /// <summary>
        /// Returns null when the mail went out, otherwise the exception text from SendEmailAsync.
        /// </summary>
        public static async Task<string> SendTermsAndConditionsEmailAsync(string to, string filename)
        {
            return await SendEmailAsync(to, TermsAndConditionsSubject, TermsAndConditionsBody, filename);
        }
        /// <summary>
        /// A static initializer runs once, on first use of the class, so this reference is captured
        /// once. Replacing MerchantTermsEmailInfo in the settings later is not seen by these
        /// methods.
        /// </summary>
        static EmailInfo _emailAcctInfo = DalvoNo.Settings.MerchantTermsEmailInfo;
        /// <summary>
        /// The error stays null only if every step succeeds. The inner catch covers the send
        /// itself. The outer catch covers client creation, password decryption, message
        /// construction and loading the attachment file.
        /// </summary>
        private static async Task<string> SendEmailAsync(string to, string subject, string body, string filename)
        {
            string error = null;
            try
            {
                using (SmtpClient client = new SmtpClient(_emailAcctInfo.Server, _emailAcctInfo.Port))
                {
                    Logger.Debug("SendReceiptEmail: Server({0}), Port({1})", client.Host, client.Port);

                    var userCredentials = new NetworkCredential(_emailAcctInfo.Sender, SimpleAES.DecryptString(_emailAcctInfo.Password));
                    // Logs a run of asterisks instead of the password. For example, an 8-character
                    // password logs "********", and an empty one logs a single "*" because PadLeft
                    // never shortens a string.
                    Logger.Debug("SendReceiptEmail: UserName({0}), Password({1})", userCredentials.UserName, "*".PadLeft(userCredentials.Password.Length, '*'));

                    client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    // This must come before the Credentials assignment, because setting
                    // UseDefaultCredentials to false clears Credentials on SmtpClient.
                    client.UseDefaultCredentials = false;
                    client.EnableSsl = true;
                    client.Credentials = userCredentials;

                    // The MailMessage constructor throws on an empty or malformed address, and the
                    // outer catch receives that exception. Disposing the message also disposes its
                    // attachments, which releases the file.
                    using (MailMessage message = new MailMessage(_emailAcctInfo.Sender, to))
                    {
                        message.Subject = subject;
                        Logger.Debug("Subject: '{0}'", message.Subject);
                        message.Body = body;
                        if (!string.IsNullOrEmpty(filename))
                        {
                            // Create and add MIME compliant attachment to email
                            Attachment attachment = new Attachment(filename);
                            // The recipient sees this fixed name whatever the source file is
                            // called. The blocking path keeps the file's own name.
                            attachment.Name = "GardaTro_TermsAndConditions.pdf";
                            message.Attachments.Add(attachment);
                        }
                        try
                        {
                            Logger.Debug("Sending Email...");
                            // Awaiting here means a send failure surfaces inside this try and
                            // lands in the inner catch, not in the caller.
                            await client.SendMailAsync(message);
                            Logger.Debug("Email sent!");
                        }
                        catch (Exception ex)
                        {
                            error = ex.ToString();
                            Logger.Error("GardaTroApi:SendMailAsync:Exception: {0}", error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                Logger.Error("GardaTroApi:SendEmailAsync:Exception: {0}", error);
            }

            return error;
        }

        /// <summary>
        /// The blocking counterpart reduces the outcome to a bool, so the exception text reaches
        /// only the log.
        /// </summary>
        public static bool SendTermsAndConditionsEmail(string to, string filename)
        {
            return SendEmail(to, TermsAndConditionsSubject, TermsAndConditionsBody, filename);
        }
        private static bool SendEmail(string to, string subject, string body, string filename)
        {
            string error = null;
            try
            {
                using (SmtpClient client = new SmtpClient(_emailAcctInfo.Server, _emailAcctInfo.Port))
                {
                    Logger.Debug("SendReceiptEmail: Server({0}), Port({1})", client.Host, client.Port);

                    var userCredentials = new NetworkCredential(_emailAcctInfo.Sender, SimpleAES.DecryptString(_emailAcctInfo.Password));
                    Logger.Debug("SendReceiptEmail: UserName({0}), Password({1})", userCredentials.UserName, "*".PadLeft(userCredentials.Password.Length, '*'));

                    client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    client.UseDefaultCredentials = false;
                    client.EnableSsl = true;
                    client.Credentials = userCredentials;

                    // This constructor overload sets the subject and body at the same time as the
                    // addresses.
                    using (MailMessage message = new MailMessage(_emailAcctInfo.Sender, to, subject, body))
                    {
                        Logger.Debug("Subject: '{0}'", message.Subject);
                        if (!string.IsNullOrEmpty(filename))
                        {
                            // Create and add MIME compliant attachment to email
                            Attachment attachment = new Attachment(filename);
                            message.Attachments.Add(attachment);
                        }
                        try
                        {
                            Logger.Debug("Sending...");
                            client.Send(message);
                            Logger.Debug("Message sent!");
                        }
                        catch (Exception ex)
                        {
                            error = ex.ToString();
                            Logger.Error("GardaTroApi:Send:Exception: {0}", error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.ToString();
                Logger.Error("GardaTroApi:SendEmail:Exception: {0}", error);
            }

            // Returns true only when neither catch recorded an error.
            return (string.IsNullOrEmpty(error));

        }

        /// <summary>
        /// Returns before the SMS is delivered, and the caller gets no result. The outcome is only
        /// logged by Svc_sendSmsMessageCompleted.
        /// </summary>
        public static void SendTermsAndConditionsSMSAsync(string phone, string url)
        {
            string msg = BuildMessage(url);
            Logger.Debug("Phone: " + phone + ", Message: " + msg);

            // The pin is sent empty because this message carries a link, not a code.
            SendSMSAsync(new PhoneMessageInfo { phonenumber = phone, pin = string.Empty, message = msg });
        }

        private static void SendSMSAsync(PhoneMessageInfo phoneMessageInfo)
        {
            try
            {
                UIDLLService svc = new UIDLLService();
                // The handler is attached before the call starts so the completion cannot be
                // missed. A fresh service per call keeps handlers from piling up on a shared
                // instance.
                svc.sendSmsMessageCompleted += Svc_sendSmsMessageCompleted;

                Logger.Debug("Sending SMS message...");
                // This call returns at once. The catch below covers only setup errors, and
                // failures during the call arrive later through e.Error.
                svc.sendSmsMessageAsync(phoneMessageInfo);

            }
            catch (Exception ex)
            {
                Logger.Error("GardaTroApi:SendSMSAsync:Exception: {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Checks the outcomes in order: cancellation, then a transport or service error, then the
        /// reply status.
        /// </summary>
        private static void Svc_sendSmsMessageCompleted(object sender, sendSmsMessageCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                Logger.Log("sendSmsMessageCompleted: Text message cancelled!");
            }
            else
            {
                if (e.Error != null)
                {
                    Logger.Error("sendSmsMessageCompleted: " + e.Error.ToString());
                }
                else
                {
                    // A null Result is treated as sent. Any non-null result whose status lacks
                    // "Accepted" is logged as unsuccessful.
                    if ((e.Result != null) && (!e.Result.status.Contains("Accepted")))
                    {
                        Logger.Log("sendSmsMessageCompleted: Text message unsuccessful!");
                    }
                    else
                    {
                        Logger.Debug("SMS message sent!");
                    }
                }
            }
        }

        /// <summary>
        /// Blocks until the service replies. Exceptions from SendSMS are not caught here and reach
        /// the caller. A null response leaves ret true. A response with status "Accepted" gives
        /// true, while "Rejected" or an empty status gives false.
        /// </summary>
        public static bool SendTermsAndConditionsSMS(string phone, string url)
        {
            bool ret = true;

            string msg = BuildMessage(url);
            Logger.Debug("Phone: " + phone + ", Message: " + msg);

            PhoneMessageInfo phoneMessageInfo = new PhoneMessageInfo();
            phoneMessageInfo.phonenumber = phone;
            phoneMessageInfo.pin = string.Empty;
            phoneMessageInfo.message = msg;

            Logger.Debug("Sending...");
            responseDetails rsp = SendSMS(phoneMessageInfo);
            Logger.Debug("Message sent!");

            if (rsp != null)
            {
                ret &= !string.IsNullOrEmpty(rsp.status) && rsp.status.Contains("Accepted");
            }

            return ret;
        }

        /// <summary>
        /// Uses a plain UIDLLService, not the one from GetService.
        /// </summary>
        private static responseDetails SendSMS(PhoneMessageInfo phoneMessageInfo)
        {
            UIDLLService svc = new UIDLLService();
            return svc.sendSmsMessage(phoneMessageInfo);
        }

        /// <summary>
        /// The template ends with a placeholder link on its own line, which BuildMessage swaps for
        /// the caller's url.
        /// </summary>
        private static readonly string TermsAndConditionsMessage = @"To continue your application with GardaTro Finance please review the State Law Disclosures and Terms and Conditions of this Credit Application." + Environment.NewLine + @"Link: https://lender.example/account/terms";

        private static string BuildMessage(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                return TermsAndConditionsMessage.Replace(@"https://lender.example/account/terms", url);
            }
            return TermsAndConditionsMessage;
        }


        /// <summary>
        /// DataMember without a Name serializes each field under its own name, so these field names
        /// must match the JSON keys exactly.
        /// </summary>
        [DataContract()]
        internal class GenerateTermsResponse
        {
            [DataMember()]
            internal string terms_and_conditions;
            [DataMember()]
            internal string terms_and_conditions_pdf;
            [DataMember()]
            internal string terms_and_conditions_url;
        }

        /// <summary>
        /// A GET with no body. The location id is used both in the path and as the token.
        /// </summary>
        public static ApiInfo GetGenerateTermsRequest(string locationId)
        {
            return new ApiInfo()
            {
                action = "GET",
                path = GardaTroApiPaths.GenerateTC.GetPath(locationId),
                data = null,
                token = locationId
            };
        }
        #endregion

        #region eSign Api Methods

        [DataContract()]
        internal class GenerateEsignResponse
        {
            [DataMember()]
            internal string esign_text;
            [DataMember()]
            internal string esign_url;
            [DataMember()]
            internal string esign_pdf;
        }

        /// <summary>
        /// Same shape as the terms request, but for the eSign documents.
        /// </summary>
        public static ApiInfo GetGenerateEsignRequest(string locationId)
        {
            return new ApiInfo()
            {
                action = "GET",
                path = GardaTroApiPaths.GenerateEsign.GetPath(locationId),
                data = null,
                token = locationId

            };
        }

        [DataContract()]
        internal class AcknowledgeEsignRequest
        {
            [DataMember()]
            internal string acknowledged_on;
        }

        /// <summary>
        /// The body holds DateTime.Now in the "o" round-trip format, which is local time with its
        /// UTC offset. The acknowledgement time is therefore stamped when this descriptor is built,
        /// not when it is sent.
        /// </summary>
        public static ApiInfo GetAcknowledgeEsignRequest(string locationId, string appId)
        {
            return new ApiInfo()
            {
                action = "POST",
                path = GardaTroApiPaths.AcknowledgeEsign.GetPath(locationId, appId),
                data = new AcknowledgeEsignRequest() { acknowledged_on = DateTime.Now.ToString("o") }.ToJSON(),
                token = locationId

            };
        }
        #endregion

        #region Contract Api Methods

        [DataContract()]
        internal class GenerateContractResponse
        {
            [DataMember()]
            internal string contract;
            [DataMember()]
            internal string code;
        }

        /// <summary>
        /// Fetches the contract for one application. GenerateContractResponse pairs it with a code
        /// that UploadSignatureRequest carries back.
        /// </summary>
        public static ApiInfo GetGenerateContractRequest(string locationId, string appId)
        {
            return new ApiInfo()
            {
                action = "GET",
                path = GardaTroApiPaths.GenerateContract.GetPath(locationId, appId),
                data = null,
                token = locationId

            };
        }

        [DataContract()]
        internal class UploadSignatureRequest
        {
            [DataMember()]
            internal string attachment_file;
            [DataMember()]
            internal string signed_date;
            [DataMember()]
            internal string code;
        }

        [DataContract()]
        internal class UploadSignatureResponse
        {
            [DataMember()]
            internal bool contract_generated;
            [DataMember()]
            internal bool signature_uploaded;
            [DataMember()]
            internal bool is_correct_code;
            [DataMember()]
            internal string result_message;
        }

        /// <summary>
        /// The signature image string is passed into attachment_file unchanged. The signed date is
        /// stamped at build time, just as in the eSign acknowledgement.
        /// </summary>
        public static ApiInfo GetUploadSignatureRequest(string locationId, string appId, string sigImage, string code)
        {
            return new ApiInfo()
            {
                action = "POST",
                path = GardaTroApiPaths.UploadSignature.GetPath(locationId, appId),
                data = new UploadSignatureRequest() { attachment_file = sigImage, signed_date = DateTime.Now.ToString("o"), code = code }.ToJSON(),
                token = locationId

            };
        }
        #endregion

        #region Identifications Api Methods

        /// <summary>
        /// Unlike the other shapes, this uses public auto-properties without DataContract
        /// attributes.
        /// </summary>
        public class GardaTroIdentification
        {
            public string identification_id { get; set; }

            public string identification_name { get; set; }
        }

        /// <summary>
        /// The path here is a fixed literal, not built by GardaTroApiPaths, so the location id
        /// reaches the call only as the token.
        /// </summary>
        public static ApiInfo GetGetIdentificationsRequest(string locationId)
        {
            return new ApiInfo()
            {
                action = "GET",
                path = "/identifications",
                data = null,
                token = locationId

            };
        }
        #endregion

        #region VerifyAddress Api Methods

        /// <summary>
        /// When update_address is false, new_address is left null.
        /// </summary>
        [DataContract()]
        internal class VerifyAddressRequest
        {
            [DataMember()]
            internal bool update_address;

            [DataMember()]
            internal NewAddress new_address;

            [DataContract()]
            internal class NewAddress
            {
                [DataMember()]
                internal string address1;
                [DataMember()]
                internal string address2;
                [DataMember()]
                internal string zipcode;
            }
        }

        [DataContract()]
        internal class VerifyAddressResponse
        {
            [DataMember()]
            internal bool verified_successfully;
        }

        /// <summary>
        /// A new address is built when any one of the three parts has text. For example, only zip
        /// "12345" gives update_address true with null address lines. Passing no parts gives
        /// update_address false and a null new_address.
        /// </summary>
        public static ApiInfo GetVerifyAddressRequest(string locationId, string appId, string address1 = null, string address2 = null, string zip = null)
        {
            VerifyAddressRequest.NewAddress newAddress = null;

            if (!string.IsNullOrEmpty(address1) || !string.IsNullOrEmpty(address2) || !string.IsNullOrEmpty(zip))
            {
                newAddress = new VerifyAddressRequest.NewAddress()
                {
                    address1 = address1,
                    address2 = address2,
                    zipcode = zip
                };
            }

            return new ApiInfo()
            {
                action = "POST",
                path = GardaTroApiPaths.VerifyAddress.GetPath(locationId, appId),
                data = new GardaTroApi.VerifyAddressRequest()
                {
                    //if did not collect any parameters then pass only update_address:false 
                    update_address = (newAddress != null),
                    new_address = (newAddress != null) ? newAddress : null
                }.ToJSON(),
                token = locationId

            };
        }
        #endregion

    }
}
