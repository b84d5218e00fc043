/*
 * Drives a multi-step Pay Link screen flow as a small state machine whose moves all go through
 * ChangeState, which raises StateChanged. LANDING leads to CUSTOMERLINKS or INFORMATION,
 * INFORMATION leads to REVIEW, and REVIEW ends in a created link or in ENROLLMENT. Every API call
 * goes through one TextToPayApiController built in the constructor. Results are written to shared
 * properties (DetailsPayLink, IsvMessage, InvoiceImageData, CustomerFilteredPayLinks) that the
 * screens read afterwards. Create and resend calls return a tuple holding either an Invoice or
 * EnrollmentDetails, and when only enrollment details come back the flow raises
 * EnrollmentDetailsChanged. Callers must set SubmitPayLink, and AuthorizeLink when appending,
 * before leaving INFORMATION or REVIEW.
 */
using IxtaNia.WebApi;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using IxtaNia.Mobile.TextToPay;
using IxtaNia.Mobile.TextToAuthorize;

namespace IxtaNia.Mobile.TextToPay
{
    /// <summary>
    /// Holds the flow state and the last API results for one pay session, so one instance should
    /// serve the whole sequence of screens.
    /// </summary>
    internal class PayLauncherController
    {
        /// <summary>
        /// Raised by ChangeState with this as sender on every call. The constructor also calls
        /// ChangeState, but no handler can be attached yet at that point, so that first LANDING
        /// change reaches no subscriber.
        /// </summary>
        public event EventHandler<ControllerState> StateChanged;
        /// <summary>
        /// The sender varies: ContinueFromReviewStateAsync raises this with a null sender, and
        /// ResendPayLinkAsync raises it with this. Handlers should not depend on the sender.
        /// </summary>
        public event EventHandler<EnrollmentDetails> EnrollmentDetailsChanged;

        /// <summary>
        /// Created once in the constructor, so the credentials read from QuataTra.Parameters at
        /// that moment are used for every later call.
        /// </summary>
        private readonly TextToPayApiController _apiController;
        /// <summary>
        /// Passed as the maxAgeInDays string when ContinueFromLandingStateAsync looks up the
        /// customer's existing links.
        /// </summary>
        private static readonly string LoadAllInvoicesByPhoneDefaultDuration = "30";

