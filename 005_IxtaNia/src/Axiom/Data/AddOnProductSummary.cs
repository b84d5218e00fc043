/*
 * Reads the flat product fields of AddOnProduct from one XML element, without the nested class
 * guide and term rate lists. Each direct child whose name exactly matches a known lowercase tag
 * sets the matching string field to its inner text; other children are ignored.
 */
using System;
using System.Xml;

namespace IxtaNia.Axiom.Data
{
    internal class AddOnProductSummary
    {
        /// <summary>
        /// Holds the same value as AxiomData.TreadLoyaltyPlanId; the two are separate constants, so
        /// changing one leaves the other as it is.
        /// </summary>
        public const String TreadLoyaltyPlanId = "2110";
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

        public AddOnProductSummary() { }

        /// <summary>
        /// Nothing here catches exceptions; a null node simply leaves every field null.
        /// </summary>
        public AddOnProductSummary(XmlNode node)
        {
            Parse(node);
        }

        /// <summary>
        /// Returns nothing, unlike AddOnProduct.Parse, so callers detect a missing plan by testing
        /// PlanId for null or empty. A repeated tag keeps its last value, and fields the node lacks
        /// keep their prior values.
        /// </summary>
        public void Parse(XmlNode node)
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
                        // The from and to date tags are spelled differently, saleauthorized and
                        // salesauthorized, and each must match the incoming XML exactly.
                        case "saleauthorizedfromdate": { SaleAuthorizedFromDate = child.InnerText; break; }
                        case "salesauthorizedtodate": { SalesAuthorizedToDate = child.InnerText; break; }
                    }
                }
            }
        }
    }
}
