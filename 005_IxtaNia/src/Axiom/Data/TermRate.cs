/*
 * Holds one rate row read from a terms XML element, with each recognized child tag filling a
 * string field from its inner text. Months, miles, rates and amounts stay strings with no parsing,
 * so empty or non-numeric text is not rejected here.
 */
using System;
using System.Xml;

namespace IxtaNia.Axiom.Data
{
    internal class TermRate
    {
        public String TermsKeyId;
        public String RateId;
        public String ClassCode;
        public String TermId;
        public String TermMonths;
        public String TermMiles;
        public String NetRate;
        public String RetailRate;
        public String Deductible;
        public String DeducctibleAmount;
        public String OptionsGroupId;

        public TermRate() { }

        public TermRate(XmlNode node)
        {
            Parse(node);
        }

        /// <summary>
        /// Returns true only when a non-empty termskeyid was read; AddOnProduct.ParseTermRates
        /// keeps the object whatever this returns.
        /// </summary>
        public bool Parse(XmlNode node)
        {
            if (node != null)
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    switch (child.Name)
                    {
                        case "termskeyid": { TermsKeyId = child.InnerText; break; }
                        case "rateid": { RateId = child.InnerText; break; }
                        case "classcode": { ClassCode = child.InnerText; break; }
                        case "termid": { TermId = child.InnerText; break; }
                        case "termmonths": { TermMonths = child.InnerText; break; }
                        case "termmiles": { TermMiles = child.InnerText; break; }
                        case "netrate": { NetRate = child.InnerText; break; }
                        case "retailrate": { RetailRate = child.InnerText; break; }
                        case "deductible": { Deductible = child.InnerText; break; }
                        // The tag and the field are both spelled deducctibleamount; changing the
                        // tag string alone would stop this value being read from matching XML.
                        case "deducctibleamount": { DeducctibleAmount = child.InnerText; break; }
                        case "optionsgroupid": { OptionsGroupId = child.InnerText; break; }
                    }
                }
            }
            return !String.IsNullOrEmpty(TermsKeyId);
        }
    }
}
