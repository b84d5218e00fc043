/*
 * Collects loyalty display constants, temp file paths and colors, plus helpers for member terms
 * and the summary popup. UpdateMemberTerms builds a MemberTermsInfo request and turns the service
 * response into a bool plus an error string. CleanupOldLoyaltyTermsDocs removes the terms file
 * from the temp folder once it is over a week old. LaunchLoyaltySummaryProcessAsync writes a
 * LoyaltySummaryDTO to a fixed JSON path and starts LoyaltySummary.exe with that path.
 * KillExistingLoyaltySummaryProcess ends processes by the same name that launch starts.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using IxtaNia.com.talmetro.trans;

namespace IxtaNia.Mobile.Loyalty {
    internal class LoyaltyUtil {
        public const int MemberNotFoundDuration = 5000; // 5 seconds
        public const string BalanceInquiryMemberNotFound = "Member Not Found";

        public const int OfferAppliedNotAppliedDuration = 5000; // 5 seconds
        public const string DefaultStatusMessage = "Waiting for cashier input";
        public static string[] EditRequestedStatusMessage = { "Edit Requested", "Please inform the cashier with the changes", "you would like to make." };
        public const string IngenicoRequiredError = "An Ingenico Lane/5000, Lane/7000, iSC250, or iSC480 is required to run Loyalty.";
        public const string LoyaltySummaryAssemblyName = "LoyaltySummary";
        /// <summary>
        /// A single fixed path in the user's temp folder, so each launch overwrites the previous
        /// summary file.
        /// </summary>
        public static string LoyaltySummaryDTOFilename = Path.Combine(Path.GetTempPath(), "misaRoLoyaltySummaryDTO.json");
        public const int SummaryDuration = 5000;
        public const string OfferAppliedStatusMessage = "Your offer was applied!";
        public const string OfferNotAppliedStatusMessage = "Your offer was not applied.";
        public const string PointRedeemProductName = "Redeem Points";

        public const string ReportingSaleTypeLabel = "Loyalty Redemption Report";
        public const string ReportingCardDescription = "Loyalty";

        public const string LoyaltyTermsFilename = "misaRoLoyaltyTerms.pdf";				// Switch from HTML to PDF Loyalty Terms
		/// <summary>
		/// CleanupOldLoyaltyTermsDocs looks for this same file name in the same temp folder.
		/// </summary>
		public static string LoyaltyTermsFile = Path.Combine(Path.GetTempPath(), LoyaltyTermsFilename);

        public enum TermsDocTypes {
            PDF,            // Switch from HTML to PDF Loyalty Terms
            HTML,
            PNG
        }

        public static Color FMBlue = Color.FromArgb(33, 63, 153);
        public static Color FMTableRowLight = Color.FromArgb(246, 247, 251);
        public static Color FMTableRowMedium = Color.FromArgb(233, 236, 245);
        public static Color FMTableRowDarkDark = Color.FromArgb(211, 217, 236);

        /// <summary>
        /// Call the Cardholder API to update the terms for the patron.
        /// </summary>
        public static bool UpdateMemberTerms(MerchantTerms merchantTerms, out string error, string memberID = null, string mobilePhone = null, string email = null, bool IDChecked = false) {
            // Starts empty, and the method returns true only if no branch below sets it.
            error = string.Empty;

            using (var cardholders = new UIDLLService()) {
                var request = new MemberTermsInfo { acctid = QuataTra.Parameters.ATSID, subid = QuataTra.Parameters.GALVEFENSubID } ;

                // A member ID takes precedence; phone and email are sent only when it is null or
                // empty.
                if (!string.IsNullOrEmpty(memberID)) {
                    request.memberid = memberID;
                } else {
                    request.phone = mobilePhone;
                    request.email = email;
                }

                // Left unset when false rather than sent as "0".
                if (IDChecked) { request.idchecked = "1"; }

                if (merchantTerms?.NeedUpdatedLoyaltyTerms == true) {
                    // A default DateTime marks a date that was never set, and then neither the
                    // terms ID nor the date is sent.
                    if (merchantTerms.LoyaltyTermsAgreedDate != default(DateTime)) {
                        request.loyaltytermsid = merchantTerms.LoyaltyTermsId;
                        // Invariant culture keeps the slashes and AM/PM marker fixed; a time of
                        // 14:05:09 becomes "02:05:09PM", with no space before the marker.
                        request.loyaltytermsdate = merchantTerms.LoyaltyTermsAgreedDate.ToString("MM/dd/yyyy hh:mm:sstt", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }

                // When the terms flag is set but the agreed date is default, this log shows empty
                // terms ID and date because those request fields were never assigned.
                Logger.Trace("LoyaltyUtil::UpdateMemberTerms: "
                    + "MemberID - " + memberID
                    + ", MobilePhone - " + mobilePhone
                    + ", Email - " + email
                    + (IDChecked ? ", IDChecked - true" : string.Empty)
                    + (merchantTerms?.NeedUpdatedLoyaltyTerms == true
                        ? ", LoyaltyTermsId - " + request.loyaltytermsid + ", LoyaltyTermsDate - " + request.loyaltytermsdate
                        : string.Empty )
                );

                // Any exception from this call is not caught here and reaches the caller after the
                // service is disposed.
                var response = cardholders.updateMemberTerms(request);

                Logger.Trace("LoyaltyUtil::UpdateMemberTerms: Status - " + response?.status + ", Details - " + response?.additionaldetails + "\r");

                // Checks run in order. A null response fails, and a non-null status that does not
                // start with "Accepted:" fails. Otherwise empty details fail, so a null status
                // with details present still succeeds. For example, status "Accepted: ok" with
                // details "x" returns true.
                if (response == null) {
                    error = "Failed to update member terms: Empty response!";
                } else if (response.status != null && !response.status.StartsWith("Accepted:")) {
                    error = "Failed to update member terms: " + response.status;
                } else if (string.IsNullOrEmpty(response.additionaldetails)) {
                    error = "Failed to update member terms: Empty response details!";
                }
            }

            return string.IsNullOrEmpty(error);
        }

        /// <summary>
        /// Cleans up any old loyalty terms temp documents.  Documents that have no creation datetime or were created more than a week ago will be removed.
        /// </summary>
        public static void CleanupOldLoyaltyTermsDocs() {
			// The file name is used as the search pattern, so only that one name matches.
			var htmlFiles = Directory.GetFiles(Path.GetTempPath(), LoyaltyTermsFilename);

            // Uses local time; a file created eight days ago is older than this cutoff and is
            // deleted.
            var oldestCreateDate = DateTime.Now.AddDays(-7);

            foreach (var htmlFile in htmlFiles) {
                if (File.GetCreationTime(htmlFile) < oldestCreateDate) {                
                    try {
                        File.Delete(htmlFile);
                    } catch(Exception e) {
                        Logger.Trace("LoyaltyUtil::CleanupOldDocs:delete file:" + e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Kills any existing LoyaltySummary processes.
        /// </summary>
        public static void KillExistingLoyaltySummaryProcess() {
            foreach (var process in Process.GetProcessesByName(LoyaltySummaryAssemblyName)) {
                // Exceptions from Kill are not caught here.
                process.Kill();
            }
        }

        /// <summary>
        /// Spawns a separate process to handle the loyalty summary popup.
        /// </summary>
        public static async Task LaunchLoyaltySummaryProcessAsync(string accountName, string merchantOrderNumber, string subtotal, decimal totalRedemptionValue, LoyaltyResult balanceResult, LoyaltyResult redeemResult = null, LoyaltyResult cashOtherSaleResult = null)
        {
            Logger.Trace("LoyaltyUtil::LaunchLoyaltySummaryProcess: Launching stand-alone Loyalty Summary process.");
            try
            {
                var serializer = new DataContractJsonSerializer(typeof(LoyaltySummaryDTO));
                // Need pretty phone for popup, but raw for email lookup
                Validation.ValidatePhone(balanceResult.MobilePhone ?? String.Empty, out string prettyPhone);

                var dto = new LoyaltySummaryDTO
                {
                    AccountName = accountName,
                    MerchantOrderNumber = merchantOrderNumber,
                    BalanceResult = balanceResult.Result,
                    MemberId = balanceResult.MemberId,
                    MobilePhone = prettyPhone,
                    Subtotal = subtotal,
                    TotalRedemptionValue = totalRedemptionValue,
                    CenterScreen = QuataTra.Parameters.CenterScreen,
                    TopMost = QuataTra.Parameters.TopMost,

                };

                if (redeemResult != null)
                {
                    dto.RedeemResult = redeemResult.Result;
                    dto.PointsBalance = redeemResult.PointsBalance;
                    dto.PointsRedeemed = redeemResult.PointsRedeemed;
                }

                // Applied after the redeem block, so when both results are given, PointsBalance
                // and MemberId come from the cash-other-sale result.
                if (cashOtherSaleResult != null)
                {
                    dto.CashOtherSaleResult = cashOtherSaleResult.Result;
                    dto.MemberId = cashOtherSaleResult.MemberId;
                    dto.PointsBalance = cashOtherSaleResult.PointsBalance;
                    dto.PointsEarned = cashOtherSaleResult.PointsEarned;
                    // The value earned is the response's Amount, which is 0 when it is missing or
                    // does not parse.
                    dto.ValueEarned = cashOtherSaleResult.Amount;
                }

                Logger.Trace("LoyaltyUtil::LaunchLoyaltySummaryProcess: Loyalty Summary DTO file - " + LoyaltySummaryDTOFilename + ".");
                // FileMode.Create replaces any existing file, and the stream is closed before the
                // process is started so the child can read the complete JSON.
                using (var stream = new FileStream(LoyaltySummaryDTOFilename, FileMode.Create, FileAccess.Write))
                    serializer.WriteObject(stream, dto);

                // The executable is expected in the same folder as the running assembly.
                var currentAssemblyPath = Path.GetDirectoryName(Assembly
                    .GetExecutingAssembly().Location);
                var exePath = Path.Combine(currentAssemblyPath,
                    LoyaltySummaryAssemblyName + ".exe");
                Logger.Trace("LoyaltyUtil::LaunchLoyaltySummaryProcess: Loyalty Summary executable path - " + exePath + ".");

                // The loop makes up to six attempts: the first, plus five more while numRetries
                // counts down from 5 to 0. Each failed attempt waits one second, including the
                // last, so a permanent failure takes about six seconds.
                var numRetries = 5;
                var processStarted = false;
                do
                {
                    if (File.Exists(LoyaltySummaryDTOFilename))
                    {
                        if (File.Exists(exePath))
                        {
                            // The path is quoted so that a temp folder containing spaces reaches
                            // the child as one argument.
                            Process.Start(exePath, "\"" + LoyaltySummaryDTOFilename + "\"");
                            Logger.Trace("LoyaltyUtil::LaunchLoyaltySummaryProcess: Successfully launched stand-alone Loyalty Summary process.");
                            processStarted = true;
                        }else Logger.Error("Unable to locate LoyaltySummary application!");
                    }
                    else Logger.Error("Unable to locate Loyalty Summary DTO file!");

                    if (!processStarted) await Task.Delay(1000);
                } while (numRetries-- > 0 && !processStarted);

            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so the returned task completes normally even
                // when no summary appears.
                Logger.Error(e);
            }
        }
    }
}
