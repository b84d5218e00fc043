using IxtaNia.WebApi;
using System;
using System.Threading.Tasks;

namespace IxtaNia.Mobile.TextToAuthorize
{
    /// <summary>
    /// Board controller of the Authorize Launcher: holds the customer, the link being sent and the
    /// link being viewed, calls the text-to-authorize API and moves the launcher between its states.
    /// StateChanged is raised on the thread that calls ChangeState; the state moves are made from
    /// methods the dialog awaits on its own thread.
    /// </summary>
    internal class AuthorizeLauncherController
    {
        public event EventHandler<ControllerState> StateChanged;
        /// <summary>
        /// Raised when the customer must enroll before an Authorize Link can be used. It can be
        /// raised on a thread-pool thread.
        /// </summary>
        public event EventHandler<EnrollmentDetails> EnrollmentDetailsChanged;

        private readonly TextToAuthorizeApiController _apiController;
        /// <summary>
        /// The age limit in days is kept as a string because the API call takes it in that form.
        /// </summary>
        private static readonly string LoadAllInvoicesByPhoneDefaultDuration = "30";

        public string MobilePhone { get; set; }
        public string Email { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string LineItems { get; set; }
        public string InvoiceFileNameSafe { get; set; }
        public string IsvMessage { get; private set; }

        public ControllerState CurrentState { get; private set; }
        public Invoice[] CustomerFilteredInvoices { get; private set; }
        public Invoice DetailsInvoice { get; private set; }
        public Invoice InvoiceImageData { get; private set; }
        public Invoice SubmitInvoice { get; set; }

        public AuthorizeLauncherController()
        {
            _apiController = new TextToAuthorizeApiController(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN);

            // No one listens yet, so this first change notifies no one.
            ChangeState(ControllerState.LANDING);
        }

        /// <summary>
        /// Exit from the LANDING state: a customer with links from the last 30 days goes to
        /// CUSTOMERLINKS, any other to INFORMATION. Without a phone number the state stays.
        /// </summary>
        public async Task ContinueFromLandingStateAsync()
        {
            Logger.Log("Moving on from the LANDING state");

            if (!string.IsNullOrEmpty(MobilePhone))
            {
                Invoice[] results = await LoadAllAuthorizationsByPhoneAsync(MobilePhone, Email, LoadAllInvoicesByPhoneDefaultDuration);
                if (results != null && results.Length > 0)
                {
                    CustomerFilteredInvoices = results;
                    ChangeState(ControllerState.CUSTOMERLINKS);
                }
                else
                {
                    Logger.Log("No results were returned from LoadAllAuthorizationsByPhoneAsync. Moving to INFORMATION state.");
                    ChangeState(ControllerState.INFORMATION);
                }
            }
            else
            {
                Logger.Log("A valid MobilePhone is required to proceed.");
            }
        }

        /// <summary>
        /// Exit from the CUSTOMERLINKS state
        /// </summary>
        public void ContinueFromCustomerLinksState()
        {
            Logger.Log("Moving on from the CUSTOMERLINKS state");

            ChangeState(ControllerState.INFORMATION);
        }

        /// <summary>
        /// Exit from the INFORMATION state
        /// </summary>
        public void ContinueFromAuthorizeFormState()
        {
            Logger.Log("Moving on from the INFORMATION state");

            // A removed work order file also drops the preview made from the earlier one.
            if (string.IsNullOrEmpty(SubmitInvoice?.invoiceFile))
            {
                InvoiceImageData = null;
            }

            ChangeState(ControllerState.REVIEW);
        }

        /// <summary>
        /// Exit from the REVIEW state: sends the Authorize Link. Enrollment counts as success and
        /// moves to ENROLLMENT; a sent link becomes DetailsInvoice.
        /// </summary>
        public async Task<bool> ContinueFromReviewStateAsync()
        {
            Logger.Log("Moving on from the REVIEW state");

            if (SubmitInvoice == null)
            {
                Logger.Error("Authorize Link to submit is empty!");
                return false;
            }

            Tuple<Invoice, EnrollmentDetails> apiResponse = await GenerateAuthorizationAsync(SubmitInvoice);
            if (apiResponse?.Item1 == null && apiResponse?.Item2 == null)
            {
                // GenerateAuthorizationAsync already logged an error
                return false;
            }

            if (apiResponse.Item1 == null)
            {
                EnrollmentDetailsChanged?.Invoke(this, apiResponse.Item2);
                ChangeState(ControllerState.ENROLLMENT);
            }

            return true;
        }

        public bool MoveToDetailsState(string linkCode)
        {
            Logger.Log("Moving directly to the DETAILS state");

            // Blocks the calling thread; LoadAuthorizationAsync does not need it to resume.
            Task<Invoice> invoiceTask = LoadAuthorizationAsync(linkCode);
            invoiceTask.Wait();

            if (invoiceTask.Result == null)
            {
                Logger.Error("An error occurred retrieving Authorize Link details.");
                return false;
            }

            ChangeState(ControllerState.DETAILS);
            return true;
        }

        public void ProcessEditRequest()
        {
            Logger.Log("Processing edit request");

            ChangeState(ControllerState.INFORMATION);
        }

        /// <summary>
        /// Send a request to the Authorize Link API to create a new Authorize Link and send it to the customer's phone
        /// </summary>
        public async Task<Tuple<Invoice, EnrollmentDetails>> GenerateAuthorizationAsync(Invoice invoiceToSubmit)
        {
            Logger.Log("Generating the Authorize Link");

            WebApiResult<Tuple<Invoice, EnrollmentDetails>> apiResponse = await _apiController.GenerateAuthorizationAsync(invoiceToSubmit)
                .ConfigureAwait(false);

            return TakeLinkResponse(apiResponse, "sending a new Authorize Link", "generate the Authorize Link", null);
        }

        /// <summary>
        /// Adds a work order to an existing Authorize Link.
        /// </summary>
        public async Task<Tuple<Invoice, EnrollmentDetails>> AppendAuthorizationAsync(string linkCode, Invoice invoiceToAppend)
        {
            Logger.Log("Appending to the Authorize Link");

            WebApiResult<Tuple<Invoice, EnrollmentDetails>> apiResponse = await _apiController.AppendAuthorizationAsync(linkCode, invoiceToAppend)
                .ConfigureAwait(false);

            return TakeLinkResponse(apiResponse, "appending to the Authorize Link", "append to the Authorize Link", EnrollmentDetailsChanged);
        }

        /// <summary>
        /// Resends a link; an empty link code or phone falls back to the link being viewed.
        /// </summary>
        public async Task<Tuple<Invoice, EnrollmentDetails>> ResendAuthorizationAsync(string linkCode, string phone)
        {
            Logger.Log("Resending the Authorize Link");

            WebApiResult<Tuple<Invoice, EnrollmentDetails>> apiResponse = await _apiController.ResendAuthorizationAsync(
                !string.IsNullOrEmpty(linkCode) ? linkCode : DetailsInvoice?.linkCode,
                !string.IsNullOrEmpty(phone) ? phone : DetailsInvoice?.phone)
                .ConfigureAwait(false);

            return TakeLinkResponse(apiResponse, "resending the Authorize Link", "resend the Authorize Link", EnrollmentDetailsChanged);
        }

        /// <summary>
        /// Sets a link's status after loading it, so DetailsInvoice holds the link that was
        /// changed; an empty link code means the link being viewed.
        /// </summary>
        public async Task<bool> UpdateAuthorizationAsync(string linkCode, AuthorizationStatus status)
        {
            Logger.Log("Updating the Authorize Link");

            Invoice invoice = await LoadAuthorizationAsync(!string.IsNullOrEmpty(linkCode) ? linkCode : DetailsInvoice?.linkCode)
                .ConfigureAwait(false);
            if (invoice == null)
            {
                return false;
            }

            WebApiResult updateResponse = await _apiController.UpdateAuthorizationAsync(invoice.linkCode, status)
                .ConfigureAwait(false);
            if (!updateResponse.Success)
            {
                IsvMessage = updateResponse.Error;
                Logger.Error($"The request to update the Authorize Link failed. Error: {updateResponse.Error}");
                return false;
            }

            IsvMessage = updateResponse.Message;
            return true;
        }

        /// <summary>
        /// Send a request to the Authorize Link API for information about an individual link;
        /// only a successful load replaces DetailsInvoice.
        /// </summary>
        public async Task<Invoice> LoadAuthorizationAsync(string linkCode)
        {
            Logger.Log("Loading Authorize Link detail");

            WebApiResult<Invoice> apiResponse = await _apiController.LoadAuthorizationAsync(linkCode)
                .ConfigureAwait(false);

            if (apiResponse.Success)
            {
                DetailsInvoice = apiResponse.Value;
                return apiResponse.Value;
            }

            Logger.Error("The request to load Authorize Link detail failed.");
            IsvMessage = apiResponse.Error;
            return null;
        }

        /// <summary>
        /// Send a request to the Authorize Link API for a listing of all links filtered by phone number
        /// </summary>
        public async Task<Invoice[]> LoadAllAuthorizationsByPhoneAsync(string mobilePhone, string email, string maxAgeInDays)
        {
            Logger.Log("Loading Authorize Links filtered by phone number");
            MobilePhone = mobilePhone;

            WebApiResult<Invoice[]> apiResponse = await _apiController.LoadAllAuthorizationsByPhoneAsync(mobilePhone, email, maxAgeInDays)
                .ConfigureAwait(false);
            if (apiResponse.Success)
            {
                return apiResponse.Value;
            }

            Logger.Error("The request to load Authorize Links filtered by phone number failed.");
            return null;
        }

        /// <summary>
        /// Send a request to the Authorize Link API to convert a PDF to PNG. The result is kept even
        /// on failure, so a failed conversion leaves no preview.
        /// </summary>
        public async Task<bool> ConvertPdfToPngAsync(string base64PdfData)
        {
            Logger.Log("Converting Base64 PDF data to PNG");

            WebApiResult<Invoice> apiResponse = await _apiController.ConvertPdfToPngAsync(base64PdfData)
                .ConfigureAwait(false);

            InvoiceImageData = apiResponse.Value;

            if (!apiResponse.Success && !string.IsNullOrEmpty(apiResponse.Error))
            {
                Logger.Error(apiResponse.Error);
            }

            return apiResponse.Success;
        }

        /// <summary>
        /// A link in Item1 becomes DetailsInvoice; enrollment details alone leave the keyword,
        /// shortcode and link code in DetailsInvoice (and are announced when an event is given);
        /// two nulls mean failure, with IsvMessage saying why.
        /// </summary>
        private Tuple<Invoice, EnrollmentDetails> TakeLinkResponse(WebApiResult<Tuple<Invoice, EnrollmentDetails>> apiResponse, string doing, string request,
            EventHandler<EnrollmentDetails> enrollmentEvent)
        {
            if (!apiResponse.Success)
            {
                IsvMessage = apiResponse.Error;
                Logger.Error($"The request to {request} failed. Error: {apiResponse.Error}");
                return new Tuple<Invoice, EnrollmentDetails>(null, null);
            }

            IsvMessage = apiResponse.Message;

            if (apiResponse.Value?.Item1 != null) // Authorize Link
            {
                DetailsInvoice = apiResponse.Value.Item1;
                return new Tuple<Invoice, EnrollmentDetails>(apiResponse.Value.Item1, null);
            }

            if (apiResponse.Value?.Item2 != null) // EnrollmentDetails
            {
                EnrollmentDetails enrollment = apiResponse.Value.Item2;
                if (DetailsInvoice != null && DetailsInvoice.linkCode == enrollment.linkCode)
                {
                    DetailsInvoice.keyword = enrollment.keyword;
                    DetailsInvoice.shortcode = enrollment.shortcode;
                }
                else
                {
                    DetailsInvoice = new Invoice { keyword = enrollment.keyword, shortcode = enrollment.shortcode, linkCode = enrollment.linkCode };
                }
                enrollmentEvent?.Invoke(this, enrollment);
                return new Tuple<Invoice, EnrollmentDetails>(null, enrollment);
            }

            IsvMessage = "An error occurred " + doing;
            Logger.Error("Unable to determine the response type when trying to " + request + "!");
            return new Tuple<Invoice, EnrollmentDetails>(null, null);
        }

        /// <summary>
        /// Every call raises StateChanged, even when the new state equals the current one.
        /// </summary>
        private void ChangeState(ControllerState newState)
        {
            Logger.Log($"Authorize Launcher moving to {newState} state");

            CurrentState = newState;
            StateChanged?.Invoke(this, CurrentState);
        }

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
