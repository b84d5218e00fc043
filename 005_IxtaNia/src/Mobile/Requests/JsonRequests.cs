/*
 * Builds the request bodies for four invoice calls: appending to an invoice, generating one,
 * loading invoices by phone, and loading them by age and type. Each request copies the account id,
 * sub id and merchant pin, then fills a nested info object from an Invoice or from plain
 * arguments. The two invoice-building classes also read the shared static
 * DraviLioRequest.Request.invoice. They take labor amount, misc amount and, when it has any, line
 * items from there rather than from the passed invoice. Otherwise line items come from parsing the
 * invoice's lineItems string through FleetCardLineItems.
 */
using IxtaNia.JsonApi.Request;
using static IxtaNia.JsonApi.Request.DraviLioRequest;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxtaNia.Mobile.Requests
{
	#region Invoice Requests

	/// <summary>
	/// Body for appending to an existing invoice, identified by the linkCode given to the
	/// constructor; unlike GenerateInvoiceRequest, its properties have public setters.
	/// </summary>
	class AppendInvoiceRequest
	{
		public string acctId { get; set; }

		public string subId { get; set; }

		public string merchantPin { get; set; }

		public AppendInvoiceFormInfo formInfo { get; set; }

		public AppendInvoiceInfo invoiceInfo { get; set; }

		public class AppendInvoiceFormInfo
		{
			public string amount { get; set; }
		}

		public class AppendInvoiceInfo
		{
			public string linkCode { get; set; }

			public string phone { get; set; }

			public string name { get; set; }

			public string description { get; set; }

			public string merchantOrderNumber { get; set; }

			public string taxAmount { get; set; }

			public string email { get; set; }

			public string optCashDiscount { get; set; }

			public string address1 { get; set; }

			public string address2 { get; set; }

			public string city { get; set; }

			public string state { get; set; }

			public string zip { get; set; }

			public string invoiceFile { get; set; }

			public List<LineItems> lineItems { get; set; }

			public string laborAmount { get; set; }

			public string miscAmount { get; set; }

			public string authorizationText { get; set; }
		}

		public AppendInvoiceRequest(string acctId, string subId, string merchantPin, string linkCode, Invoice invoiceToAppend)
		{
			this.acctId = acctId;
			this.subId = subId;
			this.merchantPin = merchantPin;

			formInfo = new AppendInvoiceFormInfo()
			{
				amount = invoiceToAppend.amount
			};

			// An empty email becomes null rather than an empty string. laborAmount and miscAmount
			// are null when the static Request.invoice is null, because the ?. short-circuits the
			// whole chain, including ToString.
			invoiceInfo = new AppendInvoiceInfo()
			{
				linkCode = linkCode,
				phone = Validation.DigitsOnly(invoiceToAppend.phone),
				name = invoiceToAppend.name,
				description = invoiceToAppend.description,
				merchantOrderNumber = invoiceToAppend.merchantOrderNumber,
				taxAmount = invoiceToAppend.taxAmount,
				email = !string.IsNullOrEmpty(invoiceToAppend.email) ? invoiceToAppend.email : null,
				address1 = invoiceToAppend.address1,
				address2 = invoiceToAppend.address2,
				city = invoiceToAppend.city,
				state = invoiceToAppend.state,
				zip = invoiceToAppend.zip,
				laborAmount = IxtaNia.JsonApi.Request.DraviLioRequest.Request.invoice?.laborAmount.ToString(),
				miscAmount = IxtaNia.JsonApi.Request.DraviLioRequest.Request.invoice?.miscAmount.ToString(),
				authorizationText = invoiceToAppend.authorizationText
			};

			// optCashDiscount and invoiceFile are set only when non-empty, so an empty value
			// leaves them null.
			if (!String.IsNullOrEmpty(invoiceToAppend.optCashDiscount))
			{
				invoiceInfo.optCashDiscount = invoiceToAppend.optCashDiscount;
			}

			if (!String.IsNullOrEmpty(invoiceToAppend.invoiceFile))
			{
				invoiceInfo.invoiceFile = invoiceToAppend.invoiceFile;
			}

			// Runs last because it writes into invoiceInfo, which must already exist.
			ParseLineItems(invoiceToAppend.lineItems);
		}

		/// <summary>
		/// Fills invoiceInfo.lineItems from the static request invoice when its list has at least
		/// one entry, assigning that list itself; otherwise it parses strLineItems. If neither
		/// yields items, lineItems stays null.
		/// </summary>
		void ParseLineItems(string strLineItems)
		{
			List<LineItems> requestLineItems = IxtaNia.JsonApi.Request.DraviLioRequest.Request.invoice?.lineItems;
			if (requestLineItems != null && requestLineItems.Count > 0)
			{
				invoiceInfo.lineItems = requestLineItems;
			}
			else if (!string.IsNullOrEmpty(strLineItems))
			{
				// Parsing happens inside the FleetCardLineItems constructor; a string that yields
				// no items leaves lineItems null rather than empty.
				FleetCardLineItems fcLineItems = new FleetCardLineItems(strLineItems);
				if (fcLineItems.LineItems != null && fcLineItems.LineItems.Count > 0)
				{
					invoiceInfo.lineItems = new List<LineItems> { };
					foreach (FleetCardLineItem fcLineItem in fcLineItems.LineItems)
					{
						// Fields that fail decimal.TryParse become 0. Quantity is parsed as a
						// decimal and then cast to int, which drops the fraction: "2.75" gives 2,
						// and "abc" gives 0.
						LineItems lineItem = new LineItems()
						{
							quantity = decimal.TryParse(fcLineItem.Quantity, out decimal outDecimal) ? (int)outDecimal : 0,
							unitOfMeasure = fcLineItem.UnitOfMeasure,
							unitPrice = decimal.TryParse(fcLineItem.UnitPrice, out outDecimal) ? outDecimal : 0.0M,
							lineItemTotal = decimal.TryParse(fcLineItem.LineItemTotal, out outDecimal) ? outDecimal : 0.0M,
							productCode = fcLineItem.ProductCode,
							description = fcLineItem.ItemDescription
						};
						invoiceInfo.lineItems.Add(lineItem);
					}
				}
			}
		}
	}

	/// <summary>
	/// Body for creating a new invoice; the setters are private, so the constructor fixes every
	/// value. It fills the same fields as AppendInvoiceRequest, without linkCode and with an
	/// optional surcharge fee.
	/// </summary>
	class GenerateInvoiceRequest
	{
		public string acctId { get; private set; }

		public string subId { get; private set; }

		public string merchantPin { get; private set; }

		public GenerateInvoiceFormInfo formInfo { get; private set; }

		public GenerateInvoiceInfo invoiceInfo { get; private set; }

		public class GenerateInvoiceFormInfo
		{
			public string amount { get; set; }
		}

		/// <summary>
		/// The expected request object envelope for the JSON bridge with
		/// GenerateInvoice calls.
		/// </summary>
		public class GenerateInvoiceInfo
		{
			public string phone { get; set; }

			public string name { get; set; }

			public string description { get; set; }

			public string merchantOrderNumber { get; set; }

			public string taxAmount { get; set; }

			public string email { get; set; }

			public string optCashDiscount { get; set; }

			public string surchargeFee { get; set; }

			public string address1 { get; set; }

			public string address2 { get; set; }

			public string city { get; set; }

			public string state { get; set; }

			public string zip { get; set; }

			public string invoiceFile { get; set; }

			public List<LineItems> lineItems { get; set; }

			public string laborAmount { get; set; }

			public string miscAmount { get; set; }

			public string authorizationText { get; set; }
		}

		public GenerateInvoiceRequest(string acctId, string subId, string merchantPin, Invoice invoiceToSubmit)
		{
			this.acctId = acctId;
			this.subId = subId;
			this.merchantPin = merchantPin;

			formInfo = new GenerateInvoiceFormInfo()
			{
				amount = invoiceToSubmit.amount
			};

			invoiceInfo = new GenerateInvoiceInfo()
			{
				phone = Validation.DigitsOnly(invoiceToSubmit.phone),
				name = invoiceToSubmit.name,
				description = invoiceToSubmit.description,
				merchantOrderNumber = invoiceToSubmit.merchantOrderNumber,
				taxAmount = invoiceToSubmit.taxAmount,
				email = !string.IsNullOrEmpty(invoiceToSubmit.email) ? invoiceToSubmit.email : null,
				address1 = invoiceToSubmit.address1,
				address2 = invoiceToSubmit.address2,
				city = invoiceToSubmit.city,
				state = invoiceToSubmit.state,
				zip = invoiceToSubmit.zip,
				laborAmount = IxtaNia.JsonApi.Request.DraviLioRequest.Request.invoice?.laborAmount.ToString(),
				miscAmount = IxtaNia.JsonApi.Request.DraviLioRequest.Request.invoice?.miscAmount.ToString(),
				authorizationText = invoiceToSubmit.authorizationText
			};

			if (!String.IsNullOrEmpty(invoiceToSubmit.optCashDiscount))
			{
				invoiceInfo.optCashDiscount = invoiceToSubmit.optCashDiscount;
			}

			// When the settings enable surcharges, the fee is amount times ServiceFeeRate, rounded
			// to a whole number by decimal.Round, which rounds halves to even. An amount of "50"
			// at rate 0.05 gives 2.5, stored as "2"; at rate 0.07 it gives 3.5, stored as "4".
			// decimal.Parse throws if amount is null or not a number.
			if (DalvoNo.Settings.SupportsSurchargeFee)
			{
				invoiceInfo.surchargeFee = decimal.Round(decimal.Parse(invoiceToSubmit.amount) * DalvoNo.Settings.ServiceFeeRate).ToString();
			}

			if (!String.IsNullOrEmpty(invoiceToSubmit.invoiceFile))
			{
				invoiceInfo.invoiceFile = invoiceToSubmit.invoiceFile;
			}

			ParseLineItems(invoiceToSubmit.lineItems);
		}

		/// <summary>
		/// Same logic as AppendInvoiceRequest.ParseLineItems: a non-empty list on the static
		/// request invoice wins, otherwise the string is parsed, and unparsable numbers become 0.
		/// </summary>
		void ParseLineItems(string strLineItems)
		{
			List<LineItems> requestLineItems = IxtaNia.JsonApi.Request.DraviLioRequest.Request.invoice?.lineItems;
			if (requestLineItems != null && requestLineItems.Count > 0)
			{
				invoiceInfo.lineItems = requestLineItems;
			}
			else if (!string.IsNullOrEmpty(strLineItems))
			{

				FleetCardLineItems fcLineItems = new FleetCardLineItems(strLineItems);
				if (fcLineItems.LineItems != null && fcLineItems.LineItems.Count > 0)
				{
					invoiceInfo.lineItems = new List<LineItems> { };
					foreach (FleetCardLineItem fcLineItem in fcLineItems.LineItems)
					{
						LineItems lineItem = new LineItems()
						{
							quantity = decimal.TryParse(fcLineItem.Quantity, out decimal outDecimal) ? (int)outDecimal : 0,
							unitOfMeasure = fcLineItem.UnitOfMeasure,
							unitPrice = decimal.TryParse(fcLineItem.UnitPrice, out outDecimal) ? outDecimal : 0.0M,
							lineItemTotal = decimal.TryParse(fcLineItem.LineItemTotal, out outDecimal) ? outDecimal : 0.0M,
							productCode = fcLineItem.ProductCode,
							description = fcLineItem.ItemDescription
						};
						invoiceInfo.lineItems.Add(lineItem);
					}
				}
			}
		}
	}

	/// <summary>
	/// Requests invoices for one mobile phone, limited by maxAgeInDays, which is passed on
	/// unchanged as a string.
	/// </summary>
	class LoadAllInvoiceByPhoneRequest
	{
		public string acctId { get; set; }

		public string subId { get; set; }

		public string merchantPin { get; set; }

		public LoadByPhoneInvoiceInfo invoiceInfo { get; set; }

		public class LoadByPhoneInvoiceInfo
		{
			public string maxAgeInDays { get; set; }

			public string phone { get; set; }

			public Invoice.InvoiceTypes invoiceType { get; set; }
		}

		public LoadAllInvoiceByPhoneRequest(string acctId, string subId, string merchantPin, string mobilePhone, string email, string maxAgeInDays)
		{
			this.acctId = acctId;
			this.subId = subId;
			this.merchantPin = merchantPin;

			// Defaults the type to TextToPay; as in the invoice requests, the phone is passed
			// through Validation.DigitsOnly.
			invoiceInfo = new LoadByPhoneInvoiceInfo()
			{
				phone = Validation.DigitsOnly(mobilePhone),
				maxAgeInDays = maxAgeInDays,
				invoiceType = Invoice.InvoiceTypes.TextToPay
			};
		}

		/// <summary>
		/// Runs the other constructor first, then overwrites its default type with the given one.
		/// </summary>
		public LoadAllInvoiceByPhoneRequest(string acctId, string subId, string merchantPin, string mobilePhone, string email, string maxAgeInDays, Invoice.InvoiceTypes invoiceTypes) : this(acctId, subId, merchantPin, mobilePhone, email, maxAgeInDays)
		{
			invoiceInfo.invoiceType = invoiceTypes;
		}
	}

	class LoadAllOpenInvoiceRequest
	{
		public string acctId { get; set; }

		public string subId { get; set; }

		public string merchantPin { get; set; }

		public LoadAllOpenInvoiceInfo invoiceInfo { get; set; }

		public class LoadAllOpenInvoiceInfo
		{
			public string maxAgeInDays { get; set; }

			public Invoice.InvoiceTypes invoiceType { get; set; }
		}

		public LoadAllOpenInvoiceRequest(string acctId, string subId, string merchantPin, string maxAgeInDays)
		{
			this.acctId = acctId;
			this.subId = subId;
			this.merchantPin = merchantPin;
			// Without an explicit type, it asks for both TextToPay and WebsitePayment by combining
			// them with bitwise OR.
			invoiceInfo = new LoadAllOpenInvoiceInfo()
			{
				maxAgeInDays = maxAgeInDays,
				invoiceType = Invoice.InvoiceTypes.TextToPay | Invoice.InvoiceTypes.WebsitePayment
			};
		}

		/// <summary>
		/// Replaces that combined default with the caller's types after the chained constructor has
		/// run.
		/// </summary>
		public LoadAllOpenInvoiceRequest(string acctId, string subId, string merchantPin, string maxAgeInDays, Invoice.InvoiceTypes invoiceTypes) : this(acctId, subId, merchantPin, maxAgeInDays)
		{
			invoiceInfo.invoiceType = invoiceTypes;
		}
	}
	#endregion // Invoice Requests
}
