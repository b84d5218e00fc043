/*
 * Wraps the SecurePostResult from a loyalty or cash-other-sale post and exposes its response
 * fields as typed properties. Each property reads RawResults afresh through its string indexer or
 * named members, so nothing is cached. Flags are true only for the string "1". Decimals are parsed
 * with decimal.TryParse and fall back to 0, and the label properties format those decimals for
 * display. The phone number comes from the request object, not the response, and is stripped to
 * digits.
 */
using System.Collections.Generic;
using System.Linq;

namespace IxtaNia.Mobile.Loyalty {
    class LoyaltyResult {
        public bool IDCheck {
            get {
                // Needs both the response flag and the matching customer type's IDRequired; if no
                // customer type matches CustomerType, FirstOrDefault returns null and this is false.
                return (RawResults?["IDCHECKREQUIRED"] == "1") && 
                       (DalvoNo.Settings.CustomerTypes.FirstOrDefault(t => t.ID == CustomerType)?.IDRequired ?? false);
            }
        }

        /// <summary>
        /// A value other than "1", or a null RawResults, compares unequal and gives false; the same
        /// holds for Result.
        /// </summary>
        public bool LoyaltyTermsUpdate => RawResults?["LOYALTYTERMSUPDATE"] == "1";
        public bool PartialApproval => RawResults?.Partial ?? false;
        public bool Result => RawResults?["RESULT"] == "1";

        public decimal Amount {
            get {
                // TryParse leaves r at 0 when the text is null or does not parse under the current
                // culture, so a null RawResults gives 0 rather than an exception; every decimal
                // property below follows this pattern.
                decimal.TryParse(RawResults?.Amount, out var r);
                return r;
            }
        }

        public decimal DollarBalance {
            get {
                decimal.TryParse(RawResults?["DOLLARBALANCE"], out var r);
                return r;
            }
        }

        public decimal MaxRedeemAmount {
            get {
                decimal.TryParse(RawResults?["MAXREDEEMAMOUNT"], out var r);
                return r;
            }
        }

        public decimal MaxRedeemValue {
            get {
                decimal.TryParse(RawResults?["MAXREDEEMVALUE"], out var r);
                return r;
            }
        }

        public decimal MinRedeemAmount {
            get {
                decimal.TryParse(RawResults?["MINREDEEMAMOUNT"], out var r);
                return r;
            }
        }

        public decimal MinRedeemValue {
            get {
                decimal.TryParse(RawResults?["MINREDEEMVALUE"], out var r);
                return r;
            }
        }

        public decimal PendingPoints {
            get {
                decimal.TryParse(RawResults?["PENDINGPOINTS"], out var r);
                return r;
            }
        }

        public decimal PointsBalance {
            get {
                decimal.TryParse(RawResults?["POINTSBALANCE"], out var r);
                return r;
            }
        }

        public decimal PointsEarned {
            get {
                decimal.TryParse(RawResults?["POINTSEARNED"], out var r);
                return r;
            }
        }

        public decimal PointsRedeemed {
            get {
                decimal.TryParse(RawResults?["POINTSREDEEMED"], out var r);
                return r;
            }
        }

        public decimal RedeemRate {
            get {
                decimal.TryParse(RawResults?["REDEEMRATE"], out var r);
                return r;
            }
        }

        public decimal TransactionPoints {
            get {
                decimal.TryParse(RawResults?["TRANSACTIONPOINTS"], out var r);
                return r;
            }
        }

        public string Accepted => RawResults?["ACCEPTED"];
        public string AcctName => RawResults?["ACCTNAME"];
        public string CustomerType => RawResults?["CUSTOMERTYPE"];
        /// <summary>
        /// With en-US formatting, a balance of 1234.5 gives "$1,234.50", and a missing balance
        /// gives "$0.00".
        /// </summary>
        public string DollarBalanceLabel => DollarBalance.ToString("$#,##0.00");
        public string Email => RawResults?["CI_EMAIL"];
        public string HistoryId => RawResults?.TransactionID;
        public string MemberId => RawResults?["MEMBERID"];
        public string MobilePhone { get; private set; }
        public string OrderId => RawResults?.OrderID;
        /// <summary>
        /// No decimals are kept, so 1234.6 points shows as "1,235 Points" and 0 shows as "0
        /// Points".
        /// </summary>
        public string PendingPointsLabel => PendingPoints.ToString("#,##0 Points");
        public string PointsBalanceLabel => PointsBalance.ToString("#,##0 Points");
        public string PointsEarnedLabel => PointsEarned.ToString("#,##0 Points");
        public string PointsRedeemedLabel => PointsRedeemed.ToString("#,##0 Points");
        public string RefCode => RawResults?.RefCode;
        /// <summary>
        /// Filled only by the SecurePostLoyalty constructor; after the cash-other-sale constructor
        /// it stays null.
        /// </summary>
        public Dictionary<string, ServiceProduct> ServiceProducts { get; private set; }

        public SecurePostResult RawResults { get; private set; }

        public LoyaltyResult(SecurePostLoyalty sp) {
            // Every property reads through RawResults?., so a null Result yields null strings,
            // false flags and zero amounts.
            RawResults = sp.Result;
            MobilePhone = Validation.DigitsOnly(sp.MobilePhone);

            ServiceProducts = Loyalty.ServiceProducts.Parse(RawResults?["SERVICEPRODUCTS"]);
        }

        public LoyaltyResult(SecurePostCashOtherSale sp) {
            RawResults = sp.Result;
            MobilePhone = Validation.DigitsOnly(sp.MobilePhone);
        }
    }
}
