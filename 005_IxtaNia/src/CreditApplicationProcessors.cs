/*
 * Reads up to three tiers of credit application processors from an XML node and answers which
 * application or payment types are allowed. The XML constructor parses each Tier1, Tier2 or Tier3
 * child through ParseTier. It then walks the tiers in order to build flat lists of application
 * types and payment types, plus a second per-tier set that holds only the processors flagged
 * Text2Apply. The parameterless constructor leaves every list null, so each property returns null
 * and IsCreditAppPermitted returns false.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Xml;

namespace IxtaNia {
    internal class CreditApplicationProcessors {
        /// <summary>
        /// Index 0, 1 and 2 hold Tier1, Tier2 and Tier3; a slot stays null when its tier element is
        /// absent from the XML.
        /// </summary>
        private List<CreditApplicationProcessor>[] _processors;
        /// <summary>
        /// Application types from every tier in tier order; a type listed in more than one tier
        /// appears more than once.
        /// </summary>
        private List<string> _processorList;
        private List<string> _paymentTypeList;

        /// <summary>
        /// Per tier, the subset flagged Text2Apply; a present tier with no flagged processors gets
        /// an empty list rather than null.
        /// </summary>
        private List<CreditApplicationProcessor>[] _textToApplyProcessors;
        private List<string> _textToApplyProcessorList;

        public CreditApplicationProcessors() {
            _processors = null;
            _processorList = null;
            _paymentTypeList = null;

            _textToApplyProcessors = null;
            _textToApplyProcessorList = null;
        }

        public CreditApplicationProcessors(XmlNode node) {
            _processors = new List<CreditApplicationProcessor>[3];
            _processorList = new List<string>();
            _paymentTypeList = new List<string>();

            _textToApplyProcessors = new List<CreditApplicationProcessor>[3];
            _textToApplyProcessorList = new List<string>();

            if (null != node) {
                foreach (XmlNode child in node.ChildNodes) {
                    // Element names match case-sensitively and other children are ignored; if a
                    // tier element repeats, the later one replaces the earlier list.
                    switch (child.Name) {
                        case "Tier1": _processors[0] = ParseTier(child);
                            break;
                        case "Tier2": _processors[1] = ParseTier(child);
                            break;
                        case "Tier3": _processors[2] = ParseTier(child);
                            break;
                    }
                }

                // Runs only after all children are read, so the flat lists follow Tier1, Tier2,
                // Tier3 order whatever order the XML uses.
                for (int i = 0; i < _processors.Length; i++) {
                    if (_processors[i] != null) {
                        var tier = new List<CreditApplicationProcessor>();
                        foreach (CreditApplicationProcessor app in _processors[i]) {
                            _processorList.Add(app.ApplicationType);
                            _paymentTypeList.Add(app.PaymentType);

                            if (app.Text2Apply) {
                                tier.Add(app);
                                _textToApplyProcessorList.Add(app.ApplicationType);
                            }
                        }

                        _textToApplyProcessors[i] = tier;
                    }
                }
            }
        }

        public List<CreditApplicationProcessor> Tier1 {
            get { return (null != _processors) ? _processors[0] : null; }
        }

        public List<CreditApplicationProcessor> Tier2 {
            get { return (null != _processors) ? _processors[1] : null; }
        }

        public List<CreditApplicationProcessor> Tier3 {
            get { return (null != _processors) ? _processors[2] : null; }
        }

        public List<CreditApplicationProcessor> Tier1TextToApply {
            get { return (null != _textToApplyProcessors) ? _textToApplyProcessors[0] : null; }
        }

        public List<CreditApplicationProcessor> Tier2TextToApply {
            get { return (null != _textToApplyProcessors) ? _textToApplyProcessors[1] : null; }
        }

        public List<CreditApplicationProcessor> Tier3TextToApply {
            get { return (null != _textToApplyProcessors) ? _textToApplyProcessors[2] : null; }
        }

        public List<string> TextToApplyProcessors {
            get { return (null != _textToApplyProcessorList) ? _textToApplyProcessorList : null; }
        }

        public List<string> PaymentTypes {
            get { return (null != _paymentTypeList) ? _paymentTypeList : null; }
        }

        public List<string> ApplicationTypes {
            get { return (null != _processorList) ? _processorList : null; }
        }

        /// <summary>
        /// Matches against both lists, so a code found only as a payment type also counts as
        /// permitted. The comparison is exact and case-sensitive, and null input returns false.
        /// </summary>
        public bool IsCreditAppPermitted(string creditApp) {
            bool retVal = false;

            if (null != creditApp && null != _processorList && null != _paymentTypeList) {
                retVal = _processorList.Contains(creditApp) || _paymentTypeList.Contains(creditApp);
            }

            return retVal;
        }

        /// <summary>
        /// A null tier yields an empty list. Each CreditApplicationProcessor child becomes one
        /// entry, and missing child elements give null strings. The flags are true only for inner
        /// text exactly "1", so "true" or " 1" read as false.
        /// </summary>
        private static List<CreditApplicationProcessor> ParseTier(XmlNode tier) {
            List<CreditApplicationProcessor> retVal = new List<CreditApplicationProcessor>();
            if (tier != null) {
                var nodes = tier.SelectNodes("CreditApplicationProcessor");
                foreach (XmlNode node in nodes) {
                    CreditApplicationProcessor app = new CreditApplicationProcessor {
                        ApplicationType = TryGetChildInnerText(node, "ApplicationType"),
                        PaymentType = TryGetChildInnerText(node, "PaymentType"),
                        Text2Apply = (TryGetChildInnerText(node, "Text2Apply") == "1"),
                        Staging = (TryGetChildInnerText(node, "Staging") == "1")
                    };

                    retVal.Add(app);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Looks only at the first direct child with the given name and returns null when there is
        /// none, unlike an empty element, which gives an empty string.
        /// </summary>
        private static string TryGetChildInnerText(XmlNode node, string childTag) {
            string retVal = null;
            XmlNode tag = node.SelectSingleNode(childTag);
            if (null != tag) {
                retVal = tag.InnerText;
            }
            return retVal;
        }
    }
}
