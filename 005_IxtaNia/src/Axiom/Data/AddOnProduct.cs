/*
 * Builds an add-on product record from an XML element, where each direct child's name selects
 * which string field receives its inner text. The classguides and termrates children become lists
 * of ClassGuide and TermRate objects. The string constructor loads a whole document and parses its
 * root element. It logs any exception and does not rethrow it, so a bad string gives an object
 * whose fields stay null. Parse is shared by both constructors and reports success only when a
 * planid value was found.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace IxtaNia.Axiom.Data
{
    internal class AddOnProduct
    {
        public String ProductTypeId;
        public String ProductTypeCode;
        public String ProductTypeDescription;
        public String ContractTypeId;
        public String ContractTypeDescription;
        public String ProgramId;
        public String ProgramDescription;
        public String PlanId;
        public String PlanDescription;
        public String ContractFormNumber;
        public String PlanCode;
        public String NewUsed;
        public String PlanVersion;
        public String RateBookId;
        public String ClassGuideId;
        public String SaleAuthorizedFromDate;
        public String SalesAuthorizedToDate;
        /// <summary>
        /// Stays null unless a classguides child was present; when one is present this is a list,
        /// possibly empty.
        /// </summary>
        public List<ClassGuide> ClassGuides;
        /// <summary>
        /// Stays null unless a termrates child was present; when one is present this is a list,
        /// possibly empty.
        /// </summary>
        public List<TermRate> TermRates;

        public AddOnProduct() { }

        public AddOnProduct(String xml)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // LoadXml throws on malformed text; the catch below turns that into a logged
                // message and leaves every field at its default.
                doc.LoadXml(xml);
                // The boolean from Parse is not kept, so callers learn whether a plan was read by
                // testing PlanId.
                Parse(doc.DocumentElement);
            }
            catch(Exception e)
            {
                Logger.Error("AddOnProduct:"+e.Message);
            }
        }

        public AddOnProduct(XmlNode node)
        {
            Parse(node);
        }

        /// <summary>
        /// Reads direct children only, matching names exactly and case-sensitively. Unknown names
        /// are skipped, and a repeated name overwrites the earlier value. Fields the node lacks
        /// keep what they held before, so a second call merges into the first.
        /// </summary>
        public bool Parse(XmlNode node)
        {
            if (node != null)
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    switch (child.Name)
                    {
                        case "producttypeid": { ProductTypeId = child.InnerText; break; }
                        case "producttypecode": { ProductTypeCode = child.InnerText; break; }
                        case "producttypedescription": { ProductTypeDescription = child.InnerText; break; }
                        case "contracttypeid": { ContractTypeId = child.InnerText; break; }
                        case "contracttypedescription": { ContractTypeDescription = child.InnerText; break; }
                        case "programid": { ProgramId = child.InnerText; break; }
                        case "programdescription": { ProgramDescription = child.InnerText; break; }
                        case "planid": { PlanId = child.InnerText; break; }
                        case "plandescription": { PlanDescription = child.InnerText; break; }
                        case "contractformnumber": { ContractFormNumber = child.InnerText; break; }
                        case "plancode": { PlanCode = child.InnerText; break; }
                        case "newused": { NewUsed = child.InnerText; break; }
                        case "planversion": { PlanVersion = child.InnerText; break; }
                        case "ratebookid": { RateBookId = child.InnerText; break; }
                        case "classguideid": { ClassGuideId = child.InnerText; break; }
                        case "saleauthorizedfromdate": { SaleAuthorizedFromDate = child.InnerText; break; }
                        case "salesauthorizedtodate": { SalesAuthorizedToDate = child.InnerText; break; }
                        // Each classguides element replaces the list rather than appending to it,
                        // so only the last such element's entries remain.
                        case "classguides": { ClassGuides = ParseClassGuides(child); break; }
                        case "termrates": { TermRates = ParseTermRates(child); break; }
                    }
                }
            }
            // Example: a node containing <planid>12</planid> returns true; an absent or empty
            // planid returns false even when other fields were filled.
            return !String.IsNullOrEmpty(PlanId);
        }

        /// <summary>
        /// Returns an empty list, not null, for a null node or one with no classguide children;
        /// text and comment nodes have names starting with # and never match.
        /// </summary>
        private List<ClassGuide> ParseClassGuides(XmlNode node)
        {
            List<ClassGuide> classGuides = new List<ClassGuide>();

            if (node != null)
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name == "classguide")
                    {
                        classGuides.Add(new ClassGuide(child));
                    }
                }
            }
            return classGuides;
        }
        private List<TermRate> ParseTermRates(XmlNode node)
        {
            List<TermRate> termRates = new List<TermRate>();

            if (node != null)
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    // Rate entries come from children named terms; each one is added whatever its
                    // own Parse returns.
                    if (child.Name == "terms")
                    {
                        termRates.Add(new TermRate(child));
                    }
                }
            }
            return termRates;
        }
    }
}
