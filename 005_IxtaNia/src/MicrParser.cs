using System.Text;

namespace IxtaNia
{
    /// <summary>
    /// Splits a check's MICR line into routing, account and check numbers and the encoded amount.
    /// The E-13B symbols come from scanners as characters: transit 'T' (or ⑆), on-us 'U', 'O' (or
    /// ⑈), amount '$', 'A' (or ⑇) and dash '-', 'D' (or ⑉); spaces are ignored. A personal check
    /// reads "T routing T account U check"; a business check carries its check number in the
    /// auxiliary on-us field before the routing number: "U check U T routing T account U".
    /// </summary>
    internal class MicrParser
    {
        private const char TRANSIT = 'T';
        private const char ONUS = 'U';
        private const char AMOUNT = '$';
        private const char DASH = '-';

        public string RoutingNumber { get; private set; }
        public string AccountNumber { get; private set; }
        public string CheckNumber { get; private set; }
        public string Amount { get; private set; }
        public string LastError { get; private set; }

        public MicrParser()
        {
        }

        public MicrParser(string micr)
        {
            Parse(micr);
        }

        /// <summary>
        /// True when a 9-digit routing number and an account number were found. On false, LastError
        /// says why and the numbers are empty.
        /// </summary>
        public bool Parse(string micr)
        {
            RoutingNumber = string.Empty;
            AccountNumber = string.Empty;
            CheckNumber = string.Empty;
            Amount = string.Empty;
            LastError = string.Empty;

            string line = Normalize(micr);

            int transit1 = line.IndexOf(TRANSIT);
            int transit2 = transit1 >= 0 ? line.IndexOf(TRANSIT, transit1 + 1) : -1;
            if (transit2 < 0)
            {
                LastError = "MICR line has no routing number.";
                return false;
            }

            string routing = line.Substring(transit1 + 1, transit2 - transit1 - 1).Replace(DASH.ToString(), string.Empty);
            if (routing.Length != 9 || !TrackParser.IsDigitsOnly(routing))
            {
                LastError = "Invalid routing number in MICR line.";
                return false;
            }

            // Auxiliary on-us field (business checks): the digits before the routing number.
            string auxOnUs = TrackParser.DigitsOnly(line.Substring(0, transit1));

            // On-us field: account, then the check number after the on-us symbol.
            string onUs = line.Substring(transit2 + 1);
            int amountPos = onUs.IndexOf(AMOUNT);
            if (amountPos >= 0)
            {
                string amount = TrackParser.DigitsOnly(onUs.Substring(amountPos));
                onUs = onUs.Substring(0, amountPos);
                if (amount.Length > 0)
                {
                    long cents = long.Parse(amount);
                    Amount = (cents / 100).ToString() + "." + (cents % 100).ToString("00");
                }
            }

            string account;
            string check = string.Empty;
            int onUsPos = onUs.IndexOf(ONUS);
            if (onUsPos >= 0)
            {
                account = onUs.Substring(0, onUsPos);
                check = TrackParser.DigitsOnly(onUs.Substring(onUsPos + 1));
            }
            else
            {
                account = onUs;
            }
            account = account.Replace(DASH.ToString(), string.Empty);

            if (account.Length == 0 || !TrackParser.IsDigitsOnly(account))
            {
                LastError = "Invalid account number in MICR line.";
                return false;
            }

            RoutingNumber = routing;
            AccountNumber = account;
            CheckNumber = check.Length > 0 ? check : auxOnUs;
            return true;
        }

        /// <summary>
        /// Maps each scanner's symbol characters to T, U, $ and -, and drops spaces and anything
        /// else that is not a digit.
        /// </summary>
        private static string Normalize(string micr)
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(micr))
            {
                foreach (char ch in micr.ToUpperInvariant())
                {
                    if (char.IsDigit(ch))
                        sb.Append(ch);
                    else if (ch == 'T' || ch == '\u2446')
                        sb.Append(TRANSIT);
                    else if (ch == 'U' || ch == 'O' || ch == '\u2448')
                        sb.Append(ONUS);
                    else if (ch == '$' || ch == 'A' || ch == '\u2447')
                        sb.Append(AMOUNT);
                    else if (ch == '-' || ch == 'D' || ch == '\u2449')
                        sb.Append(DASH);
                }
            }
            return sb.ToString();
        }
    }
}
