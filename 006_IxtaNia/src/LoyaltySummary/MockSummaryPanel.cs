using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LoyaltySummary
{
    /// <summary>
    /// The summary panel of the loyalty pop-up, filled from the mock results the DTO file gives
    /// instead of a live loyalty controller. The phone number arrives already formatted.
    /// </summary>
    internal partial class MockSummaryPanel : UserControl
    {
        #region Events

        public EventHandler ReFocusFinishButton;

        #endregion Events

        #region Fields

        private static readonly Color FMBlue = Color.FromArgb(33, 63, 153);
        private static readonly Color FMTableRowLight = Color.FromArgb(246, 247, 251);
        private static readonly Color FMTableRowMedium = Color.FromArgb(233, 236, 245);

        bool Redeemed;
        bool Earned;

        /// <summary>
        /// Keys are tableSummary row indices. Rows 1 and 2 are left out because they are hidden
        /// when nothing was redeemed.
        /// </summary>
        private Dictionary<int, Color> EarnedRowColors = new Dictionary<int, Color>()
        {
            { 0, FMTableRowMedium },
            { 3, FMTableRowLight }
        };

        private Dictionary<int, Color> RedeemedRowColors = new Dictionary<int, Color>()
        {
            { 0, FMTableRowMedium },
            { 1, FMTableRowLight },
            { 2, FMTableRowMedium }
        };

        private Dictionary<int, Color> RedeemedEarnedRowColors = new Dictionary<int, Color>()
        {
            { 0, FMTableRowMedium },
            { 1, FMTableRowLight },
            { 2, FMTableRowMedium },
            { 3, FMTableRowLight }
        };

        readonly decimal TotalRedemptionValue;

        #endregion Fields

        #region Constructors

        public MockSummaryPanel()
        {
            InitializeComponent();
        }

        public MockSummaryPanel(string subtotal, MockLoyaltyResult balanceResult, MockLoyaltyResult redeemResult, decimal totalRedemptionValue, MockLoyaltyResult cashOtherSaleResult)
        {
            TotalRedemptionValue = totalRedemptionValue;
            InitializeComponent();

            Redeemed = redeemResult?.Result ?? false;
            Earned = cashOtherSaleResult?.Result ?? false;
            decimal originalSubtotal;
            decimal newSubtotal;

            // The balance lookup is used first. Otherwise the member comes from the cash-other
            // sale result.
            var member = (balanceResult?.Result ?? false) ? balanceResult : cashOtherSaleResult;
            labelLoyaltyNumberValue.Text = member?.MemberId;
            labelPhoneNumberValue.Text = string.IsNullOrEmpty(member?.MobilePhone) ? "N/A" : member.MobilePhone;

            // The cash-other sale result is used first for the balance. If the redeem result is
            // null, the label becomes empty.
            if (Earned)
                labelPointBalanceValue.Text = $"{cashOtherSaleResult.PointsBalance:0}";
            else
                labelPointBalanceValue.Text = $"{redeemResult?.PointsBalance:0}";

            // If the subtotal is null or can't be parsed, it shows as zero currency.
            decimal.TryParse(subtotal, out originalSubtotal);
            labelOriginalSubtotalValue.Text = $"{originalSubtotal:c}";

            if (Redeemed)
            {
                labelPointsRedeemed.Text = redeemResult.PointsRedeemedLabel;
                // Shown negated, like the designer's "($5.00)"; the button keeps it positive.
                labelValueRedeemed.Text = $"{-TotalRedemptionValue:c}";
                buttonDiscount.Text = $"{TotalRedemptionValue:c}";

                if (-TotalRedemptionValue > 0)
                {
                    labelValueRedeemed.ForeColor = SystemColors.ControlText;
                }
            }
            else
            {
                labelAmountRedeemed.Hide();
                labelPointsRedeemed.Hide();
                labelRedeemedSeparator.Hide();
                labelValueRedeemed.Hide();
                labelNewSubtotal.Hide();
                labelNewSubtotalValue.Hide();
                labelOriginalSubtotal.Text = "Subtotal";
                tableNextSteps.Hide();
            }

            newSubtotal = (originalSubtotal - TotalRedemptionValue);
            labelNewSubtotalValue.Text = $"{newSubtotal:c}";

            if (Earned)
            {
                labelPointsEarned.Text = cashOtherSaleResult.PointsEarnedLabel;
                labelValueEarned.Text = cashOtherSaleResult.Amount > 0 ?
                    $"{cashOtherSaleResult.Amount:c}" : string.Empty;
            }
            else
            {
                labelAmountEarned.Hide();
                labelPointsEarned.Hide();
                labelEarnedSeparator.Hide();
                labelValueEarned.Hide();
            }

            // The next steps are shown only when something was redeemed.
            if (newSubtotal > 0 && Redeemed)
            {
                label4.Text = $"Go to your POS, create a pre-tax discount for the total amount redeemed and then process the remaining balance.";
            }
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Rows 0–3 are striped according to which of the redeem and earn rows are shown. The last
        /// row, a 20-pixel absolute row, is filled blue.
        /// </summary>
        private void tableSummary_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row < 4)
            {
                var colors = Redeemed && Earned ? RedeemedEarnedRowColors : Redeemed ? RedeemedRowColors : Earned ? EarnedRowColors : null;
                if (colors != null && colors.TryGetValue(e.Row, out var color))
                {
                    using (var brush = new SolidBrush(color))
                    {
                        e.Graphics.FillRectangle(brush, e.CellBounds);
                    }
                }
            }
            else if (e.Row == tableSummary.RowCount - 1)
            {
                using (var solidBrush = new SolidBrush(FMBlue))
                {
                    e.Graphics.FillRectangle(solidBrush, e.CellBounds);
                }
            }
        }

        private void tableTotalAmountRedeemed_Click(object sender, EventArgs e)
        {
            // Copies the amount without a currency symbol.
            Clipboard.SetText($"{TotalRedemptionValue:0.00}");
            ReFocusFinishButton?.Invoke(null, null);
        }

        #endregion Methods
    }
}
