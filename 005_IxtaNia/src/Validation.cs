using System;
using System.Text.RegularExpressions;

namespace IxtaNia
{
    internal class Validation
    {
        /// <summary>
        /// Pipes on both ends make the lookup match whole codes only: "AL" matches but "L" does
        /// not.
        /// </summary>
        private static readonly string s_StateAbbr = "|AL|AK|AZ|AR|CA|CO|CT|DE|DC|FL|GA|HI|ID|IL|IN|IA|KS|KY|LA|ME|MD|MA|MI|MN|MS|MO|MT|NE|NV|NH|NJ|NM|NY|NC|ND|OH|OK|OR|PA|RI|SC|SD|TN|TX|UT|VT|VA|WA|WV|WI|WY|";
        private static readonly string s_ProvinceAbbr = "|AB|BC|MB|NB|NL|NS|NT|NU|ON|PE|QC|SK|YT|";
        public static bool IsAlphaNumeric(string strInput)
        {
            bool bValid = false;
            Regex objAlphaNumericPattern = new Regex("^[a-zA-Z0-9]*$");

            // The pattern also accepts an empty string.
            if (objAlphaNumericPattern.IsMatch(strInput))
            {
                bValid = true;
            }
        
            return bValid;
        }
        
        public static string DigitsOnly(string strInput)
        {
            if (!string.IsNullOrEmpty(strInput))
                return Regex.Replace(strInput, @"\D", string.Empty);
            
            return string.Empty;
        }
        
        public static bool IsDigitsOnly(string strInput)
        {
            return (!string.IsNullOrEmpty(strInput) && strInput == DigitsOnly(strInput));
        }
        
        /// <summary>
        /// Input shorter than minLen is returned trimmed, not rejected, so the caller must check
        /// the length. Text cut at maxLen is trimmed again and can end up shorter than maxLen.
        /// </summary>
        public static string EnforceRange(string strInput, int minLen, int maxLen)
        {
            string strResult = string.Empty;
            if (!string.IsNullOrEmpty(strInput))
            {
                strResult = strInput.Trim();
                if (strResult.Length < minLen)
                    return strResult;
            
                // maximum number of characters allowed.  Truncate the extra ones.
                if (strResult.Length > maxLen)
                    strResult = strResult.Substring(0, maxLen).Trim();
            }
        
            return strResult;
        }
        
        public static string EnforceLength(string strInput, int nLen)
        {
            string strResult = string.Empty;
            if (!string.IsNullOrEmpty(strInput))
            {                
                strResult = strInput.Trim();
                // maximum number of characters allowed.  Truncate the extra ones.
                if (strResult.Length > nLen)
                    strResult = strResult.Substring(0, nLen).Trim();
            }
         
            return strResult;
        }
        
        public const string FieldRequiredTip = "This field is required.";
        public const string Err_FieldRequired = "This field is required.";
        public const string Err_InvalidAmount = "Invalid amount.";
        public const string Err_InvalidAddress = "Invalid address.";
        public const string Err_InvalidCity = "Invalid city.";
        public const string Err_InvalidZip = "Invalid zip code.";
        public const string Err_InvalidPhone = "Invalid phone number.";
        public const string Err_InvalidEmail = "Invalid email address.";
        public const string Err_InvalidExp = "Invalid expiration.";
        public const string Err_InvalidCvv = "CVV must be 3 or 4 digits.";
        public const string Err_InvalidSSN = "Invalid SSN.";
        public const string Err_DigitsOnly = "This value may only consist of numeric digits.";
        public const string Err_InvalidForm = "Please correct the indicated fields to continue.";
        public const string Err_InvalidValue = "Invalid value.";
        public const string Err_ValueLtZero = "Value must be greater than zero.";
        public const string Err_InvalidSum = "Total amount must be greater than or equal to the sum of the order amounts.";
        public const string Err_InvalidHealthCareSum = "Total health care amount must be greater than or equal to the sum of other health care amounts.";
        public const string Err_InvalidHealthAmount = "Total health care amount must be less than or equal to the total amount.";

        public static bool ValidateRequiredValue(string input)
        {
            return !string.IsNullOrEmpty((input ?? String.Empty).Trim());
        }

        public static bool ValidateAddress(string input)
        {
            string strOutput;
            return ValidateAddress(input, out strOutput);
        }

