/*
 * Checks form input strings and turns each check into a pass flag and a user-facing error message.
 * Every validator starts with the same rule: null or empty input passes with a null error only
 * when the field is not required, and a required empty field fails with "This field is required.".
 * Non-empty input is either parsed with the .NET TryParse methods or handed to the matching
 * Validation method, whose normalized output is passed back through an out parameter. The shorter
 * overloads call the fullest one and discard the extra out values, and the primary-address check
 * adds a PO Box test on top of ValidateAddress.
 */
using System;
using System.Linq;

namespace IxtaNia
{
    class FieldValidation
    {
        /// <summary>
        /// Any non-empty string passes, whitespace included, so "   " counts as filled in.
        /// </summary>
        public static bool ValidateRequired(string strInput, out string strError)
        {
            bool result = !string.IsNullOrEmpty(strInput);
            strError = result ? null : "This field is required.";

            return result;
        }

        public static bool ValidateDigitsOnly(string strInput, bool bRequired)
        {
            string strError;
            return ValidateDigitsOnly(strInput, bRequired, out strError);
        }
        
        /// <summary>
        /// Non-empty input is valid only when Validation.DigitsOnly returns it unchanged, so the
        /// result depends entirely on what that method removes.
        /// </summary>
        public static bool ValidateDigitsOnly(string strInput, bool bRequired, out string strError)
        {
            bool result = false;
            
            if (string.IsNullOrEmpty(strInput))
            {
                result = !bRequired;
                strError = bRequired ? "This field is required." : null;
            }
            else
            {
                result = (strInput == Validation.DigitsOnly(strInput));
                strError = result ? null : "This value may only consist of numeric digits.";
            }

            return result;
        }

        public static bool ValidateAmount(string strInput, bool bRequired)
        {
            string strError;
            return ValidateAmount(strInput, bRequired, out strError);
        }
        
        public static bool ValidateAmount(string strInput, bool bRequired, out string strError)
        {
            decimal dAmount;
            return ValidateAmount(strInput, bRequired, out strError, out dAmount);
        }
        
        /// <summary>
        /// dAmount is 0 for empty input and otherwise whatever decimal.TryParse leaves, which is 0
        /// on failure; read it only when the method returns true.
        /// </summary>
        public static bool ValidateAmount(string strInput, bool bRequired, out string strError, out decimal dAmount)
        {
            bool result = false;

            if (string.IsNullOrEmpty(strInput))
            {
                result = !bRequired;
                strError = bRequired ? "This field is required." : null;
                dAmount = 0.00M;
            }
            else
            {
                // remove character "$" from the input
                if (strInput.Contains("$"))
                {
                    // Every '$' is removed, not just a leading one, so "$1$2" becomes "12"; the
                    // rest is parsed with the current culture, so under comma grouping "$1,234.50"
                    // yields 1234.50.
                    strInput = strInput.Replace("$", string.Empty);
                }

                // convert the value into decimal, 
                result = decimal.TryParse(strInput, out dAmount);
                strError = result ? null : "Invalid value.";
            }

            return result;
        }

        public static bool ValidateInt(string strInput, bool bRequired)
        {
            string strError;
            return ValidateInt(strInput, bRequired, out strError);
        }
        
        public static bool ValidateInt(string strInput, bool bRequired, out string strError)
        {
            int nValue;
            return ValidateInt(strInput, bRequired, out strError, out nValue);
        }

        /// <summary>
        /// int.TryParse with its default integer style turns "42" into 42, while "4,200", "4.5" and
        /// values outside the Int32 range fail with "Invalid value."; nValue is 0 on failure or
        /// empty input.
        /// </summary>
        public static bool ValidateInt(string strInput, bool bRequired, out string strError, out int nValue)
        {
            bool result = false;

            if (string.IsNullOrEmpty(strInput))
            {
                result = !bRequired;
                strError = bRequired ? "This field is required." : null;
                nValue = 0;
            }
            else
            {
                result = int.TryParse(strInput, out nValue);
                strError = result ? null : "Invalid value.";
            }

            return result;
        }

        /// <summary>
        /// Unlike the other validators, an empty optional name is not examined further and passes
        /// with a null error.
        /// </summary>
        public static bool ValidateApplicantName(string strInput, bool bRequired, out string strError)
        {
            bool result = true;
            strError = null;
            
            // First, validate the input more generically
            if (bRequired && string.IsNullOrEmpty(strInput))
            {
                result = false;
                strError = "This field is required.";
            }
            else if (!string.IsNullOrEmpty(strInput))
            {
	            // Then, ensure no digits are present
                result = !System.Text.RegularExpressions.Regex.IsMatch(strInput, @"\d");
                // \d matches any Unicode decimal digit, so "Ann 2" is rejected while letters,
                // spaces and punctuation all pass.
                strError = result ? null : "Digits are not permitted.";
            }

            return result;
        }

        /// <summary>
        /// The general address check runs first, so its error takes precedence, and the PO Box rule
        /// is applied only to non-empty input that already passed.
        /// </summary>
        public static bool ValidateApplicantPrimaryAddress(string strInput, bool bRequired, out string strError, bool allowPoBox = false)
        {
            bool result = ValidateAddress(strInput, bRequired, out strError);

            if(result && !string.IsNullOrEmpty(strInput))
            {
                // make sure no PO Boxes are permitted
                string strNormalized = System.Text.RegularExpressions.Regex.Replace(strInput.ToUpper(), @"\W", string.Empty);
                // Upper-casing and removing every non-word character turns "P.O. Box 12" and "po
                // box 12" into text containing "POBOX"; allowPoBox set to true skips the
                // rejection.
                if(strNormalized.Contains("POBOX") && !allowPoBox)
                {
                    result = false;
                    strError = "PO Box addresses are not permitted.";
                }
            }

            return result;
        }

