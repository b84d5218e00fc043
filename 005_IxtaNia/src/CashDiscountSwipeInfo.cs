namespace IxtaNia
{
    /// <summary>
    /// A swipe offered at two prices: the credit price, and the lower debit (cash discount) price.
    /// The reader charges the debit price when the card is used as debit, so the amount it sends
    /// back tells which one was chosen.
    /// </summary>
    internal class CashDiscountSwipeInfo
    {
        public bool IsCashDiscountSwipe { get; private set; }
        public decimal CreditPrice { get; private set; }
        public decimal DebitPrice { get; private set; }
        public bool IsDebit { get; private set; }

        /// <summary>
        /// A plain swipe, with no cash discount offered.
        /// </summary>
        public CashDiscountSwipeInfo()
        {
        }

        public CashDiscountSwipeInfo(decimal creditPrice, decimal debitPrice)
        {
            IsCashDiscountSwipe = true;
            CreditPrice = creditPrice;
            DebitPrice = debitPrice;
        }

        /// <summary>
        /// Takes the amount the reader charged: the debit price means the card went as debit.
        /// </summary>
        public void UpdateDebit(decimal swipedAmount)
        {
            IsDebit = IsCashDiscountSwipe && swipedAmount == DebitPrice;
        }
    }
}
