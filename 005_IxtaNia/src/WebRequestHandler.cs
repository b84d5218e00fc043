/*
 * Sends form values to a fixed consumer-creation endpoint as a JSON POST and returns the generated
 * code, link code or an error message through out parameters. GenerateTextToApplyCode gets a
 * bearer token, builds the request body with BuildConsumer and PopulateValues, writes it, then
 * hands the response bytes to ParseTextToApplyResponse. The body mixes fixed settings from
 * QuataTra.Parameters with caller-supplied values. Keys that are not tier values are also packed
 * into one preData string. No state is shared between calls apart from those static parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Web.Script.Serialization;
using System.Xml;

namespace IxtaNia
{
    class WebRequestHandler
    {
        private static readonly string _t2aCreateConsumerUrl = "https://apply.textapply.example/text2apply/api/v1/createConsumer";

        /// <summary>
        /// Field names are the wire names, so renaming one changes the JSON key the endpoint
        /// receives.
        /// </summary>
        [DataContract]
        public class CreateConsumerRequest
        {
            [DataMember]
            public string acctId;
            [DataMember]
            public string associateId;
            [DataMember]
            public string email;
            [DataMember]
            public string firstName;
            [DataMember]
            public string keyword;
            [DataMember]
            public string lastName;
            [DataMember]
            public string lastUpdatedDate;
            [DataMember]
            public string linkCode;
            [DataMember]
            public string phoneMobile;
            [DataMember]
            public string preData;
            [DataMember]
            public int sendText;
            [DataMember]
            public string subId;
            [DataMember]
            public int submissionSource;
            [DataMember]
            public string tier1App;
            [DataMember]
            public string tier2App;
            [DataMember]
            public string tier3App;

        }
        /// <summary>
        /// Every request built here targets the single consumer-creation URL.
        /// </summary>
        static private HttpWebRequest BuildWebRequest(string contentType, string accept, string method)
        {
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(_t2aCreateConsumerUrl);
            request.ContentType = contentType;
            request.Accept = accept;
            request.Method = method;
            return request;
        }

        private static void AddHeader(ref HttpWebRequest request, string name, string value)
        {
            request.Headers.Add(name, value);
        }


        /// <summary>
        /// All three outputs start empty, so a caller sees empty strings for whatever a failing
        /// path leaves unset. A non-empty error means the code was not obtained.
        /// </summary>
        public static void GenerateTextToApplyCode(Dictionary<String, string> values, out string error, out string code, out string linkCode)
        {
            error            = string.Empty;
            code             = string.Empty;
            linkCode         = string.Empty;
            var token        = IxtaNia.CreditFacility.TextToApply.TextToApplyToken.GetToken();

            if (string.IsNullOrEmpty(token) == false)
            {
                var request = BuildWebRequest("application/json", "application/json", "POST");
                AddHeader(ref request, "Authorization", $"Bearer {token}");

                // The body must be written and its stream closed before GetResponse is called,
                // because the request is sent on that call.
                using(StreamWriter sw = new StreamWriter(request.GetRequestStream()))
                {
                    var cc   = BuildConsumer(values);
                    var json = Extensions.Extensions.ToJSON(cc);
                    Logger.Log($"Consumer:\n\t{json}");
                    sw.Write(Extensions.Extensions.ToJSON(cc));
                }

                using (WebResponse response = request.GetResponse())
                {
                    switch (((HttpWebResponse)response).StatusCode)
                    {
                        // Only an OK status reaches the parser; any other status leaves code and
                        // linkCode empty and sets a generic error.
                        case HttpStatusCode.OK:
                            var output = new MemoryStream();
                            using (Stream webStream = response.GetResponseStream())
                            {
                                webStream.CopyTo(output);
                                ParseTextToApplyResponse(output.ToArray(), out error, out code, out linkCode);
                            }
                            break;

                        default:
                            error = "Unable to generate Text To Apply code.";
                            Logger.Error($"WebRequestHandler:GenerateTextToApplyCode:HttpStatusCode::{((HttpWebResponse)response).StatusCode.ToString()}");
                            break;
                    }
                }
            }
            else
            {
                error = "Unable to retrieve Text To Apply token!";
                Logger.Error($"WebRequestHandler:GenerateTextToApplyCode: No token received!");
            }
        }

        /// <summary>
        /// Fixed fields are set first and caller values are applied afterwards, but PopulateValues
        /// only touches name, phone, associate, tier and preData fields. Values can therefore never
        /// overwrite acctId, email or subId.
        /// </summary>
        private static CreateConsumerRequest BuildConsumer(Dictionary<string, string> values)
        {
            var request           = new CreateConsumerRequest();
            request.acctId        = QuataTra.Parameters.ATSID;
            // An empty configured email becomes null rather than an empty string.
            request.email         = (string.IsNullOrEmpty(QuataTra.Parameters.Email) == false) ? QuataTra.Parameters.Email : null;
            request.keyword       = "APPLY";
            request.lastUpdatedDate = null;
            request.linkCode      = null;
            request.sendText      = 0;
            request.subId         = QuataTra.Parameters.GALVEFENSubID;
            request.submissionSource = 1;
            PopulateValues(request, values);

            return request;
        }

        /// <summary>
        /// Builds preData as a comma-joined list of "key":"value" pairs, without enclosing braces,
        /// for every key except the three tier keys. Name, mobile and custom6 values go both into
        /// their own fields and into preData. For example, {ci_firstname: Ann, tier1app: X, zip:
        /// 123} gives firstName Ann, tier1App X and preData "ci_firstname":"Ann","zip":"123". An
        /// empty dictionary leaves preData as an empty string.
        /// </summary>
        private static void PopulateValues(CreateConsumerRequest consumer, Dictionary<string, string> values)
        {
            var preDataValues = string.Empty;

            foreach (var kvp in values.Keys)
            {
                string value;

                // The key comes from the same dictionary, so this lookup always succeeds here.
                if(values.TryGetValue(kvp, out value))
                {
                    var preDataRequired = true;

                    switch (kvp)
                    {
                        case ("ci_firstname"):
                            consumer.firstName = value;
                            break;
                        case ("ci_lastname"):
                            consumer.lastName = value;
                            break;
                        case ("ci_mobile"):
                            consumer.phoneMobile = value;
                            break;
                        case ("custom6"):
                            consumer.associateId = value;
                            break;
                        case ("tier1app"):
                            preDataRequired = false;
                            consumer.tier1App = value;
                            break;
                        case ("tier2app"):
                            preDataRequired = false;
                            consumer.tier2App = value;
                            break;
                        case ("tier3app"):
                            preDataRequired = false;
                            consumer.tier3App = value;
                            break;

                        default:
                            break;
                    }

                    if(preDataRequired == true)
                    {
                        AddParameter(ref preDataValues, kvp, value);
                    }
                }
            }

            // Removes the trailing comma that each AddParameter call appends; skipping it on empty
            // input avoids a negative Substring length.
            if(preDataValues.Length > 0)
            {
                preDataValues = preDataValues.Substring(0, preDataValues.Length - 1);
            }

            consumer.preData      = preDataValues;
        }

        /// <summary>
        /// The value is inserted as-is, with no escaping of quotes inside it.
        /// </summary>
        private static void AddParameter(ref string parameterList, string tag, string value)
        {
            parameterList += $"\"{tag}\":\"{value}\",";
        }

        private static bool ParseTextToApplyResponse(byte[] content, out string error, out string code, out string linkCode)
        {
            bool rVal = false;
            error     = string.Empty;
            code      = string.Empty;
            linkCode  = string.Empty;

            // The JSON reader exposes the JSON as XML, with object keys as element names, so the
            // XPath queries below can find fields at any depth.
            XmlDictionaryReader  json = JsonReaderWriterFactory.CreateJsonReader(content, new System.Xml.XmlDictionaryReaderQuotas());
            XmlDocument xml = new XmlDocument();
            try
            {
                xml.Load(json);
                XmlNode xmlNode = xml.SelectSingleNode("//message");

                // A missing message node is treated like "Success", so parsing continues to the
                // code fields.
                if (xmlNode != null && xmlNode.InnerText != "Success")
                {
                    error = $"Text To Apply code was not generated successfully.\n\tMessage: ({xmlNode.InnerText})";
                    Logger.Error($"WebRequestHandler:ParseTextToApplyResponse::{xml.OuterXml}");
                }
                else
                {
                    // If linkCode or consumerCode is absent altogether, the matching output stays
                    // empty and no error is set. Only a present-but-empty node produces an error.
                    xmlNode = xml.SelectSingleNode("//linkCode");
                    if (xmlNode != null)
                    {
                        if (string.IsNullOrEmpty(xmlNode.InnerText))
                        {
                            error = $"No Text To Apply linkCode received.\n\tMessage: ({xmlNode.InnerText})";
                            Logger.Error($"WebRequestHandler:ParseTextToApplyResponse::{xml.OuterXml}");
                        }
                        else
                        {
                            linkCode = xmlNode.InnerText;
                        }
                    }

                    xmlNode = xml.SelectSingleNode("//consumerCode");
                    if (xmlNode != null)
                    {
                        if (string.IsNullOrEmpty(xmlNode.InnerText))
                        {
                            // This overwrites any linkCode error set just above, so only the last
                            // message survives.
                            error = $"No Text To Apply code received.\n\tMessage: ({xmlNode.InnerText})";
                            Logger.Error($"WebRequestHandler:ParseTextToApplyResponse::{xml.OuterXml}");
                        }
                        else
                        {
                            code = xmlNode.InnerText;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error($"WebRequestHandler:ParseTextToApplyResponse::{ex.Message}");
            }

            return rVal;
        }
    }
}
