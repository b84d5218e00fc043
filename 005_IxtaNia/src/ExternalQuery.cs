/*
 * Answers yes/no queries as the strings "YES" or "NO": each static method reads a setting or
 * probes a component and maps that single check to one of the two constants below.
 */
using System;

using IxtaNia.CreditFacility;

namespace IxtaNia
{
    class ExternalQuery
    {
        private const string Y = "YES";
        private const string N = "NO";

        public static string IsSigPadAvailable()
        {
            string result = N;
            
            // A new manager is created and initialised with the configured pad parameters on every
            // call, and YES needs both Available and a non-null panel.
            SignaturePadMgr mgr = new SignaturePadMgr();
            mgr.Init(QuataTra.Parameters.SignaturePad);

            if (mgr.Available && mgr.SignaturePadPanel != null)
                result = Y;

            return result;
        }

        public static string ReportingPermitted()
        {
            if (string.IsNullOrEmpty(DalvoNo.Settings.TripleDesKey) || string.IsNullOrEmpty(DalvoNo.Settings.SoapReportingKey))
                return N;

            return Y;
        }

        public static string IsLicenseFeeCustomer()
        {
            if (!DalvoNo.Settings.LicenseFeeCustomer)
                return N;

            return Y;
        }

        public static string IsCreditAllowed(string creditAppQuery)
        {
            string result = N;

            if (!string.IsNullOrEmpty(creditAppQuery))
            {
                // Only the text between the first '-' and any second one is checked, so "x-42-y"
                // checks "42", and input with no '-' answers NO.
                string[] queryComps = creditAppQuery.Split('-');
                if (queryComps != null && queryComps.Length >= 2)
                {
                    result = CreditAppUtil.IsCreditAppAllowed(queryComps[1]) ? Y : N;
                }
            }

            return result;
        }

        public static string MobilePermitted()
        {
            if (!DalvoNo.Settings.MerchantInfo.MobileFlag)
                return N;

            return Y;
        }
    }
}
