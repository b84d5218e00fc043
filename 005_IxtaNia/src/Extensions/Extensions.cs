/*
 * Helper extension methods fall into four groups. Two pairs of JSON round-trip helpers: one pair
 * uses DataContractJsonSerializer and lets errors propagate, the other uses JavaScriptSerializer
 * and logs errors to Logger, returning an empty string or null. Conversions between two Mobile
 * enums and the gateway's string codes, where each enum's numeric value is one greater than its
 * code. Flattening an exception chain into one message, and walking nested container controls down
 * to the focused one. The methods share no state.
 */
using System;
using System.Data;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Text;
using System.Web.Script.Serialization;
using IxtaNia;

namespace Extensions
{
	static class Extensions
	{
        /// <summary>
        /// Writes obj through DataContractJsonSerializer into memory and returns those bytes
        /// decoded as UTF-8 text; serializer errors are not caught and reach the caller.
        /// </summary>
        public static string ToJSON<T>(this T obj)
            where T : class
        {
            DataContractJsonSerializer serializer =
                new DataContractJsonSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// The receiver's static type fixes T, the type the serializer reads, while the returned
        /// object is built from json alone.
        /// </summary>
        public static T FromJSON<T>(this T obj, string json)
            where T : class
        {
            using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            {
                DataContractJsonSerializer serializer =
                       new DataContractJsonSerializer(typeof(T));
                // The as cast yields null rather than throwing if the object read is not a T;
                // errors raised while reading still propagate.
                return serializer.ReadObject(stream) as T;
            }
        }

        /// <summary>
        /// Unlike ToJSON, failures are caught and logged, so callers get an empty string instead of
        /// an exception.
        /// </summary>
        public static string ToJson<T>(this T obj)
            where T : class
        {
            // Objects whose JSON exceeds MaxJsonLength characters make Serialize throw, which ends
            // in the catch below and the empty result.
            JavaScriptSerializer serializer = new JavaScriptSerializer() { MaxJsonLength = 7999999 };
            string json = string.Empty;

            try
            {
                json = serializer.Serialize(obj);
            }
            catch (Exception ex)
            {
                Logger.Error("An error occcurred serializing the JSON string: " + ex.Message);
            }            

            return json;
        }

        /// <summary>
        /// Returns null when json cannot be deserialized into T, after logging the error message.
        /// </summary>
        public static T FromJson<T>(this T obj, string json)
            where T : class
        {            
            JavaScriptSerializer serializer = new JavaScriptSerializer() { MaxJsonLength = 7999999 };
            T returnObj = null;

            try
            {
                returnObj = serializer.Deserialize<T>(json);
            }
            catch (Exception ex)
            {
                Logger.Error("An error occcurred deserializing the JSON string: " + ex.Message);
            }

            return returnObj;
        }

        /// <summary>
        /// Returns the appropriate value to be passed to the gateway
        /// </summary>
        public static string GetGatewayValue(this IxtaNia.Mobile.InvoiceStatus status)
        {
            // Gateway codes are one lower than the enum's numeric value, so a status whose value
            // is 3 is sent as "2".
            return ((int)status - 1).ToString();
        }

        /// <summary>
        /// Returns the InvoiceStatus Enum based on the value from the gateway
        /// </summary>
        public static IxtaNia.Mobile.InvoiceStatus GetInvoiceStatus(this string status)
        {
            int statusInt;
            // Inverse of GetGatewayValue: "2" gives the status with value 3, while null,
            // non-numeric or negative input gives NONE.
            if (int.TryParse(status, out statusInt) && statusInt >= 0)
                return (IxtaNia.Mobile.InvoiceStatus)(statusInt + 1);

            return IxtaNia.Mobile.InvoiceStatus.NONE;
        }

        /// <summary>
        /// Returns the appropriate value to be passed to the gateway
        /// </summary>
        public static string GetGatewayValue(this IxtaNia.Mobile.TextToAuthorize.AuthorizationStatus status)
        {
            // Same one-lower mapping as the InvoiceStatus overload, applied to
            // AuthorizationStatus.
            return ((int)status - 1).ToString();
        }

        /// <summary>
        /// Returns the AuthorizationStatus Enum based on the value from the gateway
        /// </summary>
        public static IxtaNia.Mobile.TextToAuthorize.AuthorizationStatus GetAuthorizationStatus(this string status)
        {
            int statusInt;
            // Mirrors GetInvoiceStatus: a non-negative code maps to code + 1, and anything else
            // falls back to NONE.
            if (int.TryParse(status, out statusInt) && statusInt >= 0)
                return (IxtaNia.Mobile.TextToAuthorize.AuthorizationStatus)(statusInt + 1);

            return IxtaNia.Mobile.TextToAuthorize.AuthorizationStatus.NONE;
        }

        /// <summary>
        /// Recursively returns the message of the exception and of all its inner exceptions as a string.     
        /// </summary>
        public static string GetInnerException(this Exception ex)
        {
            // Joins messages outermost first, so "A" wrapping "B" wrapping "C" yields "A --> B -->
            // C".
            if (ex.InnerException != null)
                return ex.Message + " --> " + GetInnerException(ex.InnerException);
            else
                return ex.Message;
        }

        /// <summary>
        /// Returns the currently focused control
        /// </summary>
        public static System.Windows.Forms.Control FindFocusedControl(this System.Windows.Forms.Control control)
        {
            // Follows ActiveControl down through nested containers until it reaches a control that
            // is not a container; if some container has no active control, the result is null.
            var container = control as System.Windows.Forms.IContainerControl;
            while (container != null) {
                control = container.ActiveControl;
                container = control as System.Windows.Forms.IContainerControl;
            }
            return control;
        }
    }
}
