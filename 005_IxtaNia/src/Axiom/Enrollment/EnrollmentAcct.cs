using System;

namespace IxtaNia.Axiom.Enrollment
{
    internal class EnrollmentAcct
    {
        private static readonly String AcctId = "ACCOUNT_ID_PLACEHOLDER";
        private static readonly String SubId = "SUB_ID_PLACEHOLDER";
        private static readonly String MerchantPin = "ENCRYPTED_MERCHANT_PIN_PLACEHOLDER";

        public static SecurePostCC CreateSecurePostCC()
        {
            // The stored PIN is decrypted on every call. The post URL comes from QuataTra,
            // not from this class.
            return new SecurePostCC(AcctId, SubId, SimpleAES.DecryptString(MerchantPin), QuataTra.Parameters.URL);
        }

    }
}
