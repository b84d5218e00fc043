/*
 * Wraps a remote text-to-pay HTTP service with one async method per operation: creating a pay-link
 * invoice, appending to one, resending one, loading one or many, updating one, loading customer
 * messages, and converting a PDF to PNG. Every public method runs the same pipeline. It checks its
 * arguments, then builds a request object from the constructor's account id, sub id and merchant
 * PIN. It serializes that request to JSON, logs it with the PIN masked, POSTs it through one
 * shared WebApiController, logs the raw reply, parses it, and maps the reply's numeric status to a
 * WebApiResult. Any failing step inside a try block is logged and ends in a fixed, method-specific
 * failure message rather than an exception. No method depends on an earlier call, since the
 * instance holds only readonly credentials, URLs and the HTTP helper.
 */
using Extensions;
using IxtaNia.Mobile.Requests;
using IxtaNia.Mobile.Responses;
using IxtaNia.WebApi;
using System;
using System.Threading.Tasks;

namespace IxtaNia.Mobile.TextToPay
{
    /// <summary>
    /// Acts for one set of credentials for its whole life, because every field is readonly; a
    /// different account or PIN needs a new instance.
    /// </summary>
    internal class TextToPayApiController
    {
        /// <summary>
        /// Created once in the constructor; every POST this instance sends goes through it.
        /// </summary>
        readonly WebApiController _webApiController;

        /// <summary>
        /// The three credential fields are copied into every request object and are never checked
        /// here, so null or empty values reach the server unless the PIN masking step throws first.
        /// </summary>
        readonly string _accountId;
        readonly string _subId;
        /// <summary>
        /// Sent in clear inside the posted JSON body; only the logged copy of the request has it
        /// masked.
        /// </summary>
        readonly string _merchantPin;

        /// <summary>
        /// Each endpoint URL joins the configured base address and an operation name by plain
        /// string concatenation. The base must therefore already end with its path separator: a
        /// base ending in '/api' would give '/apiloadInvoice'. Field initializers run on each
        /// construction, so a setting changed later does not reach an existing instance.
        /// </summary>
        readonly string _t2pGenerateInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToPay_Api + "generateInvoice";
        readonly string _t2pLoadInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToPay_Api + "loadInvoice";
        readonly string _t2pLoadAllOpenInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToPay_Api + "loadAllOpenInvoice";
        readonly string _t2pLoadAllInvoiceByPhoneUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToPay_Api + "loadAllInvoiceByPhone";
        readonly string _t2pUpdateInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToPay_Api + "updateInvoice";
        /// <summary>
        /// The resend operation posts to the 'sendInvoice' path; there is no separate resend path.
        /// </summary>
        readonly string _t2pResendInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToPay_Api + "sendInvoice";
        readonly string _t2pLoadPaidNotClosedInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToPay_Api + "loadPaidNotClosedInvoice";
        readonly string _t2pLoadCustomerMessagesUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToPay_Api + "loadCustomerMessages";
        readonly string _t2pAppendInvoiceUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToPay_Api + "appendInvoice";
        readonly string _t2pConvertPdfToPngUrl = Properties.Settings.Default.IxtaNia_Mobile_TextToPay_Api + "convertPdfToPng";

        /// <summary>
        /// By the time this body runs, the field initializers above have already built every
        /// endpoint URL.
        /// </summary>
        public TextToPayApiController(string accountId, string subId, string merchantPin)
        {
            // One helper per controller instance, reused by all ten operations.
            _webApiController = new WebApiController();
            _accountId = accountId;
            _subId = subId;
            _merchantPin = merchantPin;
        }