        public static bool ValidateAddress(string strInput, out string strOutput)
        {
            bool bResult = false;
            strOutput = null;

            if (string.IsNullOrEmpty(strInput))
                return false;

            // There's no good way to validate an address with only numbers
            // However, we do have to check that the required value includes a street
            // name.  To that end, we're going to validate there's a street name, and
            // say that all 5 block characters are separated by dashes and/or spaces.
            if (Regex.IsMatch(strInput, @"\w+.*[-\s].*\w+"))
            {   // Street name is in this address?
                // The pattern needs word characters on both sides of a dash or whitespace, so "12
                // Main" passes and "Main" fails.
                strOutput = strInput.Trim();
                bResult = true;
            }

            return bResult;
        }

        public static bool ValidateCity(string input)
        {
            string strOutput;
            return ValidateCity(input, out strOutput);
        }

        public static bool ValidateCity(string strInput, out string strOutput)
        {
            bool bResult = false;
            strOutput = null;

            // Enforce the city to just have alpha characters, with no numbers
            if (!Regex.IsMatch(strInput, @"\d"))
            {
                // Any string without a digit passes, including an empty one. A null argument
                // throws in Regex.IsMatch.
                strOutput = strInput.Trim();
                bResult = true;
            }

            return bResult;
        }

        public static bool IsValidStateAbbr(string strAbbr)
        {
            return s_StateAbbr.Contains("|" + strAbbr + "|");
        }

        public static bool IsValidProvinceAbbr(string strAbbr)
        {
            return s_ProvinceAbbr.Contains("|" + strAbbr + "|");
        }

        public static bool ValidateZip(string input)
        {
            string strOutput;
            return ValidateZip(input, out strOutput);
        }

        public static bool ValidateZip(string strInput, out string strOutput)
        {
            bool bResult = false;
            strOutput = null;

            if (string.IsNullOrEmpty(strInput))
                return false;

            // Accepts "12345", "12345-6789" and "123456789". Nine digits always come out as
            // "12345-6789".
            if (Regex.IsMatch(strInput, @"^\d{5}(-?\d{4})?$"))
            {   // We have a 5 Digit Zip Code or 9 digit zip with a dash or for gosh sakes without a dash.
                // So we'll first of all trim off any extra nonsense characters
                strOutput = DigitsOnly(strInput);

                // And if they gave us the full 9, we'll tack in the dash
                if (strOutput.Length > 5)
                    strOutput = strOutput.Substring(0, 5) + "-" + strOutput.Substring(5);

                bResult = true;
            }
            // Canadian postal codes
            else if (Regex.IsMatch(strInput, @"^[ABCEGHJKLMNPRSTVXY]{1}\d{1}[A-Z]{1} *\d{1}[A-Z]{1}\d{1}$"))
            {
                // Letters must be upper case. The space run in the middle becomes exactly one
                // space, e.g. "K1A0B1" becomes "K1A 0B1".
                strOutput = strInput.Substring(0, 3) + " " + strInput.Substring(strInput.Length - 3);
                bResult = true;
            }

            return bResult;
        }

        public static bool ValidateEmail(string strInput, out string strOutput)
        {
            bool bResult = false;
            strOutput = null;

            // Validate that it looks like an email, not just the position of the '@'
            if (Regex.IsMatch(strInput, @"[^@]+@[^@]+\.[^@]+"))
            {
                // The pattern is unanchored, so it only has to occur somewhere in the input. The
                // stored address is lower-cased.
                strOutput = strInput.ToLower();
                bResult = true;
            }

            return bResult;
        }

