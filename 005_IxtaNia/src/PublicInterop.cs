using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// COM-visible entry point that the host calls to show the payment dialog and receive its
    /// result.
    /// </summary>
    [ComVisible(true)]
    public class SecurePostUI
    {
        public SecurePostUIResult ShowDialog()
        {
            // The 32- and 64-bit dialogs are picked here, so the caller never has to know the
            // bitness of the process it runs in.
            if(DalvoNo.RunningAs64Process)
                return SecurePostUI64.ShowDialog();
            else
                return SecurePostUI32.ShowDialog();
        }
    }

    [ComVisible(true)]
    public partial class SecurePostUIResult
    {
        public string ReturnFileName;               //1	the file name of where the ATS should place the results file
        public string ErrorMessage;					//2	error text message if the dialog box was closed because of an error
        public int ErrorCode;						//3	value that corresponds to message
        public int ResponseHttpStatus;				//4	value that corresponds to the SOAP POST response HTTP status code, 200 is OK
        public string ResponseHttpReason;			//5	error text that corresponds to the HTTP error
        public string ReportingData;				//6	field that is returned from SOAP reporting response and is used to construct the receipt and may be displayed
        public string StageReached;					//7	Character code that indicates the stage at which a failure occurs
        public string FinalStatus;					//8	Character representing the Final Status returned by the Reporting method A:Approved S:settled; D:Decline; G:Call Bank; C:Cancelled (by user); T:Timeout; E:Error;  Available with VERSION:1.3.1 or higher
        public string MerchantData;					//9	Merchant data parameter passed to the form designed to be used to tag the transaction with custom information. Available with VERSION:1.3.1 or higher
        public string CardType;						//10 SecurePost card type of the payment card. Available with VERSION:1.3.1 or higher
        public string ExpirationDate;				//11 the expiration date of the credit card, in mm/yy format. Available with VERSION:1.3.1 or higher
        public string CCNumberLastFour;				//12 the last 4 digits of the card PAN. Available with VERSION:1.3.1 or higher
        public string ReportingOrderID;				//13 this contains info on the order ID result field of SecurePost. Available with VERSION:1.3.2 or higher
        public string ReportingTransactionID;		//14 this contains info on the transaction ID portion of the order ID
        public string ReportingTransactionCode;		//15 this contains info on the transaction code portion of the order ID
        public string ReportingTransactionTypeCode; //16 this contains info on the first component of the transaction code which indicates the transaction type
        public string ReportingMerchantCode;		//17 this contains info on the second component of the transaction code which is the Merchant Internal Code
        public string RecurringTransactionVaultID;
        public string RecurringTransactionNextPaymentDueDate;
        public string RecurringTransactionRemainingBillingCycles;

        /// <summary>
        /// Stars out all but the last two characters, e.g. "4111222233334444" becomes fourteen
        /// stars then "44". Null or empty gives "", and a single character is fully starred.
        /// </summary>
        public static string Masked(string PCIParameter, bool isExpMonth)
        {
            if(string.IsNullOrEmpty(PCIParameter))
                return "";
            else {
                // An expiry month keeps no digits. A two-character value gives "**" and any other
                // length gives a single "*", so the mask does not reveal the length.
                if(isExpMonth)
                    return new string('*', PCIParameter.Length == 2 ? 2 : 1);
                else if(PCIParameter.Length < 2)
                    return new string('*', PCIParameter.Length);
                else
                    return new string('*', PCIParameter.Length).Remove(PCIParameter.Length - 2, 2) + (PCIParameter.Length >= 2 ? PCIParameter.Substring(PCIParameter.Length - 2, 2) : "");
            }
        }

        /// <summary>
        /// Builds one "Name:value" line per field for logging. Null fields print as an empty value
        /// after the colon.
        /// </summary>
        public string DisplayValue()
        {
            return "ReturnFileName:" + ReturnFileName + Environment.NewLine +
                "ErrorMessage:" + ErrorMessage + Environment.NewLine +
                "ErrorCode:" + ErrorCode.ToString() + Environment.NewLine +
                "ResponseHttpStatus:" + ResponseHttpStatus.ToString() + Environment.NewLine +
                "ResponseHttpReason:" + ResponseHttpReason + Environment.NewLine +
                "ReportingData:" + ReportingData + Environment.NewLine +
                "StageReached:" + StageReached + Environment.NewLine +
                "FinalStatus:" + FinalStatus + Environment.NewLine +
                "MerchantData:" + MerchantData + Environment.NewLine +
                "CardType:" + CardType + Environment.NewLine +
                "ExpirationDate:" + ExpirationDate + Environment.NewLine +
                "CCNumberLastFour:" + CCNumberLastFour + Environment.NewLine +
                "ReportingOrderID:" + ReportingOrderID + Environment.NewLine +
                "ReportingTransactionID:" + ReportingTransactionID + Environment.NewLine +
                "ReportingTransactionCode:" + ReportingTransactionCode + Environment.NewLine +
                "ReportingTransactionTypeCode:" + ReportingTransactionTypeCode + Environment.NewLine +
                "ReportingMerchantCode:" + ReportingMerchantCode + Environment.NewLine +
                "RecurringTransactionVaultID:" + RecurringTransactionVaultID + Environment.NewLine +
                "RecurringTransactionNextPaymentDueDate:" + RecurringTransactionNextPaymentDueDate + Environment.NewLine +
                "RecurringTransactionRemainingBillingCycles:" + RecurringTransactionRemainingBillingCycles;
        }
    }
}
