/*
 * Mutable holder for merchant loyalty terms data. UpdateMemberTerms reads NeedUpdatedLoyaltyTerms,
 * LoyaltyTermsAgreedDate and LoyaltyTermsId from it, and treats a default agreed date as no terms
 * to send.
 */
using System;

namespace IxtaNia.Mobile.Loyalty {
    internal class MerchantTerms {
        public bool NeedUpdatedLoyaltyTerms { get; set; }
        public DateTime LoyaltyTermsAgreedDate { get; set; }
        public DateTime LoyaltyTermsDate { get; set; }
        public string EmailBody { get; set; }
        public string EmailSubject { get; set; }
        public string IDChecked { get; set; }
        public string LoyaltyTermsData { get; set; }
        public string LoyaltyTermsFile { get; set; }
        public string LoyaltyTermsId { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }

        public MerchantTerms() {}
    }
}
