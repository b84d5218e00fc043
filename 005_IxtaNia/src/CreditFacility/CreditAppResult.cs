/*
 * Mutable struct recording the outcome of one credit application attempt. A single descriptor
 * string holds at most one of four outcomes. Each Set method overwrites it and each Is method
 * compares it with its constant, so all four Is methods return false until a Set method runs.
 * Being a struct, a Set call made on a copy leaves the original unchanged. Such copies arise from
 * a List indexer, a local assigned from another variable, or a readonly field.
 */
using IxtaNia.NorleTra;

namespace IxtaNia.CreditFacility
{
   internal struct CreditAppResult
   {
      private const string PreApprovalDeclined = "PreApprovalDeclined";
      private const string PreApproved = "PreApproved";
      private const string OfferAccepted = "OfferAccepted";
      private const string OfferDeclined = "OfferDeclined";

      public string applicationName;
      public SecurePostResult applicationResult;
      public bool treatAppAsFailed;
      public bool applicationApplyAttempted;
      public bool failedToProcess;
      public string failReason;
      private string resultDescriptor;

      public void SetPreApprovalDeclined()
      {
         resultDescriptor = PreApprovalDeclined;
      }

      public void SetPreApproved()
      {
         resultDescriptor = PreApproved;
      }

      public void SetOfferAccepted()
      {
         resultDescriptor = OfferAccepted;
      }

      public void SetOfferDeclined()
      {
         resultDescriptor = OfferDeclined;
      }

      public bool IsPreApprovalDeclined()
      {
         return !string.IsNullOrEmpty(resultDescriptor) && resultDescriptor == PreApprovalDeclined;
      }

      public bool IsPreApproved()
      {
         return !string.IsNullOrEmpty(resultDescriptor) && resultDescriptor == PreApproved;
      }

      public bool IsOfferAccepted()
      {
         return !string.IsNullOrEmpty(resultDescriptor) && resultDescriptor == OfferAccepted;
      }

      public bool IsOfferDeclined()
      {
         return !string.IsNullOrEmpty(resultDescriptor) && resultDescriptor == OfferDeclined;
      }
   }
}