        public static bool ValidatePhone(string strInput, out string strOutput)
        {
            bool bResult = false;
            strOutput = null;

            // To search for isolated extension characters with no letters between
            // regular expression: "[\D-[x]]x[\D-[x]]"

            // Do our best to treat the content past the 'x' (if it's only digits)
            // as the extension

            // First save off the content of the phone number, toss any non-digits, and any 'X's
            string strResult = Regex.Replace(strInput.ToLower(), @"[^\dx]", string.Empty);
            if (!string.IsNullOrEmpty(strResult))
            {
                string strExtension = null;
                // The last 'x' starts the extension, and any earlier 'x' is dropped from the
                // number. "555-123-4567 x12" gives "555-123-4567 x12". An 'x' with nothing after
                // it adds no extension.
                int iIndex = strResult.LastIndexOf('x');
                if (iIndex > -1)
                {
                    strExtension = strResult.Substring(iIndex + 1);
                    strResult = DigitsOnly(strResult.Substring(0, iIndex));
                }

                if (strResult.Length > 0)
                {
                    // Eleven digits with a leading 1 lose the country code, e.g. "15551234567"
                    // gives "555-123-4567".
                    if (strResult.Length == 11 && strResult[0] == '1')  // US, Hawaii, Canada
                        strResult = strResult.Substring(1);

                    if (strResult.Length == 10)
                    {
                        strOutput = strResult.Substring(0, 3) + "-" + strResult.Substring(3, 3) + "-" + strResult.Substring(6);
                        bResult = true;
                    }
                    else if (strResult.Length > 10)
                    {   // Treat this as an international number, no extension needed
                        // Args raw outout from .Regex.Replace is +02 123.4567, we need no spaces in the +nn
                        // But we want spaces around the xxx and xxxx
                        strOutput = "+" + strResult.Substring(0, 2) + " " + strResult.Substring(2, 3) + " " + strResult.Substring(5, 4) + " " + strResult.Substring(9);
                        // More than 10 digits are grouped 2-3-4-rest, e.g. "441234567890" gives
                        // "+44 123 4567 890".
                        bResult = true;
                    }
                    // else Too short, setting a result will fail it

                    // Now, if we got a result above, and have an extension, 
                    if (!string.IsNullOrEmpty(strOutput) && !string.IsNullOrEmpty(strExtension))
                        strOutput = strOutput + " x" + strExtension;
                }
            }

            // Fewer than 10 digits leave strOutput null and return false.
            return bResult;
        }

        public static bool ValidateTenDigitPhone(string input, out string error)
        {
            // Only the digit count matters, so "(555) 123-4567" passes.
            bool isValid = (Regex.Replace(input, @"\D", string.Empty).Length == 10);
            error = isValid ? null : Err_InvalidPhone;
            return string.IsNullOrEmpty(error);
        }

        public static bool ValidateSSN(string strInput, out string strOutput)
        {
            bool bResult = false;
            strOutput = null;
            strInput = DigitsOnly(strInput);

            if (strInput.Length == 9)
            {
                bResult = true;
                // Non-digits are dropped first, so "123 45 6789" and "123-45-6789" both give
                // "123-45-6789".
                strOutput = strInput.Substring(0, 3) + "-" + strInput.Substring(3, 2) + "-" + strInput.Substring(5);
            }

            return bResult;
        }

        public static bool ValidateDigitsOnly(string strInput, out string strOutput)
        {
            strOutput = DigitsOnly(strInput);
            // Returns true only when the input held no non-digits. An empty string passes. Null
            // fails, because the output is an empty string.
            return (strInput == strOutput);
        }

        public static bool SplitName(string strName, out string strFirstName, out string strLastName)
        {
            bool bResult = false;
            strFirstName = string.Empty;
            strLastName = string.Empty;

            if (!string.IsNullOrEmpty(strName))
            {
                // Split() with no arguments splits on whitespace and keeps empty parts. The last
                // part becomes the last name: "Mary Ann Smith" gives "Mary Ann" and "Smith", and a
                // trailing space gives an empty last name.
                string[] names = strName.Split();
                int last = names.Length - 1;
                if (last >= 0)
                    strLastName = names[last];
                
                if (last > 0)                
                    strFirstName = string.Join(" ", names, 0, last);

              
                bResult = true;
            }

            return bResult;
         }


        public static bool SplitCommaName(string fullName, out string firstName, out string lastName)
        {
            firstName = string.Empty;
            lastName = string.Empty;


            //fetch firstname and lastname from string 'Last, First Middle'
            Regex commaSpaceSplit = new Regex(@"(\w+)\s*,\s*(\w+)");
            // Only one word on each side of the first comma is taken: "Smith, Mary Ann" gives
            // "Smith" and "Mary". Text without a comma leaves both names empty and returns false.
            Match m = commaSpaceSplit.Match(fullName);
            if ((m != null) && (m.Success) && (m.Groups.Count > 2))
            {
                //Group[1] = 'Last'
                lastName = m.Groups[1].Captures[0].Value.Trim();
                //Group[2] = 'First'
                firstName = m.Groups[2].Captures[0].Value.Trim();
            }

            return (!string.IsNullOrEmpty(firstName) || !string.IsNullOrEmpty(lastName));
        }

        //-- END of Field validation functions --
    }
}
