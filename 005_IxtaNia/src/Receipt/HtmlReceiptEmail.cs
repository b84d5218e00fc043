/*
 * Builds and sends an HTML receipt email and prepares the data that fills it. The caller fills
 * HtmlReceiptInfo through UseDefaultMerchantInfo, ParseTerms, AddDefaultReceiptDisclosure and
 * PopulateTransactionTags, then hands it to SendReceiptEmailAsync, which renders it with
 * HtmlReceipt and sends it over SMTP with SSL. When a signature file is set, it is converted to a
 * temporary JPEG, embedded as a linked image in place of the "<!-- Signature -->" placeholder, and
 * deleted after sending. Failures are not thrown; the exception text is returned instead, and null
 * means success.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading.Tasks;
using IxtaNia;

namespace IxtaNia.Receipt
{
	// Sends receipts as HTML emails to customers
	internal class HtmlReceiptEmail
	{
		/// <summary>
		/// Mail account settings, loaded from DalvoNo.Settings.MerchantReceiptEmailInfo whenever
		/// Server is empty and reused by later sends.
		/// </summary>
		static EmailInfo _emailAcctInfo;

		/// <summary>
		/// Returns null when the message was sent, otherwise the exception text; errors are logged
		/// and never rethrown. The inner catch covers only the send, so a send failure still
		/// reaches the temporary JPEG cleanup below.
		/// </summary>
		public static async Task<string> SendReceiptEmailAsync(string to, string subject, HtmlReceiptInfo receiptInfo)
		{
			string error = null;
			string jpegSigFilename = null;

			if (string.IsNullOrEmpty(_emailAcctInfo.Server))
			{
				_emailAcctInfo = DalvoNo.Settings.MerchantReceiptEmailInfo;
			}
			try
			{
				using (SmtpClient smtpClient = new SmtpClient(_emailAcctInfo.Server, _emailAcctInfo.Port))
				{
					Logger.Debug("SendReceiptEmail: Server({0}), Port({1})", smtpClient.Host, smtpClient.Port);

					// The stored password goes through SimpleAES.DecryptString; the log line below
					// prints only as many asterisks as it has characters.
					NetworkCredential basicCredential = new NetworkCredential(_emailAcctInfo.Sender, SimpleAES.DecryptString(_emailAcctInfo.Password));
					Logger.Debug("SendReceiptEmail: UserName({0}), Password({1})", basicCredential.UserName, "*".PadLeft(basicCredential.Password.Length, '*'));

					smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
					smtpClient.UseDefaultCredentials = false;
					smtpClient.EnableSsl = true;
					smtpClient.Credentials = basicCredential;

					using (MailMessage mail = new MailMessage(_emailAcctInfo.Sender, to))
					{
						mail.Subject = subject;
						Logger.Debug("Subject: '{0}'", mail.Subject);

						var html = new Receipt.HtmlReceipt { ReceiptInfo = receiptInfo };
						mail.Body = html.ToString();
						mail.IsBodyHtml = true;

						// Send a JPEG version of the signature instead of the TIF
						if (receiptInfo.HasSignature)
						{
							jpegSigFilename = CopyJpegSig(receiptInfo.SignatureFilename);
							// GetEmbeddedSig returns null when the JPEG copy failed
							// (jpegSigFilename is then null and File.Exists is false) or when
							// embedding threw, and the body then gets a blank 200px paragraph
							// instead.
							var jpegSigAltView = GetEmbeddedSig(mail.Body, jpegSigFilename);
							if (jpegSigAltView != null)
							{
								// The alternate view carries its own copy of the body with the
								// image tag inserted, so mail.Body keeps the placeholder, which is
								// only an HTML comment.
								mail.AlternateViews.Add(jpegSigAltView);
							}
							else
							{
								// Replace the signature placeholder with an empty paragraph
								mail.Body = mail.Body.Replace("<!-- Signature -->", "<p style=\"margin:1em;width:200px\">&nbsp;</p>");
							}
						}

						try
						{
							Logger.Debug("Sending...");
							await smtpClient.SendMailAsync(mail);
							Logger.Debug("Message sent!");
						}
						catch (Exception ex)
						{
							error = ex.ToString();
							Logger.Error("SendReceiptEmail:SendMailAsync:Exception: {0}", error);
						}
					}
				}
				// Runs after both using blocks so the message, which holds the linked JPEG
				// resource, is disposed before the file is deleted.
				if (!string.IsNullOrEmpty(jpegSigFilename))
				{
					DeleteJpegSig(jpegSigFilename);
				}
			}
			catch (Exception ex)
			{
				error = ex.ToString();
				Logger.Error("SendReceiptEmail:Exception: {0}", error);
			}
			return error;
		}

		/// <summary>
		/// Copy the Terminal TIF file to a local JPEG for sending as an email attachment
		/// </summary>
		private static string CopyJpegSig(string filename)
		{
			// Returns null if the TIF cannot be loaded. GetTempFileName creates an empty .tmp file
			// that the JPEG data overwrites, so the name does not end in .jpg and the content type
			// is given explicitly in GetEmbeddedSig.
			string jpegFilename = null;
			try
			{
				using (Bitmap tifImage = new Bitmap(filename))
				{
					jpegFilename = Path.GetTempFileName();
					tifImage.Save(jpegFilename, ImageFormat.Jpeg);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("CopyJpegSig:Error:" + ex.Message);
			}
			return jpegFilename;
		}

		/// <summary>
		/// Delete a temporary JPEG version of a TIF Terminal signature file
		/// </summary>
		private static void DeleteJpegSig(string filename)
		{
			try
			{
				// Deletion failures are swallowed so cleanup never changes the send result.
				File.Delete(filename);
			}
			catch { }
		}

		/// <summary>
		/// Get the signature alt view created from the JPEG file
		/// </summary>
		private static AlternateView GetEmbeddedSig(string body, string filename)
		{
			AlternateView sigView = null;
			try
			{
				// The body parameter is a local copy, so replacing the placeholder here does not
				// alter mail.Body. The image is referenced by the resource's content ID, as in
				// <img src="cid:..."/>, and the resource is attached to the view so mail clients
				// can resolve it.
				if (File.Exists(filename))
				{
					var resource = new LinkedResource(filename, "image/jpeg");
					string sigImageHtml = "<img src=\"cid:" + resource.ContentId + "\"/>";
					body = body.Replace("<!-- Signature -->", sigImageHtml);
					sigView = AlternateView.CreateAlternateViewFromString(body, null, "text/html");
					sigView.LinkedResources.Add(resource);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("GetEmbeddedSig:Exception:" + ex.Message);
			}
			return sigView;
		}
	}

	// Container for data to pass to email.
	internal struct HtmlReceiptInfo
	{
		const string TermsLineDelim = "[]";     // Used to separate lines in dispo data (since CR, LF on their own will mess up INI files)
		const string ReceiptDisclosure = "Consumer acknowledges receipt of goods and/or services in the amount shown hereon and agrees to perform the obligations set forth by the cardmember's agreement with the issuer.";

		public string MerchantName	{ get; set; }
		public string[] MerchantInfo { get; set; }
		public string TransactionType { get; set; }
		public List<Tuple<string, string>> TransactionTags { get; set; }
		public List<Tuple<string, string>> EmvTags { get; set; }
		public List<Tuple<string, string>> LoyaltyTags		{ get; set; }
		public string TransactionResult { get; set; }
		/// <summary>
		/// A signature counts as present whenever SignatureFilename is non-empty; the file itself
		/// is not checked here.
		/// </summary>
		public bool HasSignature { get { return !string.IsNullOrEmpty(SignatureFilename); } }
		public string SignatureFilename	{ get; set; }
		public string[] Terms { get; set; }
		public string Disclosure { get; set; }
		public string Footer { get; set; }
		public bool IncludeThankYou { get; set; }
		public bool IsSynchrony { get; set; }

		public void UseDefaultMerchantInfo()
		{
			MerchantName = QuataTra.Parameters.MerchantName;
			// The merchant name is both the title and the first info line; blank parameters are
			// dropped, so a merchant with no phone gets three lines.
			var info = new List<string>() {
				QuataTra.Parameters.MerchantName,
				QuataTra.Parameters.MerchantAddress,
				QuataTra.Parameters.MerchantCityStateZip,
				QuataTra.Parameters.MerchantPhone
			};
			info.RemoveAll(string.IsNullOrEmpty);
			MerchantInfo = info.ToArray();
		}

		public void ParseTerms(string terms)
		{
			// Null or empty input leaves Terms unchanged. With the delimiter, "Line one[]Line two"
			// becomes two lines; without it, the whole string is one line.
			if (!string.IsNullOrEmpty(terms))
			{
				if (terms.Contains(TermsLineDelim))
				{
					Terms = terms.Replace(TermsLineDelim, "\n").Split('\n');
				}
				else
				{
					Terms = new string[] { terms };
				}
			}
		}

		public void AddDefaultReceiptDisclosure(SecurePostUIResult result)
		{
			// The Disclosure is valid on sales for certain card brands.
			if (result.Accepted && result.AccountType != "NorleTra" && result.TransactionType != TransactionTypes.GiftCard)
			{
				// Set only for accepted transactions that are neither the "NorleTra" account type
				// nor gift cards; otherwise Disclosure keeps its earlier value.
				Disclosure = ReceiptDisclosure;
			}
		}

		public void PopulateTransactionTags(SecurePostUIResult result)
		{
			// Takes MerchantName from the MERCHANT_DBA_NAME result field only when no name was set
			// before, so a name from UseDefaultMerchantInfo called first is kept.
			if (string.IsNullOrEmpty(MerchantName) && !string.IsNullOrEmpty(result["MERCHANT_DBA_NAME"]))
			{
				MerchantName = result["MERCHANT_DBA_NAME"];
			}
			IsSynchrony = result.AccountType == "NorleTra";
			if (IsSynchrony)
			{
				PopulateSynchronyTransactionTags(result);
			}
			else
			{
				PopulateStandardTransactionTags(result);
			}
			// Must come after the branch above, which creates TransactionTags; the EMV and loyalty
			// rows are appended to that list.
			AddEmvReceiptTags(result);
			AddLoyaltyReceiptTags(result);
		}

		private void PopulateSynchronyTransactionTags(SecurePostUIResult result)
		{
			IncludeThankYou = true;
			// This layout always lists these ten rows in fixed order, even when a value is empty;
			// only Cashback is conditional.
			TransactionTags = new List<Tuple<string, string>>() {
				new Tuple<string, string>("Merchant ID:",	SecurePostUIResult.Masked(result.MerchantID, false)),
				new Tuple<string, string>("Term ID:",		result.TermID),
				new Tuple<string, string>("Date:",			result.Timestamp),
				new Tuple<string, string>("Card Type:",		result.AccountType),
				new Tuple<string, string>("Entry Method:",	result.EntryMethod),
				new Tuple<string, string>("Card No:",		SecurePostUIResult.Masked(result.AccountNumber, true)),
				new Tuple<string, string>("Appr Code:",		result.ProcessorAuthCode),
				new Tuple<string, string>("TransID:",		result.TransactionID),
				new Tuple<string, string>("OrderID:",		result.OrderID),
				new Tuple<string, string>("Amount:",		"$ " + result.Amount)
			};
			if (!string.IsNullOrEmpty(result.Cashback))
			{
				TransactionTags.Add(new Tuple<string, string>("Cashback:", "$ " + result.Cashback));
			}
		}

		private void PopulateStandardTransactionTags(SecurePostUIResult result)
		{
			// Rows are appended in receipt order; most are added only when their value is
			// non-empty, while Date/Time is always present.
			TransactionTags = new List<Tuple<string, string>>();

			if (!string.IsNullOrEmpty(result.MerchantOrderNumber))
			{
				TransactionTags.Add(new Tuple<string, string>("Order#", result.MerchantOrderNumber));
			}

			if (!string.IsNullOrEmpty(result.MerchantID))
			{
				TransactionTags.Add(new Tuple<string, string>("Merchant ID:", SecurePostUIResult.Masked(result.MerchantID, false)));
			}

			if (!string.IsNullOrEmpty(result.TermID))
			{
				TransactionTags.Add(new Tuple<string, string>("Term ID:", result.TermID));
			}

			TransactionTags.Add(new Tuple<string, string>("Date/Time:", result.Timestamp));

			decimal totalAmt;
			// A missing or unparsable Amount leaves totalAmt at 0, which skips both fee branches
			// and falls through to the plain Tax and Amount rows.
			decimal.TryParse(result.Amount, out totalAmt);

			// The cash discount is checked first, so when both a discount and a service fee are
			// set only the discount breakdown is shown.
			if ((result.OptCashDiscount > 0) && (totalAmt > 0))
			{
				// Example: Amount 10.80, tax 0.80 and discount 0.40 give a subtotal of 9.60; a
				// subtotal of zero or less is omitted while Total is still shown. These rows use
				// default decimal formatting.
				var subtotal = totalAmt - result.TaxAmount - result.OptCashDiscount;
				if (subtotal > 0)
				{
					TransactionTags.Add(new Tuple<string, string>("Subtotal:", string.Format("$ {0}", subtotal)));
				}
				if (result.TaxAmount > 0)
				{
					TransactionTags.Add(new Tuple<string, string>("Tax:", string.Format("$ {0}", result.TaxAmount)));
				}
				TransactionTags.Add(new Tuple<string, string>("Opt. Cash Disc:", string.Format("$ {0}", result.OptCashDiscount)));
				TransactionTags.Add(new Tuple<string, string>("Total:", string.Format("$ {0}", totalAmt)));
			}
			else if ((result.VantivServiceFee > 0) && (totalAmt > 0))
			{
				// Same breakdown as above, but every figure is forced to two decimals, so a fee of
				// 0.5 shows as "$ 0.50".
				var subtotal = totalAmt - result.TaxAmount - result.VantivServiceFee;
				if (subtotal > 0)
				{
					TransactionTags.Add(new Tuple<string, string>("Subtotal:", "$ " + subtotal.ToString("0.00")));
				}
				if (result.TaxAmount > 0)
				{
					TransactionTags.Add(new Tuple<string, string>("Tax:", "$ " + result.TaxAmount.ToString("0.00")));
				}
				TransactionTags.Add(new Tuple<string, string>("Surcharge Fee:", "$ " + result.VantivServiceFee.ToString("0.00")));
				TransactionTags.Add(new Tuple<string, string>("Total:", "$ " + totalAmt.ToString("0.00")));
			}
			else
			{
				if (result.TaxAmount > 0)
				{
					TransactionTags.Add(new Tuple<string, string>("Tax:", string.Format("$ {0}", result.TaxAmount)));
				}
				if (!string.IsNullOrEmpty(result.Amount))
				{
					TransactionTags.Add(new Tuple<string, string>("Amount:", "$ " + result.Amount));
				}
			}
			if (!string.IsNullOrEmpty(result.Cashback))
			{
				TransactionTags.Add(new Tuple<string, string>("Cashback:", "$ " + result.Cashback));
			}
			if (!string.IsNullOrEmpty(result.EntryMethod))
			{
				TransactionTags.Add(new Tuple<string, string>("Entry Method:", result.EntryMethod));
			}
			// The payment type decides whether bank-account rows or card rows follow.
			if (result.PaymentType == PaymentTypes.ACH)
			{
				AddAchTransactionTags(result);
			}
			else
			{
				AddCcTransactionTags(result);
			}
			if (!string.IsNullOrEmpty(result.OrderID))
			{
				TransactionTags.Add(new Tuple<string, string>("OrderID:", result.OrderID));
			}
			if (!string.IsNullOrEmpty(result.TransactionID))
			{
				TransactionTags.Add(new Tuple<string, string>("TransID:", result.TransactionID));
			}
			if (!string.IsNullOrEmpty(result.ProcessorAuthCode))
			{
				// Vantiv returns the error description in ProcessorAuthCode, strip the initial error code
				var authCode = result.ProcessorAuthCode;
				// For declines, only the text after the first colon is kept: "05:Do not honor"
				// becomes "Do not honor", and any further colon-separated parts are dropped.
				if (result.Declined && authCode.Contains(":"))
				{
					string[] parts = authCode.Split(new char[] { ':' });
					if (parts.Length > 1)
					{
						authCode = parts[1];
					}
				}
				TransactionTags.Add(new Tuple<string, string>("AuthCode:", authCode));
			}
			if (!string.IsNullOrEmpty(result.RefCode))
			{
				TransactionTags.Add(new Tuple<string, string>("RefCode:", result.RefCode));
			}
			if (!string.IsNullOrEmpty(result.OdometerReading))
			{
				TransactionTags.Add(new Tuple<string, string>("Odometer:", result.OdometerReading));
			}
			if (!string.IsNullOrEmpty(result.VehicleID))
			{
				// Custom label for WEX cards
				if (result.AccountType == "Wright Express")
				{
					TransactionTags.Add(new Tuple<string, string>("Vehicle#", result.VehicleID));
				}
				else
				{
					TransactionTags.Add(new Tuple<string, string>("Vehicle ID:", result.VehicleID));
				}
			}
			if (!string.IsNullOrEmpty(result.PurchaseDevSequenceNumber))
			{
				TransactionTags.Add(new Tuple<string, string>("PurDevSeq#", result.PurchaseDevSequenceNumber));
			}
			// Balances are not shown for debit cards.
			if ((result.AccountType != "Debit") && (!string.IsNullOrEmpty(result.Balance)))
			{
				TransactionTags.Add(new Tuple<string, string>("Card Balance:", "$ " + result.Balance));
			}
			if (!string.IsNullOrEmpty(result.FoodBalance))
			{
				TransactionTags.Add(new Tuple<string, string>("Food Stamp Balance:", "$ " + result.FoodBalance));
			}
			if (!string.IsNullOrEmpty(result.CashBalance))
			{
				TransactionTags.Add(new Tuple<string, string>("Cash Benefit Balance:", "$ " + result.CashBalance));
			}
		}

		private void AddAchTransactionTags(SecurePostUIResult result)
		{
			if (!string.IsNullOrEmpty(result.AccountHolder))
			{
				TransactionTags.Add(new Tuple<string, string>("Account Name:", result.AccountHolder));
			}
			if (!string.IsNullOrEmpty(result.AccountType))
			{
				TransactionTags.Add(new Tuple<string, string>("Account Type:", result.AccountType));
			}
			if (!string.IsNullOrEmpty(result.RoutingNumber))
			{
				TransactionTags.Add(new Tuple<string, string>("Routing#", SecurePostUIResult.Masked(result.RoutingNumber, false)));
			}
			if (!string.IsNullOrEmpty(result.AccountNumber))
			{
				TransactionTags.Add(new Tuple<string, string>("Account#", SecurePostUIResult.Masked(result.AccountNumber, false)));
				// The check number row is added whenever an account number exists, even if
				// CheckNumber is empty.
				TransactionTags.Add(new Tuple<string, string>("CheckNumber#", result.CheckNumber));
			}
		}

		private void AddCcTransactionTags(SecurePostUIResult result)
		{
			if (!string.IsNullOrEmpty(result.AccountHolder))
			{
				TransactionTags.Add(new Tuple<string, string>("Cardholder:", result.AccountHolder));
			}
			if (!string.IsNullOrEmpty(result.AccountType))
			{
				TransactionTags.Add(new Tuple<string, string>("Card Type:", result.AccountType));
			}
			if (!string.IsNullOrEmpty(result.AccountNumber))
			{
				TransactionTags.Add(new Tuple<string, string>("Card Number:", SecurePostUIResult.Masked(result.AccountNumber, false)));
			}
		}

		private void AddEmvReceiptTags(SecurePostUIResult result)
		{
			// Walks SecurePostUIResult.EmvResultTags in its order and adds a row for each tag
			// whose result value is non-empty.
			foreach (string tag in SecurePostUIResult.EmvResultTags)
			{
				if (!string.IsNullOrEmpty(result[tag]))
				{
					if (tag == "APPLABEL")
					{
						// The application label is shown on its own, without a caption
						TransactionTags.Add(new Tuple<string, string>(result[tag], null));
					}
					else if (tag == "CVM")
					{
						// Transform to a human-readable description
						var cardClearingMethod = "None";
						// Only "P" and "S" are translated; any other CVM value is shown as "None".
						switch (result[tag])
						{
							case "P":
								cardClearingMethod = "PIN Verified";
								break;
							case "S":
								cardClearingMethod = "Signature Verified";
								break;
						}
						TransactionTags.Add(new Tuple<string, string>("CVM:", cardClearingMethod));
					}
					else
					{
						// Other EMV tags use the raw tag name as the caption.
						TransactionTags.Add(new Tuple<string, string>(tag ?? "", result[tag]));
					}
				}
			}
		}

		private void AddLoyaltyReceiptTags(SecurePostUIResult result)
		{
			if (!string.IsNullOrEmpty(result.LoyaltyNumber))
			{
				TransactionTags.Add(new Tuple<string, string>("Loyalty Number:", result.LoyaltyNumber));
			}
			// Rows are gated on the numeric values but display the matching string fields; zero or
			// negative amounts add no row.
			if (result.PointsEarnedValue > 0)
			{
				TransactionTags.Add(new Tuple<string, string>("Points Earned:", result.PointsEarned));
			}
			if (result.PointsRedeemedValue > 0)
			{
				TransactionTags.Add(new Tuple<string, string>("Points Redeemed:", result.PointsRedeemed));
			}
			if (result.PointsBalanceValue > 0)
			{
				TransactionTags.Add(new Tuple<string, string>("Points Balance:", result.PointsBalance));
			}
			if (result.PendingPointsValue > 0)
			{
				TransactionTags.Add(new Tuple<string, string>("Pending Points:", result.PendingPoints));
			}
		}
	}
}
