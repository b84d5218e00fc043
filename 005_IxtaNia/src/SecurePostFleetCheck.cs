/*
 * Builds and sends fleet-check requests. Each Process method first fills the post parameters for
 * one action through InitPostParams, then calls the base MakeWebRequest and returns its bool
 * result. Callers must set the internal fields before calling a Process method, because
 * InitPostParams reads them only at that moment. Empty fields are left out of the request, but
 * amount is always added. The parameterless constructor takes its IDs, PIN and URL from
 * QuataTra.Parameters.
 */
using System;
using System.Linq;
using System.Windows.Forms;





namespace IxtaNia
{
    /// <summary>
    /// The fields are never cleared here, so a value set for one request is sent again by later
    /// Process calls on the same instance unless the caller resets it to empty.
    /// </summary>
    internal class SecurePostFleetCheck : SecurePost

    {
        #region Local payment types
        /// <summary>
        /// These values are all lowercase, which is the form InitPostParams sends PaymentType in,
        /// since it lowercases whatever paymentType holds.
        /// </summary>
        internal struct FleetCheckPaymentTypes
        {
            internal const string EFSCheck = "efscheck";
            internal const string ComdataExpressCode = "comdataexpresscode";
            internal const string TCheck = "tchek";
        }
        #endregion

        #region Local members
        internal FleetCheckDlg.FleetCheckActions action;
        /// <summary>
        /// Customer fields are sent under CI_ keys, and each is added only when it is neither null
        /// nor empty.
        /// </summary>
        internal string firstName = string.Empty;
        internal string lastName = string.Empty;
        internal string email =  string.Empty;
        internal string phone = string.Empty;
        internal string address = string.Empty;
        internal string city = string.Empty;
        internal string state = string.Empty;
        internal string zipCode = string.Empty;
        
        /// <summary>
        /// Driver and vehicle fields are sent under their own keys, again only when non-empty, so
        /// an unset reading is omitted rather than posted as a blank value.
        /// </summary>
        internal string driverId = string.Empty;
        internal string dlNumber = string.Empty;
        internal string dlState = string.Empty;
        internal string unitNumber = string.Empty;
        internal string tripNumber = string.Empty;
        internal string odometerReading = string.Empty;
        internal string vehicleTrailerNumber = string.Empty;
        internal string trailerHubReading = string.Empty;
        internal string trailerHours = string.Empty;
        internal string paymentType = string.Empty;
        /// <summary>
        /// Unlike every other field, amount is posted unconditionally, even when empty, and no
        /// format check is made on the string here.
        /// </summary>
        internal string amount = string.Empty;
        internal string expressCode = string.Empty;
        /// <summary>
        /// orderID and historyID go out as OrderKeyID and HistoryKeyID when set.
        /// </summary>
        internal string orderID = string.Empty;
        internal string historyID = string.Empty;
        #endregion


        #region Constructor
        /// <summary>
        /// This Constructor allows to specifying all parameters
        /// </summary>
        /// <param name="sATSID"></param>
        /// <param name="sATSSubID"></param>
        /// <param name="sMerchantPIN"></param>
        /// <param name="sUrl"></param>
        public SecurePostFleetCheck(
            string sATSID,
            string sATSSubID,
            string sMerchantPIN,
            string sUrl) : base(
                sATSID,
                sATSSubID,
                sMerchantPIN,
                sUrl
                )
        {
        }