        /// <summary>
        /// Gates leaving LANDING. LoadAllInvoicesByPhoneAsync also overwrites it with whatever
        /// phone it is given.
        /// </summary>
        public string MobilePhone { get; set; }
        public string Email { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string InvoiceFileNameSafe { get; set; }
        /// <summary>
        /// Holds the message or error text of the most recent API call that sets it. Each such call
        /// overwrites it, so read it right after the call of interest.
        /// </summary>
        public string IsvMessage { get; private set; }
        /// <summary>
        /// Only ProcessEditReceiptRequest sets this, and nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool EditClicked { get; private set; }
        public bool UseDefaultDescription { get; set; }

        /// <summary>
        /// Builds three display lines. The second joins city and state with a comma and no space,
        /// so City "C", State "S", Zip "Z" gives "C,S Z", and null parts become empty. The third
        /// uses the cleaned phone when ValidatePhone accepts it, otherwise the raw phone, otherwise
        /// an empty string.
        /// </summary>
        public string[] MerchantAddress =>
            new string[]
            {
                DalvoNo.Settings.MerchantInfo.Address1 ?? string.Empty,
                $"{DalvoNo.Settings.MerchantInfo.City},{DalvoNo.Settings.MerchantInfo.State} {DalvoNo.Settings.MerchantInfo.Zip}",
                (Validation.ValidatePhone(DalvoNo.Settings.MerchantInfo.Phone, out string cleanedPhone) ? cleanedPhone : DalvoNo.Settings.MerchantInfo.Phone) ?? string.Empty
            };

        public string MerchantName => DalvoNo.Settings.MerchantInfo.Name;

        /// <summary>
        /// Copied into the Authorize Link only on the fallback path of
        /// CreatePayLinkFromAuthorizeLink, when SubmitPayLink is null.
        /// </summary>
        public string LineItems { get; set; }
        /// <summary>
        /// Changed only through ChangeState.
        /// </summary>
        public ControllerState CurrentState { get; private set; }
        /// <summary>
        /// Filled only when the phone lookup in ContinueFromLandingStateAsync returns at least one
        /// link.
        /// </summary>
        public Invoice[] CustomerFilteredPayLinks { get; private set; }
        /// <summary>
        /// The link shown in DETAILS. It is reassigned by load, generate, append and update calls,
        /// and IsUpdateAllowed can replace it with a reduced copy.
        /// </summary>
        public Invoice DetailsPayLink { get; private set; }
        /// <summary>
        /// Result of ConvertPdfToPngAsync. It is cleared by ContinueFromPayReceiptFormState when
        /// the submitted invoice has no file.
        /// </summary>
        public Invoice InvoiceImageData { get; private set; }
        public Invoice SubmitPayLink { get; set; }
        /// <summary>
        /// When set, REVIEW appends to this Authorize Link instead of generating a fresh Pay Link.
        /// </summary>
        public Invoice AuthorizeLink { get; set; }

        public PayLauncherController()
        {
            _apiController = new TextToPayApiController(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN);

            // Every new controller starts at LANDING.
            ChangeState(ControllerState.LANDING);
        }

        /// <summary>
        /// Exit from the REVIEW state
        /// </summary>
        /// <returns>Success or Failure</returns>
        public async Task<bool> ContinueFromReviewStateAsync()
        {
            Logger.Log("Moving on from the REVIEW state");

            // On the Pay Link path this method never calls ChangeState, so CurrentState stays
            // REVIEW and the caller decides the next screen. It returns false only when the chosen
            // call yields a tuple with both items null, or when SubmitPayLink is null.
            bool success = true;
            if (SubmitPayLink != null)
            {
                // The presence of an Authorize Link selects the append path, which first closes
                // that link.
                if (AuthorizeLink != null)
                {
                    Tuple<Invoice, EnrollmentDetails> apiResponse = await CreatePayLinkFromAuthorizeLink();
                    if (apiResponse?.Item1 != null || apiResponse?.Item2 != null)
                    {
                        // Only enrollment details came back, meaning the customer must enroll
                        // before a link exists. Listeners are told, the flow moves to ENROLLMENT,
                        // and this still counts as success.
                        if (apiResponse?.Item1 == null && apiResponse?.Item2 != null)
                        {
                            EnrollmentDetailsChanged?.Invoke(null, (EnrollmentDetails)apiResponse?.Item2);
                            ChangeState(ControllerState.ENROLLMENT);
                            return success;
                        }

                        // Otherwise no need to do anything because Pay Link was already created successfully and CreatePayLinkFromAuthorizeLink assigned it to DetailsPayLink
                    }
                    else
                    {
                        // CreatePayLinkFromAuthorizeLink already logged an error
                        success = false;
                    }
                }
                else
                {
                    // No Authorize Link is set, so a new Pay Link is generated from SubmitPayLink
                    // alone.
                    Tuple<Invoice, EnrollmentDetails> apiResponse = await GeneratePayLinkAsync(SubmitPayLink);
                    if (apiResponse?.Item1 != null || apiResponse?.Item2 != null)
                    {
                        if (apiResponse?.Item1 == null && apiResponse?.Item2 != null)
                        {
                            EnrollmentDetailsChanged?.Invoke(null, (EnrollmentDetails)apiResponse?.Item2);
                            ChangeState(ControllerState.ENROLLMENT);
                            return success;
                        }

                        // Otherwise no need to do anything because Pay Link was already created successfully and GeneratePayLinkAsync assigned it to DetailsPayLink
                    }
                    else
                    {
                        // GeneratePayLinkAsync already logged an error
                        success = false;
                    }
                }
            }
            else
            {
                // This should not be possible at this point, as it would only be null if the Invoice object somehow became null after being assigned in ContinueFromPayReceiptFormState.
                // However if this somehow does happen, log a critical error.
                Logger.Error("Pay Link to submit is empty!");
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Create a new Pay Link by appending to the prfchr of an existing Authorize Link.
        /// Initial invocation of this method first closes the Authorize Link to prevent it being used for taking an authorization.
        /// WARNING: This should not be called again after the initial invocation, which sets CLOSED status on the Authorize Link, as it will then fail to append.
        /// </summary>
        /// <returns>Tuple containing an Invoice object and/or EnrollmentDetails object representing the created Pay Link.</returns>
        public async Task<Tuple<Invoice, EnrollmentDetails>> CreatePayLinkFromAuthorizeLink()
        {
            // Closing comes first. A missing or failed close returns a both-null tuple, which
            // ContinueFromReviewStateAsync reads as failure, and nothing is appended.
            if (await AttemptToCloseAuthorizeLink().ConfigureAwait(false) != true)
            {
                IsvMessage = "An error occurred appending the Pay Link";
                Logger.Error("The Authorize Link could not be closed prior to appending the Pay Link.");
                return new Tuple<Invoice, EnrollmentDetails>(null, null);
            }

            bool postDataFromPayLink = true;
            // SubmitPayLink is sent unchanged when it is set. Only when it is null is the payload
            // built from the Authorize Link.
            Invoice payLinkToAppendToAuthorizeLink = SubmitPayLink;
            if (payLinkToAppendToAuthorizeLink == null)
            {
                // Retrieve invoice data from new values specified by the user
                if (AuthorizeLink != null)
                {
                    // This is the same object as AuthorizeLink, not a copy, so the property's
                    // description, invoiceFile and lineItems change too. For example, name "N"
                    // gives the description "N, Thank you for your business."
                    payLinkToAppendToAuthorizeLink = AuthorizeLink;
                    payLinkToAppendToAuthorizeLink.description = payLinkToAppendToAuthorizeLink.name + ", Thank you for your business.";
                    payLinkToAppendToAuthorizeLink.invoiceFile = InvoiceHandler.GetBase64InvoiceFileFromParameters();
                    payLinkToAppendToAuthorizeLink.lineItems = LineItems;
                }
                else
                {
                    Logger.Error("No invoice details found to append to the Authorize Link.");
                    postDataFromPayLink = false;
                }
            }

            if (postDataFromPayLink)
            {
                // AuthorizeLink cannot be null here, because AttemptToCloseAuthorizeLink returns
                // false for a null link and the method would already have returned.
                WebApiResult<Tuple<Invoice, EnrollmentDetails>> apiAppendInvoiceResponse = await _apiController.AppendInvoiceAsync(AuthorizeLink.linkCode, payLinkToAppendToAuthorizeLink).ConfigureAwait(false);

                if (apiAppendInvoiceResponse.Success)
                {
                    IsvMessage = apiAppendInvoiceResponse.Message;

                    // When the response carries both items, the Pay Link wins and the enrollment
                    // details are dropped.
                    if (apiAppendInvoiceResponse.Value?.Item1 != null) // Pay Link
                    {
                        DetailsPayLink = apiAppendInvoiceResponse.Value?.Item1;
                        return new Tuple<Invoice, EnrollmentDetails>((Invoice)apiAppendInvoiceResponse.Value?.Item1, null);
                    }
                    else if (apiAppendInvoiceResponse.Value?.Item2 != null) // EnrollmentDetails
                    {
                        DetailsPayLink = new Invoice { keyword = apiAppendInvoiceResponse.Value?.Item2.keyword, shortcode = apiAppendInvoiceResponse.Value?.Item2.shortcode, linkCode = apiAppendInvoiceResponse.Value?.Item2.linkCode, invoiceSignature = apiAppendInvoiceResponse.Value?.Item2.invoiceSignature };
                        return new Tuple<Invoice, EnrollmentDetails>(null, (EnrollmentDetails)apiAppendInvoiceResponse.Value?.Item2);
                    }
                    else
                    {
                        IsvMessage = "An error occurred appending the Pay Link";
                        Logger.Error($"Unable to determine response type from AppendInvoiceAsync!");
                        return new Tuple<Invoice, EnrollmentDetails>(null, null);
                    }
                }
                else
                {
                    IsvMessage = apiAppendInvoiceResponse.Error;
                    Logger.Error($"The request to append a Pay Link to the Authorize Link failed. Error: {apiAppendInvoiceResponse.Error}");
                    return new Tuple<Invoice, EnrollmentDetails>(null, null);
                }
            }
            else
            {
                IsvMessage = "An error occurred appending the Pay Link";
                Logger.Error("The Authorize Link could not be closed prior to appending the Pay Link.");
                return new Tuple<Invoice, EnrollmentDetails>(null, null);
            }
        }

        /// <summary>
        /// Close the Authorize Link if the AuthorizationStatus of the Authorize Link has not already been set to CLOSED.
        /// </summary>
        /// <returns>true if we successfully closed the Authorize Link or the Authorize Link was already closed; false otherwise.</returns>
        private async Task<bool> AttemptToCloseAuthorizeLink()
        {
            // A null AuthorizeLink gives false. A link already in CLOSED status gives true without
            // any request.
            bool success = AuthorizeLink != null;
            if (success && AuthorizeLink.AuthorizationStatusEnum != IxtaNia.Mobile.TextToAuthorize.AuthorizationStatus.CLOSED)
            {
                // A separate Text to Authorize client is built for each call, using the same
                // credentials as _apiController.
                TextToAuthorizeApiController controller = new TextToAuthorizeApiController(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN);
                WebApiResult apiResponse = await controller.UpdateAuthorizationAsync(AuthorizeLink.linkCode, IxtaNia.Mobile.TextToAuthorize.AuthorizationStatus.CLOSED).ConfigureAwait(false);
                if (!apiResponse.Success)
                {
                    IsvMessage = apiResponse.Error;
                    Logger.Error($"The request to close the Authorize Link failed. Error: {apiResponse.Error}");
                    success = false;
                }
            }
            return success;
        }

        public async Task<bool> UpdatePayLinkAsync(string linkCode, InvoiceStatus status, string identificationType = null, string identification = null)
        {
            Logger.Log("Updating the Pay Link");

            bool success = true;

            // Uses the given link code. If it is null or empty, it falls back to DetailsPayLink's
            // code, and if both are missing it passes null.
            WebApiResult<Invoice> apiResponse = await _apiController.LoadInvoiceAsync(!string.IsNullOrEmpty(linkCode) 
                ? linkCode 
                : DetailsPayLink?.linkCode)
                .ConfigureAwait(false);

            if (!apiResponse.Success)
            {
                IsvMessage = apiResponse.Error;
                Logger.Error($"The request to load the Pay Link details failed. Error: {apiResponse.Error}");
                success = false;
            }
            else
            {
                // DetailsPayLink is replaced with the server's current copy before the rule check,
                // so IsUpdateAllowed judges the latest status. That refreshed copy remains even
                // when the update is then refused.
                DetailsPayLink = apiResponse.Value;

                if (IsUpdateAllowed(DetailsPayLink, status))
                {
                    // The identification arguments default to null and are forwarded as given.
                    WebApiResult updateResponse = await _apiController.UpdateInvoiceAsync(
                        DetailsPayLink?.linkCode,
                        status,
                        identificationType,
                        identification)
                        .ConfigureAwait(false);

                    if (updateResponse.Success)
                    {
                        IsvMessage = updateResponse.Message;
                    }
                    else
                    {
                        IsvMessage = updateResponse.Error;
                        Logger.Error($"The request to update the Pay Link failed. Error: {updateResponse.Error}");
                        success = false;
                    }
                }
                else
                {
                    // IsvMessage is left as it was. The reason is only logged, or for partial
                    // approvals it is carried in DetailsPayLink.authCode.
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Exit from the CUSTOMERLINKS state
        /// </summary>
        public void ContinueFromCustomerLinksState()
        {
            Logger.Log("Moving on from the CUSTOMERLINKS state");

            // Moves to INFORMATION whatever link the customer picked.
            ChangeState(ControllerState.INFORMATION);
        }

        /// <summary>
        /// Exit from the LANDING state
        /// </summary>
        public async Task ContinueFromLandingStateAsync()
        {
            Logger.Log("Moving on from the LANDING state");

            // With an empty phone the method only logs, and CurrentState stays LANDING.
            if (!string.IsNullOrEmpty(MobilePhone))
            {
                // A null result, from a failed or throwing request, and an empty array both lead
                // to INFORMATION. Only a non-empty list shows CUSTOMERLINKS.
                Invoice[] results = await LoadAllInvoicesByPhoneAsync(MobilePhone, Email, LoadAllInvoicesByPhoneDefaultDuration);
                if (results != null && results.Length > 0)
                {
                    CustomerFilteredPayLinks = results;
                    ChangeState(ControllerState.CUSTOMERLINKS);
                }
                else
                {
                    Logger.Log("No results were returned from LoadAllInvoicesByPhoneAsync. Moving to INFORMATION state.");
                    ChangeState(ControllerState.INFORMATION);
                }
            }
            else
            {
                Logger.Log("A valid MobilePhone is required to proceed.");
            }
        }

        /// <summary>
        /// SubmitPayLink must be assigned before this call, because it is dereferenced directly.
        /// </summary>
        public void ContinueFromPayReceiptFormState()
        {
            Logger.Log("Moving on from the INFORMATION state");

            // If user deletes invoice amendment PDF, clear out previously saved invoice data (including modified line items)
            if (string.IsNullOrEmpty(SubmitPayLink.invoiceFile))
            {
                // Dropping the image data means REVIEW will not show a preview from a PDF the user
                // has removed.
                InvoiceImageData = null;
            }

            ChangeState(ControllerState.REVIEW);
        }

        /// <summary>
        /// Blocks the calling thread until LoadInvoiceAsync finishes. If that task faults, Wait
        /// throws an AggregateException instead of returning false.
        /// </summary>
        public bool MoveToDetailsState(string linkCode)
        {
            bool success = true;

            Logger.Log("Moving directly to the DETAILS state");

            // LoadInvoiceAsync sets DetailsPayLink on success and sets IsvMessage on failure.
            Task<Invoice> invoiceTask = LoadInvoiceAsync(linkCode);
            invoiceTask.Wait();

            Invoice payLink = invoiceTask.Result;
            if (payLink != null)
            {
                DetailsPayLink = payLink;
                ChangeState(ControllerState.DETAILS);
            }
            else
            {
                Logger.Error("An error occurred retrieving Pay Link details.");
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Returns to the form with EditClicked set, so the form can tell an edit apart from a
        /// first entry.
        /// </summary>
        public void ProcessEditReceiptRequest()
        {
            Logger.Log("Processing edit request");

            EditClicked = true;
            ChangeState(ControllerState.INFORMATION);
        }

        /// <summary>
        /// Send a request to the Pay Link API to create a new Pay Link and send it to the customer's phone using the ISV's custom invoicing details
        /// </summary>
        public async Task<Tuple<Invoice, EnrollmentDetails>> GeneratePayLinkAsync(Invoice invoiceToSubmit)
        {
            Logger.Log("Generating the Pay Link");

            // The whole invoiceToSubmit object is sent. The outcome is reported through the tuple
            // and IsvMessage rather than through exceptions raised here.
            WebApiResult<Tuple<Invoice, EnrollmentDetails>> apiResponse = await _apiController.GenerateInvoiceAsync(invoiceToSubmit)
                .ConfigureAwait(false);

            if (apiResponse.Success)
            {
                IsvMessage = apiResponse.Message;

                if (apiResponse.Value?.Item1 != null) // Pay Link
                {
                    DetailsPayLink = apiResponse.Value?.Item1;
                    return new Tuple<Invoice, EnrollmentDetails>((Invoice)apiResponse.Value?.Item1, null);

                }
                else if (apiResponse.Value?.Item2 != null) // EnrollmentDetails
                {
                    DetailsPayLink = new Invoice { keyword = apiResponse.Value?.Item2.keyword, shortcode = apiResponse.Value?.Item2.shortcode, linkCode = apiResponse.Value?.Item2.linkCode };
                    return new Tuple<Invoice, EnrollmentDetails>(null, (EnrollmentDetails)apiResponse.Value?.Item2);
                }
                else
                {
                    IsvMessage = "An error occurred sending a new Pay Link";
                    Logger.Error($"Unable to determine response type from GenerateInvoiceAsync!");
                    return new Tuple<Invoice, EnrollmentDetails>(null, null);
                }
            }
            else
            {
                IsvMessage = apiResponse.Error;
                Logger.Error($"The request to generate the Pay Link failed. Error: {apiResponse.Error}");
                return new Tuple<Invoice, EnrollmentDetails>(null, null);
            }
        }

        public async Task<Tuple<Invoice, EnrollmentDetails>> ResendPayLinkAsync(string linkCode, string phone)
        {
            Logger.Log("Resending the Pay Link");

            // Both the link code and the phone fall back to DetailsPayLink's values when the
            // argument is null or empty.
            WebApiResult<Tuple<Invoice, EnrollmentDetails>> apiResponse = await _apiController.ResendInvoiceAsync(!string.IsNullOrEmpty(linkCode)
                ? linkCode
                : DetailsPayLink?.linkCode, !string.IsNullOrEmpty(phone)
                ? phone
                : DetailsPayLink?.phone)
                .ConfigureAwait(false);

            if (apiResponse.Success)
            {
                IsvMessage = apiResponse.Message;

                if (apiResponse.Value?.Item1 != null) // Pay Link
                {
                    // A returned Pay Link is passed back to the caller without updating
                    // DetailsPayLink.
                    return new Tuple<Invoice, EnrollmentDetails>((Invoice)apiResponse.Value?.Item1, null);
                }
                else if (apiResponse.Value?.Item2 != null) // EnrollmentDetails
                {
                    // Listeners are notified here directly. Then the keyword and shortcode are
                    // written into the existing DetailsPayLink, which must already be set.
                    EnrollmentDetailsChanged?.Invoke(this, (EnrollmentDetails)apiResponse.Value?.Item2);
                    DetailsPayLink.keyword = apiResponse.Value?.Item2.keyword;
                    DetailsPayLink.shortcode = apiResponse.Value?.Item2.shortcode;

                    return new Tuple<Invoice, EnrollmentDetails>(null, (EnrollmentDetails)apiResponse.Value?.Item2);
                }
                else
                {
                    IsvMessage = "An error occurred Resending the Pay Link";
                    Logger.Error($"Unable to determine response type from ResendPayLinkAsync!");
                    return new Tuple<Invoice, EnrollmentDetails>(null, null);
                }
            }
            else
            {
                IsvMessage = apiResponse.Error;
                Logger.Error($"The request to resend the Pay Link failed. Error: {apiResponse.Error}");
                return new Tuple<Invoice, EnrollmentDetails>(null, null);
            }
        }

        /// <summary>
        /// Send a request to the Pay Link API to convert a PDF to PNG using the conversion settings defined on the PDF API side
        /// </summary>
        public async Task<bool> ConvertPdfToPngAsync(string base64PdfData)
        {
            Logger.Log("Converting Base64 PDF data to PNG");

            WebApiResult<Invoice> apiResponse = await _apiController.ConvertPdfToPngAsync(base64PdfData)
                .ConfigureAwait(false);

            // Assigned before the success check, so a failed conversion overwrites any earlier
            // image with the result's Value.
            InvoiceImageData = apiResponse.Value;

            // Logs only when error text is present. The return value mirrors Success either way.
            if (!apiResponse.Success && !string.IsNullOrEmpty(apiResponse.Error))
            {
                Logger.Error(apiResponse.Error);
            }

            return apiResponse.Success;
        }

        /// <summary>
        /// Send a request to the Pay Link API for information about an individual invoice
        /// </summary>
        public async Task<Invoice> LoadInvoiceAsync(string linkCode)
        {
            Logger.Log("Loading Pay Link detail");

            WebApiResult<Invoice> apiResponse = await _apiController.LoadInvoiceAsync(linkCode)
                .ConfigureAwait(false);

            if (apiResponse.Success)
            {
                // Besides returning the invoice, a successful load makes it the current DETAILS
                // link.
                DetailsPayLink = apiResponse.Value;

                return apiResponse.Value;
            }

            Logger.Error("The request to load Pay Link detail failed.");
            IsvMessage = apiResponse.Error;
            return null;
        }

        /// <summary>
        /// Send a request to the Pay Link API for a listing of all invoices filtered by phone number
        /// </summary>
        public async Task<Invoice[]> LoadAllInvoicesByPhoneAsync(string mobilePhone, string email, string maxAgeInDays)
        {
            Logger.Log("Loading Pay Links filtered by phone number");
            // The given phone becomes the controller's MobilePhone even if the lookup fails.
            MobilePhone = mobilePhone;
            // A thrown exception and a failed response both end in null, so callers cannot tell
            // them apart.
            try
            {
                WebApiResult<Invoice[]> apiResponse = await _apiController.LoadAllInvoiceByPhoneAsync(mobilePhone, email, maxAgeInDays)
                    .ConfigureAwait(false);

                if (apiResponse.Success)
                {
                    return apiResponse.Value;
                }

                Logger.Error("The request to load Pay Links filtered by phone number failed.");
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Send a request to the Pay Link API for all open invoices
        /// </summary>
        public async Task<Invoice[]> LoadAllOpenInvoicesAsync(string maxAgeInDays)
        {
            Logger.Log("Loading all open Pay Links");

            // Unlike the phone lookup, this call has no try block, so exceptions from the API
            // client reach the caller.
            WebApiResult<Invoice[]> apiResponse = await _apiController.LoadAllOpenInvoiceAsync(maxAgeInDays)
                .ConfigureAwait(false); 

            if (apiResponse.Success)
            {
                return apiResponse.Value;
            }

            Logger.Error("The request to load all open Pay Links failed.");

            return null;
        }

        /// <summary>
        /// Ensure that the Pay Link status adheres to the Pay Link rules
        /// -- If Close action, invoice must be in PAID or CLOSED status
        /// -- If Void action, invoice must be in UNPAID or VIEWED status
        /// </summary>
        private bool IsUpdateAllowed(Invoice invoice, InvoiceStatus requestedStatus)
        {
            // Starts false. The first two branches below only log or rewrite DetailsPayLink, so
            // they return false.
            bool statusIsValid = false;

            // Refuses a close when the invoice amount qualifies for partial approval and the
            // PartialApprovalT2P setting is off. DetailsPayLink is then swapped for a new Invoice
            // holding only amount, cardDescription, name and a DECLINED authCode, so fields such
            // as linkCode are no longer available on it.
            if ((requestedStatus == InvoiceStatus.CLOSED) && MobileUtil.IsPartialApprovalApplicable(invoice.amount) && !DalvoNo.Settings.PartialApprovalT2P)
            {
                // Give merchant some feedback as to why the close failed.  Errors in SecurePosLib TextToInvoice.ProcessInvoice will append the 'Error Code', and 'Message'.
                // No error code for this scenario, so we construct our error message explicitly here.
                DetailsPayLink = new Invoice()
                {
                    // Preserve Invoice details to support SaveAdminUiBatch in VAA build
                    amount = DetailsPayLink.amount,
                    authCode = "DECLINED::Partial Approvals not supported in Text to Pay.:",
                    cardDescription = DetailsPayLink.cardDescription,
                    name = DetailsPayLink.name
                };

                Logger.Warning(string.Format("PayLauncherController::IsUpdateAllowed: Merchant not configured to support Text To Pay partial approvals - {0} Amount: {1}, Requested Close Amount: {2}"
                                            , "Pay Link", string.Format(invoice.amount, "#,##0.00"), QuataTra.Parameters.Amount));
            }
            else if ((requestedStatus == InvoiceStatus.CLOSED) && (string.IsNullOrEmpty(invoice.historyId) || string.IsNullOrEmpty(invoice.orderKeyId)))
            {
                // A close needs both historyId and orderKeyId on the invoice. If either is empty,
                // the close is refused.
                Logger.Error("PayLauncherController::IsUpdateAllowed: Pay Link cannot be closed because payment details are missing.");
            }
            else if (!QuataTra.Parameters.ProcessImmediate)
            {
                // Once the two CLOSED checks have passed, a disabled ProcessImmediate lets any
                // requested status through without checking the current status.
                statusIsValid = true;
            }
            else
            {
                // Only CLOSED and VOIDED can pass here, and any other requested status returns
                // false. For example, VOIDED on a PAID link fails with a warning, while CLOSED on
                // a PAID link passes.
                switch (requestedStatus)
                {
                    case InvoiceStatus.CLOSED:
                        statusIsValid = (invoice.InvoiceStatusEnum == InvoiceStatus.PAID || invoice.InvoiceStatusEnum == InvoiceStatus.CLOSED);

                        if (!statusIsValid)
                        {
                            Logger.Warning("PayLauncherController::IsUpdateAllowed: Pay Link in '" + invoice.InvoiceLabel + "' status doesn't support being closed.");
                        }
                        break;
                    case InvoiceStatus.VOIDED:
                        statusIsValid = (invoice.InvoiceStatusEnum == InvoiceStatus.UNPAID || invoice.InvoiceStatusEnum == InvoiceStatus.VIEWED);

                        if (!statusIsValid)
                        {
                            Logger.Warning("PayLauncherController::IsUpdateAllowed: Pay Link in '" + invoice.InvoiceLabel + "' status doesn't support being deleted.");
                        }
                        break;
                }
            }

            return statusIsValid;
        }

        /// <summary>
        /// Each of the six values sets CurrentState. A value outside the enum leaves CurrentState
        /// unchanged, yet StateChanged still fires with the old state.
        /// </summary>
        private void ChangeState(ControllerState newState)
        {
            switch (newState)
            {
                case ControllerState.LANDING:
                    Logger.Log("Pay Launcher moving to LANDING state");

                    CurrentState = ControllerState.LANDING;
                    break;

                case ControllerState.CUSTOMERLINKS:
                    Logger.Log("Pay Launcher moving to CUSTOMERLINKS state");

                    CurrentState = ControllerState.CUSTOMERLINKS;
                    break;

                case ControllerState.INFORMATION:
                    Logger.Log("Pay Launcher moving to INFORMATION state");

                    CurrentState = ControllerState.INFORMATION;
                    break;

                case ControllerState.REVIEW:
                    Logger.Log("Pay Launcher moving to REVIEW state");

                    CurrentState = ControllerState.REVIEW;
                    break;

                case ControllerState.DETAILS:
                    Logger.Log("Pay Launcher moving to DETAILS state");

                    CurrentState = ControllerState.DETAILS;
                    break;

                case ControllerState.ENROLLMENT:
                    Logger.Log("Pay Launcher moving to ENROLLMENT state");

                    CurrentState = ControllerState.ENROLLMENT;
                    break;
            }

            StateChanged?.Invoke(this, CurrentState);
        }

        /// <summary>
        /// Returns the loaded data or null on failure. It changes neither IsvMessage nor any shared
        /// property.
        /// </summary>
        public async Task<Invoice> LoadCustomerMessagesAsync()
        {
            Logger.Log("Loading customer messages");
            WebApiResult<Invoice> apiResponse = await _apiController.LoadCustomerMessagesAsync()
                .ConfigureAwait(false);

            if (apiResponse.Success)
            {
                return apiResponse.Value;
            }

            Logger.Error("The request to load customer messages failed.");
            return null;
        }
        
        /// <summary>
        /// LANDING is the first member, so it is the value 0 and therefore
        /// default(ControllerState).
        /// </summary>
        public enum ControllerState
        {
            LANDING,
            CUSTOMERLINKS,
            INFORMATION,
            REVIEW,
            DETAILS,
            ENROLLMENT
        }
    }
}