        /// <summary>
        /// Adds an invoice to the existing pay link named by linkCode. It runs no validation on
        /// either argument, so an empty link code or null invoice goes into the request or fails
        /// while building it, inside the try. On success Item1 holds the invoice. When enrollment
        /// is required, Item2 holds the enrollment details, including the invoice signature that
        /// the generate and resend paths leave null.
        /// </summary>
        public async Task<WebApiResult<Tuple<Invoice, EnrollmentDetails>>> AppendInvoiceAsync(string linkCode, Invoice invoiceToAppend)
        {
            try
            {
                // The request bundles the stored credentials with the caller's link code and the
                // whole invoice to append.
                var payload = new AppendInvoiceRequest(_accountId, _subId, _merchantPin, linkCode, invoiceToAppend);
                if (payload != null)
                {
                    var jsonPayload = payload.ToJson();
                    // An empty serialization counts as a request-building failure: it is logged
                    // and no POST is made.
                    if (!string.IsNullOrEmpty(jsonPayload))
                    {
                        // Replace builds a new string used only for the log; jsonPayload still
                        // holds the real PIN and is what gets posted. Every occurrence of the PIN
                        // text is masked, so matching characters elsewhere in the body are also
                        // hidden in the log. A null or empty merchantPin makes string.Replace
                        // throw, and the catch below turns that into the generic failure.
                        LogRequest(nameof(AppendInvoiceAsync), _t2pAppendInvoiceUrl, jsonPayload.Replace(payload.merchantPin, SecurePostUIResult.Masked(payload.merchantPin, false)));

                        // ConfigureAwait(false) lets the rest of the method continue without the
                        // caller's synchronization context, so nothing after this await may touch
                        // UI state. The HTTP status code is never checked: whatever body comes
                        // back goes to the parser, and only its status field decides the outcome.
                        var response = await _webApiController.ExecutePostAsync(jsonPayload, _t2pAppendInvoiceUrl).ConfigureAwait(false);
                        // A null message from the helper is logged and treated as failure;
                        // anything the helper throws lands in the catch instead.
                        if (response != null)
                        {
                            // The body is read as text once and used twice, first for the log and
                            // then for parsing.
                            var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                            LogResponse(nameof(AppendInvoiceAsync), responseString);

                            // FromJson returning null is treated as an unparseable reply and falls
                            // through to the generic failure at the end.
                            var apiResponse = new AppendInvoiceResponse().FromJson(responseString);
                            if (apiResponse != null)
                            {
                                // Status 0 gives Ok with the server's invoice in Item1 and null in
                                // Item2.
                                if (apiResponse.status == 0) /* Success */
                                    return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(apiResponse.invoice, null), apiResponse.message);

                                // Status -3 is still an Ok result. Item1 is null and Item2 carries
                                // the keyword, short code, message, link code and signature taken
                                // from the reply's invoice, so callers must check which item is
                                // set rather than rely on IsOk alone. If the reply has no invoice
                                // object, the dereference throws and the catch returns the generic
                                // failure.
                                if (apiResponse.status == -3) /* User enrollment is required */
                                    return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(null, new EnrollmentDetails(apiResponse.invoice.keyword, apiResponse.invoice.shortcode, apiResponse.message, apiResponse.invoice.linkCode, apiResponse.invoice.invoiceSignature)), apiResponse.message);

                                // Any other status, for example -1, fails with the server's own
                                // message instead of the generic text below.
                                return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>(apiResponse.message);
                            }
                            else
                                Logger.Error("TextToPayApiController::AppendInvoiceAsync: Unable to parse AppendInvoiceResponse!");
                        }
                        else
                            Logger.Error("TextToPayApiController::AppendInvoiceAsync: Unable to obtain HttpResponseMessage!");
                    }
                    else
                        Logger.Error("TextToPayApiController::AppendInvoiceAsync: Unable to create AppendInvoiceRequest!");
                }
                else
                    Logger.Error("TextToPayApiController::AppendInvoiceAsync: Unable to create AppendInvoiceRequest!");
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not its type or stack trace.
                Logger.Error($"TextToPayApiController::AppendInvoiceAsync:: Exception: {ex.Message}");
            }

