/*
 * Parses service product offers from a delimited string. ServiceProducts.Parse splits the data on
 * '|' and builds a ServiceProduct from each colon-separated record. Products that have an offer
 * code are kept in a dictionary keyed by that code. ServiceProduct divides the raw dollar and
 * point fields by 100 and offers formatted labels for them.
 */
using System;
using System.Collections.Generic;

namespace IxtaNia.Mobile.Loyalty
{
   internal class ServiceProduct
   {
      public decimal DollarValue { get; set; }

      public decimal PointValue { get; set; }

      public string Description { get; set; }

      public string DollarLabel
      {
         get { return DollarValue.ToString("$#,##0.00"); }
      }

      public string DollarValueString
      {
         // Turns dollars back into whole cents, so 15.00 gives "1500".
         get { return (DollarValue * 100).ToString("0"); }
      }

      public string Id { get; set; }

      public string Name { get; set; }

      public string OfferCode { get; set; }

      public string PointsLabel
      {
         // A PointValue of 2500 gives "2,500 Points".
         get { return PointValue.ToString("#,##0 Points"); }
      }

      public ServiceProduct(string serializedData = null)
      {
         if (!string.IsNullOrEmpty(serializedData))
         {
            ParseSerializedData(serializedData);
         }
      }

      private void ParseSerializedData(string serializedData)
      {
         if (string.IsNullOrEmpty(serializedData))
         {
            return;
         }

         string[] serviceProductParts = serializedData.Split(new char[] { ':' });
         // A record with fewer than five fields leaves every property at its default. The record
         // "7:Name:Desc:1500:250000:x:OFF1" gives DollarValue 15, PointValue 2500 and OfferCode
         // OFF1.
         if (serviceProductParts.Length >= 5)
         {
            Id = serviceProductParts[0];
            Name = serviceProductParts[1];
            Description = serviceProductParts[2];
            if (decimal.TryParse(serviceProductParts[3], out decimal dollar))
            {
               DollarValue = (dollar / 100);
            }
            if (decimal.TryParse(serviceProductParts[4], out decimal point))
            {
               PointValue = (point / 100);
            }
            // OfferCode needs at least seven fields, and the sixth field is never read.
            OfferCode = (serviceProductParts.Length > 6) ? serviceProductParts[6] : null;
         }
      }
   }

   internal sealed class ServiceProducts
   {
      public static Dictionary<string, ServiceProduct> Parse(string serializedData)
      {
         var products = new Dictionary<string, ServiceProduct>();
         if (!string.IsNullOrEmpty(serializedData))
         {
            // Empty entries from doubled or trailing '|' separators are dropped.
            string[] serviceProducts = serializedData.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string serviceProductData in serviceProducts)
            {
               var product = new ServiceProduct(serviceProductData);
               // Products without an offer code are discarded, and a later product with the same
               // code replaces the earlier one.
               if (product.OfferCode != null)
               {
                  products[product.OfferCode] = product;
               }
            }
         }

         return products;
      }
   }
}
