/*
 * Defines the credit application type codes with their display names, and an abstract base for
 * credit applications that keeps its fields in a private string dictionary reached through the
 * indexer. Typed properties read and write fixed keys. Their setters either apply length limits or
 * go through the protected helpers, which remove a key on empty input and store only values that
 * pass their check. Subclasses supply Parse and ProcessCreditApplication. PopulateParameters
 * copies non-empty fields into the shared QuataTra.Parameters, from which the parameterless
 * constructor also takes its account settings.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace IxtaNia
{
	/// <summary>
	/// Each constant holds one application type's code. CreditAppDescriptions is keyed by the code
	/// value, not the constant name, so lookups take a code string such as "GEMY".
	/// </summary>
	internal struct CreditAppTypes
	{
		public const string Ralnetra = "ACMA";
		public const string LORVALIN = "LORVALIN";
		public const string QUASADEX = "CFSS";  // CFSS (DigniFi)
		public const string Goodyear = "GDYR";  // Goodyear Credit
		public const string ServiceCentral = "SERV";
		public const string DriveCard = "DRVE";  // Drive Card
		public const string NorleTra = "GEMY";	// Synchrony Car Care
		public const string FENVETO = "AMFF";	// JalnoLio Finance
		public const string GardaTro = "EZPY";	// GardaTro
		public const string Cydetec = "FTVA";	// Cydetec
		public const string Genesis = "GNES";	// Genesis Credit
		public const string ComenityCapital = "ALNC";  // Comenity Capital
		public static readonly Dictionary<string, string> CreditAppDescriptions = new Dictionary<string, string>()
		{
			{ Ralnetra, "Ralnetra" },
			{ LORVALIN, "LORVALIN" },
			{ QUASADEX, "DigniFi" },
			{ Goodyear, "Goodyear" },
			{ ServiceCentral, "Big O Tires" },
			{ DriveCard, "Drive Card" },
			{ NorleTra, "Synchrony Car Care" },
			{ FENVETO, "JalnoLio Finance" },
			{ GardaTro, "GardaTro Finance" },
			{ Cydetec, "Cydetec Retail Credit" },
			{ Genesis, "Genesis Credit" },
			{ ComenityCapital, "Comenity Capital" }
		};
	}
	internal abstract class SecurePostCreditApp : SecurePostBase
	{
		/// <summary>
		/// Backing store for the indexer and every typed property; a missing key reads as null.
		/// </summary>
		protected Dictionary<string, string> _properties;
		protected string _signatureFilename;

		[Obsolete( "This method is deprecated. Use Credit Facility's credit application Parse method instead." )]
		public abstract void Parse(string strInitParams);
		public abstract bool ProcessCreditApplication();

		/// <summary>
		/// Positive amounts that parse as decimal under the current culture become whole dollars
		/// with group separators: "2500" gives "$2,500" and "2500.75" rounds to "$2,501". Null,
		/// empty, unparsable, zero or negative input is returned unchanged.
		/// </summary>
		public static string FormatCreditLimit(string creditLimitValue)
		{
			decimal creditLimit = 0;
			if (!string.IsNullOrEmpty( creditLimitValue ) && decimal.TryParse( creditLimitValue, out creditLimit ) && creditLimit > 0)
			{
				return "$" + creditLimit.ToString( "#,##0" );
			}
			return creditLimitValue;
		}

		/// <summary>
		/// The account ID, sub ID, PIN and URL are taken from the shared
		/// QuataTra.Parameters.
		/// </summary>
		public SecurePostCreditApp()
			: this( QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL ) { }
		public SecurePostCreditApp(string acctId, string subId, string merchantPin, string url) : base( acctId, subId, merchantPin, url )
		{
			_properties = new Dictionary<string, string>();
			// Null here means no signature was ever set; the setter starts from an empty string
			// instead.
			_signatureFilename = null;
			SignX = false;
			Tokenize = false;
			// New applications default to facility "1" with signing and tokenizing off, and only
			// this class or subclasses can change SignX and Tokenize.
			CreditFacility = "1";
		}
		#region Public properties
		public string FirstName { get => this["ci_firstname"]; set => this["ci_firstname"] = Validation.EnforceLength(value, 32); }
		public string LastName { get => this["ci_lastname"]; set => this["ci_lastname"] = Validation.EnforceLength(value, 32); }
		public string Address1 { get => this["residence_address1"]; set => this["residence_address1"] = Validation.EnforceLength(value, 64); }
		public string Address2 { get => this["residence_address2"]; set => this["residence_address2"] = Validation.EnforceLength(value, 64); }
		public string City { get => this["residence_city"]; set => this["residence_city"] = Validation.EnforceLength(value, 32); }
		public string State { get => this["residence_state"]; set => this["residence_state"] = Validation.EnforceLength(value, 32); }
		public string Zip { get => this["residence_zip"]; set => this["residence_zip"] = Validation.EnforceLength(value, 16); }
		public string Phone { get => this["ci_phone"]; set => this["ci_phone"] = Validation.EnforceLength(value, 16); }
		public string CompanyPhone { get => this["ci_companyphone"]; set => this["ci_companyphone"] = Validation.EnforceLength(value, 16); }
		/// <summary>
		/// Unlike the consumer record, a bad email or SSN here throws nothing: empty input removes
		/// the key, and input failing the check leaves the earlier value.
		/// </summary>
		public string Email { get => this["ci_email"]; set => SetEmailField("ci_email", value); }

		public string SSNum { get => this["ci_ssnum"]; set => SetSSNField("ci_ssnum", value); }
		public DateTime DOB
		{
			get => GetDOB( this["ci_dateofbirthyear"], this["ci_dateofbirthmonth"], this["ci_dateofbirthday"] );
			set
			{
				this["ci_dateofbirthyear"] = value.Year.ToString();
				this["ci_dateofbirthmonth"] = value.Month.ToString();
				this["ci_dateofbirthday"] = value.Day.ToString();
			}
		}
		/// <summary>
		/// Null when any date part is missing; otherwise MM/dd/yyyy, where '/' becomes the current
		/// culture's date separator.
		/// </summary>
		public string DOBString => GetDOBString( DOB );

		public string DLNum { get => this["ci_dlnum"]; set => this["ci_dlnum"] = Validation.EnforceLength( value, 32 ); }
		public string DLNumState { get => this["ci_dlnumstate"]; set => this["ci_dlnumstate"] = Validation.EnforceLength( value, 32 ); }
		public string SignatureFilename
		{
			get => _signatureFilename;
			set
			{
				// Cleared first, so an empty value or an exception from TestFile, which is
				// swallowed, both leave an empty string.
				_signatureFilename = string.Empty;
				if (!string.IsNullOrEmpty( value ))
				{
					try { _signatureFilename = TestFile( value ); }
					catch { }
				}
			}
		}
		public string CreditFacility { get => this["creditfacility"]; set => this["creditfacility"] = value; }
		public string CreditFacilityAnalytics { get => this["cf_config"]; set => this["cf_config"] = value; }
		public string PreviousTransId { get => this["previous_trans_id"]; set => this["previous_trans_id"] = value; }
		/// <summary>
		/// Only the exact string "1" reads as true, so an unset key reads false.
		/// </summary>
		public bool MobilePhoneVerified { get => this["phone_verified"] == "1"; set => this["phone_verified"] = value ? "1" : "0"; }
		public bool SignX { get; protected set; }
		/// <summary>
		/// Whether to return a token for the transaction
		/// </summary>
		public bool Tokenize { get; protected set; }
		/// <summary>
		/// Reads return null for a missing key instead of throwing, though a null key makes the
		/// dictionary throw ArgumentNullException. The protected setter stores null as a real
		/// entry, while the helpers below remove the key instead.
		/// </summary>
		public string this[string key]
		{
			get
			{
				string value = null;
				_properties.TryGetValue( key, out value );
				return value;
			}
			protected set => _properties[key] = value;
		}

		#endregion
		#region Helpers
		/// <summary>
		/// Each non-empty field is copied into the shared QuataTra.Parameters. Empty
		/// fields leave the existing shared values untouched.
		/// </summary>
		public void PopulateParameters()
		{
			if (!string.IsNullOrEmpty( FirstName ))
			{
				QuataTra.Parameters.FirstName = FirstName;
			}
			if (!string.IsNullOrEmpty( LastName ))
			{
				QuataTra.Parameters.LastName = LastName;
			}
			// The residence address fields feed the shared billing fields, and CompanyPhone feeds
			// BusinessPhone.
			if (!string.IsNullOrEmpty( Address1 ))
			{
				QuataTra.Parameters.BillAddr1 = Address1;
			}
			if (!string.IsNullOrEmpty( Address2 ))
			{
				QuataTra.Parameters.BillAddr2 = Address2;
			}
			if (!string.IsNullOrEmpty( City ))
			{
				QuataTra.Parameters.BillCity = City;
			}
			if (!string.IsNullOrEmpty( State ))
			{
				QuataTra.Parameters.BillState = State;
			}
			if (!string.IsNullOrEmpty( Zip ))
			{
				QuataTra.Parameters.BillZip = Zip;
			}
			if (!string.IsNullOrEmpty( Email ))
			{
				QuataTra.Parameters.Email = Email;
			}
			if (!string.IsNullOrEmpty( Phone ))
			{
				QuataTra.Parameters.Phone = Phone;
			}
			if (!string.IsNullOrEmpty( CompanyPhone ))
			{
				QuataTra.Parameters.BusinessPhone = CompanyPhone;
			}
			// Mobile, odometer and VIN have no typed property here, so they are read by raw key.
			if (!string.IsNullOrEmpty( this["ci_mobile"] ))
			{
				QuataTra.Parameters.MobilePhone = this["ci_mobile"];
			}
			if (!string.IsNullOrEmpty( this["odometerreading"] ))
			{
				QuataTra.Parameters.OdometerReading = this["odometerreading"];
			}
			if (!string.IsNullOrEmpty( this["vehicleidnumber"] ))
			{
				QuataTra.Parameters.Vin = this["vehicleidnumber"];
			}
		}
		/// <summary>
		/// Returns true after removing the key, so each helper below parses only non-empty input.
		/// </summary>
		protected bool RemoveEmptyProperty(string key, string value)
		{
			bool isEmpty = string.IsNullOrEmpty( value );
			if (isEmpty) { _properties.Remove( key ); }
			return isEmpty;
		}
		protected void SetDecimalField(string key, string value, bool includeCents)
		{
			if (!RemoveEmptyProperty( key, value ))
			{
				decimal decVal = 0;
				// Unparsable input leaves the earlier value. "1234.567" stores "1234.57" with
				// cents or "1235" without.
				if (decimal.TryParse( value, out decVal ))
				{
					this[key] = includeCents
						? decVal.ToString( "0.00" )
						: decVal.ToString( "0" );
				}
			}
		}
		protected DateTime GetDOB(string YY, string MM, string DD)
		{
			// MinValue when any part is empty; int.Parse or the DateTime constructor throw on
			// non-numeric or impossible parts.
			return (!string.IsNullOrEmpty( YY ) && !string.IsNullOrEmpty( MM ) && !string.IsNullOrEmpty( DD ))
				? new DateTime( int.Parse( YY ), int.Parse( MM ), int.Parse( DD ) )
				: DateTime.MinValue;
		}
		protected string GetDOBString(DateTime dob)
		{
			if (dob == DateTime.MinValue) { return null; }
			return dob.ToString( "MM/dd/yyyy" );
		}
		protected void SetSSNField(string key, string value)
		{
			if (!RemoveEmptyProperty( key, value ))
			{
				string ssn = Validation.DigitsOnly( value );
				if (ssn.Length == 9) { this[key] = ssn; }
			}
		}
		protected void SetEmailField(string key, string value)
		{
			if (!RemoveEmptyProperty( key, value ))
			{
				string msg = null;
				value = Validation.EnforceLength( value.Trim(), 64 );
				if (Validation.ValidateEmail( value, out msg ))
				{
					// What gets stored is the msg output of Validation.ValidateEmail, not the
					// trimmed input.
					this[key] = msg;
				}
			}
		}
		protected int AsInt(string value)
		{
			int result = 0;
			// TryParse sets result to 0 on failure, so non-numeric, null or overflowing input
			// gives 0.
			int.TryParse( value, out result );
			return result;
		}
		protected bool AsBool(string value)
		{
			// Only the first character counts: "Yes", "true" and "1" give true, while "No", "0",
			// null and empty give false.
			return (string.IsNullOrEmpty( value )
				? false
				: (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't'));
		}

		protected DateTime AsDateTime(string value)
		{

			DateTime result;
			// Unparsable or null input gives DateTime.MinValue, the same no-date value GetDOB
			// uses.
			return DateTime.TryParse( value, out result ) ? result : DateTime.MinValue;
		}
		#endregion
	}
}
