/*
 * Builds the receipt by text replacement on a copy of the template. Each [[Name]] field gets the
 * matching ReceiptInfo value, HTML-encoded, and optional sections become empty strings when their
 * value is missing.
 */
using System;
using System.Net;
using System.Text;

namespace IxtaNia.Receipt
{
	/// <summary>
	/// Renders a receipt as HTML from the ReceiptTemplate resource, filling its [[Name]] fields from
	/// ReceiptInfo. A receipt with a signature carries the "&lt;!-- Signature --&gt;" placeholder
	/// that HtmlReceiptEmail replaces with the signature image.
	/// </summary>
	internal class HtmlReceipt
	{
		public HtmlReceiptInfo ReceiptInfo { get; set; }

		public override string ToString()
		{
			HtmlReceiptInfo info = ReceiptInfo;
			// StringBuilder.Replace swaps every occurrence, so a field used twice is filled in
			// both places.
			StringBuilder html = new StringBuilder(Properties.Resources.ReceiptTemplate);

			html.Replace("[[MerchantName]]", Encode(info.MerchantName));
			html.Replace("[[MerchantInfo]]", Lines(info.MerchantInfo));
			html.Replace("[[TransactionType]]", Encode(info.TransactionType));

			StringBuilder rows = new StringBuilder();
			if (info.TransactionTags != null)
			{
				foreach (Tuple<string, string> tag in info.TransactionTags)
				{
					// A tag without a value (the EMV application label) spans the row.
					if (tag.Item2 == null)
						rows.Append("<tr><td colspan=\"2\">").Append(Encode(tag.Item1)).Append("</td></tr>\n");
					else
						rows.Append("<tr><td>").Append(Encode(tag.Item1)).Append("</td><td style=\"text-align:right\">").Append(Encode(tag.Item2)).Append("</td></tr>\n");
				}
			}
			html.Replace("[[TransactionTags]]", rows.ToString());
			html.Replace("[[TransactionResult]]", Encode(info.TransactionResult));

			// The placeholder goes just ahead of the signature line, and with no signature both
			// disappear.
			html.Replace("[[Signature]]", info.HasSignature ? "<!-- Signature -->\n<div style=\"border-top:1px solid #000;margin:0 1em 1em\">Signature</div>" : string.Empty);
			html.Replace("[[Terms]]", info.Terms != null && info.Terms.Length > 0 ? "<div style=\"text-align:left;margin:1em 0\">" + Lines(info.Terms) + "</div>" : string.Empty);
			html.Replace("[[Disclosure]]", !string.IsNullOrEmpty(info.Disclosure) ? "<p style=\"font-size:8pt;text-align:left\">" + Encode(info.Disclosure) + "</p>" : string.Empty);
			html.Replace("[[ThankYou]]", info.IncludeThankYou ? "<p>Thank you!</p>" : string.Empty);
			html.Replace("[[Footer]]", !string.IsNullOrEmpty(info.Footer) ? "<p>" + Encode(info.Footer) + "</p>" : string.Empty);

			return html.ToString();
		}

		private static string Encode(string text)
		{
			// Null becomes an empty string, so a missing value leaves its field blank.
			return WebUtility.HtmlEncode(text ?? string.Empty);
		}

		private static string Lines(string[] lines)
		{
			StringBuilder sb = new StringBuilder();
			if (lines != null)
			{
				foreach (string line in lines)
				{
					// Breaks go between lines only: {"A","B"} gives "A<br />\nB". An empty first
					// line leaves sb empty, so the next line gets no break.
					if (sb.Length > 0)
						sb.Append("<br />\n");
					sb.Append(Encode(line));
				}
			}
			return sb.ToString();
		}
	}
}
