/*
 * Wraps a remote text-to-authorize invoice service behind async methods. Each method builds a
 * typed request holding the instance's account id, sub id and merchant PIN, posts it as JSON to
 * one endpoint URL, and turns the JSON reply into a WebApiResult. Every public method follows the
 * same path: check its inputs, serialize the request, log a copy of the payload with the PIN
 * masked, post the real payload through the shared WebApiController, log the raw reply, parse it,
 * and map its status field to Ok or Fail. A null HTTP response, an unparseable reply or an
 * exception inside a method's try block is logged and ends in a fixed generic failure message. The
 * instance holds only readonly fields set at construction, and no method depends on another having
 * run first.
 */
using Extensions;
using IxtaNia.Mobile.Requests;
using IxtaNia.Mobile.Responses;
using IxtaNia.WebApi;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace IxtaNia.Mobile.TextToAuthorize
{
    /// <summary>
    /// Holds one merchant's credentials and the endpoint URLs, with one async method per remote
    /// operation. Failures inside each method's try block come back as WebApiResult failures
    /// instead of thrown exceptions.
    /// </summary>
    class TextToAuthorizeApiController
    {
        /// <summary>
        /// Created once in the constructor and reused by every method to post payloads; this class
        /// never replaces it.
        /// </summary>
        private readonly WebApiController _webApiController;
        private readonly string _accountId;
        private readonly string _subId;
        /// <summary>
        /// Account id, sub id and merchant PIN are copied into every request object. The PIN is
        /// also the text replaced with its masked form in the request logs.
        /// </summary>
        private readonly string _merchantPin;

        /// <summary>
        /// Each endpoint URL is the configured base address with an operation name appended by
        /// plain string concatenation. The base setting must therefore already end where the
        /// operation name can follow directly, for example a base ending in a slash followed by
        /// "generateInvoice". The values are computed once per instance, so later changes to the
        /// setting do not reach an instance already built.
        /// </summary>
        private readonly string _t2authGenerateInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToAuthorize_Api + "generateInvoice";
        private readonly string _t2authLoadInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToAuthorize_Api + "loadInvoice";
        private readonly string _t2authLoadAllOpenInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToAuthorize_Api + "loadAllOpenInvoice";
        private readonly string _t2authLoadAllInvoiceByPhoneUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToAuthorize_Api + "loadAllInvoiceByPhone";
        private readonly string _t2authUpdateInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToAuthorize_Api + "updateInvoice";
        /// <summary>
        /// The resend operation posts to the endpoint named "sendInvoice"; the field name and the
        /// endpoint name differ.
        /// </summary>
        private readonly string _t2authResendInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToAuthorize_Api + "sendInvoice";
        private readonly string _t2authAppendInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToAuthorize_Api + "appendInvoice";
        private readonly string _t2authConvertPdfToPngUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToAuthorize_Api + "convertPdfToPng";

        /// <summary>
        /// Stores the credentials as given, with no check here. They are passed unchanged into
        /// every request this instance builds.
        /// </summary>
        public TextToAuthorizeApiController(string accountId, string subId, string merchantPin)
        {
            _webApiController = new WebApiController();
            _accountId = accountId;
            _subId = subId;
            _merchantPin = merchantPin;
        }

        /// <summary>
        /// Adds the given invoice to an existing authorize link identified by linkCode. Unlike the
        /// other operations, it checks neither argument before building the request, so empty
        /// values go straight into the payload. The tuple holds either the returned invoice (status
        /// 0) or enrollment details (status -3), with the other item null.
        /// </summary>
        public async Task<WebApiResult<Tuple<Invoice, EnrollmentDetails>>> AppendAuthorizationAsync(string linkCode, Invoice invoiceToAppend)
        {
            try
            {
                var appendInvoiceRequest = new AppendInvoiceRequest(_accountId, _subId, _merchantPin, linkCode, invoiceToAppend);
                if (appendInvoiceRequest != null)
                {
                    var appendInvoiceRequestPayload = appendInvoiceRequest.ToJson();
                    // An empty serialized payload skips the post with nothing logged. Control then
                    // falls through to the generic failure at the end of the method.
                    if (!string.IsNullOrEmpty(appendInvoiceRequestPayload))
                    {
                        // The logged copy has every occurrence of the PIN text replaced by the
                        // output of SecurePostUIResult.Masked. The unmasked payload is what is
                        // actually posted on the next step.
                        LogRequest("AppendAuthorizationAsync", _t2authAppendInvoiceUrl, appendInvoiceRequestPayload.Replace(appendInvoiceRequest.merchantPin, SecurePostUIResult.Masked(appendInvoiceRequest.merchantPin)));

                        // ConfigureAwait(false) lets the continuation run on any thread instead of
                        // the caller's captured context, so code after the await must not rely on
                        // that context.
                        var httpResponseMessage = await _webApiController.ExecutePostAsync(appendInvoiceRequestPayload, _t2authAppendInvoiceUrl).ConfigureAwait(false);
                        if (httpResponseMessage != null)
                        {
                            // This method does not inspect the HTTP status code itself. The body
                            // is read and parsed, and only the status field inside the JSON
                            // decides success.
                            var responsePayload = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                            LogResponse("AppendAuthorizationAsync", responsePayload);

                            // FromJson is called on a fresh instance and its return value is used;
                            // a null return is treated as an unparseable reply.
                            var appendInvoiceResponse = new AppendInvoiceResponse().FromJson(responsePayload);
                            if (appendInvoiceResponse != null)
                            {
                                // Status mapping, traced: status 0 gives Ok with (invoice, null).
                                // Status -3 gives Ok with (null, EnrollmentDetails built from the
                                // invoice's keyword, shortcode and linkCode plus the message). Any
                                // other value, such as 1 or -1, gives Fail carrying the server's
                                // message.
                                if (appendInvoiceResponse.status == 0)
                                    return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(appendInvoiceResponse.invoice, null), appendInvoiceResponse.message);

                                // Status -3 is still reported as Ok. Callers must look at the
                                // tuple's second item, not the success flag, to tell this case
                                // apart from a normal invoice.
                                if (appendInvoiceResponse.status == -3)
                                    return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(null, new EnrollmentDetails(appendInvoiceResponse.invoice.keyword, appendInvoiceResponse.invoice.shortcode, appendInvoiceResponse.message, appendInvoiceResponse.invoice.linkCode)), appendInvoiceResponse.message);

                                // A failure reported by the server passes the reply's own message
                                // to the caller. Local failures get the fixed generic text below
                                // instead.
                                return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>(appendInvoiceResponse.message);
                            }
                            else
                            {
                                // Reached when FromJson returns null; the generic failure below is
                                // then returned.
                                Logger.Error($"TextToAuthorizeApiController::AppendAuthorizationAsync: Unable to parse AppendInvoiceResponse!");
                            }
                        }
                        else
                        {
                            Logger.Error($"TextToAuthorizeApiController::AppendAuthorizationAsync: Unable to obtain HttpResponseMessage!");
                        }
                    }
                }
                else
                {
                    Logger.Error($"TextToAuthorizeApiController::AppendAuthorizationAsync: Unable to create AppendInvoiceRequest!");
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the stack trace, and the exception is
                // not rethrown. The method then returns the generic failure below.
                Logger.Error($"TextToAuthorizeApiController::AppendAuthorizationAsync:: Exception: {ex.Message}");
            }

            // Reached after any logged failure or an empty payload. The caller gets this fixed
            // text, and the underlying reason appears only in the log.
            return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>("An error occurred appending to the existing Authorize Link");
        }

        /// <summary>
        /// Sends a new authorize link for the invoice. Validation runs before the try block, so an
        /// invalid invoice returns the generic failure without a request ever being built. Status
        /// handling matches the append operation: 0, -3, or anything else.
        /// </summary>
        public async Task<WebApiResult<Tuple<Invoice, EnrollmentDetails>>> GenerateAuthorizationAsync(Invoice invoiceToSubmit)
        {
            // All five required fields are checked, and their warnings logged, before any network
            // work starts.
            if (ValidateGenerateAuthorizationRequestData(invoiceToSubmit))
            {
                try
                {
                    var generateInvoiceRequest = new GenerateInvoiceRequest(_accountId, _subId, _merchantPin, invoiceToSubmit);
                    if (generateInvoiceRequest != null)
                    {
                        var generateInvoiceRequestPayload = generateInvoiceRequest.ToJson();
                        if (!string.IsNullOrEmpty(generateInvoiceRequestPayload))
                        {
                            LogRequest("GenerateAuthorizationAsync", _t2authGenerateInvoiceUrl, generateInvoiceRequestPayload.Replace(generateInvoiceRequest.merchantPin, SecurePostUIResult.Masked(generateInvoiceRequest.merchantPin)));

                            var httpResponseMessage = await _webApiController.ExecutePostAsync(generateInvoiceRequestPayload, _t2authGenerateInvoiceUrl).ConfigureAwait(false);
                            if (httpResponseMessage != null)
                            {
                                var responsePayload = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                                LogResponse("GenerateAuthorizationAsync", responsePayload);

                                var generateInvoiceResponse = new GenerateInvoiceResponse().FromJson(responsePayload);
                                if (generateInvoiceResponse != null)
                                {
                                    if (generateInvoiceResponse.status == 0)
                                        return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(generateInvoiceResponse.invoice, null), generateInvoiceResponse.message);

                                    if (generateInvoiceResponse.status == -3)
                                        return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(null, new EnrollmentDetails(generateInvoiceResponse.invoice.keyword, generateInvoiceResponse.invoice.shortcode, generateInvoiceResponse.message, generateInvoiceResponse.invoice.linkCode)), generateInvoiceResponse.message);

                                    return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>(generateInvoiceResponse.message);
                                }
                                else
                                {
                                    Logger.Error($"TextToAuthorizeApiController::GenerateAuthorizationAsync: Unable to parse GenerateInvoiceResponse!");
                                }
                            }
                            else
                            {
                                Logger.Error($"TextToAuthorizeApiController::GenerateAuthorizationAsync: Unable to obtain HttpResponseMessage!");
                            }
                        }
                    }
                    else
                    {
                        Logger.Error($"TextToAuthorizeApiController::GenerateAuthorizationAsync: Unable to create GenerateInvoiceRequest!");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToAuthorizeApiController::GenerateAuthorizationAsync:: Exception: {ex.Message}");
                }
            }

            // Returned both when validation fails and when a later step fails; only the log tells
            // these cases apart.
            return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>("An error occurred sending a new Authorize Link");
        }

        /// <summary>
        /// Re-sends an existing authorize link identified by link code, phone, or both. The request
        /// carries both values exactly as given, including an empty one.
        /// </summary>
        public async Task<WebApiResult<Tuple<Invoice, EnrollmentDetails>>> ResendAuthorizationAsync(string linkCode, string phone)
        {
            // The check passes when at least one of the two values is non-empty; for example,
            // linkCode "abc" with an empty phone proceeds. Only when both are null or empty does
            // it log the warning and skip the request.
            if (!string.IsNullOrEmpty(linkCode) || !string.IsNullOrEmpty(phone))
            {
                try
                {
                    var resendInvoiceRequest = new ResendInvoiceRequest(_accountId, _subId, _merchantPin, linkCode, phone);
                    if (resendInvoiceRequest != null)
                    {
                        var resendInvoiceRequestPayload = resendInvoiceRequest.ToJson();
                        if (!string.IsNullOrEmpty(resendInvoiceRequestPayload))
                        {
                            LogRequest("ResendAuthorizationAsync", _t2authResendInvoiceUrl, resendInvoiceRequestPayload.Replace(resendInvoiceRequest.merchantPin, SecurePostUIResult.Masked(resendInvoiceRequest.merchantPin)));

                            var httpResponseMessage = await _webApiController.ExecutePostAsync(resendInvoiceRequestPayload, _t2authResendInvoiceUrl).ConfigureAwait(false);
                            if (httpResponseMessage != null)
                            {
                                var responsePayload = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                                LogResponse("ResendAuthorizationAsync", responsePayload);

                                var resendInvoiceResponse = new ResendInvoiceResponse().FromJson(responsePayload);
                                if (resendInvoiceResponse != null)
                                {
                                    if (resendInvoiceResponse.status == 0)
                                        return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(resendInvoiceResponse.invoice, null), resendInvoiceResponse.message);

                                    if (resendInvoiceResponse.status == -3)
                                        return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(null, new EnrollmentDetails(resendInvoiceResponse.invoice.keyword, resendInvoiceResponse.invoice.shortcode, resendInvoiceResponse.message, resendInvoiceResponse.invoice.linkCode)), resendInvoiceResponse.message);

                                    return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>(resendInvoiceResponse.message);
                                }
                                else
                                {
                                    Logger.Error($"TextToAuthorizeApiController::ResendAuthorizationAsync: Unable to parse ResendInvoiceResponse!");
                                }
                            }
                            else
                            {
                                Logger.Error($"TextToAuthorizeApiController::ResendAuthorizationAsync: Unable to obtain HttpResponseMessage!");
                            }
                        }
                    }
                    else
                    {
                        Logger.Error($"TextToAuthorizeApiController::ResendAuthorizationAsync: Unable to create ResendInvoiceRequest!");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToAuthorizeApiController::ResendAuthorizationAsync:: Exception: {ex.Message}");
                }
            }
            else
            {
                Logger.Warning($"TextToAuthorizeApiController::ResendAuthorizationAsync: LinkCode and Phone are required!");
            }

            // Also returned when both linkCode and phone are empty.
            return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>("An error occurred resending the Authorize Link");
        }

        /// <summary>
        /// Loads TextToAuthorize invoices matched by mobile phone or email within an age window.
        /// maxAgeInDays is passed through as a string and is not parsed here.
        /// </summary>
        public async Task<WebApiResult<Invoice[]>> LoadAllAuthorizationsByPhoneAsync(string mobilePhone, string email, string maxAgeInDays)
        {
            // Requires maxAgeInDays plus at least one contact field. For example, an empty phone,
            // email "x@y" and age "30" proceeds; a phone with an empty email and empty age is
            // rejected because the age is missing.
            if (!string.IsNullOrEmpty(maxAgeInDays) && ((!string.IsNullOrEmpty(mobilePhone) || !string.IsNullOrEmpty(email))))
            {
                try
                {
                    // The invoice type is fixed to TextToAuthorize, so every request from this
                    // method is tagged with that type.
                    var loadAllInvoiceByPhoneRequest = new LoadAllInvoiceByPhoneRequest(_accountId, _subId, _merchantPin, mobilePhone, email, maxAgeInDays, Invoice.InvoiceTypes.TextToAuthorize);
                    if (loadAllInvoiceByPhoneRequest != null)
                    {
                        var loadAllInvoiceByPhoneRequestPayload = loadAllInvoiceByPhoneRequest.ToJson();
                        if (!string.IsNullOrEmpty(loadAllInvoiceByPhoneRequestPayload))
                        {
                            LogRequest("LoadAllAuthorizationsByPhoneAsync", _t2authLoadAllInvoiceByPhoneUrl, loadAllInvoiceByPhoneRequestPayload.Replace(loadAllInvoiceByPhoneRequest.merchantPin, SecurePostUIResult.Masked(loadAllInvoiceByPhoneRequest.merchantPin)));

                            var httpResponseMessage = await _webApiController.ExecutePostAsync(loadAllInvoiceByPhoneRequestPayload, _t2authLoadAllInvoiceByPhoneUrl).ConfigureAwait(false);
                            if (httpResponseMessage != null)
                            {
                                var responsePayload = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                                LogResponse("LoadAllAuthorizationsByPhoneAsync", responsePayload);

                                var loadAllInvoiceByPhoneResponse = new LoadAllInvoiceByPhoneResponse().FromJson(responsePayload);
                                if (loadAllInvoiceByPhoneResponse != null)
                                {
                                    // On status 0, the invoice array from the reply is returned
                                    // with no null or length check.
                                    if (loadAllInvoiceByPhoneResponse.status == 0)
                                        return WebApiResult.Ok(loadAllInvoiceByPhoneResponse.invoice, loadAllInvoiceByPhoneResponse.message);

                                    return WebApiResult.Fail<Invoice[]>(loadAllInvoiceByPhoneResponse.message);
                                }
                                else
                                {
                                    Logger.Error($"TextToAuthorizeApiController::LoadAllAuthorizationsByPhoneAsync: Unable to parse LoadAllInvoiceByPhoneResponse!");
                                }
                            }
                            else
                            {
                                Logger.Error($"TextToAuthorizeApiController::LoadAllAuthorizationsByPhoneAsync: Unable to obtain HttpResponseMessage!");
                            }
                        }
                    }
                    else
                    {
                        Logger.Error($"TextToAuthorizeApiController::LoadAllAuthorizationsByPhoneAsync: Unable to create LoadAllInvoiceByPhoneRequest!");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToAuthorizeApiController::LoadAllAuthorizationsByPhoneAsync:: Exception: {ex.Message}");
                }
            }
            else
            {
                Logger.Warning($"TextToAuthorizeApiController::LoadAllAuthorizationsByPhoneAsync: MaxAgeInDays and either MobilePhone or Email are required!");
            }

            // Also returned when maxAgeInDays is empty or both contact fields are empty.
            return WebApiResult.Fail<Invoice[]>("An error occurred loading all Authorize Links filtered by phone number");
        }

        /// <summary>
        /// Loads open TextToAuthorize invoices within the given age window. Only the presence of
        /// maxAgeInDays is checked here, not that it is numeric.
        /// </summary>
        public async Task<WebApiResult<Invoice[]>> LoadAllOpenAuthorizationsAsync(string maxAgeInDays)
        {
            if (!string.IsNullOrEmpty(maxAgeInDays))
            {
                try
                {
                    // Like the phone lookup, the request is tagged with the TextToAuthorize
                    // invoice type regardless of the caller.
                    var loadAllOpenInvoiceRequest = new LoadAllOpenInvoiceRequest(_accountId, _subId, _merchantPin, maxAgeInDays, Invoice.InvoiceTypes.TextToAuthorize);
                    if (loadAllOpenInvoiceRequest != null)
                    {
                        var loadAllOpenInvoiceRequestPayload = loadAllOpenInvoiceRequest.ToJson();
                        if (!string.IsNullOrEmpty(loadAllOpenInvoiceRequestPayload))
                        {
                            LogRequest("LoadAllOpenAuthorizationsAsync", _t2authLoadAllOpenInvoiceUrl, loadAllOpenInvoiceRequestPayload.Replace(loadAllOpenInvoiceRequest.merchantPin, SecurePostUIResult.Masked(loadAllOpenInvoiceRequest.merchantPin)));

                            var httpResponseMessage = await _webApiController.ExecutePostAsync(loadAllOpenInvoiceRequestPayload, _t2authLoadAllOpenInvoiceUrl).ConfigureAwait(false);
                            if (httpResponseMessage != null)
                            {
                                var responsePayload = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                                LogResponse("LoadAllOpenAuthorizationsAsync", responsePayload);

                                var loadAllOpenInvoiceResponse = new LoadAllOpenInvoiceResponse().FromJson(responsePayload);
                                if (loadAllOpenInvoiceResponse != null)
                                {
                                    // There is no -3 case here, so any non-zero status becomes a
                                    // Fail carrying the server's message.
                                    if (loadAllOpenInvoiceResponse.status == 0)
                                        return WebApiResult.Ok(loadAllOpenInvoiceResponse.invoice, loadAllOpenInvoiceResponse.message);

                                    return WebApiResult.Fail<Invoice[]>(loadAllOpenInvoiceResponse.message);
                                }
                                else
                                {
                                    Logger.Error($"TextToAuthorizeApiController::LoadAllOpenAuthorizationsAsync: Unable to parse LoadAllOpenInvoiceResponse!");
                                }
                            }
                            else
                            {
                                Logger.Error($"TextToAuthorizeApiController::LoadAllOpenAuthorizationsAsync: Unable to obtain HttpResponseMessage!");
                            }
                        }
                    }
                    else
                    {
                        Logger.Error($"TextToAuthorizeApiController::LoadAllOpenAuthorizationsAsync: Unable to create LoadAllOpenInvoiceRequest!");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToAuthorizeApiController::LoadAllOpenAuthorizationsAsync:: Exception: {ex.Message}");
                }
            }
            else
            {
                Logger.Warning($"TextToAuthorizeApiController::LoadAllOpenAuthorizationsAsync: MaxAgeInDays is required!");
            }

            return WebApiResult.Fail<Invoice[]>("An error occurred loading all open Authorize Links");
        }

        /// <summary>
        /// Sends base64 PDF data for conversion and, on status 0, returns the Invoice object from
        /// the reply. The data is only checked for being non-empty; it is not decoded or validated
        /// as base64 here.
        /// </summary>
        public async Task<WebApiResult<Invoice>> ConvertPdfToPngAsync(string base64PdfData)
        {
            if (!string.IsNullOrEmpty(base64PdfData))
            {
                try
                {
                    var convertPdfToPngRequest = new ConvertPdfToPngRequest(_accountId, _subId, _merchantPin, base64PdfData);
                    if (convertPdfToPngRequest != null)
                    {
                        var convertPdfToPngRequestPayload = convertPdfToPngRequest.ToJson();
                        if (!string.IsNullOrEmpty(convertPdfToPngRequestPayload))
                        {
                            // The whole base64 document is part of the logged payload, so large
                            // files produce equally large log entries.
                            LogRequest("ConvertPdfToPngAsync", _t2authConvertPdfToPngUrl, convertPdfToPngRequestPayload.Replace(convertPdfToPngRequest.merchantPin, SecurePostUIResult.Masked(convertPdfToPngRequest.merchantPin)));

                            var httpResponseMessage = await _webApiController.ExecutePostAsync(convertPdfToPngRequestPayload, _t2authConvertPdfToPngUrl).ConfigureAwait(false);
                            if (httpResponseMessage != null)
                            {
                                var responsePayload = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                                LogResponse("ConvertPdfToPngAsync", responsePayload);

                                var convertPdfToPngResponse = new ConvertPdfToPngResponse().FromJson(responsePayload);
                                if (convertPdfToPngResponse != null)
                                {
                                    // The converted result comes back inside the reply's invoice
                                    // field, which is returned as is.
                                    if (convertPdfToPngResponse.status == 0)
                                        return WebApiResult.Ok(convertPdfToPngResponse.invoice, convertPdfToPngResponse.message);

                                    return WebApiResult.Fail<Invoice>(convertPdfToPngResponse.message);
                                }
                                else
                                {
                                    Logger.Error($"TextToAuthorizeApiController::ConvertPdfToPngAsync: Unable to parse ConvertPdfToPngResponse!");
                                }
                            }
                            else
                            {
                                Logger.Error($"TextToAuthorizeApiController::ConvertPdfToPngAsync: Unable to obtain HttpResponseMessage!");
                            }
                        }
                    }
                    else
                    {
                        Logger.Error($"TextToAuthorizeApiController::ConvertPdfToPngAsync: Unable to create ConvertPdfToPngRequest!");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToAuthorizeApiController::ConvertPdfToPngAsync:: Exception: {ex.Message}");
                }
            }
            else
            {
                Logger.Warning($"TextToAuthorizeApiController::ConvertPdfToPngAsync: Base64 PDF data is required!");
            }

            return WebApiResult.Fail<Invoice>("An error occurred converting the PDF to PNG");
        }

        /// <summary>
        /// Fetches one authorize link's invoice by link code. Like the other single-value loads, it
        /// has no -3 case, so any non-zero status is a failure.
        /// </summary>
        public async Task<WebApiResult<Invoice>> LoadAuthorizationAsync(string linkCode)
        {
            if (!string.IsNullOrEmpty(linkCode))
            {
                try
                {
                    var loadInvoiceRequest = new LoadInvoiceRequest(_accountId, _subId, _merchantPin, linkCode);
                    if (loadInvoiceRequest != null)
                    {
                        var loadInvoiceRequestPayload = loadInvoiceRequest.ToJson();
                        if (!string.IsNullOrEmpty(loadInvoiceRequestPayload))
                        {
                            LogRequest("LoadAuthorizationAsync", _t2authLoadInvoiceUrl, loadInvoiceRequestPayload.Replace(loadInvoiceRequest.merchantPin, SecurePostUIResult.Masked(loadInvoiceRequest.merchantPin)));

                            var httpResponseMessage = await _webApiController.ExecutePostAsync(loadInvoiceRequestPayload, _t2authLoadInvoiceUrl).ConfigureAwait(false);
                            if (httpResponseMessage != null)
                            {
                                var responsePayload = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                                LogResponse("LoadAuthorizationAsync", responsePayload);

                                var loadInvoiceResponse = new LoadInvoiceResponse().FromJson(responsePayload);
                                if (loadInvoiceResponse != null)
                                {
                                    // The returned invoice is passed through without a null check.
                                    if (loadInvoiceResponse.status == 0)
                                        return WebApiResult.Ok<Invoice>(loadInvoiceResponse.invoice, loadInvoiceResponse.message);

                                    return WebApiResult.Fail<Invoice>(loadInvoiceResponse.message);
                                }
                                else
                                {
                                    Logger.Error($"TextToAuthorizeApiController::LoadAuthorizationAsync: Unable to parse LoadInvoiceResponse!");
                                }
                            }
                            else
                            {
                                Logger.Error($"TextToAuthorizeApiController::LoadAuthorizationAsync: Unable to obtain HttpResponseMessage!");
                            }
                        }
                    }
                    else
                    {
                        Logger.Error($"TextToAuthorizeApiController::LoadAuthorizationAsync: Unable to create LoadInvoiceRequest!");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToAuthorizeApiController::LoadAuthorizationAsync:: Exception: {ex.Message}");
                }
            }
            else
            {
                Logger.Warning($"TextToAuthorizeApiController::LoadAuthorizationAsync: LinkCode is required!");
            }

            return WebApiResult.Fail<Invoice>("An error occurred loading Authorize Link details");
        }

        /// <summary>
        /// Changes the status of one authorize link. The result carries no data, only the reply's
        /// message on Ok or Fail.
        /// </summary>
        public async Task<WebApiResult> UpdateAuthorizationAsync(string linkCode, AuthorizationStatus authorizationStatus)
        {
            if (!string.IsNullOrEmpty(linkCode))
            {
                try
                {
                    // GetGatewayValue converts the enum into the value the request sends. The
                    // request is also tagged with the TextToAuthorize invoice type.
                    var updateInvoiceRequest = new UpdateInvoiceRequest(_accountId, _subId, _merchantPin, linkCode, authorizationStatus.GetGatewayValue(), Invoice.InvoiceTypes.TextToAuthorize);
                    if (updateInvoiceRequest != null)
                    {
                        var updateInvoiceRequestPayload = updateInvoiceRequest.ToJson();
                        if (!string.IsNullOrEmpty(updateInvoiceRequestPayload))
                        {
                            LogRequest("UpdateAuthorizationAsync", _t2authUpdateInvoiceUrl, updateInvoiceRequestPayload.Replace(updateInvoiceRequest.merchantPin, SecurePostUIResult.Masked(updateInvoiceRequest.merchantPin)));

                            var httpResponseMessage = await _webApiController.ExecutePostAsync(updateInvoiceRequestPayload, _t2authUpdateInvoiceUrl).ConfigureAwait(false);
                            if (httpResponseMessage != null)
                            {
                                var responsePayload = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
                                LogResponse("UpdateAuthorizationAsync", responsePayload);

                                var updateInvoiceResponse = new UpdateInvoiceResponse().FromJson(responsePayload);
                                if (updateInvoiceResponse != null)
                                {
                                    // Ok and Fail here are the non-generic WebApiResult forms that
                                    // carry only a message.
                                    if (updateInvoiceResponse.status == 0)
                                        return WebApiResult.Ok(updateInvoiceResponse.message);

                                    return WebApiResult.Fail(updateInvoiceResponse.message);
                                }
                                else
                                {
                                    Logger.Error($"TextToAuthorizeApiController::UpdateAuthorizationAsync: Unable to parse UpdateInvoiceResponse!");
                                }
                            }
                            else
                            {
                                Logger.Error($"TextToAuthorizeApiController::UpdateAuthorizationAsync: Unable to obtain HttpResponseMessage!");
                            }
                        }
                    }
                    else
                    {
                        Logger.Error($"TextToAuthorizeApiController::UpdateAuthorizationAsync: Unable to create UpdateInvoiceRequest!");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToAuthorizeApiController::UpdateAuthorizationAsync:: Exception: {ex.Message}");
                }
            }
            else
            {
                Logger.Warning($"TextToAuthorizeApiController::UpdateAuthorizationAsync: LinkCode is required!");
            }

            // Also returned when linkCode is empty, after the warning above.
            return WebApiResult.Fail("An error occurred updating the Authorize Link");
        }

        /// <summary>
        /// Checks the five invoice fields a new authorize link needs: phone, name, order number,
        /// amount and invoice file. The invoice is dereferenced directly, so callers must pass a
        /// non-null one. Each check runs even after an earlier one fails, so every missing field
        /// gets its own warning. For example, an invoice with an empty amount and an empty file
        /// logs two warnings and returns false.
        /// </summary>
        private bool ValidateGenerateAuthorizationRequestData(Invoice invoice)
        {
            // Starts true and is only ever cleared, so the result is the AND of all five checks.
            bool requestDataValid = true;
            if (string.IsNullOrEmpty(invoice.phone))
            {
                Logger.Warning($"TextToAuthorizeApiController::ValidateGenerateAuthorizationRequestData: Phone is required!");
                requestDataValid = false;
            }
            if (string.IsNullOrEmpty(invoice.name))
            {
                Logger.Warning($"TextToPayAuthorizeController::ValidateGenerateAuthorizationRequestData: Customer Name is required!");
                requestDataValid = false;
            }
            if (string.IsNullOrEmpty(invoice.merchantOrderNumber))
            {
                Logger.Warning($"TextToPayAuthorizeController::ValidateGenerateAuthorizationRequestData: Order Number is required!");
                requestDataValid = false;
            }
            // Amount is a string and is only checked for presence here, not parsed as a number.
            if (string.IsNullOrEmpty(invoice.amount))
            {
                Logger.Warning($"TextToPayAuthorizeController::ValidateGenerateAuthorizationRequestData: Total Amount is required!");
                requestDataValid = false;
            }
            // The invoice file must be non-empty; its content or format is not examined here.
            if (string.IsNullOrEmpty(invoice.invoiceFile))
            {
                Logger.Warning($"TextToPayAuthorizeController::ValidateGenerateAuthorizationRequestData: Work Order File is required!");
                requestDataValid = false;
            }

            return requestDataValid;
        }

        /// <summary>
        /// Writes the payload under a header made of the method name and endpoint URL. Callers pass
        /// an already masked copy, so this method applies no masking itself.
        /// </summary>
        private void LogRequest(string method, string url, string payload)
        {
            Logger.LogMultiline($"[{method}:{url}]", payload);
        }

        /// <summary>
        /// Response payloads are logged in full as received, with no masking applied here.
        /// </summary>
        private void LogResponse(string method, string payload)
        {
            Logger.LogMultiline($"[{method}:Response]", payload);
        }
    }
}
