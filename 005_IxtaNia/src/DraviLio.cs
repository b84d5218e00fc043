/*
 * Takes one request string, parses it as a JSON request, runs the dialog that matches its
 * transaction type and returns the result as JSON text. Process strips the trailing
 * "/CheckForUpdates:" and "/ReturnFileName:" options, tries the rest as JSON text and then as a
 * path to a JSON file, and stores the parsed request in the shared DraviLioRequest.Request. While
 * IsJson is true it dispatches on transactionType to a SydaFenUI dialog. The internal members
 * reached through the Json instance read that same request: SetParamsFromJson copies it into the
 * global QuataTra.Parameters, and the two credit-application setters push applicant data into a
 * CreditApplicationController. Results collect in the static DraviLioResponse.Response, and
 * Finalize serializes them, hands the text to UUIDFile and clears CreditAppController. Every piece
 * of state here is static, so instances share it, and several values carry over from one call to
 * the next.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Generic;
using IxtaNia.CreditFacility;
using CreditApplicationFields = IxtaNia.CreditFacility.CreditApplicationFields;
using IxtaNia.JsonApi.Request;
using IxtaNia.JsonApi.Response;
using System.Web.Script.Serialization;
using System.Runtime.InteropServices;
using IxtaNia.JalnoLio;
using IxtaNia.GardaTro;
using IxtaNia.Mobile.Loyalty;


namespace IxtaNia
{
    /// <summary>
    /// The fixed GUID and ClassInterfaceType.None expose this class to COM only through the
    /// IDraviLio interface, with no generated class interface. COM clients bind to this GUID, so
    /// changing it changes the identity they register against.
    /// </summary>
    [Guid("2aa9d548-b5ab-4911-8374-4f95e0d7fa11")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DraviLio : IDraviLio
    {
        /// <summary>
        /// Parameter text handed to every dialog. A "/fenledex:1" request or decoded
        /// LegacyMerchantConfig data replaces it, and every parsed request that carries
        /// merchant.legacySettings appends that text to it. Process never clears it at the start of
        /// a call, so it keeps its value between calls.
        /// </summary>
        private static string merchantParams = "";
        /// <summary>
        /// True only while Process is dispatching a request it has parsed. SetParamsFromJson and
        /// SetIncomeFieldsFromJson check it to decide whether request data applies. Every path out
        /// of the dispatch, the early returns included, sets it back to false.
        /// </summary>
        private static bool isJson = false;
        internal static bool IsJson { get => isJson; set => isJson = value; }
        /// <summary>
        /// Cleared before dispatch and checked after it. If it is still false when the dialog
        /// returns, the response signature is blanked, so it has to become true during the dialog
        /// for a captured signature to be returned.
        /// </summary>
        internal static bool sigCaptured = false;
        /// <summary>
        /// Holds the controller that SetCreditAppFieldsFromJson last filled, so other code can
        /// reach it while a request is being handled. Finalize sets it back to null, so the next
        /// request starts without it.
        /// </summary>
        internal static CreditApplicationController CreditAppController { get; private set; }

        /// <summary>
        /// The one shared instance that internal code reaches through Json, to call
        /// SetParamsFromJson and the credit-application setters without creating an object. Any
        /// other instance, such as one a COM client creates, shares the same static fields.
        /// </summary>
        private static readonly DraviLio instance = new DraviLio();
        internal static DraviLio Json { get => instance; }

        /// <summary>
        /// Set by Process when either trailing option is stripped, and read by SetParamsFromJson,
        /// which then forces QuataTra.Parameters.CheckForUpdates to false for that request.
        /// </summary>
        private static bool checkForUpdates { get; set; }
        /// <summary>
        /// Keeps the last "/ReturnFileName:" value, so SetParamsFromJson can put it back into
        /// QuataTra.Parameters.ReturnFileName if that has been emptied in the meantime. Nothing
        /// resets it, so a value from an earlier call can be restored during a later one.
        /// </summary>
        private static string returnFileName { get; set; }
        /// <summary>
        /// Returns the response as JSON text. The order is: clear the update flag, reload the
        /// merchant settings if needed, strip the trailing options, parse, dispatch and finalize.
        /// Configuration and RetrieveMerchantInfo finalize their own dictionaries. The cancel and
        /// error paths of Configuration return hand-built JSON without calling Finalize, so for
        /// those no response file is handled and CreditAppController is left as it was.
        /// </summary>
        public string Process(string jsonRequest)
        {

            // One serializer serves both parse attempts, the string and then the file.
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Cleared on every call, so only options present in this request make
            // SetParamsFromJson override CheckForUpdates.
            checkForUpdates = false;

            // When the stored merchant settings are not valid, a reload is attempted. Any
            // exception from Load is swallowed, so the request goes on with whatever settings are
            // in memory.
            if (!DalvoNo.Settings.ValidMerchant)
            {
                try
                {
                    DalvoNo.Settings.Load();
                }
                catch
                {
                }
            }


            // With a null request the ?. gives a null int?, and comparing that with -1 is false,
            // so null skips this step and reaches the "No request specified." branch. Order
            // matters when both options are present: "X/ReturnFileName:f/CheckForUpdates:1" splits
            // here into "X/ReturnFileName:f" and "1", and the next step then gives "X" and "f".
            // The reverse order, "X/CheckForUpdates:1/ReturnFileName:f", leaves
            // "1/ReturnFileName:f" as the suffix, so the file name is never extracted.
            if (jsonRequest?.IndexOf("/CheckForUpdates:") > -1)
            {
                string[] updateArray = jsonRequest.Split(new string[] { "/CheckForUpdates:" }, StringSplitOptions.None);
                // A length of 2 means the marker appears exactly once. If it appears twice the
                // split gives three pieces, and the request is left as it is, marker included.
                if (updateArray.Length == 2)
                {
                    jsonRequest = updateArray[0];
                    // Only the first character after the colon reaches ParseBool, so
                    // "req/CheckForUpdates:1" passes '1'. An empty suffix leaves an empty array,
                    // and First() throws InvalidOperationException.
                    QuataTra.Parameters.CheckForUpdates = QuataTra.ParseBool(updateArray[1].ToCharArray().First());
                    checkForUpdates = true;
                }
            }

            if (jsonRequest?.IndexOf("/ReturnFileName:") > -1)
            {
                // Everything after the marker is taken as the file name, including any later
                // '/'-separated text, so this option has to come last in the request.
                string[] updateArray = jsonRequest.Split(new string[] { "/ReturnFileName:" }, StringSplitOptions.None);
                if (updateArray.Length == 2)
                {
                    jsonRequest = updateArray[0];
                    // The name goes both into the live parameters and into the static
                    // returnFileName, which SetParamsFromJson can restore from later.
                    QuataTra.Parameters.ReturnFileName = returnFileName = updateArray[1];
                    // Setting checkForUpdates here as well means that a request with only a return
                    // file name also has CheckForUpdates forced off by SetParamsFromJson.
                    checkForUpdates = true;
                }
            }

            // A request that carries "/fenledex:1" is a legacy parameter string. It is stored whole as
            // the merchant parameters that get handed to every dialog, and it is still parsed as
            // JSON and as a file path below.
            if (jsonRequest?.IndexOf("/fenledex:1") > -1)
            {
                // This replaces, rather than appends to, whatever earlier calls left in
                // merchantParams, so a legacy string starts the accumulated text afresh.
                merchantParams = jsonRequest;
            }

            // A null or empty request only gets status "None" and a message. IsJson is not set
            // here, so dispatch normally does not run, and the shared response is finalized as it
            // stands.
            if (string.IsNullOrEmpty(jsonRequest))
            {
                DraviLioResponse.Response.status = "None";
                DraviLioResponse.Response.additionalDetails.message = "No request specified.";
            }
            else
            {
                // The text is parsed as JSON first. If that throws or gives null, the same text is
                // tried as a file path. A failed string parse leaves an "ERROR:: " message in the
                // response. The file branch then replaces it, with "Invalid request." when no such
                // file exists, with its own error when the file fails to parse, or with an empty
                // string when the file parses.
                if (!DeserializeFromString(jsonRequest, serializer))
                {
                    // File.Exists returns false instead of throwing for text that is not a valid
                    // path, so malformed JSON ends up here rather than raising an exception.
                    if (!File.Exists(jsonRequest))
                    {
                        DraviLioResponse.Response.status = "None";
                        DraviLioResponse.Response.additionalDetails.message = "Invalid request.";
                    }
                    else if (DeserializeFromFile(jsonRequest, serializer))
                    {
                        // Only a successful file parse turns dispatch on. A file that exists but
                        // fails to parse leaves IsJson false and keeps the message from
                        // DeserializeFromFile.
                        IsJson = true;
                    }
                }
                else
                {
                    IsJson = true;
                }
            }

            // The dispatch runs only for a parsed request. Otherwise the code jumps to the final
            // Finalize with the status and message set above.
            if (IsJson)
            {
                // A new SydaFenUI is created on every call and provides every dialog that the
                // switch below opens.
                SydaFenUI transaction = new SydaFenUI();
                sigCaptured = false;
                // The creditApp part of the shared response is replaced before any dialog runs, so
                // credit application data from an earlier call is not returned again.
                DraviLioResponse.Response.creditApp = new IxtaNia.JsonApi.Response.CreditApp();
                if (DraviLioRequest.Request != null && DraviLioRequest.Request.merchant != null)
                {
                    // legacySettings is appended with no separator. Because merchantParams is
                    // static, every parsed request that carries legacySettings lengthens it, until
                    // a "/fenledex:1" request or a LegacyMerchantConfig request replaces it.
                    merchantParams = merchantParams + (!string.IsNullOrEmpty(DraviLioRequest.Request.merchant.legacySettings) ? DraviLioRequest.Request.merchant.legacySettings : string.Empty);
                }
                // A request with no transactionType skips the switch and still opens the credit
                // card form through the else-branch below.
                if (DraviLioRequest.Request != null &&
                !string.IsNullOrEmpty(DraviLioRequest.Request.transactionType))
                {
                    // nameof gives the exact member name, so matching is case-sensitive: "sale"
                    // does not match Sale and falls to the default "Invalid transaction type."
                    // branch.
                    switch (DraviLioRequest.Request.transactionType)
                    {
                        // These types open no dialog. They go straight to the shared tail, which
                        // resets the flags and finalizes whatever the shared response holds.
                        case nameof(TransactionTypes.DeclinedServices):
                        case nameof(TransactionTypes.InvoiceUpload):
                            break;

                        case nameof(TransactionTypes.Configuration):
                            // string.Empty + merchantParams turns a null into an empty string
                            // before the dialog sees it. The dialog returns parameter text, and
                            // null or empty is taken as a cancel.
                            var paramsResult = transaction.ShowConfigDialog(string.Empty + merchantParams);
                            if (string.IsNullOrEmpty(paramsResult))
                            {
                                IsJson = false;
                                // The cancel result is a literal JSON object, not the one-element
                                // array that Finalize produces, and no response file is handled
                                // for it.
                                return "{\"status\": \"canceled\"}";
                            }
                            // Rewrites the dialog's error text into a JSON object. Example:
                            // "RESULT=ERROR\r\nDETAIL=bad key\r\n" becomes
                            // {"status":"error","error":"bad key\r\n after the first Replace, and
                            // the second Replace turns the trailing CRLF into "} to give
                            // {"status":"error","error":"bad key"}.
                            if (paramsResult.Contains("RESULT=ERROR") && paramsResult.Contains("DETAIL="))
                            {
                                paramsResult = paramsResult.Replace("RESULT=ERROR\r\nDETAIL=", "{\"status\":\"error\",\"error\":\"");
                                IsJson = false;
                                return paramsResult = paramsResult.Replace("\r\n", "\"}");
                            }
                            // On success the dialog text is treated as '/'-separated "Key:Value"
                            // items. Each item is offered to all eight merchant fields, and a
                            // field changes only when the item contains its key. Example:
                            // "/ATSID:ab12/MerchantName:Shop" splits into "", "ATSID:ab12" and
                            // "MerchantName:Shop", giving acctID "ab12" and merchantName "Shop",
                            // while the other fields keep their defaults.
                            var response = new ConfigurationResult();
                            {
                                response.status = "accepted";
                                string[] res = paramsResult.Split('/');
                                for (int i = 0; i < res.Length; i++)
                                {
                                    string dataItem = res[i];
                                    response.merchant.acctID = ProcessResultsForConfiguration("ATSID", dataItem, response.merchant.acctID);
                                    response.merchant.subID = ProcessResultsForConfiguration("GALVEFENSubID", dataItem, response.merchant.subID);
                                    response.merchant.merchantPIN = ProcessResultsForConfiguration("MerchantPIN", dataItem, response.merchant.merchantPIN);
                                    response.merchant.merchantName = ProcessResultsForConfiguration("MerchantName", dataItem, response.merchant.merchantName);
                                    response.merchant.merchantAddress = ProcessResultsForConfiguration("MerchantAddress", dataItem, response.merchant.merchantAddress);
                                    response.merchant.merchantCityStateZip = ProcessResultsForConfiguration("MerchantCityStateZip", dataItem, response.merchant.merchantCityStateZip);
                                    response.merchant.merchantPhone = ProcessResultsForConfiguration("MerchantPhone", dataItem, response.merchant.merchantPhone);
                                    response.merchant.receiptText = ProcessResultsForConfiguration("ReceiptText", dataItem, response.merchant.receiptText);
                                }
                            }
                            IsJson = false;
                            // ConfigurationResult.SetResults supplies the dictionary that is
                            // serialized. The shared DraviLioResponse is not used on this path, so
                            // any status or message it holds is not returned.
                            return Finalize(response.SetResults());


                        // Sale and Auth open the same card form, with the same argument, as the
                        // next group of types. The shown switch does not tell the two groups
                        // apart.
                        case nameof(TransactionTypes.Sale):
                        case nameof(TransactionTypes.Auth):
                            transaction.ShowCreditCardForm(string.Empty + merchantParams);
                            break;
                        case nameof(TransactionTypes.AuthReversal):
                        case nameof(TransactionTypes.Post):
                        case nameof(TransactionTypes.Refund):
                        case nameof(TransactionTypes.Credit):
                        case nameof(TransactionTypes.Void):
                        case nameof(TransactionTypes.AccountPaymentReversal):
                        case nameof(TransactionTypes.TerminalPrompt):
                        case nameof(TransactionTypes.CheckoutOpenLoans):
                            transaction.ShowCreditCardForm(string.Empty + merchantParams);
                            break;
                        case nameof(TransactionTypes.TextToPay):
                            // TextToPay is also the only type for which SetParamsFromJson sets
                            // QuataTra.Parameters.Text2Pay to true.
                            transaction.ShowTextToPay(string.Empty + merchantParams);
                            break;
                        case nameof(TransactionTypes.TextToAuthorize):
                            transaction.ShowTextToAuthorize(string.Empty + merchantParams);
                            break;
                        case nameof(TransactionTypes.AccountLookup):
                        case nameof(TransactionTypes.AccountPayment):
                            // Lookup and payment share one dialog. Nothing in the switch tells
                            // them apart.
                            transaction.ShowAccountLookupDialog(string.Empty + merchantParams);
                            break;
                        case nameof(TransactionTypes.CheckSale):
                        case nameof(TransactionTypes.CheckRefund):
                        case nameof(TransactionTypes.CheckVoid):
                            // The switch reads transactionType only once. If SetParamsFromJson
                            // runs while this dialog is open, it shortens the request's
                            // transactionType by dropping the "Check" prefix (CheckSale becomes
                            // Sale), which does not change the branch already taken.
                            transaction.ShowCheckForm(string.Empty + merchantParams);
                            break;
                        case nameof(TransactionTypes.CreditApp):
                        case nameof(TransactionTypes.QuickScreen):
                        case nameof(TransactionTypes.CreditDecision):
                        case nameof(TransactionTypes.AcceptQuickScreen):
                        case nameof(TransactionTypes.DeclineQuickScreen):
                            // For QuickScreen, CreditDecision, AcceptQuickScreen and
                            // DeclineQuickScreen, SetParamsFromJson also sets
                            // QuataTra.Parameters.Action and CreditApp, so all five types open
                            // this same dialog with different settings.
                            transaction.ShowCreditApplication(string.Empty + merchantParams);
                            break;
                        case nameof(TransactionTypes.TokenAdd):
                            // Adding a token does not use merchantParams. Merchant info is loaded
                            // directly, the token dialog opens modally with IssueAuth set, and its
                            // Results are copied into the shared response through SetJsonResult.
                            transaction.InitMerchantInfo();
                            var tokenAdd = new TokenEditDlg() { IssueAuth = true };
                            tokenAdd.ShowDialog();
                            DraviLioResponse.SetJsonResult(tokenAdd.Results);
                            break;
                        case nameof(TransactionTypes.TokenLookup):
                            // SetParamsFromJson sets AllowTokenization to true for this type.
                            transaction.ShowTokenLookupDialog(string.Empty + merchantParams);
                            break;
                        case nameof(TransactionTypes.RetrieveMerchantInfo):
                            transaction.InitMerchantInfo();
                            // The reply holds only these six keys, read from DalvoNo.Settings
                            // after InitMerchantInfo. merchantCityStateZip is filled from the
                            // MerchantCity setting, and surchargeFee from ServiceFeeRate.
                            var ret = new Dictionary<string, object>()
                                {
                                    { "merchantName", DalvoNo.Settings.MerchantName   },
                                    { "merchantAddress", DalvoNo.Settings.MerchantAddress   },
                                    { "merchantCityStateZip", DalvoNo.Settings.MerchantCity   },
                                    { "merchantPhone",  DalvoNo.Settings.MerchantPhone   },
                                    { "optCashDiscount", DalvoNo.Settings.OptCashDiscount },
                                    { "surchargeFee",  DalvoNo.Settings.ServiceFeeRate }
                                };
                            // Merchant info returns early with its own dictionary, so IsJson is
                            // reset here. The signature reset below is skipped.
                            IsJson = false;
                            return Finalize(ret);
                        case nameof(TransactionTypes.GiftCardActivate):
                        case nameof(TransactionTypes.GiftCardAddValue):
                        case nameof(TransactionTypes.GiftCardBalance):
                        case nameof(TransactionTypes.GiftCardDeactivate):
                            // SetParamsFromJson maps these four names to the single GiftCard
                            // transaction type and sets GiftCardAction from the name.
                            transaction.ShowGiftCardDialog(string.Empty + merchantParams);
                            break;
                        case nameof(TransactionTypes.TransactionSearch):
                        case nameof(TransactionTypes.EndOfDayReport):
                        case nameof(TransactionTypes.CreditAppReport):
                            // This group passes a leading space instead of string.Empty, so the
                            // dialog receives at least one character even when merchantParams is
                            // empty.
                            transaction.ShowTransactionSearchDialog(" " + merchantParams);
                            break;
                        case nameof(TransactionTypes.SignatureCapture):
                            // With returnImage.resize set, the dialog gets the encoding, format
                            // and size instead of merchantParams. Encoding and format fall back to
                            // empty strings, and width and height are narrowed to short before the
                            // call.
                            if (DraviLioRequest.Request.returnImage != null && DraviLioRequest.Request.returnImage.resize)
                            {
                                var imageEncoding = !string.IsNullOrEmpty(DraviLioRequest.Request.returnImage.encoding) ? DraviLioRequest.Request.returnImage.encoding : string.Empty;
                                var imageFormat = !string.IsNullOrEmpty(DraviLioRequest.Request.returnImage.format) ? DraviLioRequest.Request.returnImage.format : string.Empty;
                                var width = (short)DraviLioRequest.Request.returnImage.width;
                                var height = (short)DraviLioRequest.Request.returnImage.height;
                                DraviLioResponse.Response.signature = transaction.ShowSignatureCaptureDialog(imageEncoding, imageFormat, width, height);
                            }
                            else
                            {
                                DraviLioResponse.Response.signature = transaction.ShowSignatureCaptureDialog(string.Empty + merchantParams);
                            }
                            // An empty signature is reported as status "None". A non-empty one
                            // survives only if sigCaptured becomes true during the dialog, because
                            // the shared tail blanks the signature otherwise.
                            if (string.IsNullOrEmpty(DraviLioResponse.Response.signature))
                            {
                                DraviLioResponse.Response.status = "None";
                            }
                            break;
                        case nameof(TransactionTypes.About):
                            // The About box produces no transaction result, so the status is set
                            // to "None" after it closes.
                            transaction.ShowAboutBox();
                            DraviLioResponse.Response.status = "None";
                            break;
                        case nameof(TransactionTypes.LegacyMerchantConfig):
                            try
                            {
                                // configData holds base64 of UTF-8 text, and the decoded text
                                // replaces merchantParams for the calls that follow, since this
                                // case opens no dialog. Example: "L2E6MQ==" decodes to "/a:1".
                                // Invalid base64, or a null configData, throws, is logged at debug
                                // level and leaves merchantParams unchanged.
                                merchantParams = Encoding.UTF8.GetString(Convert.FromBase64String(DraviLioRequest.Request.configData));
                            }
                            catch (Exception ex)
                            {
                                Logger.Debug("LegacyMerchantConfig: "  + ex.Message);
                            }
                            break;
                        case nameof(TransactionTypes.Loyalty):
                            // Unlike most cases this passes merchantParams without the
                            // string.Empty prefix. SetParamsFromJson sets LoyaltyAction for this
                            // type when the transaction carries a loyaltyAction.
                            transaction.ShowLoyalty(merchantParams);
                            break;
                        case nameof(TransactionTypes.CashOtherSale):
                            transaction.ProcessCashOtherSale(merchantParams);
                            break;
                        default:
                            // Any name not listed above, including a name that differs only in
                            // case, ends here without opening a dialog.
                            DraviLioResponse.Response.status = "None";
                            DraviLioResponse.Response.additionalDetails.message = "Invalid transaction type.";
                            break;
                    }
                }
                else if (DraviLioRequest.Request != null)
                {
                    // A parsed request with no transactionType opens the card form.
                    // SetParamsFromJson then skips its transaction-type block, so
                    // QuataTra.Parameters.TransactionType keeps whatever value it already had.
                    transaction.ShowCreditCardForm(string.Empty + merchantParams);
                }
                // Shared tail for every case that did not return early: leave JSON mode, blank the
                // signature unless sigCaptured was set during the dialog, then clear that flag for
                // the next call.
                IsJson = false;
                if (!sigCaptured)
                {
                    DraviLioResponse.Response.signature = string.Empty;
                }
                sigCaptured = false;
            }
            // Also reached for empty or unparsable input, in which case the status and message set
            // before dispatch are what the caller receives.
            return Finalize(DraviLioResponse.Response.SetResults());
        }

        /// <summary>
        /// Clears CreditAppController, serializes the dictionary wrapped in a one-element array,
        /// and passes the same text to UUIDFile.HandleResponseFiles with the current return file
        /// name and the label "response" before returning it. Every result that passes through here
        /// therefore has the same outer shape.
        /// </summary>
        private static string Finalize(Dictionary<string, object> dictionaries)
        {
            CreditAppController = null;
            var response = Extensions.Extensions.ToJson(new object[] { dictionaries });
            UUIDFile.HandleResponseFiles(QuataTra.Parameters.ReturnFileName, "response", response);
            return response;
        }

        /// <summary>
        /// Reads the whole file and parses it as the request. Any exception, from opening, reading
        /// or parsing, is logged, stored as an "ERROR:: " message and reported as false, and
        /// DraviLioRequest.Request is left alone. On success the result is stored even if it is
        /// null, the message is cleared, and the return value says whether the request is non-null.
        /// </summary>
        private static bool DeserializeFromFile(string jsonRequest, JavaScriptSerializer serializer)
        {
            DraviLioRequest.SingletonHelper request = null;
            Logger.Log("DraviLio::Process::FromFile::" + jsonRequest);
            try
            {
                // The two-argument FileStream constructor opens the file for reading and writing,
                // so a file that the process can only read fails here and is reported as an error.
                // FileMode.Open throws when the file does not exist.
                using (FileStream reader = new FileStream(jsonRequest, FileMode.Open))
                {
                    using (var sr = new StreamReader(reader))
                    {
                        var str = sr.ReadToEnd();
                        request = serializer.Deserialize<DraviLioRequest.SingletonHelper>(str);
                        // Logging happens after parsing, so text that fails to deserialize is not
                        // logged. The logged copy has its merchantPIN values masked.
                        LogJsonRequest(str);
                       

                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log("DraviLio::Process::FromFile::" + ex.Message);

                DraviLioResponse.Response.additionalDetails.message = "ERROR:: " + ex.Message;
                return false;
            }
            // Assigned only when no exception occurred. A file whose whole content is null
            // deserializes to null, which still replaces the previous request, and the method then
            // returns false.
            DraviLioRequest.Request = request;
            DraviLioResponse.Response.additionalDetails.message = string.Empty;
            return DraviLioRequest.Request != null;
        }

        /// <summary>
        /// Same contract as DeserializeFromFile, except that on success the response message is
        /// left untouched, so a message set by an earlier call stays in the shared response.
        /// </summary>
        private static bool DeserializeFromString(string jsonRequest, JavaScriptSerializer serializer)
        {
            DraviLioRequest.SingletonHelper request = null;
            try
            {
                // Text that is not JSON, or does not fit SingletonHelper, makes Deserialize throw.
                // Process relies on that failure to try the text as a file path instead.
                request = serializer.Deserialize<DraviLioRequest.SingletonHelper>(jsonRequest);
                LogJsonRequest(jsonRequest);
            }
            catch (Exception ex)
            {
                Logger.Log("DraviLio::Process::FromString::" + ex.Message);
                DraviLioResponse.Response.additionalDetails.message =  "ERROR:: " + ex.Message;
                return false;
            }
            // A null result, as from the text null, still replaces the previous request before
            // false is returned.
            DraviLioRequest.Request = request;
            return DraviLioRequest.Request != null;
        }

        /// <summary>
        /// The pattern accepts single or double quotes and any whitespace around the colon, and
        /// group 1 holds the value. Example: in {"merchantPIN": "1234"} the match is "merchantPIN":
        /// "1234" and group 1 is 1234, so the logged text has 1234 swapped for Masked("1234"). The
        /// value must be quoted and free of quote characters to match.
        /// </summary>
        private static void LogJsonRequest(string jsonRequest)
        {
            //Mask the merchantPIN field
            string pattern = @"[""']merchantPIN[""']\s*:\s*[""']([^""']+)[""']";
            // Matches are found in the text as first passed in, while the replacements go into
            // jsonRequest. string.Replace swaps every copy of the matched text, so identical
            // repeated entries are all masked on the first pass.
            for (Match match = Regex.Match(jsonRequest, pattern); match.Success; match = match.NextMatch())
            {
                jsonRequest = jsonRequest.Replace(match.Value, match.Value.Replace(match.Groups[1].Value, SecurePostUIResult.Masked(match.Groups[1].Value)));
            }
            Logger.Log("DraviLio::Process::JSON: " + jsonRequest);
        }

        /// <summary>
        /// Returns the text between the first and second ':' of s when s contains key anywhere, not
        /// only at the start; otherwise it returns source unchanged. Example: key "ATSID" with s
        /// "ATSID:ab12" gives "ab12", and with s "MerchantPIN:9" gives source. Only that second
        /// piece is kept, so "MerchantPhone:555:0100" yields "555". A matching item without ':'
        /// throws IndexOutOfRangeException.
        /// </summary>
        private string ProcessResultsForConfiguration(string key, string s, string source)
        {
            if (s.Contains(key))
            {
                return s.Split(':')[1];
            }
            if (!s.Contains(key))
            {
                return source;
            }
            return s.Split(':')[1];
        }

        /// <summary>
        /// Copies only the four income figures into the controller, and only while JSON mode is on.
        /// Each one is written only when it is positive, truncated to int, so a zero or negative
        /// value leaves the controller's field as it was. Example: an annualGrossIncome of 52000.75
        /// is written as 52000.
        /// </summary>
        internal void SetIncomeFieldsFromJson(CreditApplicationController creditApplicationController)
        {
            if (!IsJson)
            {
                return;
            }


            // A request without an applicant leaves every income field untouched.
            if (DraviLioRequest.Request != null && DraviLioRequest.Request.applicant != null)
            {
                if (DraviLioRequest.Request.applicant.annualGrossIncome > 0)
                {
                    creditApplicationController.SetField(CreditAppFieldId.ANNUAL_GROSS_INCOME, (int)DraviLioRequest.Request.applicant.annualGrossIncome, true);
                }
                if (DraviLioRequest.Request.applicant.annualNetIncome > 0)
                {
                    creditApplicationController.SetField(CreditAppFieldId.ANNUAL_NET_SALARY, (int)DraviLioRequest.Request.applicant.annualNetIncome, true);
                }
                if (DraviLioRequest.Request.applicant.monthlyGrossIncome > 0)
                {
                    creditApplicationController.SetField(CreditAppFieldId.MONTHLY_GROSS_INCOME, (int)DraviLioRequest.Request.applicant.monthlyGrossIncome, true);
                }
                if (DraviLioRequest.Request.applicant.monthlyNetIncome > 0)
                {
                    creditApplicationController.SetField(CreditAppFieldId.MONTHLY_NET_INCOME, (int)DraviLioRequest.Request.applicant.monthlyNetIncome, true);
                }
            }



        }

        /// <summary>
        /// Pushes the applicant, spouse and co-applicant parts of the request into the controller,
        /// then stores the controller in CreditAppController, which Finalize clears. It does not
        /// check IsJson. Fields follow three styles. Plain strings write an empty string when the
        /// request lacks a value. Fallback fields write back the controller's current value when
        /// the request lacks one. Conditional fields are written only when a value is present or in
        /// range.
        /// </summary>
        internal void SetCreditAppFieldsFromJson(CreditApplicationController creditApplicationController)
        {

            // With no request nothing is set, CreditAppController included.
            if (DraviLioRequest.Request != null)
            {
                if (DraviLioRequest.Request.transaction != null)
                {
                    // associateID follows the plain-string style: a missing value clears
                    // ASSOCIATE_ID.
                    creditApplicationController.SetField(CreditAppFieldId.ASSOCIATE_ID, !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.associateID) ? DraviLioRequest.Request.transaction.associateID : string.Empty, true);
                }

                if (DraviLioRequest.Request.applicant != null)
                {
                    // Each line in this run follows one pattern: a null or empty request value
                    // becomes string.Empty, so the form field is cleared instead of kept.
                    creditApplicationController.SetField(CreditAppFieldId.FIRST_NAME, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.firstName) ? DraviLioRequest.Request.applicant.firstName : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.MIDDLE_INITIAL, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.middleName) ? DraviLioRequest.Request.applicant.middleName : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.LAST_NAME, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.lastName) ? DraviLioRequest.Request.applicant.lastName : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.SUFFIX, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.suffix) ? DraviLioRequest.Request.applicant.suffix : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.DOB, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.dob) ? DraviLioRequest.Request.applicant.dob : string.Empty, true);
                    // These income values go through as they are and without a condition, unlike
                    // SetIncomeFieldsFromJson, which passes only positive int values. A zero in
                    // the request is therefore written into the field here.
                    creditApplicationController.SetField(CreditAppFieldId.ANNUAL_GROSS_INCOME, DraviLioRequest.Request.applicant.annualGrossIncome, true);
                    creditApplicationController.SetField(CreditAppFieldId.ANNUAL_NET_SALARY, DraviLioRequest.Request.applicant.annualNetIncome, true);
                    // BUSINESS_PHONE is written again further down from companyPhone, and that
                    // later write, even an empty one, is the value the field ends with.
                    creditApplicationController.SetField(CreditAppFieldId.BUSINESS_PHONE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.workPhone) ? DraviLioRequest.Request.applicant.workPhone : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.EMPLOYER_NAME, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.employerName) ? DraviLioRequest.Request.applicant.employerName : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.EMAIL, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.email) ? DraviLioRequest.Request.applicant.email : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.ISSUER, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.issuer) ? DraviLioRequest.Request.applicant.issuer : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.MOBILE_PHONE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mobilePhone) ? DraviLioRequest.Request.applicant.mobilePhone : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.MONTHLY_GROSS_INCOME, DraviLioRequest.Request.applicant.monthlyGrossIncome, true);
                    // The applicant's housing cost is written only when positive and truncated to
                    // int, so a zero leaves MONTHLY_PAYMENT as it was.
                    if (DraviLioRequest.Request.applicant.monthlyHousingCost > 0)
                    {
                        creditApplicationController.SetField(CreditAppFieldId.MONTHLY_PAYMENT, (int)DraviLioRequest.Request.applicant.monthlyHousingCost, true);
                    }
                    creditApplicationController.SetField(CreditAppFieldId.MONTHLY_NET_INCOME, DraviLioRequest.Request.applicant.monthlyNetIncome, true);
                    creditApplicationController.SetField(CreditAppFieldId.HOME_PHONE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.phone) ? DraviLioRequest.Request.applicant.phone : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.PRIMARY_ID_TYPE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.primaryID) ? DraviLioRequest.Request.applicant.primaryID : string.Empty, true);
                    // YEARS_AT_ADDRESS is set again further down with the value not cast to short,
                    // and that later write replaces this one.
                    creditApplicationController.SetField(CreditAppFieldId.YEARS_AT_ADDRESS, (short)DraviLioRequest.Request.applicant.yearsAtAddress, true);


                    // Fallback style: without an employerPhone in the request, the controller's
                    // current value is written back as a string, or an empty string if the field
                    // holds null. The extension field below works the same way.
                    creditApplicationController.SetField(CreditAppFieldId.EMPLOYER_PHONE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.employerPhone) ? DraviLioRequest.Request.applicant.employerPhone : creditApplicationController.GetFieldValue(CreditAppFieldId.EMPLOYER_PHONE) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.EMPLOYER_PHONE).ToString() : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.EMPLOYER_PHONE_EXT, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.employerPhoneExt) ? DraviLioRequest.Request.applicant.employerPhoneExt : creditApplicationController.GetFieldValue(CreditAppFieldId.EMPLOYER_PHONE_EXT) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.EMPLOYER_PHONE_EXT).ToString() : string.Empty, true);
                    int incomeSource;
                    // The accepted range is 0 to 4. Out of range, the current field value is
                    // parsed instead: if it parses, that number is written, and if not, TryParse
                    // has set incomeSource to 0, so 0 is written. Example: a request value of 7
                    // with the field holding "2" gives 2, and -1 with "x" gives 0. A null field
                    // value makes the ToString call throw.
                    creditApplicationController.SetField(CreditAppFieldId.INCOME_SOURCE, DraviLioRequest.Request.applicant.incomeSource >= 0 && DraviLioRequest.Request.applicant.incomeSource <= 4 ? DraviLioRequest.Request.applicant.incomeSource : int.TryParse(creditApplicationController.GetFieldValue(CreditAppFieldId.INCOME_SOURCE).ToString(), out incomeSource) ? incomeSource : incomeSource, true);


                    // NextApplication decides which lookup table applies. When it is neither kind,
                    // or for the GardaTro kind when payFrequency is 0 or less, PAY_FREQUENCY is
                    // not written.
                    if (CreditAppUtil.IsFenveto(creditApplicationController.NextApplication))
                    {
                        // Pay frequency is looked up from the request value and depends on which
                        // lender the next application is for. In the GardaTro table it is 1-based,
                        // so 1 is the first entry. A value outside the table's range throws.
                        creditApplicationController.SetField(CreditAppFieldId.PAY_FREQUENCY, SecurePostFenvetoCreditApp.PayFrequenciesText[DraviLioRequest.Request.applicant.payFrequency], true);
                    }
                    else if (CreditAppUtil.IsGardaTro(creditApplicationController.NextApplication) && DraviLioRequest.Request.applicant.payFrequency > 0)
                    {
                        // Only Item1 of the table entry goes into the field. A payFrequency of 2
                        // reads entry index 1.
                        creditApplicationController.SetField(CreditAppFieldId.PAY_FREQUENCY, SecurePostGardaTroCreditApp.PayFrequencies[DraviLioRequest.Request.applicant.payFrequency - 1].Item1, true);
                    }
                    // Only "C" (checking) and "S" (savings) are mapped, with a case-sensitive
                    // compare. Any other code leaves ACCOUNT_TYPE unchanged.
                    if (!string.IsNullOrEmpty(DraviLioRequest.Request.applicant.accountStatus))
                    {
                        if (DraviLioRequest.Request.applicant.accountStatus == "C")
                        {
                            creditApplicationController.SetField(CreditAppFieldId.ACCOUNT_TYPE, CreditApplicationFields.AccountType.CHECKING, true);
                        }
                        else if (DraviLioRequest.Request.applicant.accountStatus == "S")
                        {
                            creditApplicationController.SetField(CreditAppFieldId.ACCOUNT_TYPE, CreditApplicationFields.AccountType.SAVINGS, true);
                        }
                    }

                    // Paydays are written only when present, so a missing one keeps the
                    // controller's current date.
                    if (!string.IsNullOrEmpty(DraviLioRequest.Request.applicant.nextPayday))
                    {
                        creditApplicationController.SetField(CreditAppFieldId.NEXT_PAYDAY, DraviLioRequest.Request.applicant.nextPayday, true);
                    }
                    if (!string.IsNullOrEmpty(DraviLioRequest.Request.applicant.lastPayDay))
                    {
                        creditApplicationController.SetField(CreditAppFieldId.LAST_PAYDAY, DraviLioRequest.Request.applicant.lastPayDay, true);
                    }

                    // The billing address uses the fallback style: each missing part writes back
                    // the controller's current value, and nothing is touched when billingAddress
                    // itself is absent.
                    if (DraviLioRequest.Request.applicant.billingAddress != null)
                    {
                        creditApplicationController.SetField(CreditAppFieldId.BILLING_ADDRESS_1, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.billingAddress.address1) ? DraviLioRequest.Request.applicant.billingAddress.address1 : creditApplicationController.GetFieldValue(CreditAppFieldId.BILLING_ADDRESS_1) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.BILLING_ADDRESS_1).ToString() : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.BILLING_ADDRESS_2, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.billingAddress.address2) ? DraviLioRequest.Request.applicant.billingAddress.address2 : creditApplicationController.GetFieldValue(CreditAppFieldId.BILLING_ADDRESS_2) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.BILLING_ADDRESS_2).ToString() : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.BILLING_CITY, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.billingAddress.city) ? DraviLioRequest.Request.applicant.billingAddress.city : creditApplicationController.GetFieldValue(CreditAppFieldId.BILLING_CITY) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.BILLING_CITY).ToString() : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.BILLING_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.billingAddress.state) ? DraviLioRequest.Request.applicant.billingAddress.state : creditApplicationController.GetFieldValue(CreditAppFieldId.BILLING_STATE) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.BILLING_STATE).ToString() : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.BILLING_ZIP, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.billingAddress.zip) ? DraviLioRequest.Request.applicant.billingAddress.zip : creditApplicationController.GetFieldValue(CreditAppFieldId.BILLING_ZIP) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.BILLING_ZIP).ToString() : string.Empty, true);
                    }

                    // Values 1 to 3 map to entries 0 to 2 of the GardaTro MethodsOfPayment table
                    // whatever the lender of NextApplication is. Example: 3 reads index 2. Any
                    // other value leaves METHOD_OF_PAYMENT unchanged.
                    if (DraviLioRequest.Request.applicant.methodOfPayment > 0 && DraviLioRequest.Request.applicant.methodOfPayment <= 3)
                    {
                        creditApplicationController.SetField(CreditAppFieldId.METHOD_OF_PAYMENT, SecurePostGardaTroCreditApp.MethodsOfPayment[DraviLioRequest.Request.applicant.methodOfPayment - 1].Item1, true);
                    }

                    // The booleans here are copied directly, so a request that omits them writes
                    // their default value.
                    creditApplicationController.SetField(CreditAppFieldId.EMAIL_FOR_ALL_COMMS, DraviLioRequest.Request.applicant.useEmailForAllComms, true);

                    creditApplicationController.SetField(CreditAppFieldId.MARRIED, DraviLioRequest.Request.applicant.married, true);
                    creditApplicationController.SetField(CreditAppFieldId.SPOUSE_LIVE_IN, DraviLioRequest.Request.applicant.liveInSpouse, true);
                    // Spouse name uses the fallback style, keeping the controller's current value
                    // when the request lacks one.
                    creditApplicationController.SetField(CreditAppFieldId.SPOUSE_NAME, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.spouseName) ? DraviLioRequest.Request.applicant.spouseName : creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_NAME) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_NAME).ToString() : string.Empty, true);
                    if (!string.IsNullOrEmpty(DraviLioRequest.Request.applicant.spouseRentOrOwn))
                    {
                        // The spouse flag sends the code to SPOUSE_RESIDENT_STATUS instead of the
                        // applicant's RESIDENT_STATUS.
                        SetResidencyStatus(creditApplicationController, DraviLioRequest.Request.applicant.spouseRentOrOwn, true);
                    }

                    if (DraviLioRequest.Request.applicant.spouseAddress != null)
                    {
                        creditApplicationController.SetField(CreditAppFieldId.SPOUSE_ADDRESS_1, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.spouseAddress.address1) ? DraviLioRequest.Request.applicant.spouseAddress.address1 : creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_ADDRESS_1) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_ADDRESS_1).ToString() : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.SPOUSE_ADDRESS_2, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.spouseAddress.address2) ? DraviLioRequest.Request.applicant.spouseAddress.address2 : creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_ADDRESS_2) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_ADDRESS_2).ToString() : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.SPOUSE_CITY, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.spouseAddress.city) ? DraviLioRequest.Request.applicant.spouseAddress.city : creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_CITY) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_CITY).ToString() : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.SPOUSE_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.spouseAddress.state) ? DraviLioRequest.Request.applicant.spouseAddress.state : creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_STATE) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_STATE).ToString() : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.SPOUSE_ZIP, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.spouseAddress.zip) ? DraviLioRequest.Request.applicant.spouseAddress.zip : creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_ZIP) != null ? creditApplicationController.GetFieldValue(CreditAppFieldId.SPOUSE_ZIP).ToString() : string.Empty, true);
                    }

                    // The home phone is preferred as the primary phone, and the mobile phone is
                    // used only when it is empty. With both empty, PRIMARY_PHONE keeps its current
                    // value.
                    if (!string.IsNullOrEmpty(DraviLioRequest.Request.applicant.phone))
                    {
                        creditApplicationController.SetField(CreditAppFieldId.PRIMARY_PHONE, DraviLioRequest.Request.applicant.phone, true);
                    }
                    else if (!string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mobilePhone))
                    {
                        creditApplicationController.SetField(CreditAppFieldId.PRIMARY_PHONE, DraviLioRequest.Request.applicant.mobilePhone, true);
                    }

                    // Unknown codes leave the applicant's residence status unchanged; see
                    // SetResidencyStatus.
                    if (!string.IsNullOrEmpty(DraviLioRequest.Request.applicant.rentOrOwn))
                    {
                        SetResidencyStatus(creditApplicationController, DraviLioRequest.Request.applicant.rentOrOwn);
                    }

                    // "C" selects the first entry of CreditAppUtil.SecondaryIdTypes and "O" the
                    // second. Any other code leaves SECONDARY_ID unchanged.
                    if (!string.IsNullOrEmpty(DraviLioRequest.Request.applicant.secondaryID))
                    {
                        switch (DraviLioRequest.Request.applicant.secondaryID)
                        {
                            case "C":
                                creditApplicationController.SetField(CreditAppFieldId.SECONDARY_ID, CreditAppUtil.SecondaryIdTypes[0], true);
                                break;
                            case "O":
                                creditApplicationController.SetField(CreditAppFieldId.SECONDARY_ID, CreditAppUtil.SecondaryIdTypes[1], true);
                                break;
                        }
                    }

                    // These three writes come after the earlier BUSINESS_PHONE and
                    // YEARS_AT_ADDRESS writes and replace them. A missing companyPhone clears the
                    // business phone.
                    creditApplicationController.SetField(CreditAppFieldId.SECONDARY_EXP, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.secondaryExp) ? DraviLioRequest.Request.applicant.secondaryExp : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.BUSINESS_PHONE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.companyPhone) ? DraviLioRequest.Request.applicant.companyPhone : string.Empty, true);
                    creditApplicationController.SetField(CreditAppFieldId.YEARS_AT_ADDRESS, DraviLioRequest.Request.applicant.yearsAtAddress, true);

                    // When mailingAddress is also present, its block below writes the same
                    // resident fields again, so the mailing address ends up as the resident
                    // address.
                    if (DraviLioRequest.Request.applicant.address != null)
                    {
                        creditApplicationController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_1, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.address.address1) ? DraviLioRequest.Request.applicant.address.address1 : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_2, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.address.address2) ? DraviLioRequest.Request.applicant.address.address2 : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.RESIDENT_CITY, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.address.city) ? DraviLioRequest.Request.applicant.address.city : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.RESIDENT_ZIP, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.address.zip) ? DraviLioRequest.Request.applicant.address.zip : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.RESIDENT_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.address.state) ? DraviLioRequest.Request.applicant.address.state : string.Empty, true);
                    }

                    if (DraviLioRequest.Request.applicant.photoID != null)
                    {
                        creditApplicationController.SetField(CreditAppFieldId.PRIMARY_ID_EXP, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.photoID.expiration) ? DraviLioRequest.Request.applicant.photoID.expiration : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.PRIMARY_ID_NUMBER, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.photoID.number) ? DraviLioRequest.Request.applicant.photoID.number : string.Empty, true);
                        // PRIMARY_ID_TYPE was already set from primaryID above, and photoID.type
                        // fills it only when that left it empty. Example: primaryID "A" with a
                        // type of "B" keeps "A", while an empty primaryID takes "B".
                        if(creditApplicationController.GetField(CreditAppFieldId.PRIMARY_ID_TYPE).GetValue().ToString() == string.Empty)
                        {
                            creditApplicationController.SetField(CreditAppFieldId.PRIMARY_ID_TYPE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.photoID.type) ? DraviLioRequest.Request.applicant.photoID.type : string.Empty, true);
                        }
                        creditApplicationController.SetField(CreditAppFieldId.PRIMARY_ID_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.photoID.state) ? DraviLioRequest.Request.applicant.photoID.state : string.Empty, true);
                    }

                    // Previous address parts follow the plain-string style, so missing parts clear
                    // their fields.
                    if (DraviLioRequest.Request.applicant.previousAddress != null)
                    {
                        creditApplicationController.SetField(CreditAppFieldId.PREVIOUS_ADDRESS_1, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.previousAddress.address1) ? DraviLioRequest.Request.applicant.previousAddress.address1 : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.PREVIOUS_ADDRESS_2, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.previousAddress.address2) ? DraviLioRequest.Request.applicant.previousAddress.address2 : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.PREVIOUS_CITY, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.previousAddress.city) ? DraviLioRequest.Request.applicant.previousAddress.city : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.PREVIOUS_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.previousAddress.state) ? DraviLioRequest.Request.applicant.previousAddress.state : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.PREVIOUS_ZIP, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.previousAddress.zip) ? DraviLioRequest.Request.applicant.previousAddress.zip : string.Empty, true);
                    }

                    // The mailing address fills both the MAILING fields and the RESIDENT fields,
                    // overriding what the address block wrote.
                    if (DraviLioRequest.Request.applicant.mailingAddress != null)
                    {
                        creditApplicationController.SetField(CreditAppFieldId.MAILING_ADDRESS_1, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mailingAddress.address1) ? DraviLioRequest.Request.applicant.mailingAddress.address1 : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.MAILING_ADDRESS_2, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mailingAddress.address2) ? DraviLioRequest.Request.applicant.mailingAddress.address2 : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.MAILING_CITY, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mailingAddress.city) ? DraviLioRequest.Request.applicant.mailingAddress.city : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.MAILING_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mailingAddress.state) ? DraviLioRequest.Request.applicant.mailingAddress.state : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.MAILING_ZIP, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mailingAddress.zip) ? DraviLioRequest.Request.applicant.mailingAddress.zip : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_1, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mailingAddress.address1) ? DraviLioRequest.Request.applicant.mailingAddress.address1 : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_2, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mailingAddress.address2) ? DraviLioRequest.Request.applicant.mailingAddress.address2 : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.RESIDENT_CITY, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mailingAddress.city) ? DraviLioRequest.Request.applicant.mailingAddress.city : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.RESIDENT_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mailingAddress.state) ? DraviLioRequest.Request.applicant.mailingAddress.state : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.RESIDENT_ZIP, !string.IsNullOrEmpty(DraviLioRequest.Request.applicant.mailingAddress.zip) ? DraviLioRequest.Request.applicant.mailingAddress.zip : string.Empty, true);
                    }

                    // The co-applicant is read only inside the applicant check, so a request with
                    // a coApplicant but no applicant sets no co-applicant fields. Co-applicant
                    // strings all use the plain-string style, with no fallback to the current
                    // values.
                    if (DraviLioRequest.Request.coApplicant != null)
                    {
                        creditApplicationController.SetField(CreditAppFieldId.CO_FIRST_NAME, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.firstName) ? DraviLioRequest.Request.coApplicant.firstName : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_MIDDLE_INITIAL, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.middleName) ? DraviLioRequest.Request.coApplicant.middleName : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_LAST_NAME, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.lastName) ? DraviLioRequest.Request.coApplicant.lastName : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_SUFFIX, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.suffix) ? DraviLioRequest.Request.coApplicant.suffix : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_DOB, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.dob) ? DraviLioRequest.Request.coApplicant.dob : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_ANNUAL_GROSS_INCOME, DraviLioRequest.Request.coApplicant.annualGrossIncome, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_ANNUAL_NET_SALARY, DraviLioRequest.Request.coApplicant.annualNetIncome, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_BUSINESS_PHONE, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.workPhone) ? DraviLioRequest.Request.coApplicant.workPhone : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_EMPLOYER_NAME, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.employerName) ? DraviLioRequest.Request.coApplicant.employerName : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_EMAIL, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.email) ? DraviLioRequest.Request.coApplicant.email : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_ISSUER, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.issuer) ? DraviLioRequest.Request.coApplicant.issuer : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_MOBILE_PHONE, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mobilePhone) ? DraviLioRequest.Request.coApplicant.mobilePhone : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_MONTHLY_GROSS_INCOME, DraviLioRequest.Request.coApplicant.monthlyGrossIncome, true);
                        // Unlike the applicant's housing cost, the co-applicant's is written even
                        // when zero, and without an int cast.
                        creditApplicationController.SetField(CreditAppFieldId.CO_MONTHLY_PAYMENT, DraviLioRequest.Request.coApplicant.monthlyHousingCost, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_MONTHLY_NET_INCOME, DraviLioRequest.Request.coApplicant.monthlyNetIncome, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_HOME_PHONE, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.phone) ? DraviLioRequest.Request.coApplicant.phone : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_PRIMARY_ID_TYPE, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.primaryID) ? DraviLioRequest.Request.coApplicant.primaryID : string.Empty, true);
                        // CO_SECONDARY_ID takes the request text as it is. The "C"/"O" mapping
                        // used for the applicant does not apply here.
                        creditApplicationController.SetField(CreditAppFieldId.CO_SECONDARY_ID, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.secondaryID) ? DraviLioRequest.Request.coApplicant.secondaryID : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_SECONDARY_EXP, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.secondaryExp) ? DraviLioRequest.Request.coApplicant.secondaryExp : string.Empty, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_BUSINESS_PHONE, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.companyPhone) ? DraviLioRequest.Request.coApplicant.companyPhone : string.Empty, true);
                        // Unlike the applicant's, the co-applicant's years at address are written
                        // only once, as a short.
                        creditApplicationController.SetField(CreditAppFieldId.CO_YEARS_AT_ADDRESS, (short)DraviLioRequest.Request.coApplicant.yearsAtAddress, true);
                        creditApplicationController.SetField(CreditAppFieldId.CO_MONTHLY_PAYMENT, DraviLioRequest.Request.coApplicant.monthlyHousingCost, true);
                        // As for the applicant, the home phone wins over the mobile phone, and
                        // with both empty the field keeps its value.
                        if (!string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.phone))
                        {
                            creditApplicationController.SetField(CreditAppFieldId.CO_PRIMARY_PHONE, DraviLioRequest.Request.coApplicant.phone, true);
                        }
                        else if (!string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mobilePhone))
                        {
                            creditApplicationController.SetField(CreditAppFieldId.CO_PRIMARY_PHONE, DraviLioRequest.Request.coApplicant.mobilePhone, true);
                        }

                        if (DraviLioRequest.Request.coApplicant.photoID != null)
                        {
                            creditApplicationController.SetField(CreditAppFieldId.CO_PRIMARY_ID_EXP, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.photoID.expiration) ? DraviLioRequest.Request.coApplicant.photoID.expiration : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_PRIMARY_ID_NUMBER, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.photoID.number) ? DraviLioRequest.Request.coApplicant.photoID.number : string.Empty, true);
                            // The co-applicant's photoID.type replaces CO_PRIMARY_ID_TYPE whenever
                            // photoID is present, even with an empty type. The applicant's type,
                            // by contrast, is filled only when empty.
                            creditApplicationController.SetField(CreditAppFieldId.CO_PRIMARY_ID_TYPE, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.photoID.type) ? DraviLioRequest.Request.coApplicant.photoID.type : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_PRIMARY_ID_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.photoID.state) ? DraviLioRequest.Request.coApplicant.photoID.state : string.Empty, true);
                        }

                        // When the co-applicant's mailingAddress is present, its block below
                        // writes these resident fields again.
                        if (DraviLioRequest.Request.coApplicant.address != null)
                        {
                            creditApplicationController.SetField(CreditAppFieldId.CO_RESIDENT_ADDRESS_1, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.address.address1) ? DraviLioRequest.Request.coApplicant.address.address1 : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_RESIDENT_ADDRESS_2, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.address.address2) ? DraviLioRequest.Request.coApplicant.address.address2 : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_RESIDENT_CITY, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.address.city) ? DraviLioRequest.Request.coApplicant.address.city : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_RESIDENT_ZIP, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.address.zip) ? DraviLioRequest.Request.coApplicant.address.zip : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_RESIDENT_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.address.state) ? DraviLioRequest.Request.coApplicant.address.state : string.Empty, true);
                        }

                        if (DraviLioRequest.Request.coApplicant.previousAddress != null)
                        {
                            creditApplicationController.SetField(CreditAppFieldId.CO_PREVIOUS_ADDRESS_1, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.previousAddress.address1) ? DraviLioRequest.Request.coApplicant.previousAddress.address1 : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_PREVIOUS_ADDRESS_2, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.previousAddress.address2) ? DraviLioRequest.Request.coApplicant.previousAddress.address2 : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_PREVIOUS_CITY, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.previousAddress.city) ? DraviLioRequest.Request.coApplicant.previousAddress.city : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_PREVIOUS_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.previousAddress.state) ? DraviLioRequest.Request.coApplicant.previousAddress.state : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_PREVIOUS_ZIP, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.previousAddress.zip) ? DraviLioRequest.Request.coApplicant.previousAddress.zip : string.Empty, true);
                        }

                        // As for the applicant, the co-applicant's mailing address also replaces
                        // the resident fields.
                        if (DraviLioRequest.Request.coApplicant.mailingAddress != null)
                        {
                            creditApplicationController.SetField(CreditAppFieldId.CO_MAILING_ADDRESS_1, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mailingAddress.address1) ? DraviLioRequest.Request.coApplicant.mailingAddress.address1 : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_MAILING_ADDRESS_2, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mailingAddress.address2) ? DraviLioRequest.Request.coApplicant.mailingAddress.address2 : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_MAILING_CITY, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mailingAddress.city) ? DraviLioRequest.Request.coApplicant.mailingAddress.city : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_MAILING_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mailingAddress.state) ? DraviLioRequest.Request.coApplicant.mailingAddress.state : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_MAILING_ZIP, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mailingAddress.zip) ? DraviLioRequest.Request.coApplicant.mailingAddress.zip : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_RESIDENT_ADDRESS_1, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mailingAddress.address1) ? DraviLioRequest.Request.coApplicant.mailingAddress.address1 : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_RESIDENT_ADDRESS_2, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mailingAddress.address2) ? DraviLioRequest.Request.coApplicant.mailingAddress.address2 : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_RESIDENT_CITY, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mailingAddress.city) ? DraviLioRequest.Request.coApplicant.mailingAddress.city : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_RESIDENT_STATE, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mailingAddress.state) ? DraviLioRequest.Request.coApplicant.mailingAddress.state : string.Empty, true);
                            creditApplicationController.SetField(CreditAppFieldId.CO_RESIDENT_ZIP, !string.IsNullOrEmpty(DraviLioRequest.Request.coApplicant.mailingAddress.zip) ? DraviLioRequest.Request.coApplicant.mailingAddress.zip : string.Empty, true);
                        }
                    }
                }

                // Stored whenever a request exists, even when it has no applicant, and cleared by
                // Finalize when the response is built.
                CreditAppController = creditApplicationController;
            }
        }

        /// <summary>
        /// "O", "R" and "X" map to own, rent and other, with a case-sensitive match. Any other code
        /// leaves the field unchanged. With spouse set, the spouse's status field is written
        /// instead of the applicant's.
        /// </summary>
        private static void SetResidencyStatus(CreditApplicationController creditApplicationController, string rentOrOwn, bool spouse = false)
        {
            var creditAppField = !spouse ? CreditAppFieldId.RESIDENT_STATUS : CreditAppFieldId.SPOUSE_RESIDENT_STATUS;
            switch (rentOrOwn)
            {
                case "O":
                    creditApplicationController.SetField(creditAppField, CreditApplicationFields.ResidenceStatus.OWN, true);
                    break;
                case "R":
                    creditApplicationController.SetField(creditAppField, CreditApplicationFields.ResidenceStatus.RENT, true);
                    break;
                case "X":
                    creditApplicationController.SetField(creditAppField, CreditApplicationFields.ResidenceStatus.OTHER, true);
                    break;
            }
        }

        /// <summary>
        /// Copies the parsed request into the global QuataTra.Parameters. Most strings use "request
        /// value if non-empty, else keep the current value", so JSON can override but never clear
        /// them. Numbers and booleans are copied whenever their parent object exists, zero or false
        /// included. Only the return-file restore runs outside JSON mode. Blocks later in the
        /// method can override earlier ones, so the order of the blocks decides the result.
        /// </summary>
        internal void SetParamsFromJson()
        {
            // Puts the return file name from the last "/ReturnFileName:" option back when the
            // parameters have lost it. This runs even when JSON mode is off.
            if (string.IsNullOrEmpty(QuataTra.Parameters.ReturnFileName) && !string.IsNullOrEmpty(returnFileName))
            {
                QuataTra.Parameters.ReturnFileName = returnFileName;
            }

            if (IsJson)
            {
                // An update-check or return-file option on this request turns update checking off
                // for the JSON path.
                if (checkForUpdates)
                {
                    QuataTra.Parameters.CheckForUpdates = false;
                }
                // Request is used without a null check. In JSON mode Process has stored a non-null
                // request.
                if (!string.IsNullOrEmpty(DraviLioRequest.Request.transactionType))
                {
                    // Names that start with "check" but not with "checkout", case-insensitively,
                    // lose their first five characters: "CheckSale" becomes "Sale" and "CheckVoid"
                    // becomes "Void". The request object itself is changed, so every later
                    // comparison in this method, and any later reader of the request, sees the
                    // shorter name.
                    if (!DraviLioRequest.Request.transactionType.StartsWith("checkout", StringComparison.OrdinalIgnoreCase) &&
                        DraviLioRequest.Request.transactionType.StartsWith("check", StringComparison.OrdinalIgnoreCase))
                    {
                        try
                        {
                            DraviLioRequest.Request.transactionType = DraviLioRequest.Request.transactionType.Substring(5, DraviLioRequest.Request.transactionType.Length - 5);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("CheckParsing::Exception:" + ex.Message);
                        }
                    }
                    // Text2Pay is set to true or false on every JSON request, so a value left from
                    // an earlier call is replaced.
                    QuataTra.Parameters.Text2Pay = DraviLioRequest.Request.transactionType == nameof(TransactionTypes.TextToPay);
                    QuataTra.Parameters.TransactionType = !string.IsNullOrEmpty(DraviLioRequest.Request.transactionType) ? DraviLioRequest.Request.transactionType : QuataTra.Parameters.TransactionType;
                    // When options are present, the options block below replaces this CreditApp
                    // with the tier1CreditApp choice, which is null unless it exactly matches one
                    // of the four codes listed there.
                    if (DraviLioRequest.Request.transactionType == TransactionTypes.QuickScreen.ToString())
                    {
                        QuataTra.Parameters.Action = TransactionTypes.QuickScreen.ToString();
                        QuataTra.Parameters.CreditApp = "GEMY";
                    }
                    // The checks run in order and are not exclusive. "GiftCardDeactivate" also
                    // contains "Activate", so it is first given the "ISS" action and then "DEA" by
                    // the last check, which is the value that stays.
                    if (DraviLioRequest.Request.transactionType.Contains("GiftCard"))
                    {
                        QuataTra.Parameters.TransactionType = nameof(TransactionTypes.GiftCard);
                        if (DraviLioRequest.Request.transactionType.Contains("Activate"))
                        {
                            QuataTra.Parameters.GiftCardAction = (short)SecurePostGiftCard.ParseGiftCardAction("ISS");
                        }
                        if (DraviLioRequest.Request.transactionType.Contains("AddValue"))
                        {
                            QuataTra.Parameters.GiftCardAction = (short)SecurePostGiftCard.ParseGiftCardAction("ADD");
                        }
                        if (DraviLioRequest.Request.transactionType.Contains("Balance"))
                        {
                            QuataTra.Parameters.GiftCardAction = (short)SecurePostGiftCard.ParseGiftCardAction("BAL");
                        }
                        if (DraviLioRequest.Request.transactionType.Contains("Deactivate"))
                        {
                            QuataTra.Parameters.GiftCardAction = (short)SecurePostGiftCard.ParseGiftCardAction("DEA");
                        }
                    }
                }
                // ISV fields keep their current values when the request leaves them empty.
                if (DraviLioRequest.Request.isv != null)
                {
                    QuataTra.Parameters.ISVKey = !string.IsNullOrEmpty(DraviLioRequest.Request.isv.key) ? DraviLioRequest.Request.isv.key : QuataTra.Parameters.ISVKey;
                    QuataTra.Parameters.ISVVersion = !string.IsNullOrEmpty(DraviLioRequest.Request.isv.version) ? DraviLioRequest.Request.isv.version : QuataTra.Parameters.ISVVersion;
                    QuataTra.Parameters.ISVUser = !string.IsNullOrEmpty(DraviLioRequest.Request.isv.user) ? DraviLioRequest.Request.isv.user : QuataTra.Parameters.ISVUser;
                    QuataTra.Parameters.NameOfStation = !string.IsNullOrEmpty(DraviLioRequest.Request.isv.nameOfStation) ? DraviLioRequest.Request.isv.nameOfStation : QuataTra.Parameters.NameOfStation;
                }
                // Merchant fields follow the same override-only rule, so an empty merchantPIN in
                // the request keeps the configured PIN.
                if (DraviLioRequest.Request.merchant != null)
                {
                    QuataTra.Parameters.ATSID = !string.IsNullOrEmpty(DraviLioRequest.Request.merchant.acctID) ? DraviLioRequest.Request.merchant.acctID : QuataTra.Parameters.ATSID;
                    QuataTra.Parameters.GALVEFENSubID = !string.IsNullOrEmpty(DraviLioRequest.Request.merchant.subID) ? DraviLioRequest.Request.merchant.subID : QuataTra.Parameters.GALVEFENSubID;
                    QuataTra.Parameters.MerchantPIN = !string.IsNullOrEmpty(DraviLioRequest.Request.merchant.merchantPIN) ? DraviLioRequest.Request.merchant.merchantPIN : QuataTra.Parameters.MerchantPIN;
                    QuataTra.Parameters.MerchantName = !string.IsNullOrEmpty(DraviLioRequest.Request.merchant.merchantName) ? DraviLioRequest.Request.merchant.merchantName : QuataTra.Parameters.MerchantName;
                    QuataTra.Parameters.MerchantPhone = !string.IsNullOrEmpty(DraviLioRequest.Request.merchant.merchantPhone) ? DraviLioRequest.Request.merchant.merchantPhone : QuataTra.Parameters.MerchantPhone;
                    QuataTra.Parameters.MerchantAddress = !string.IsNullOrEmpty(DraviLioRequest.Request.merchant.merchantAddress) ? DraviLioRequest.Request.merchant.merchantAddress : QuataTra.Parameters.MerchantAddress;
                    QuataTra.Parameters.MerchantCityStateZip = !string.IsNullOrEmpty(DraviLioRequest.Request.merchant.merchantCityStateZip) ? DraviLioRequest.Request.merchant.merchantCityStateZip : QuataTra.Parameters.MerchantCityStateZip;
                    QuataTra.Parameters.ReceiptText = !string.IsNullOrEmpty(DraviLioRequest.Request.merchant.receiptText) ? DraviLioRequest.Request.merchant.receiptText : QuataTra.Parameters.ReceiptText;
                }
                // The option booleans are copied directly, so an options object that omits one
                // turns it off.
                if (DraviLioRequest.Request.options != null)
                {
                    QuataTra.Parameters.CenterScreen = DraviLioRequest.Request.options.centerScreen;
                    QuataTra.Parameters.ExitOnCancelledSwipe = DraviLioRequest.Request.options.exitOnCancelledSwipe;
                    QuataTra.Parameters.ExitOnDecline = DraviLioRequest.Request.options.exitOnDecline;
                    QuataTra.Parameters.LockParams = DraviLioRequest.Request.options.lockParameters;
                    QuataTra.Parameters.ProcessImmediate = DraviLioRequest.Request.options.processImmediate;
                    QuataTra.Parameters.RequireSignature = DraviLioRequest.Request.options.requireSignature;
                    // Always four annotations, with a missing one stored as "" and not as null.
                    QuataTra.Parameters.SigAnnotations = new string[4] {
                        !string.IsNullOrEmpty(DraviLioRequest.Request.options.sigAnnotation1) ? DraviLioRequest.Request.options.sigAnnotation1 : "",
                        !string.IsNullOrEmpty(DraviLioRequest.Request.options.sigAnnotation2) ? DraviLioRequest.Request.options.sigAnnotation2 : "",
                        !string.IsNullOrEmpty(DraviLioRequest.Request.options.sigAnnotation3) ? DraviLioRequest.Request.options.sigAnnotation3 : "",
                        !string.IsNullOrEmpty(DraviLioRequest.Request.options.sigAnnotation4) ? DraviLioRequest.Request.options.sigAnnotation4 : ""
                    };
                    QuataTra.Parameters.SignatureOptional = DraviLioRequest.Request.options.signatureOptional;
                    QuataTra.Parameters.SignaturePrompt = DraviLioRequest.Request.options.signaturePrompt;
                    if (DraviLioRequest.Request.transactionType == TransactionTypes.QuickScreen.ToString())
                    {
                        // Ordinal, case-sensitive match against the four allowed codes. Array.Find
                        // returns null when none matches, which clears CreditApp for a QuickScreen
                        // request.
                        QuataTra.Parameters.CreditApp = Array.Find(new string[] { "LORVALIN", "GDYR", "SERV", "GEMY" }, ele => ele.Equals(DraviLioRequest.Request.options.tier1CreditApp, StringComparison.Ordinal));
                    }
                    QuataTra.Parameters.Tokenize = DraviLioRequest.Request.options.tokenize;
                    QuataTra.Parameters.AcknowledgeVerbalAuth = DraviLioRequest.Request.options.acknowledgeVerbalAuth;
                }

                if (!string.IsNullOrEmpty(DraviLioRequest.Request.transactionType))
                {
                    // CreditDecision must match exactly, while the two QuickScreen decisions are
                    // compared case-insensitively through ToUpper. Action gets the request's own
                    // spelling.
                    if (DraviLioRequest.Request.transactionType == TransactionTypes.CreditDecision.ToString() ||
                        DraviLioRequest.Request.transactionType.ToUpper() == "ACCEPTQUICKSCREEN" ||
                        DraviLioRequest.Request.transactionType.ToUpper() == "DECLINEQUICKSCREEN")
                    {
                        QuataTra.Parameters.Action = DraviLioRequest.Request.transactionType;
                        QuataTra.Parameters.CreditApp = "GEMY";
                    }
                }

                if (DraviLioRequest.Request.transaction != null)
                {
                    // For the two text-message types, Action comes from transaction.action, even
                    // when that is empty or null.
                    if (DraviLioRequest.Request.transactionType == TransactionTypes.TextToAuthorize.ToString() ||
                        DraviLioRequest.Request.transactionType == TransactionTypes.TextToPay.ToString())
                    {
                        QuataTra.Parameters.Action = DraviLioRequest.Request.transaction.action;
                    }
                }

                if (DraviLioRequest.Request.transactionType == TransactionTypes.TokenLookup.ToString())
                {
                    QuataTra.Parameters.AllowTokenization = true;
                }

                if (DraviLioRequest.Request.invoice != null)
                {
                    // The invoice number feeds both InvoiceNumber and RepairOrderNumber. When the
                    // request has none, both receive the current InvoiceNumber.
                    QuataTra.Parameters.InvoiceNumber =
                    QuataTra.Parameters.RepairOrderNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.invoice.invoiceNumber) ? DraviLioRequest.Request.invoice.invoiceNumber : QuataTra.Parameters.InvoiceNumber;
                    // Amounts are copied even when zero. Amount is replaced again later by
                    // transaction.amount when a transaction block exists.
                    QuataTra.Parameters.PartsAmount = DraviLioRequest.Request.invoice.partsAmount;
                    QuataTra.Parameters.TaxAmount = DraviLioRequest.Request.invoice.taxAmount;
                    QuataTra.Parameters.Amount = DraviLioRequest.Request.invoice.totalAmount;
                    QuataTra.Parameters.RepairStartDate = !string.IsNullOrEmpty(DraviLioRequest.Request.invoice.startDate) ? DraviLioRequest.Request.invoice.startDate : QuataTra.Parameters.RepairStartDate;
                    QuataTra.Parameters.RepairEndDate = !string.IsNullOrEmpty(DraviLioRequest.Request.invoice.endDate) ? DraviLioRequest.Request.invoice.endDate : QuataTra.Parameters.RepairEndDate;
                    QuataTra.Parameters.AssociateId = !string.IsNullOrEmpty(DraviLioRequest.Request.invoice.associateID) ? DraviLioRequest.Request.invoice.associateID : QuataTra.Parameters.AssociateId;
                    QuataTra.Parameters.InvoiceFilename = !string.IsNullOrEmpty(DraviLioRequest.Request.invoice.invoiceFilename) ? DraviLioRequest.Request.invoice.invoiceFilename : QuataTra.Parameters.InvoiceFilename;
                    QuataTra.Parameters.InvoiceData = !string.IsNullOrEmpty(DraviLioRequest.Request.invoice.invoiceData) ? DraviLioRequest.Request.invoice.invoiceData : QuataTra.Parameters.InvoiceData;
                    QuataTra.Parameters.Description = !string.IsNullOrEmpty(DraviLioRequest.Request.invoice.description) ? DraviLioRequest.Request.invoice.description : QuataTra.Parameters.Description;

                    // Each item becomes one FleetCardLineItem keyed by the numeric codes of
                    // FleetCardLineItemCodes, and the items are joined with '|', leaving a
                    // trailing bar. Example: two items give "first|second|", which
                    // FleetCardLineItems parses back before it is stored.
                    if (DraviLioRequest.Request.invoice.lineItems != null)
                    {
                        string lineItemStr = string.Empty;
                        foreach (LineItems item in DraviLioRequest.Request.invoice.lineItems)
                        {
                            var lineItem = new FleetCardLineItem();
                            lineItem.SetAttribute(((short)FleetCardLineItemCodes.CommodityCode).ToString(), !string.IsNullOrEmpty(item.productCode) ? item.productCode : string.Empty);
                            lineItem.SetAttribute(((short)FleetCardLineItemCodes.ItemDescription).ToString(), !string.IsNullOrEmpty(item.description) ? item.description : string.Empty);
                            lineItem.SetAttribute(((short)FleetCardLineItemCodes.ExtendedAmount).ToString(), item.lineItemTotal.ToString());
                            lineItem.SetAttribute(((short)FleetCardLineItemCodes.Quantity).ToString(), item.quantity.ToString());
                            lineItem.SetAttribute(((short)FleetCardLineItemCodes.UnitCost).ToString(), item.unitPrice.ToString());
                            lineItem.SetAttribute(((short)FleetCardLineItemCodes.UnitOfMeasure).ToString(), !string.IsNullOrEmpty(item.unitOfMeasure) ? item.unitOfMeasure : string.Empty);
                            lineItemStr += lineItem.ToString() + "|";

                        }

                        var lineItems = new FleetCardLineItems(lineItemStr.ToString());
                        QuataTra.Parameters.LineItems = lineItems.ToString();
                    }
                }

                if (DraviLioRequest.Request.contact != null)
                {
                    QuataTra.Parameters.FirstName = !string.IsNullOrEmpty(DraviLioRequest.Request.contact.firstName) ? DraviLioRequest.Request.contact.firstName : QuataTra.Parameters.FirstName;
                    QuataTra.Parameters.LastName = !string.IsNullOrEmpty(DraviLioRequest.Request.contact.lastname) ? DraviLioRequest.Request.contact.lastname : QuataTra.Parameters.LastName;
                    QuataTra.Parameters.CCName = !string.IsNullOrEmpty(QuataTra.Parameters.FirstName) && !string.IsNullOrEmpty(QuataTra.Parameters.LastName) ? QuataTra.Parameters.FirstName + " " + QuataTra.Parameters.LastName : QuataTra.Parameters.CCName;
                    QuataTra.Parameters.Email = !string.IsNullOrEmpty(DraviLioRequest.Request.contact.email) ? DraviLioRequest.Request.contact.email : QuataTra.Parameters.Email;
                    QuataTra.Parameters.BusinessPhone = !string.IsNullOrEmpty(DraviLioRequest.Request.contact.businessPhone) ? DraviLioRequest.Request.contact.businessPhone : QuataTra.Parameters.BusinessPhone;
                    QuataTra.Parameters.MobilePhone = !string.IsNullOrEmpty(DraviLioRequest.Request.contact.mobilePhone) ? DraviLioRequest.Request.contact.mobilePhone : QuataTra.Parameters.MobilePhone;
                    QuataTra.Parameters.Phone = !string.IsNullOrEmpty(DraviLioRequest.Request.contact.phone) ? DraviLioRequest.Request.contact.phone : QuataTra.Parameters.Phone;
                    QuataTra.Parameters.DOB = !string.IsNullOrEmpty(DraviLioRequest.Request.contact.dob) ? DraviLioRequest.Request.contact.dob : QuataTra.Parameters.DOB;
                }

                if (DraviLioRequest.Request.address != null)
                {
                    QuataTra.Parameters.BillAddr1 = !string.IsNullOrEmpty(DraviLioRequest.Request.address.address1) ? DraviLioRequest.Request.address.address1 : QuataTra.Parameters.BillAddr1;
                    QuataTra.Parameters.BillAddr2 = !string.IsNullOrEmpty(DraviLioRequest.Request.address.address2) ? DraviLioRequest.Request.address.address2 : QuataTra.Parameters.BillAddr2;
                    QuataTra.Parameters.BillCity = !string.IsNullOrEmpty(DraviLioRequest.Request.address.city) ? DraviLioRequest.Request.address.city : QuataTra.Parameters.BillCity;
                    QuataTra.Parameters.BillState = !string.IsNullOrEmpty(DraviLioRequest.Request.address.state) ? DraviLioRequest.Request.address.state : QuataTra.Parameters.BillState;
                    QuataTra.Parameters.BillZip = !string.IsNullOrEmpty(DraviLioRequest.Request.address.zip) ? DraviLioRequest.Request.address.zip : QuataTra.Parameters.BillZip;
                }

               
                // Declined-services values come after the invoice block and replace its
                // InvoiceNumber, PartsAmount, TaxAmount and AssociateId, but not
                // RepairOrderNumber.
                if (DraviLioRequest.Request.declinedServices != null)
                {
                    QuataTra.Parameters.InvoiceNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.declinedServices.invoiceNumber) ? DraviLioRequest.Request.declinedServices.invoiceNumber : QuataTra.Parameters.InvoiceNumber;
                    QuataTra.Parameters.PartsAmount = DraviLioRequest.Request.declinedServices.partsAmount;
                    QuataTra.Parameters.TaxAmount = DraviLioRequest.Request.declinedServices.taxAmount;
                    QuataTra.Parameters.AssociateId = !string.IsNullOrEmpty(DraviLioRequest.Request.declinedServices.associateID) ? DraviLioRequest.Request.declinedServices.associateID : QuataTra.Parameters.AssociateId;
                }

                // Top-level lineItems are built the same way as the invoice's and, coming later,
                // replace them when both are present.
                if (DraviLioRequest.Request.lineItems != null)
                {
                    StringBuilder lineItemStr = new StringBuilder();
                    foreach (LineItems item in DraviLioRequest.Request.lineItems)
                    {
                        var lineItem = new FleetCardLineItem();
                        lineItem.SetAttribute(((short)FleetCardLineItemCodes.CommodityCode).ToString(), !string.IsNullOrEmpty(item.productCode) ? item.productCode : string.Empty);
                        lineItem.SetAttribute(((short)FleetCardLineItemCodes.ItemDescription).ToString(), !string.IsNullOrEmpty(item.description) ? item.description : string.Empty);
                        lineItem.SetAttribute(((short)FleetCardLineItemCodes.ExtendedAmount).ToString(), item.lineItemTotal.ToString());
                        lineItem.SetAttribute(((short)FleetCardLineItemCodes.Quantity).ToString(), item.quantity.ToString());
                        lineItem.SetAttribute(((short)FleetCardLineItemCodes.UnitCost).ToString(), item.unitPrice.ToString());
                        lineItem.SetAttribute(((short)FleetCardLineItemCodes.UnitOfMeasure).ToString(), !string.IsNullOrEmpty(item.unitOfMeasure) ? item.unitOfMeasure : string.Empty);
                        lineItemStr.Append(lineItem.ToString() + "|");
                    }

                    var lineItems = new FleetCardLineItems(lineItemStr.ToString());

                    QuataTra.Parameters.LineItems = lineItems.ToString();

                }

                // One number feeds both PhotoIDNumber and DLNumber.
                if (DraviLioRequest.Request.photoID != null)
                {
                    QuataTra.Parameters.PhotoIDNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.photoID.number) ? DraviLioRequest.Request.photoID.number : QuataTra.Parameters.PhotoIDNumber;
                    QuataTra.Parameters.DLNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.photoID.number) ? DraviLioRequest.Request.photoID.number : QuataTra.Parameters.DLNumber;
                    QuataTra.Parameters.PhotoIDExpDate = !string.IsNullOrEmpty(DraviLioRequest.Request.photoID.expiration) ? DraviLioRequest.Request.photoID.expiration : QuataTra.Parameters.PhotoIDExpDate;
                    QuataTra.Parameters.PhotoIDType = !string.IsNullOrEmpty(DraviLioRequest.Request.photoID.type) ? DraviLioRequest.Request.photoID.type : QuataTra.Parameters.PhotoIDType;
                    QuataTra.Parameters.PhotoIDState = !string.IsNullOrEmpty(DraviLioRequest.Request.photoID.state) ? DraviLioRequest.Request.photoID.state : QuataTra.Parameters.PhotoIDState;
                }

                // Recurring billing is enabled exactly when create is true. The action type is
                // always "ADD", and the cycle and maximum are narrowed to short.
                if (DraviLioRequest.Request.recurring != null)
                {
                    QuataTra.Parameters.RecurAmount = DraviLioRequest.Request.recurring.amount;
                    QuataTra.Parameters.RecurBillingCycle = (short)DraviLioRequest.Request.recurring.billingCycle;
                    QuataTra.Parameters.RecurBillMax = (short)DraviLioRequest.Request.recurring.billMax;
                    QuataTra.Parameters.RecurCreate = DraviLioRequest.Request.recurring.create;
                    QuataTra.Parameters.RecurStartDate = !string.IsNullOrEmpty(DraviLioRequest.Request.recurring.startDate) ? DraviLioRequest.Request.recurring.startDate : QuataTra.Parameters.RecurStartDate;

                    QuataTra.Parameters.EnableRecur = QuataTra.Parameters.RecurCreate;
                    QuataTra.Parameters.RecurActionType = "ADD";
                }

                // The image size is copied only with resize set, so without it the height and
                // width already stored are kept.
                if (DraviLioRequest.Request.returnImage != null)
                {
                    QuataTra.Parameters.ReturnImageEncoding = !string.IsNullOrEmpty(DraviLioRequest.Request.returnImage.encoding) ? DraviLioRequest.Request.returnImage.encoding : QuataTra.Parameters.ReturnImageEncoding;
                    QuataTra.Parameters.ReturnImageFormat = !string.IsNullOrEmpty(DraviLioRequest.Request.returnImage.format) ? DraviLioRequest.Request.returnImage.format : QuataTra.Parameters.ReturnImageFormat;
                    if (DraviLioRequest.Request.returnImage.resize)
                    {
                        QuataTra.Parameters.ReturnImageHeight = (short)DraviLioRequest.Request.returnImage.height;
                        QuataTra.Parameters.ReturnImageWidth = (short)DraviLioRequest.Request.returnImage.width;
                    }
                }

                // Year and odometer are nullable and copied only when they have a value. A
                // non-empty fleetCard odometer below replaces the vehicle's.
                if (DraviLioRequest.Request.vehicle != null)
                {
                    QuataTra.Parameters.Vin = !string.IsNullOrEmpty(DraviLioRequest.Request.vehicle.vin) ? DraviLioRequest.Request.vehicle.vin : QuataTra.Parameters.Vin;
                    QuataTra.Parameters.VehicleYear = DraviLioRequest.Request.vehicle.year.HasValue ? DraviLioRequest.Request.vehicle.year.ToString() : QuataTra.Parameters.VehicleYear;
                    QuataTra.Parameters.Make = !string.IsNullOrEmpty(DraviLioRequest.Request.vehicle.make) ? DraviLioRequest.Request.vehicle.make : QuataTra.Parameters.Make;
                    QuataTra.Parameters.Model = !string.IsNullOrEmpty(DraviLioRequest.Request.vehicle.model) ? DraviLioRequest.Request.vehicle.model : QuataTra.Parameters.Model;
                    QuataTra.Parameters.OdometerReading = DraviLioRequest.Request.vehicle.odometerReading.HasValue ? DraviLioRequest.Request.vehicle.odometerReading.ToString() : QuataTra.Parameters.OdometerReading;
                    QuataTra.Parameters.VehicleLicenseState = !string.IsNullOrEmpty(DraviLioRequest.Request.vehicle.licenseState) ? DraviLioRequest.Request.vehicle.licenseState : QuataTra.Parameters.VehicleLicenseState;
                    QuataTra.Parameters.VehicleLicenseNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.vehicle.licenseNumber) ? DraviLioRequest.Request.vehicle.licenseNumber : QuataTra.Parameters.VehicleLicenseNumber;
                }

                if (DraviLioRequest.Request.fleetCard != null)
                {
                    QuataTra.Parameters.DepartmentNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.fleetCard.departmentNumber) ? DraviLioRequest.Request.fleetCard.departmentNumber : QuataTra.Parameters.DepartmentNumber;
                    QuataTra.Parameters.DriverID = !string.IsNullOrEmpty(DraviLioRequest.Request.fleetCard.driverID) ? DraviLioRequest.Request.fleetCard.driverID : QuataTra.Parameters.DriverID;
                    QuataTra.Parameters.FleetRC = !string.IsNullOrEmpty(DraviLioRequest.Request.fleetCard.fleetRC) ? DraviLioRequest.Request.fleetCard.fleetRC : QuataTra.Parameters.FleetRC;
                    QuataTra.Parameters.IDNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.fleetCard.idNumber) ? DraviLioRequest.Request.fleetCard.idNumber : QuataTra.Parameters.IDNumber;
                    QuataTra.Parameters.JobNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.fleetCard.jobNumber) ? DraviLioRequest.Request.fleetCard.jobNumber : QuataTra.Parameters.JobNumber;
                    QuataTra.Parameters.MiscNumericData = !string.IsNullOrEmpty(DraviLioRequest.Request.fleetCard.miscNumericData) ? DraviLioRequest.Request.fleetCard.miscNumericData : QuataTra.Parameters.MiscNumericData;
                    QuataTra.Parameters.OdometerReading = !string.IsNullOrEmpty(DraviLioRequest.Request.fleetCard.odometerReading) ? DraviLioRequest.Request.fleetCard.odometerReading : QuataTra.Parameters.OdometerReading;
                    QuataTra.Parameters.PurchaseDevSequenceNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.fleetCard.purchaseDevSequencenumber) ? DraviLioRequest.Request.fleetCard.purchaseDevSequencenumber : QuataTra.Parameters.PurchaseDevSequenceNumber;
                    QuataTra.Parameters.VehicleID = !string.IsNullOrEmpty(DraviLioRequest.Request.fleetCard.vehicleID) ? DraviLioRequest.Request.fleetCard.vehicleID : QuataTra.Parameters.VehicleID;
                }

                // The two report types preset ReportActionType. A report object with an
                // actionType, or an AuthReversal transaction type, can replace it below.
                if (DraviLioRequest.Request.transactionType == TransactionTypes.EndOfDayReport.ToString())
                {
                    QuataTra.Parameters.ReportActionType = "EODREPORT";
                }

                if (DraviLioRequest.Request.transactionType == TransactionTypes.CreditAppReport.ToString())
                {
                    QuataTra.Parameters.ReportActionType = "CREDITAPPREPORT";
                }

                if (DraviLioRequest.Request.report != null)
                {
                    // A non-empty report.actionType wins over the value preset from the
                    // transaction type.
                    QuataTra.Parameters.ReportActionType = !string.IsNullOrEmpty(DraviLioRequest.Request.report.actionType) ? DraviLioRequest.Request.report.actionType : QuataTra.Parameters.ReportActionType;
                    QuataTra.Parameters.ReportDate = !string.IsNullOrEmpty(DraviLioRequest.Request.report.date) ? DraviLioRequest.Request.report.date : QuataTra.Parameters.ReportDate;
                    QuataTra.Parameters.ReportEndDate = !string.IsNullOrEmpty(DraviLioRequest.Request.report.endDate) ? DraviLioRequest.Request.report.endDate : QuataTra.Parameters.ReportEndDate;
                }

                // The transaction block comes last, so its amount, tax and associate values
                // override those from invoice and declinedServices.
                if (DraviLioRequest.Request.transaction != null)
                {
                    QuataTra.Parameters.ACHMethod = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.achMethod) ? DraviLioRequest.Request.transaction.achMethod : QuataTra.Parameters.ACHMethod;
                    QuataTra.Parameters.Amount = DraviLioRequest.Request.transaction.amount;
                    QuataTra.Parameters.AmountToFinance = DraviLioRequest.Request.transaction.amountToFinance;
                    QuataTra.Parameters.AssociateId = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.associateID) ? DraviLioRequest.Request.transaction.associateID : QuataTra.Parameters.AssociateId;
                    QuataTra.Parameters.BillingAccountNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.billingAccountNumber) ? DraviLioRequest.Request.transaction.billingAccountNumber : QuataTra.Parameters.BillingAccountNumber;
                    QuataTra.Parameters.CardholderRefNum = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.cardholderRefNum) ? DraviLioRequest.Request.transaction.cardholderRefNum : QuataTra.Parameters.CardholderRefNum;
                    QuataTra.Parameters.CCType = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.cardType) ? DraviLioRequest.Request.transaction.cardType : QuataTra.Parameters.CCType;
                    QuataTra.Parameters.CashbackAmount = DraviLioRequest.Request.transaction.cashbackAmount;
                    // Cashback is turned off whenever the amount is zero, which includes a
                    // transaction that omits it.
                    QuataTra.Parameters.DisableCashback = QuataTra.Parameters.CashbackAmount == (decimal)0.0;
                    QuataTra.Parameters.ChargeDescriptor = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.chargeDescriptor) ? DraviLioRequest.Request.transaction.chargeDescriptor : QuataTra.Parameters.ChargeDescriptor;
                    QuataTra.Parameters.CheckingAccountType = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.checkingAccountType) ? DraviLioRequest.Request.transaction.checkingAccountType : QuataTra.Parameters.CheckingAccountType;
                    QuataTra.Parameters.CheckNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.checkNumber) ? DraviLioRequest.Request.transaction.checkNumber : QuataTra.Parameters.CheckNumber;
                    QuataTra.Parameters.CompanyName = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.companyName) ? DraviLioRequest.Request.transaction.companyName : QuataTra.Parameters.CompanyName;
                    QuataTra.Parameters.RoutingNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.routingNumber) ? DraviLioRequest.Request.transaction.routingNumber : QuataTra.Parameters.RoutingNumber;
                    QuataTra.Parameters.SECCode = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.secCode) ? DraviLioRequest.Request.transaction.secCode : QuataTra.Parameters.SECCode;
                    QuataTra.Parameters.SignatoryFirstName = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.signatoryFirstName) ? DraviLioRequest.Request.transaction.signatoryFirstName : QuataTra.Parameters.SignatoryFirstName;
                    QuataTra.Parameters.SignatoryLastName = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.signatoryLastName) ? DraviLioRequest.Request.transaction.signatoryLastName : QuataTra.Parameters.SignatoryLastName;
                    QuataTra.Parameters.ACHTerminalCity = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.terminalCity) ? DraviLioRequest.Request.transaction.terminalCity : QuataTra.Parameters.ACHTerminalCity;
                    QuataTra.Parameters.ACHTerminalState = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.terminalState) ? DraviLioRequest.Request.transaction.terminalState : QuataTra.Parameters.ACHTerminalState;
                    // The verification flag sets both the verification value and its enabled flag.
                    QuataTra.Parameters.ACHVerification = QuataTra.Parameters.ACHVerificationEnabled = DraviLioRequest.Request.transaction.verification;
                    QuataTra.Parameters.ClinicAmount = DraviLioRequest.Request.transaction.clinicAmount;
                    QuataTra.Parameters.DentalAmount = DraviLioRequest.Request.transaction.dentalAmount;
                    QuataTra.Parameters.EBTApprovalCode = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.ebtApprovalCode) ? DraviLioRequest.Request.transaction.ebtApprovalCode : QuataTra.Parameters.EBTApprovalCode;
                    // An unrecognized EBT type is still stored here as it is, but EBT is enabled
                    // only for the seven names checked next.
                    QuataTra.Parameters.EBTTransactionType = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.ebtTransactionType) ? DraviLioRequest.Request.transaction.ebtTransactionType : QuataTra.Parameters.EBTTransactionType;
                    if (!string.IsNullOrEmpty(DraviLioRequest.Request.transaction.ebtTransactionType))
                    {
                        if (DraviLioRequest.Request.transaction.ebtTransactionType == nameof(EBTCardTransactionType.EBT) ||
                            DraviLioRequest.Request.transaction.ebtTransactionType == nameof(EBTCardTransactionType.CashBenefitSale) ||
                            DraviLioRequest.Request.transaction.ebtTransactionType == nameof(EBTCardTransactionType.FoodStampSale) ||
                            DraviLioRequest.Request.transaction.ebtTransactionType == nameof(EBTCardTransactionType.FoodStampVoucherSale) ||
                            DraviLioRequest.Request.transaction.ebtTransactionType == nameof(EBTCardTransactionType.CashBenefitWithdrawal) ||
                            DraviLioRequest.Request.transaction.ebtTransactionType == nameof(EBTCardTransactionType.CashBenefitBalanceInquiry) ||
                            DraviLioRequest.Request.transaction.ebtTransactionType == nameof(EBTCardTransactionType.FoodStampBalanceInquiry))
                        {
                            QuataTra.Parameters.EnableEBT =
                            QuataTra.Parameters.ShowEBTConfig = true;
                            QuataTra.Parameters.EBTTransactionType = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.ebtTransactionType) ? DraviLioRequest.Request.transaction.ebtTransactionType : QuataTra.Parameters.EBTTransactionType;
                            // Every name but "EBT" is prefixed and upper-cased: "FoodStampSale"
                            // becomes "EBT_FOODSTAMPSALE", while "EBT" stays "EBT". The result
                            // also becomes TransactionSubType.
                            QuataTra.Parameters.EBTTransactionType = QuataTra.Parameters.EBTTransactionType != nameof(EBTCardTransactionType.EBT) ? "EBT_" + QuataTra.Parameters.EBTTransactionType.ToUpper() : QuataTra.Parameters.EBTTransactionType;
                            QuataTra.Parameters.TransactionSubType = !string.IsNullOrEmpty(QuataTra.Parameters.EBTTransactionType) ? QuataTra.Parameters.EBTTransactionType : QuataTra.Parameters.TransactionSubType;
                        }
                    }
                    QuataTra.Parameters.LinkCode = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.linkCode) ? DraviLioRequest.Request.transaction.linkCode : QuataTra.Parameters.LinkCode;
                    QuataTra.Parameters.Last4Digits = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.last4Digits) ? DraviLioRequest.Request.transaction.last4Digits : QuataTra.Parameters.Last4Digits;
                    QuataTra.Parameters.Memo = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.memo) ? DraviLioRequest.Request.transaction.memo : QuataTra.Parameters.Memo;
                    QuataTra.Parameters.MerchantOrderNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.merchantOrderNumber) ? DraviLioRequest.Request.transaction.merchantOrderNumber : QuataTra.Parameters.MerchantOrderNumber;
                    QuataTra.Parameters.OrderID = DraviLioRequest.Request.transaction.orderID;
                    QuataTra.Parameters.POCustomerRefID = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.poCustomerRefId) ? DraviLioRequest.Request.transaction.poCustomerRefId : QuataTra.Parameters.POCustomerRefID;
                    QuataTra.Parameters.RefCode = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.refCode) ? DraviLioRequest.Request.transaction.refCode : QuataTra.Parameters.RefCode;
                    QuataTra.Parameters.RXAmount = DraviLioRequest.Request.transaction.rxAmount;
                    QuataTra.Parameters.SupplierRefNum = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.supplierRefNum) ? DraviLioRequest.Request.transaction.supplierRefNum : QuataTra.Parameters.SupplierRefNum;
                    // For every type except CheckoutOpenLoans, tax counts as provided when it is
                    // zero or more, so a negative amount marks it as absent. CheckoutOpenLoans
                    // takes the invoice tax instead, and only when it is positive.
                    if (DraviLioRequest.Request.transactionType != TransactionTypes.CheckoutOpenLoans.ToString())
                    {
                        QuataTra.Parameters.TaxAmountProvided = DraviLioRequest.Request.transaction.taxAmount >= (decimal)0.0;
                        QuataTra.Parameters.TaxAmount = DraviLioRequest.Request.transaction.taxAmount;
                    }
                    else if (DraviLioRequest.Request.invoice !=null && DraviLioRequest.Request.invoice.taxAmount > (decimal)0.0)
                    {
                        QuataTra.Parameters.TaxAmount = DraviLioRequest.Request.invoice.taxAmount;
                    }
                    QuataTra.Parameters.TaxExempt = DraviLioRequest.Request.transaction.taxExempt;
                    // The token is nullable, and the current token is kept when it is absent.
                    QuataTra.Parameters.Token = DraviLioRequest.Request.transaction.token.HasValue ? DraviLioRequest.Request.transaction.token.ToString() : QuataTra.Parameters.Token;
                    // TransID is always replaced, with the default value's text when the request
                    // omits transactionID.
                    QuataTra.Parameters.TransID = DraviLioRequest.Request.transaction.transactionID.ToString();
                    QuataTra.Parameters.VisionAmount = DraviLioRequest.Request.transaction.visionAmount;
                    // FSA is chosen only when no subtype is set yet, so an EBT subtype from above
                    // wins, and when any of the four health amounts is positive. Example: an
                    // rxAmount of 12.50 with no EBT type gives "FSA".
                    QuataTra.Parameters.TransactionSubType = string.IsNullOrEmpty(QuataTra.Parameters.TransactionSubType) && (QuataTra.Parameters.VisionAmount > 0 || QuataTra.Parameters.RXAmount > 0 || QuataTra.Parameters.DentalAmount > 0 || QuataTra.Parameters.ClinicAmount > 0) ? "FSA" : QuataTra.Parameters.TransactionSubType;
                    // Both flags follow the subtype, so any subtype other than "FSA" turns them
                    // off.
                    QuataTra.Parameters.EnableFSA =
                    QuataTra.Parameters.ShowFSAConfig = QuataTra.Parameters.TransactionSubType == "FSA";
                    QuataTra.Parameters.VoiceAuthCode = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.voiceAuthCode) ? DraviLioRequest.Request.transaction.voiceAuthCode : QuataTra.Parameters.VoiceAuthCode;
                    // A voice authorization code turns any transaction into VoicePost.
                    QuataTra.Parameters.TransactionType = string.IsNullOrEmpty(QuataTra.Parameters.VoiceAuthCode) ? QuataTra.Parameters.TransactionType : TransactionTypes.VoicePost.ToString();
                    // An AuthReversal type, compared case-insensitively, forces the report action
                    // to "EODREPORT", overriding any report setting above.
                    QuataTra.Parameters.ReportActionType = QuataTra.Parameters.TransactionType.ToUpper() == TransactionTypes.AuthReversal.ToString().ToUpper() ? "EODREPORT" : QuataTra.Parameters.ReportActionType;
                    QuataTra.Parameters.BillZip = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.zip) ? DraviLioRequest.Request.transaction.zip : QuataTra.Parameters.BillZip;
                    QuataTra.Parameters.PromptText = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.promptText) ? DraviLioRequest.Request.transaction.promptText : QuataTra.Parameters.PromptText;
                    QuataTra.Parameters.LoyaltyNumber = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.loyaltyNumber) ? DraviLioRequest.Request.transaction.loyaltyNumber : QuataTra.Parameters.LoyaltyNumber;
                    QuataTra.Parameters.CustomerType = !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.customerType) ? DraviLioRequest.Request.transaction.customerType : QuataTra.Parameters.CustomerType;
                    // LoyaltyAction is set only for Loyalty requests that carry an action.
                    // Otherwise the current value is kept.
                    if (DraviLioRequest.Request.transactionType == TransactionTypes.Loyalty.ToString() && !string.IsNullOrEmpty(DraviLioRequest.Request.transaction.loyaltyAction))
                    {
                        QuataTra.Parameters.LoyaltyAction = (short)SecurePostLoyalty.ParseLoyaltyAction(DraviLioRequest.Request.transaction.loyaltyAction);
                    }
                }
            }
        }
    }
}
