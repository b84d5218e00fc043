/*
 * Declares the reply shapes for invoice calls. Most carry an integer status and a message plus
 * either one Invoice or an Invoice array. UpdateInvoiceResponse has status and message only, and
 * LoadTermsResponse nests a LoadTermsInfo instead of an invoice.
 */
using IxtaNia.JsonApi.Request;
using static IxtaNia.JsonApi.Request.DraviLioRequest;
using System.Xml.Schema;

namespace IxtaNia.Mobile.Responses
{
	#region Invoice Responses

	class AppendInvoiceResponse
	{
		public int status { get; set; }

		public string message { get; set; }

		public Invoice invoice { get; set; }
	}

	class GenerateInvoiceResponse
	{
		public int status { get; set; }

		public string message { get; set; }

		public Invoice invoice { get; set; }
	}

	/// <summary>
	/// Unlike the single-invoice replies, this one and the other load-all and paid-not-closed
	/// replies hold an Invoice array.
	/// </summary>
	class LoadAllInvoiceByPhoneResponse
	{
		public int status { get; set; }

		public string message { get; set; }

		public Invoice[] invoice { get; set; }
	}

	class LoadAllOpenInvoiceResponse
	{
		public int status { get; set; }

		public string message { get; set; }

		public Invoice[] invoice { get; set; }
	}

	class LoadCustomerMessagesResponse
	{
		public int status { get; set; }

		public string message { get; set; }

		public Invoice invoice { get; set; }
	}

	class ConvertPdfToPngResponse
	{
		public int status { get; set; }

		public string message { get; set; }

		public Invoice invoice { get; set; }
	}

	class LoadTermsResponse
	{
		public int status { get; set; }

		public string message { get; set; }

		public LoadTermsInfo info { get; set; }

		/// <summary>
		/// Every field is a string, including the date, id and update flag, so any conversion is
		/// left to the reader.
		/// </summary>
		public class LoadTermsInfo
		{
			public string emailbody { get; set; }
			public string emailsubject { get; set; }
			public string filecontent { get; set; }
			public string loyaltytermsdate { get; set; }
			public string loyaltytermsid { get; set; }
			public string needupdatedloyaltyterms { get; set; }
		}
	}

	class LoadInvoiceResponse
	{
		public int status { get; set; }

		public string message { get; set; }

		public Invoice invoice { get; set; }
	}

	class LoadPaidNotClosedInvoiceResponse
	{
		public int status { get; set; }

		public string message { get; set; }

		public Invoice[] invoice { get; set; }
	}

	class ResendInvoiceResponse
	{
		public int status { get; set; }

		public string message { get; set; }

		public Invoice invoice { get; set; }
	}

	/// <summary>
	/// Has no invoice field, so only status and message can be read.
	/// </summary>
	class UpdateInvoiceResponse
	{
		public int status { get; set; }

		public string message { get; set; }
	}

	#endregion // Invoice Responses
}
