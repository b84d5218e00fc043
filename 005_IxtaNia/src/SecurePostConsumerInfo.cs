/*
 * Holds customer contact, billing, shipping, identity and memo fields as string entries in the
 * inherited keyed store, each property reading and writing one "ci_" key. Most setters only apply
 * a limit through Validation.EnforceLength, while Email, SSNum and IPAddress check their format
 * and throw ArgumentException on bad input. The date of birth lives in three separate string keys
 * that DOB joins on read and splits on write.
 */
using System;
using System.Text.RegularExpressions;

namespace IxtaNia
{
	internal class SecurePostConsumerInfo : SecurePostExtension, ISecurePostConsumerInfo
	{
		public string CompanyName { get => this["ci_companyname"]; set => this["ci_companyname"] = Validation.EnforceLength(value, 64); }
		public string FirstName { get => this["ci_firstname"]; set => this["ci_firstname"] = Validation.EnforceLength(value, 64); }
		public string LastName { get => this["ci_lastname"]; set => this["ci_lastname"] = Validation.EnforceLength(value, 64); }
		public string BillAddr1 { get => this["ci_billaddr1"]; set => this["ci_billaddr1"] = Validation.EnforceLength(value, 64); }
		public string BillAddr2 { get => this["ci_billaddr2"]; set => this["ci_billaddr2"] = Validation.EnforceLength(value, 64); }
		public string BillCity { get => this["ci_billcity"]; set => this["ci_billcity"] = Validation.EnforceLength(value, 32); }
		public string BillState { get => this["ci_billstate"]; set => this["ci_billstate"] = Validation.EnforceLength(value, 32); }
		public string BillZip { get => this["ci_billzip"]; set => this["ci_billzip"] = Validation.EnforceLength(value, 16); }
		public string BillCountry { get => this["ci_billcountry"]; set => this["ci_billcountry"] = Validation.EnforceLength(value, 32); }
		public string ShipAddr1 { get => this["ci_shipaddr1"]; set => this["ci_shipaddr1"] = Validation.EnforceLength(value, 64); }
		public string ShipAddr2 { get => this["ci_shipaddr2"]; set => this["ci_shipaddr2"] = Validation.EnforceLength(value, 64); }
		public string ShipCity { get => this["ci_shipcity"]; set => this["ci_shipcity"] = Validation.EnforceLength(value, 32); }
		public string ShipState { get => this["ci_shipstate"]; set => this["ci_shipstate"] = Validation.EnforceLength(value, 32); }
		public string ShipZip { get => this["ci_shipzip"]; set => this["ci_shipzip"] = Validation.EnforceLength(value, 16); }
		public string ShipCountry { get => this["ci_shipcountry"]; set => this["ci_shipcountry"] = Validation.EnforceLength(value, 32); }
		public string Phone { get => this["ci_phone"]; set => this["ci_phone"] = Validation.EnforceLength(value, 16); }
		public string Email
		{
			get => this["ci_email"];
			set
			{
				// Null and empty are stored as an empty string, unlike IPAddress, which stores
				// null for the same input.
				if (string.IsNullOrEmpty( value ))
				{
					this["ci_email"] = string.Empty;
				}
				else
				{
					string email = Validation.EnforceLength( value.Trim(), 64 );
					if (Regex.IsMatch( email, "^[^@]+@[^@]+\\.[^@]+$" ))
					{
						this["ci_email"] = email;
					}
					else
					{
						throw new ArgumentException( $"Invalid Email '{value}'" );
					}
				}
			}
		}
		public string DLNum { get => this["ci_dlnum"]; set => this["ci_dlnum"] = Validation.EnforceLength( value, 32 ); }
		public string DLNumState { get => this["ci_dlnumstate"]; set => this["ci_dlnumstate"] = Validation.EnforceLength( value, 32 ); }
		public DateTime DOB
		{
			get
			{
				// A date is built only when all three parts are non-empty; otherwise
				// DateTime.MinValue stands for no date. int.Parse throws on a non-numeric part,
				// and the DateTime constructor throws on an impossible date such as month "13".
				return (!string.IsNullOrEmpty( DateOfBirthYear ) && !string.IsNullOrEmpty( DateOfBirthMonth ) && !string.IsNullOrEmpty( DateOfBirthDay ))
					? new DateTime( int.Parse( DateOfBirthYear ), int.Parse( DateOfBirthMonth ), int.Parse( DateOfBirthDay ) )
					: DateTime.MinValue;
			}
			set
			{
				// Parts are written without leading zeros, so 7 March 1985 stores "1985", "3",
				// "7". Setting MinValue stores "1", "1", "1", which the getter reads back as
				// MinValue.
				DateOfBirthYear = value.Year.ToString();
				DateOfBirthMonth = value.Month.ToString();
				DateOfBirthDay = value.Day.ToString();
			}
		}
		public string DateOfBirthYear { get => this["ci_dateofbirthyear"]; set => this["ci_dateofbirthyear"] = value; }
		public string DateOfBirthMonth { get => this["ci_dateofbirthmonth"]; set => this["ci_dateofbirthmonth"] = value; }
		public string DateOfBirthDay { get => this["ci_dateofbirthday"]; set => this["ci_dateofbirthday"] = value; }
		public string SSNum
		{
			get => this["ci_ssnum"];
			set
			{
				if (string.IsNullOrEmpty( value ))
				{
					this["ci_ssnum"] = value;
				}
				else
				{
					string ssnum = Validation.DigitsOnly( value );
					// Nine characters after Validation.DigitsOnly are stored. Any other non-zero
					// length throws, and a zero-length result leaves the earlier value in place.
					if (ssnum.Length == 9)
					{
						this["ci_ssnum"] = ssnum;
					}
					else if (ssnum.Length > 0)
					{
						throw new ArgumentException( $"Invalid SSNum '{value}'" );
					}
				}
			}
		}
		public string IPAddress
		{
			get => this["ci_ipaddress"];
			set
			{
				if (string.IsNullOrEmpty( value ))
				{
					this["ci_ipaddress"] = null;
				}
				else
				{
					string ip = Validation.EnforceLength( value.Trim(), 32 );
					if (Regex.IsMatch( ip, "\\d+\\.\\d+.\\d+.\\d+" ))
					{
						this["ci_ipaddress"] = ip;
					}
					else
					{
						throw new ArgumentException( $"Invalid IPAddress '{value}'" );
					}
				}
			}
		}
		public string Memo { get => this["ci_memo"]; set => this["ci_memo"] = Validation.EnforceLength( value, 1024 ); }
		public SecurePostConsumerInfo() { }
		public SecurePostConsumerInfo(SecurePostConsumerInfo o) : base( o ) { }
	}
}