        /// <summary>
        /// This Constructor gets paremeters from QuataTra object 
        /// </summary>
        public SecurePostFleetCheck() : this(
            QuataTra.Parameters.ATSID,
            QuataTra.Parameters.GALVEFENSubID,
            QuataTra.Parameters.MerchantPIN,
            QuataTra.Parameters.URL
            )
        {
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Method to fill FleetCheck Request parameters
        /// </summary>
        protected void InitPostParams(FleetCheckDlg.FleetCheckActions action)
        {
            // Call base method
            base.InitPostParams(action.ToString());
            // Amount is mandatory in all cases
            
            AddPostParam("amount", amount);
            // Specific parameters
            if (!string.IsNullOrEmpty(firstName))
            {
                // The order of the AddPostParam calls sets the order the parameters are added in,
                // and only the fields with content reach the request.
                AddPostParam("CI_FirstName", firstName);
            }
            if (!string.IsNullOrEmpty(lastName))
            {
                AddPostParam("CI_LastName", lastName);
            }
            if (!string.IsNullOrEmpty(phone))
            {
                AddPostParam("CI_Phone", phone);
            }
            if (!string.IsNullOrEmpty(email))
            {
                AddPostParam("CI_Email", email);
            }
            if (!string.IsNullOrEmpty(paymentType))
            {
                // ToLower uses the current culture, so for example "EFSCheck" becomes "efscheck",
                // which equals FleetCheckPaymentTypes.EFSCheck.
                AddPostParam("PaymentType", paymentType.ToLower());
            }
            if (!string.IsNullOrEmpty(address))
            {
                AddPostParam("CI_BillAddr1", address);
            }
            if (!string.IsNullOrEmpty(city))
            {
                AddPostParam("CI_BillCity", city);
            }
            if (!string.IsNullOrEmpty(state))
            {
                AddPostParam("CI_BillState", state);
            }
            if (!string.IsNullOrEmpty(zipCode))
            {
                AddPostParam("CI_BillZip", zipCode);
            }
            if (!string.IsNullOrEmpty(expressCode))
            {
                AddPostParam("ExpressCode", expressCode);
            }
            if (!string.IsNullOrEmpty(driverId))
            {
                AddPostParam("DriverID", driverId);
            }
            if (!string.IsNullOrEmpty(unitNumber))
            {
                AddPostParam("UnitNumber", unitNumber);
            }
            if (!string.IsNullOrEmpty(tripNumber))
            {
                AddPostParam("TripNumber", tripNumber);
            }
            if (!string.IsNullOrEmpty(odometerReading))
            {
                AddPostParam("OdometerReading", odometerReading);
            }
            if (!string.IsNullOrEmpty(vehicleTrailerNumber))
            {
                AddPostParam("VehicleTrailerNumber", vehicleTrailerNumber);
            }
            if (!string.IsNullOrEmpty(trailerHubReading))
            {
                AddPostParam("TrailerHubReading", trailerHubReading);
            }
            if (!string.IsNullOrEmpty(trailerHours))
            {
                AddPostParam("TrailerHours", trailerHours);
            }
            if (!string.IsNullOrEmpty(dlNumber))
            {
                AddPostParam("CI_DLNum", dlNumber);
            }
            if (!string.IsNullOrEmpty(dlState))
            {
                AddPostParam("CI_DLNumState", dlState);
            }
            if (!string.IsNullOrEmpty(orderID))
            {
                AddPostParam("OrderKeyID", orderID);
            }
            if (!string.IsNullOrEmpty(historyID))
            {
                AddPostParam("HistoryKeyID", historyID);
            }
        }

        /// <summary>
        /// Method to create FleetCheck Request
        /// </summary>
        /// <returns></returns>
        public bool ProcessCreate()
        {
            // The enum value's ToString() gives its member name, here "FleetCheck_Create", and
            // that name is the action string handed to the base InitPostParams.
            InitPostParams(FleetCheckDlg.FleetCheckActions.FleetCheck_Create);
            // The parameters must be built before this call, so MakeWebRequest posts the set built
            // just above. The method returns whatever bool MakeWebRequest reports.
            return MakeWebRequest();
        }

        /// <summary>
        /// Method to update FleetCheck Request
        /// </summary>
        /// <returns></returns>
        public bool ProcessUpdate()
        {
            // The update path uses the same field-to-parameter mapping as create, so only the
            // action name differs between the two requests.
            InitPostParams(FleetCheckDlg.FleetCheckActions.FleetCheck_Update);
            return MakeWebRequest();
        }

        /// <summary>
        /// Method to get FleetCheck Request Status
        /// </summary>
        /// <returns></returns>
        public bool ProcessStatus()
        {
            // A status request still posts amount and every non-empty field, because
            // InitPostParams makes no distinction between actions.
            InitPostParams(FleetCheckDlg.FleetCheckActions.FleetCheck_Status);
            return MakeWebRequest();
        }

        /// <summary>
        /// Method to  FleetCheck Request
        /// </summary>
        /// <returns></returns>
        public bool ProcessSale()
        {
            // Like the other three, this rebuilds the parameters with the FleetCheck_Sale action
            // name and then returns the web request's result.
            InitPostParams(FleetCheckDlg.FleetCheckActions.FleetCheck_Sale);
            return MakeWebRequest();
        }

        #endregion
    }
}
