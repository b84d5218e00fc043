/*
 * Holds one class guide entry read from a classguide XML element, with each recognized child tag
 * filling a string field from its inner text. Operators, year and price stay raw strings with no
 * parsing, so any comparison using them is left to callers.
 */
using System;
using System.Xml;

namespace IxtaNia.Axiom.Data
{
    internal class ClassGuide
    {
        public String ClassGuideId;
        public String ClassGuideName;
        public String ClassCode;
        public String ClassCodeDescription;
        public String Make;
        public String Model;
        public String YearOperator;
        public String Year;
        public String Trim;
        public String PriceOperator;
        public String Price;


        public ClassGuide() { }

        public ClassGuide(XmlNode node)
        {
            Parse(node);
        }

        /// <summary>
        /// Returns true only when a non-empty classguideid was read; AddOnProduct.ParseClassGuides
        /// adds the object to its list regardless of this result.
        /// </summary>
        public bool Parse(XmlNode node)
        {
            if (node != null)
            {
                // Only direct children are read; unknown tags are ignored and a repeated tag
                // overwrites the earlier value.
                foreach (XmlNode child in node.ChildNodes)
                {
                    switch (child.Name)
                    {
                        case "classguideid": { ClassGuideId = child.InnerText; break; }
                        case "classguidename": { ClassGuideName = child.InnerText; break; }
                        case "classcode": { ClassCode = child.InnerText; break; }
                        case "classcodedescription": { ClassCodeDescription = child.InnerText; break; }
                        case "make": { Make = child.InnerText; break; }
                        case "model": { Model = child.InnerText; break; }
                        case "yearoperator": { YearOperator = child.InnerText; break; }
                        case "year": { Year = child.InnerText; break; }
                        case "trim": { Trim = child.InnerText; break; }
                        case "priceoperator": { PriceOperator = child.InnerText; break; }
                        case "price": { Price = child.InnerText; break; }
                    }
                }
            }
            return !String.IsNullOrEmpty(ClassGuideId);
        }
    }
}
