namespace IxtaNia
{
    /// <summary>How a transaction was paid: by credit card, debit card or bank account (ACH).</summary>
    internal enum PaymentTypes
    {
        CreditCard,
        DebitCard,
        ACH
    }
}