        public static bool ValidateAddress(string strInput, bool bRequired, out string strError)
        {
            bool result = false;

            if (string.IsNullOrEmpty(strInput))
            {
                result = !bRequired;
                strError = bRequired ? "This field is required." : null;
            }
            else
            {
                // Only the pass flag of Validation.ValidateAddress is kept; its output is
                // discarded here, unlike in the city, zip, phone, email and SSN checks.
                string strOutput = null;
                result = Validation.ValidateAddress(strInput, out strOutput);
                strError = result ? null : "Invalid address.";
            }

            return result;
        }

        public static bool ValidateCity(string strInput, bool bRequired, out string strError)
        {
            string strOutput;
            return ValidateCity(strInput, bRequired, out strError, out strOutput);
        }
        
        /// <summary>
        /// strOutput stays null for empty input; otherwise it is whatever Validation.ValidateCity
        /// writes, whether or not that check passes.
        /// </summary>
        public static bool ValidateCity(string strInput, bool bRequired, out string strError, out string strOutput)
        {
            bool result = false;
            strOutput = null;

            if (string.IsNullOrEmpty(strInput))
            {
                result = !bRequired;
                strError = bRequired ? "This field is required." : null;
            }
            else
            {
                result = Validation.ValidateCity(strInput, out strOutput);
                strError = result ? null : "Invalid city.";
            }

            return result;
        }

        public static bool ValidateZip(string strInput, bool bRequired, out string strError)
        {
            string strOutput;
            return ValidateZip(strInput, bRequired, out strError, out strOutput);
        }
        
        /// <summary>
        /// As with ValidateCity, strOutput comes from Validation.ValidateZip, or stays null for
        /// empty input.
        /// </summary>
        public static bool ValidateZip(string strInput, bool bRequired, out string strError, out string strOutput)
        {
            bool result = false;
            strOutput = null;

            if (string.IsNullOrEmpty(strInput))
            {
                result = !bRequired;
                strError = bRequired ? "This field is required." : null;
            }
            else
            {
                result = Validation.ValidateZip(strInput, out strOutput);
                strError = result ? null : "Invalid zip code.";
            }

            return result;
        }

        public static bool ValidatePhone(string strInput, bool bRequired, out string strError)
        {
            string strOutput;
            return ValidatePhone(strInput, bRequired, out strError, out strOutput);
        }
        
        public static bool ValidatePhone(string strInput, bool bRequired, out string strError, out string strOutput)
        {
            bool result = false;
            strOutput = null;

            if (string.IsNullOrEmpty(strInput))
            {
                result = !bRequired;
                // Deriving the message from result gives the same outcome as the other validators,
                // since result here is !bRequired.
                strError = result ? null : "This field is required.";
            }
            else
            {
                result = Validation.ValidatePhone(strInput, out strOutput);
                strError = result ? null : "Invalid phone number.";
            }

            return result;
        }
        public static bool ValidateEmail(string strInput, bool bRequired, out string strError)
        {
            string strOutput;
            return ValidateEmail(strInput, bRequired, out strError, out strOutput);
        }
        
        /// <summary>
        /// Non-empty input is judged entirely by Validation.ValidateEmail, whose output is passed
        /// straight back through strOutput.
        /// </summary>
        public static bool ValidateEmail(string strInput, bool bRequired, out string strError, out string strOutput)
        {
            bool result = false;
            strOutput = null;

            if (string.IsNullOrEmpty(strInput))
            {
                result = !bRequired;
                strError = bRequired ? "This field is required." : null;
            }
            else
            {
                result = Validation.ValidateEmail(strInput, out strOutput);
                strError = result ? null : "Invalid email address.";
            }

            return result;
        }

        public static bool ValidateSSN(string strInput, bool bRequired, out string strError)
        {
            string strOutput;
            return ValidateSSN(strInput, bRequired, out strError, out strOutput);
        }
        
        /// <summary>
        /// The SSN format rules live in Validation.ValidateSSN; this wrapper only adds the
        /// empty-input rule and the message.
        /// </summary>
        public static bool ValidateSSN(string strInput, bool bRequired, out string strError, out string strOutput)
        {
            bool result = false;
            strOutput = null;

            if (string.IsNullOrEmpty(strInput))
            {
                result = !bRequired;
                strError = bRequired ? "This field is required." : null;
            }
            else
            {
                result = Validation.ValidateSSN(strInput, out strOutput);
                strError = result? null : "Invalid SSN.";
            }

            return result;
        }

        public static bool ValidateDOB(string strInput, bool bRequired, out string strError)
        {
            string strOutput;
            return ValidateDOB(strInput, bRequired, out strError, out strOutput);
        }

        /// <summary>
        /// On success strOutput holds the parsed date rewritten as two-digit month, two-digit day
        /// and four-digit year; a parse failure reports the same message as a missing field.
        /// </summary>
        public static bool ValidateDOB(string strInput, bool bRequired, out string strError, out string strOutput)
        {
            bool result = false;
            strOutput = null;

            if (string.IsNullOrEmpty(strInput))
            {
                result = !bRequired;
                strError = bRequired ? "This field is required." : null;
            }
            else
            {
                DateTime dtOutput;
                // DateTime.TryParse uses the current culture, so the same numeric date text can be
                // read month-first or day-first, and any time-of-day part is accepted but dropped
                // from the output.
                result = DateTime.TryParse(strInput, out dtOutput);
                if (result)
                {
                    strError = null;
                    // In a custom format '/' stands for the culture's date separator, so a culture
                    // using '.' produces dots instead of slashes.
                    strOutput = dtOutput.ToString("MM/dd/yyyy");
                }
                else
                {
                    strError = "This field is required.";
                }
            }

            return result;
        }
    }
}