            // Every logged failure path above ends here, so the caller gets the same text
            // whichever step failed and must read the log to tell them apart.
            return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>("An error occurred appending to the existing Pay Link");
        }

        /// <summary>
        /// Performs a network call asynchronously to create a new Text2Pay pay-link
        /// </summary>
        /// <returns>WebApiResult<Tuple<Invoice, EnrollmentDetails>></returns>
        public async Task<WebApiResult<Tuple<Invoice, EnrollmentDetails>>> GenerateInvoiceAsync(Invoice invoiceToSubmit)
        {
            // Validation runs before the try block, so a null invoice throws
            // NullReferenceException straight to the caller instead of becoming a failed result.
            // An invoice missing any required field skips the network call entirely.
            var isValid = ValidateGenerateInvoiceRequestData(invoiceToSubmit);

            if (isValid)
            {
                try
                {
                    // Unlike AppendInvoiceAsync, no link code is sent, only the credentials and
                    // the invoice.
                    var payload = new GenerateInvoiceRequest(_accountId, _subId, _merchantPin, invoiceToSubmit);
                    if (payload != null)
                    {
                        var jsonPayload = payload.ToJson();
                        if (!string.IsNullOrEmpty(jsonPayload))
                        {
                            LogRequest(nameof(GenerateInvoiceAsync), _t2pGenerateInvoiceUrl, jsonPayload.Replace(payload.merchantPin, SecurePostUIResult.Masked(payload.merchantPin, false)));

                            var response = await _webApiController.ExecutePostAsync(jsonPayload, _t2pGenerateInvoiceUrl).ConfigureAwait(false);
                            if (response != null)
                            {
                                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                                LogResponse(nameof(GenerateInvoiceAsync), responseString);

                                // Each operation parses into its own response type; the code here
                                // relies on each having status, message and invoice members.
                                var apiResponse = new GenerateInvoiceResponse().FromJson(responseString);
                                if (apiResponse != null)
                                {
                                    if (apiResponse.status == 0) /* Success */
                                        return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(apiResponse.invoice, null), apiResponse.message);

                                    // Same enrollment mapping as AppendInvoiceAsync, except that
                                    // the signature argument is null.
                                    if (apiResponse.status == -3) /* User enrollment is required */
                                        return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(null, new EnrollmentDetails(apiResponse.invoice.keyword, apiResponse.invoice.shortcode, apiResponse.message, apiResponse.invoice.linkCode, null)), apiResponse.message);

                                    return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>(apiResponse.message);
                                }
                                else
                                    Logger.Error("TextToPayApiController::GenerateInvoiceAsync: Unable to parse GenerateInvoiceResponse!");
                            }
                            else
                                Logger.Error("TextToPayApiController::GenerateInvoiceAsync: Unable to obtain HttpResponseMessage!");
                        }
                        else
                            Logger.Error("TextToPayApiController::GenerateInvoiceAsync: Unable to create GenerateInvoiceRequest!");
                    }
                    else
                        Logger.Error("TextToPayApiController::GenerateInvoiceAsync: Unable to create GenerateInvoiceRequest!");
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToPayApiController::GenerateInvoiceAsync:: Exception: {ex.Message}");
                }
            }

            // Also returned when validation fails, so missing fields show up only as warnings in
            // the log and not in this message.
            return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>("An error occurred sending a new Pay Link");
        }

        /// <summary>
        /// Performs a network call asynchronously to resend a Text2Pay pay-link
        /// </summary>
        /// <returns>WebApiResult<Tuple<Invoice, EnrollmentDetails>></returns>
        public async Task<WebApiResult<Tuple<Invoice, EnrollmentDetails>>> ResendInvoiceAsync(string linkCode, string phone)
        {
            // Passes when at least one of linkCode and phone is non-empty. An empty link code with
            // a filled phone proceeds, and both values go into the request unchanged. The warning
            // below fires only when both are null or empty.
            var isValid = (!string.IsNullOrEmpty(linkCode) || !string.IsNullOrEmpty(phone));

            if (isValid)
            {
                try
                {
                    // Both identifiers are forwarded as given; which one the server uses is
                    // decided by the server.
                    var payload = new ResendInvoiceRequest(_accountId, _subId, _merchantPin, linkCode, phone);
                    if (payload != null)
                    {
                        var jsonPayload = payload.ToJson();
                        if (!string.IsNullOrEmpty(jsonPayload))
                        {
                            LogRequest(nameof(ResendInvoiceAsync), _t2pResendInvoiceUrl, jsonPayload.Replace(payload.merchantPin, SecurePostUIResult.Masked(payload.merchantPin, false)));

                            var response = await _webApiController.ExecutePostAsync(jsonPayload, _t2pResendInvoiceUrl).ConfigureAwait(false);
                            if (response != null)
                            {
                                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                                LogResponse(nameof(ResendInvoiceAsync), responseString);

                                var apiResponse = new ResendInvoiceResponse().FromJson(responseString);
                                if (apiResponse != null)
                                {
                                    // Resend returns the same tuple shape as generate, so callers
                                    // can treat the two results the same way.
                                    if (apiResponse.status == 0) /* Success */
                                        return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(apiResponse.invoice, null), apiResponse.message);

                                    // Enrollment details are built as in GenerateInvoiceAsync,
                                    // with no signature.
                                    if (apiResponse.status == -3) /* User enrollment is required */
                                        return WebApiResult.Ok(new Tuple<Invoice, EnrollmentDetails>(null, new EnrollmentDetails(apiResponse.invoice.keyword, apiResponse.invoice.shortcode, apiResponse.message, apiResponse.invoice.linkCode, null)), apiResponse.message);

                                    return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>(apiResponse.message);
                                }
                                else
                                    Logger.Error("TextToPayApiController::ResendInvoiceAsync: Unable to parse ResendInvoiceResponse!");
                            }
                            else
                                Logger.Error("TextToPayApiController::ResendInvoiceAsync: Unable to obtain HttpResponseMessage!");
                        }
                        else
                            Logger.Error("TextToPayApiController::ResendInvoiceAsync: Unable to create ResendInvoiceRequest!");
                    }
                    else
                        Logger.Error("TextToPayApiController::ResendInvoiceAsync: Unable to create ResendInvoiceRequest!");
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToPayApiController::ResendInvoiceAsync:: Exception: {ex.Message}");
                }
            }
            else
                Logger.Warning("TextToPayApiController::ResendInvoiceAsync: LinkCode and Phone are required!");

            // Shared by the failed-validation branch and every logged failure inside the try.
            return WebApiResult.Fail<Tuple<Invoice, EnrollmentDetails>>("An error occurred resending the Pay Link");
        }

        /// <summary>
        /// Performs a network call asynchronously to load all available open invoices
        /// </summary>
        /// <returns>WebApiResult<Invoice[]></returns>
        public async Task<WebApiResult<Invoice[]>> LoadAllOpenInvoiceAsync(string maxAgeInDays)
        {
            // maxAgeInDays stays as text and is only tested for emptiness; a value such as "abc"
            // or "-1" is forwarded to the server unchecked.
            var isValid = !string.IsNullOrEmpty(maxAgeInDays);

            if (isValid)
            {
                try
                {
                    // Besides the credentials, the age limit is the only filter this request
                    // carries.
                    var payload = new LoadAllOpenInvoiceRequest(_accountId, _subId, _merchantPin, maxAgeInDays);
                    if (payload != null)
                    {
                        var jsonPayload = payload.ToJson();
                        if (!string.IsNullOrEmpty(jsonPayload))
                        {
                            LogRequest(nameof(LoadAllOpenInvoiceAsync), _t2pLoadAllOpenInvoiceUrl, jsonPayload.Replace(payload.merchantPin, SecurePostUIResult.Masked(payload.merchantPin, false)));

                            var response = await _webApiController.ExecutePostAsync(jsonPayload, _t2pLoadAllOpenInvoiceUrl).ConfigureAwait(false);
                            if (response != null)
                            {
                                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                                LogResponse(nameof(LoadAllOpenInvoiceAsync), responseString);

                                var apiResponse = new LoadAllOpenInvoiceResponse().FromJson(responseString);
                                if (apiResponse != null)
                                {
                                    // The invoice array is passed through without a null or length
                                    // check, so callers should not assume it is non-null or
                                    // non-empty.
                                    if (apiResponse.status == 0) /* Success */
                                        return WebApiResult.Ok(apiResponse.invoice, apiResponse.message);

                                    // Any non-zero status, -3 included, is a failure here, because
                                    // the list operations have no enrollment branch.
                                    return WebApiResult.Fail<Invoice[]>(apiResponse.message);
                                }
                                else
                                    Logger.Error("TextToPayApiController::LoadAllOpenInvoiceAsync: Unable to parse LoadAllOpenInvoiceResponse!");
                            }
                            else
                                Logger.Error("TextToPayApiController::LoadAllOpenInvoiceAsync: Unable to obtain HttpResponseMessage!");
                        }
                        else
                            Logger.Error("TextToPayApiController::LoadAllOpenInvoiceAsync: Unable to create LoadAllOpenInvoiceRequest!");
                    }
                    else
                        Logger.Error("TextToPayApiController::LoadAllOpenInvoiceAsync: Unable to create LoadAllOpenInvoiceRequest!");
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToPayApiController::LoadAllOpenInvoiceAsync:: Exception: {ex.Message}");
                }
            }
            else
                Logger.Warning("TextToPayApiController::LoadAllOpenInvoiceAsync: MaxAgeInDays is required!");

            return WebApiResult.Fail<Invoice[]>("An error occurred loading all open Pay Links");
        }

        /// <summary>
        /// Performs a network call asynchronously to load all invoices filtered by phone number or email
        /// </summary>
        /// <returns>WebApiResult<Invoice[]></returns>
        public async Task<WebApiResult<Invoice[]>> LoadAllInvoiceByPhoneAsync(string mobilePhone, string email, string maxAgeInDays)
        {
            // Two checks run in order: maxAgeInDays must be non-empty, and then at least one of
            // mobilePhone or email must be non-empty. Either failing logs the same warning and
            // returns the failure below with no network call. For example, a null phone with an
            // email set passes, and both values, null included, are sent.
            var isValid = !string.IsNullOrEmpty(maxAgeInDays);

            if (isValid)
            {
                if (!string.IsNullOrEmpty(mobilePhone) || !string.IsNullOrEmpty(email))
                {
                    try
                    {
                        // Phone, email and age limit all go into one request; the server applies
                        // whichever filter is present.
                        var payload = new LoadAllInvoiceByPhoneRequest(_accountId, _subId, _merchantPin, mobilePhone, email, maxAgeInDays);
                        if (payload != null)
                        {
                            var jsonPayload = payload.ToJson();
                            if (!string.IsNullOrEmpty(jsonPayload))
                            {
                                LogRequest(nameof(LoadAllInvoiceByPhoneAsync), _t2pLoadAllInvoiceByPhoneUrl, jsonPayload.Replace(payload.merchantPin, SecurePostUIResult.Masked(payload.merchantPin, false)));

                                var response = await _webApiController.ExecutePostAsync(jsonPayload, _t2pLoadAllInvoiceByPhoneUrl).ConfigureAwait(false);
                                if (response != null)
                                {
                                    var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                                    LogResponse(nameof(LoadAllInvoiceByPhoneAsync), responseString);

                                    var apiResponse = new LoadAllInvoiceByPhoneResponse().FromJson(responseString);
                                    if (apiResponse != null)
                                    {
                                        // As with the open-invoice list, a successful array is
                                        // returned exactly as parsed.
                                        if (apiResponse.status == 0) /* Success */
                                            return WebApiResult.Ok(apiResponse.invoice, apiResponse.message);

                                        // Non-zero statuses, including -3, fail with the server
                                        // message.
                                        return WebApiResult.Fail<Invoice[]>(apiResponse.message);
                                    }
                                    else
                                        Logger.Error("TextToPayApiController::LoadAllInvoiceByPhoneAsync: Unable to parse LoadAllInvoiceByPhoneResponse!");
                                }
                                else
                                    Logger.Error("TextToPayApiController::LoadAllInvoiceByPhoneAsync: Unable to obtain HttpResponseMessage!");
                            }
                            else
                                Logger.Error("TextToPayApiController::LoadAllInvoiceByPhoneAsync: Unable to create LoadAllInvoiceByPhoneRequest!");
                        }
                        else
                            Logger.Error("TextToPayApiController::LoadAllInvoiceByPhoneAsync: Unable to create LoadAllInvoiceByPhoneRequest!");
                    }
                    catch (Exception ex)
                    {
                        Logger.Error($"TextToPayApiController::LoadAllInvoiceByPhoneAsync:: Exception: {ex.Message}");
                    }
                }
                else
                    Logger.Warning("TextToPayApiController::LoadAllInvoiceByPhoneAsync: MaxAgeInDays and either MobilePhone or Email are required!");
            }
            else
                Logger.Warning("TextToPayApiController::LoadAllInvoiceByPhoneAsync: MaxAgeInDays and either MobilePhone or Email are required!");

            return WebApiResult.Fail<Invoice[]>("An error occurred loading all Pay Links filtered by phone number");
        }

        /// <summary>
        /// Performs a network call asynchronously to load all paid/not closed invoices
        /// </summary>
        /// <returns>WebApiResult<Invoice[]></returns>
        public async Task<WebApiResult<Invoice[]>> LoadPaidNotClosedInvoiceAsync(string maxAgeInDays)
        {
            // Same age check as LoadAllOpenInvoiceAsync; only the endpoint, request type and
            // response type differ.
            var isValid = !string.IsNullOrEmpty(maxAgeInDays);

            if (isValid)
            {
                try
                {
                    var payload = new LoadPaidNotClosedInvoiceRequest(_accountId, _subId, _merchantPin, maxAgeInDays);
                    if (payload != null)
                    {
                        var jsonPayload = payload.ToJson();
                        if (!string.IsNullOrEmpty(jsonPayload))
                        {
                            LogRequest(nameof(LoadPaidNotClosedInvoiceAsync), _t2pLoadPaidNotClosedInvoiceUrl, jsonPayload.Replace(payload.merchantPin, SecurePostUIResult.Masked(payload.merchantPin, false)));

                            var response = await _webApiController.ExecutePostAsync(jsonPayload, _t2pLoadPaidNotClosedInvoiceUrl).ConfigureAwait(false);
                            if (response != null)
                            {
                                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                                LogResponse(nameof(LoadPaidNotClosedInvoiceAsync), responseString);

                                var apiResponse = new LoadPaidNotClosedInvoiceResponse().FromJson(responseString);
                                if (apiResponse != null)
                                {
                                    // Status 0 returns the parsed array unchanged; there is no
                                    // enrollment branch.
                                    if (apiResponse.status == 0) /* Success */
                                        return WebApiResult.Ok(apiResponse.invoice, apiResponse.message);

                                    return WebApiResult.Fail<Invoice[]>(apiResponse.message);
                                }
                                else
                                    Logger.Error("TextToPayApiController::LoadPaidNotClosedInvoiceAsync: Unable to parse LoadPaidNotClosedInvoiceResponse!");
                            }
                            else
                                Logger.Error("TextToPayApiController::LoadPaidNotClosedInvoiceAsync: Unable to obtain HttpResponseMessage!");
                        }
                        else
                            Logger.Error("TextToPayApiController::LoadPaidNotClosedInvoiceAsync: Unable to create LoadPaidNotClosedInvoiceRequest!");
                    }
                    else
                        Logger.Error("TextToPayApiController::LoadPaidNotClosedInvoiceAsync: Unable to create LoadPaidNotClosedInvoiceRequest!");
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToPayApiController::LoadPaidNotClosedInvoiceAsync:: Exception: {ex.Message}");
                }
            }
            else
                Logger.Warning("TextToPayApiController::LoadPaidNotClosedInvoiceAsync: MaxAgeInDays is required!");

            return WebApiResult.Fail<Invoice[]>("An error occurred loading all paid status Pay Links");
        }

        /// <summary>
        /// Performs a network call asynchronously to convert a pdf to png
        /// </summary>
        /// <returns>WebApiResult<Invoice></returns>
        public async Task<WebApiResult<Invoice>> ConvertPdfToPngAsync(string base64PdfData)
        {
            // Only emptiness is checked; the string is not decoded here, so malformed base64 is
            // left for the server to reject.
            var isValid = !string.IsNullOrEmpty(base64PdfData);

            if (isValid)
            {
                try
                {
                    // The whole encoded PDF goes into the JSON body, and the request log below
                    // writes that body out in full, which can make the log entry very large.
                    var payload = new ConvertPdfToPngRequest(_accountId, _subId, _merchantPin, base64PdfData);
                    if (payload != null)
                    {
                        var jsonPayload = payload.ToJson();
                        if (!string.IsNullOrEmpty(jsonPayload))
                        {
                            LogRequest(nameof(ConvertPdfToPngAsync), _t2pConvertPdfToPngUrl, jsonPayload.Replace(payload.merchantPin, SecurePostUIResult.Masked(payload.merchantPin, false)));

                            var response = await _webApiController.ExecutePostAsync(jsonPayload, _t2pConvertPdfToPngUrl).ConfigureAwait(false);
                            if (response != null)
                            {
                                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                                LogResponse(nameof(ConvertPdfToPngAsync), responseString);

                                var apiResponse = new ConvertPdfToPngResponse().FromJson(responseString);
                                if (apiResponse != null)
                                {
                                    // The success value is the reply's invoice object; this method
                                    // does not decode, store or inspect any image data.
                                    if (apiResponse.status == 0) /* Success */
                                        return WebApiResult.Ok(apiResponse.invoice, apiResponse.message);

                                    return WebApiResult.Fail<Invoice>(apiResponse.message);
                                }
                                else
                                    Logger.Error("TextToPayApiController::ConvertPdfToPngAsync: Unable to parse ConvertPdfToPngResponse!");
                            }
                            else
                                Logger.Error("TextToPayApiController::ConvertPdfToPngAsync: Unable to obtain HttpResponseMessage!");
                        }
                        else
                            Logger.Error("TextToPayApiController::ConvertPdfToPngAsync: Unable to create ConvertPdfToPngRequest!");
                    }
                    else
                        Logger.Error("TextToPayApiController::ConvertPdfToPngAsync: Unable to create ConvertPdfToPngRequest!");
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToPayApiController::ConvertPdfToPngAsync:: Exception: {ex.Message}");
                }
            }
            else
                Logger.Warning("TextToPayApiController::ConvertPdfToPngAsync: Base64 PDF data is required!");

            // A failed emptiness check and every later failure share this message.
            return WebApiResult.Fail<Invoice>("An error occurred converting the PDF to PNG");
        }

        /// <summary>
        /// Performs a network call asynchronously to load customer messages
        /// </summary>
        /// <returns>WebApiResult<Invoice></returns>
        public async Task<WebApiResult<Invoice>> LoadCustomerMessagesAsync()
        {
            // There are no arguments and so no validation step; the request carries only the
            // stored credentials.
            try
            {
                var payload = new LoadCustomerMessagesRequest(_accountId, _subId, _merchantPin);
                if (payload != null)
                {
                    var jsonPayload = payload.ToJson();
                    if (!string.IsNullOrEmpty(jsonPayload))
                    {
                        LogRequest(nameof(LoadCustomerMessagesAsync), _t2pLoadCustomerMessagesUrl, jsonPayload.Replace(payload.merchantPin, SecurePostUIResult.Masked(payload.merchantPin, false)));

                        var response = await _webApiController.ExecutePostAsync(jsonPayload, _t2pLoadCustomerMessagesUrl).ConfigureAwait(false);
                        if (response != null)
                        {
                            var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                            LogResponse(nameof(LoadCustomerMessagesAsync), responseString);

                            var apiResponse = new LoadCustomerMessagesResponse().FromJson(responseString);
                            if (apiResponse != null)
                            {
                                // Like ConvertPdfToPngAsync, this returns a single Invoice taken
                                // from the reply's invoice field, not an array.
                                if (apiResponse.status == 0) /* Success */
                                    return WebApiResult.Ok(apiResponse.invoice, apiResponse.message);

                                return WebApiResult.Fail<Invoice>(apiResponse.message);
                            }
                            else
                                Logger.Error("TextToPayApiController::LoadCustomerMessagesAsync: Unable to parse LoadCustomerMessagesResponse!");
                        }
                        else
                            Logger.Error("TextToPayApiController::LoadCustomerMessagesAsync: Unable to obtain HttpResponseMessage!");
                    }
                    else
                        Logger.Error("TextToPayApiController::LoadCustomerMessagesAsync: Unable to create LoadCustomerMessagesRequest!");
                }
                else
                    Logger.Error("TextToPayApiController::LoadCustomerMessagesAsync: Unable to create LoadCustomerMessagesRequest!");
            }
            catch (Exception ex)
            {
                Logger.Error($"TextToPayApiController::LoadCustomerMessagesAsync:: Exception: {ex.Message}");
            }

            // With no validation, only logged errors or exceptions lead here.
            return WebApiResult.Fail<Invoice>("An error occurred loading customer messages");
        }

        /// <summary>
        /// Performs a network call asynchronously to load an invoice
        /// </summary>
        /// <returns>WebApiResult<Invoice></returns>
        public async Task<WebApiResult<Invoice>> LoadInvoiceAsync(string linkCode)
        {
            // Only emptiness of the link code is checked before the request is built.
            var isValid = !string.IsNullOrEmpty(linkCode);

            if (isValid)
            {
                try
                {
                    var payload = new LoadInvoiceRequest(_accountId, _subId, _merchantPin, linkCode);
                    if (payload != null)
                    {
                        var jsonPayload = payload.ToJson();
                        if (!string.IsNullOrEmpty(jsonPayload))
                        {
                            LogRequest(nameof(LoadInvoiceAsync), _t2pLoadInvoiceUrl, jsonPayload.Replace(payload.merchantPin, SecurePostUIResult.Masked(payload.merchantPin, false)));

                            var response = await _webApiController.ExecutePostAsync(jsonPayload, _t2pLoadInvoiceUrl).ConfigureAwait(false);
                            if (response != null)
                            {
                                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                                LogResponse(nameof(LoadInvoiceAsync), responseString);

                                var apiResponse = new LoadInvoiceResponse().FromJson(responseString);
                                if (apiResponse != null)
                                {
                                    // Status 0 yields the single invoice from the reply; any other
                                    // status yields the server's message as a failure.
                                    if (apiResponse.status == 0) /* Success */
                                        return WebApiResult.Ok(apiResponse.invoice, apiResponse.message);

                                    return WebApiResult.Fail<Invoice>(apiResponse.message);
                                }
                                else
                                    Logger.Error("TextToPayApiController::LoadInvoiceAsync: Unable to parse LoadInvoiceResponse!");
                            }
                            else
                                Logger.Error("TextToPayApiController::LoadInvoiceAsync: Unable to obtain HttpResponseMessage!");
                        }
                        else
                            Logger.Error("TextToPayApiController::LoadInvoiceAsync: Unable to create LoadInvoiceRequest!");
                    }
                    else
                        Logger.Error("TextToPayApiController::LoadInvoiceAsync: Unable to create LoadInvoiceRequest!");
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToPayApiController::LoadInvoiceAsync:: Exception: {ex.Message}");
                }
            }
            else
                Logger.Warning("TextToPayApiController::LoadInvoiceAsync: LinkCode is required!");

            // Reached on a missing link code as well as on any logged failure.
            return WebApiResult.Fail<Invoice>("An error occurred loading Pay Link details");
        }

        /// <summary>
        /// Performs a network call asynchronously to update an invoice
        /// </summary>
        /// <returns>WebApiResult</returns>
        public async Task<WebApiResult> UpdateInvoiceAsync(string linkCode, InvoiceStatus invoiceStatus, string identificationType = null, string identification = null)
        {
            // Only linkCode is checked; identificationType and identification default to null and
            // are forwarded exactly as given.
            var isValid = !string.IsNullOrEmpty(linkCode);

            if (isValid)
            {
                try
                {
                    // The status enum is passed through GetGatewayValue rather than placed in the
                    // request directly. That call sits inside the try, so if it throws, the
                    // generic failure is returned.
                    var payload = new UpdateInvoiceRequest(_accountId, _subId, _merchantPin, linkCode, invoiceStatus.GetGatewayValue(), identificationType, identification);
                    if (payload != null)
                    {
                        var jsonPayload = payload.ToJson();
                        if (!string.IsNullOrEmpty(jsonPayload))
                        {
                            LogRequest(nameof(UpdateInvoiceAsync), _t2pUpdateInvoiceUrl, jsonPayload.Replace(payload.merchantPin, SecurePostUIResult.Masked(payload.merchantPin, false)));

                            var response = await _webApiController.ExecutePostAsync(jsonPayload, _t2pUpdateInvoiceUrl).ConfigureAwait(false);
                            if (response != null)
                            {
                                var responseString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

                                LogResponse(nameof(UpdateInvoiceAsync), responseString);

                                var apiResponse = new UpdateInvoiceResponse().FromJson(responseString);
                                if (apiResponse != null)
                                {
                                    // Success carries only the server message. The non-generic
                                    // WebApiResult is used because this operation returns no
                                    // invoice data.
                                    if (apiResponse.status == 0)
                                        return WebApiResult.Ok(apiResponse.message);

                                    // Any non-zero status, -3 included, fails with the server's
                                    // message.
                                    return WebApiResult.Fail(apiResponse.message);
                                }
                                else
                                    Logger.Error("TextToPayApiController::UpdateInvoiceAsync: Unable to parse UpdateInvoiceResponse!");
                            }
                            else
                                Logger.Error("TextToPayApiController::UpdateInvoiceAsync: Unable to obtain HttpResponseMessage!");
                        }
                        else
                            Logger.Error("TextToPayApiController::UpdateInvoiceAsync: Unable to create UpdateInvoiceRequest!");
                    }
                    else
                        Logger.Error("TextToPayApiController::UpdateInvoiceAsync: Unable to create UpdateInvoiceRequest!");
                }
                catch (Exception ex)
                {
                    Logger.Error($"TextToPayApiController::UpdateInvoiceAsync:: Exception: {ex.Message}");
                }
            }
            else
                Logger.Warning("TextToPayApiController::UpdateInvoiceAsync: LinkCode is required!");

            // Returned for a missing link code and for every logged failure above.
            return WebApiResult.Fail("An error occurred updating the Pay Link");
        }

        /// <summary>
        /// Checks every required field without stopping at the first gap, so one call logs a
        /// warning for each missing value. For example, an invoice with no phone and no amount logs
        /// two warnings and returns false. Amounts are strings tested only for emptiness, so "0" or
        /// "abc" pass. The warnings carry the GenerateInvoiceAsync tag, since that method is its
        /// caller here.
        /// </summary>
        private static bool ValidateGenerateInvoiceRequestData(Invoice invoiceToSubmit)
        {
            // Starts true and is only ever cleared, so the result is false if any single check
            // fails.
            var isValid = true;

            if (string.IsNullOrEmpty(invoiceToSubmit.phone))
            {
                Logger.Warning("TextToPayApiController::GenerateInvoiceAsync: Phone is required!");
                isValid = false;
            }

            if (string.IsNullOrEmpty(invoiceToSubmit.name))
            {
                Logger.Warning("TextToPayApiController::GenerateInvoiceAsync: Customer Name is required!");
                isValid = false;
            }

            // A description is required only when no invoice file is given: either one being
            // non-empty satisfies this check.
            if (string.IsNullOrEmpty(invoiceToSubmit.invoiceFile) && string.IsNullOrEmpty(invoiceToSubmit.description))
            {
                Logger.Warning("TextToPayApiController::GenerateInvoiceAsync: Pay Link Description is required!");
                isValid = false;
            }

            if (string.IsNullOrEmpty(invoiceToSubmit.merchantOrderNumber))
            {
                Logger.Warning("TextToPayApiController::GenerateInvoiceAsync: Merchant Order Number is required!");
                isValid = false;
            }

            // Tax amount must be present even when it is zero, as a string such as "0".
            if (string.IsNullOrEmpty(invoiceToSubmit.taxAmount))
            {
                Logger.Warning("TextToPayApiController::GenerateInvoiceAsync: Tax Amount is required!");
                isValid = false;
            }

            if (string.IsNullOrEmpty(invoiceToSubmit.amount))
            {
                Logger.Warning("TextToPayApiController::GenerateInvoiceAsync: Total Amount is required!");
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Writes the payload as a multi-line entry tagged with the method name and full endpoint
        /// URL, for example "LoadInvoiceAsync:" followed by the loadInvoice address. Callers pass
        /// the PIN-masked copy of the JSON, not the body that is posted.
        /// </summary>
        private void LogRequest(string method, string url, string payload)
        {
            Logger.LogMultiline($"{method}:{url}", payload);
        }

        /// <summary>
        /// Logs the raw reply text before parsing, so replies that later fail to parse still appear
        /// in the log. No masking is applied to the reply.
        /// </summary>
        private void LogResponse(string method, string payload)
        {
            Logger.LogMultiline($"{method}:Response", payload);
        }
    }
}
