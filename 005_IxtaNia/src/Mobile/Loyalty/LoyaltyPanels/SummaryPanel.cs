/*
 * Shows the closing summary of a loyalty visit: member number, phone, point balance, subtotals,
 * the redeemed and earned rows, and an area that copies the redemption amount. SetPanelShown reads
 * the controller's balance, enroll, redeem and add-value results, fills the designer labels and
 * hides the rows of any step whose result did not succeed. It also records the Redeemed and Earned
 * flags, which tableSummary_CellPaint reads to pick row colors, so painting matches only after
 * SetPanelShown has run. Clicking the amount area copies it to the clipboard and raises
 * ReFocusNextButton.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.Mobile.Loyalty.LoyaltyPanels
{
    internal partial class SummaryPanel : UserControl, ILoyaltyPanel
    {
        #region Events

        /// <summary>
        /// Raised after a copy with null sender and null arguments, so handlers must not read
        /// either.
        /// </summary>
        public EventHandler ReFocusNextButton;

        #endregion Events

        #region Fields

        /// <summary>
        /// Both flags stay false until SetPanelShown runs; while both are false, CellPaint fills
        /// none of the first four rows.
        /// </summary>
        bool Redeemed;
        bool Earned;

        /// <summary>
        /// Keys are tableSummary row indexes: row 0 is the subtotal and row 3 the earned row; rows
        /// missing from a map keep the default background.
        /// </summary>
        private Dictionary<int, Color> EarnedRowColors = new Dictionary<int, Color>()
        {
            { 0, LoyaltyUtil.FMTableRowMedium },
            { 3, LoyaltyUtil.FMTableRowLight }
        };
        
        /// <summary>
        /// Rows 0 to 2 cover the subtotal, redeemed and new-subtotal rows; row 3 is left unfilled
        /// because its labels are hidden.
        /// </summary>
        private Dictionary<int, Color> RedeemedRowColors = new Dictionary<int, Color>()
        {
            { 0, LoyaltyUtil.FMTableRowMedium },
            { 1, LoyaltyUtil.FMTableRowLight },
            { 2, LoyaltyUtil.FMTableRowMedium }
        };
        
        private Dictionary<int, Color> RedeemedEarnedRowColors = new Dictionary<int, Color>()
        {
            { 0, LoyaltyUtil.FMTableRowMedium },
            { 1, LoyaltyUtil.FMTableRowLight },
            { 2, LoyaltyUtil.FMTableRowMedium },
            { 3, LoyaltyUtil.FMTableRowLight }
        };

        bool SetErrors;

        readonly LoyaltyController Controller;

        #endregion Fields

        #region Constructors
        public SummaryPanel(LoyaltyController controller)
        {
            Controller = controller;
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Saves SetErrors, forces it on for the validation, then restores it, so the caller's
        /// earlier setting survives the call.
        /// </summary>
        public bool ApplyPanelValues()
        {
            var currentSetSettings = SetErrors;
            SetErrors = true;
            var valid = ValidatePanel(SetErrors);
            SetErrors = currentSetSettings;

            return valid;
        }

        /// <summary>
        /// Always returns false; this panel gives focus to no control.
        /// </summary>
        public bool AssignFocus()
        {
            return false;
        }

        /// <summary>
        /// Clears any ErrorProvider marks and always reports valid, but overwrites SetErrors with
        /// the flag passed in.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            SetErrors = setErrorFlags;

            errors.Clear();

            return true;
        }

        public override string ToString()
        {
            return LoyaltyController.ControllerState.SUMMARY.ToString();
        }

        public void SetPanelShown(bool shown, out string error)
        {
            error = null;
            // A missing result counts as false through the null-conditional and the ?? fallback.
            Redeemed = Controller.LoyaltyRedeemResult?.Result ?? false;
            Earned = Controller.LoyaltyAddValueResult?.Result ?? false;
            decimal originalSubtotal;
            decimal newSubtotal;
            
            // Member details come from the balance lookup when it succeeded, else from the enroll
            // result, whose null MemberId leaves the label empty. The phone shows "N/A" when empty
            // or rejected by ValidatePhone, otherwise the formatted value.
            if (Controller.LoyaltyBalanceResult?.Result ?? false)
            {
                labelLoyaltyNumberValue.Text = Controller.LoyaltyBalanceResult.MemberId;
                labelPhoneNumberValue.Text = string.IsNullOrEmpty(Controller.LoyaltyBalanceResult?.MobilePhone) ||
                                             !Validation.ValidatePhone(Controller.LoyaltyBalanceResult?.MobilePhone ?? string.Empty, out var formatted)
                    ? "N/A"
                    : formatted;
            }
            else
            {
                labelLoyaltyNumberValue.Text = Controller.LoyaltyEnrollResult?.MemberId;
                labelPhoneNumberValue.Text = string.IsNullOrEmpty(Controller.LoyaltyEnrollResult?.MobilePhone) ||
                                             !Validation.ValidatePhone(Controller.LoyaltyEnrollResult?.MobilePhone ?? string.Empty, out var formatted)
                    ? "N/A"
                    : formatted;
            }

            // A null PointsBalance interpolates to empty text rather than "0".
            if (Controller.LoyaltyAddValueResult?.Result ?? false)
                labelPointBalanceValue.Text = $"{Controller.LoyaltyAddValueResult.PointsBalance:0}";
            else
                labelPointBalanceValue.Text = $"{Controller.LoyaltyRedeemResult?.PointsBalance:0}";

            // A failed parse leaves originalSubtotal at 0, shown as zero currency; parsing and the
            // "c" format both use the current culture.
            decimal.TryParse(Controller.SubtotalAmount, out originalSubtotal);
            labelOriginalSubtotalValue.Text = $"{originalSubtotal:c}";

            if (Controller.LoyaltyRedeemResult?.Result ?? false)
            {
                labelPointsRedeemed.Text = Controller.LoyaltyRedeemResult?.PointsRedeemedLabel;
                // The negated value is shown; in a culture such as en-US, 5.00 becomes "($5.00)"
                // in the designer's red.
                labelValueRedeemed.Text = $"{-Controller.TotalRedemptionValue:c}";
                buttonDiscount.Text = $"{Controller.TotalRedemptionValue:c}";
                
                // True only when TotalRedemptionValue is negative; the text then switches from red
                // to the normal control color.
                if (-Controller.TotalRedemptionValue > 0)
                {
                    labelValueRedeemed.ForeColor = SystemColors.ControlText;
                }

                menuItemAmountWithSymbol.Text = $"{Controller.TotalRedemptionValue:c}";
                // Cents without symbol: 5.00 * 100 gives 500; the int cast truncates, so 5.005
                // gives 500.
                menuItemAmountWithNoSymbolOrDecimal.Text = $"{(int)(Controller.TotalRedemptionValue * 100):D}";
                menuItemAmountWithDecimalOnly.Text = $"{Controller.TotalRedemptionValue:0.00}";
            }
            else
            {
                // With no successful redemption, the redeemed, new-subtotal and next-steps parts
                // disappear and the first row reads just "Subtotal".
                labelAmountRedeemed.Hide();
                labelPointsRedeemed.Hide();
                labelRedeemedSeparator.Hide();
                labelValueRedeemed.Hide();
                labelNewSubtotal.Hide();
                labelNewSubtotalValue.Hide();
                labelOriginalSubtotal.Text = "Subtotal";
                tableNextSteps.Hide();
            }

            // Computed even without redemption; for example 70.00 - 5.00 gives 65.00.
            newSubtotal = (originalSubtotal - Controller.TotalRedemptionValue);
            labelNewSubtotalValue.Text = $"{newSubtotal:c}";
            
            if (Controller.LoyaltyAddValueResult?.Result ?? false)
            {
                labelPointsEarned.Text = Controller.LoyaltyAddValueResult?.PointsEarnedLabel;
                // Blank when Amount is null or not positive, since a lifted null > 0 comparison is
                // false.
                labelValueEarned.Text = Controller.LoyaltyAddValueResult?.Amount > 0 ?
                    $"{Controller.LoyaltyAddValueResult?.Amount:c}" : string.Empty;
            }
            else
            {
                labelAmountEarned.Hide();
                labelPointsEarned.Hide();
                labelEarnedSeparator.Hide();
                labelValueEarned.Hide();
            }

            // Visible is also false while any parent is hidden; with a remaining balance such as
            // 65.00, the text tells the user to process it.
            if (newSubtotal > 0 && tableNextSteps.Visible)
            {
                label4.Text = $"Go to your POS, create a pre-tax discount for the total amount redeemed and then process the remaining balance.";
            }
        }

        /// <summary>
        /// Rows 0 to 3 take colors from the map chosen by the Redeemed and Earned flags; row 4, the
        /// stretching row, keeps the default.
        /// </summary>
        private void tableSummary_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (e.Row < 4)
            {
                if (Redeemed && Earned)
                {
                    if (RedeemedEarnedRowColors.TryGetValue(e.Row, out var color))
                    {
                        using (var brush = new SolidBrush(color))
                        {
                            e.Graphics.FillRectangle(brush, e.CellBounds);
                        }
                    }
                }
                else if (Redeemed)
                {
                    if (RedeemedRowColors.TryGetValue(e.Row, out var color))
                    {
                        using (var brush = new SolidBrush(color))
                        {
                            e.Graphics.FillRectangle(brush, e.CellBounds);
                        }
                    }
                }
                else
                {
                    if (Earned && EarnedRowColors.TryGetValue(e.Row, out var color))
                    {
                        using (var brush = new SolidBrush(color))
                        {
                            e.Graphics.FillRectangle(brush, e.CellBounds);
                        }
                    }
                }
            }
            else if (e.Row == tableSummary.RowCount - 1)
            {
                // With six rows, RowCount - 1 is 5, the fixed 20-pixel row at the bottom, painted
                // as a blue band.
                using (var solidBrush = new SolidBrush(LoyaltyUtil.FMBlue))
                {
                    e.Graphics.FillRectangle(solidBrush, e.CellBounds);
                }
            }
        }

        private void tableTotalAmountRedeemed_Click(object sender, EventArgs e)
        {
            // Always copies the "0.00" form, for example 5 gives "5.00"; the same handler is wired
            // to the table, both labels and the button.
            Clipboard.SetText($"{Controller.TotalRedemptionValue:0.00}");
            ReFocusNextButton?.Invoke(null, null);
        }

        private class MyRenderer : ToolStripProfessionalRenderer
        {
            public MyRenderer() : base(new MyColors())
            {
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                // Selected items get white text to stand out against the blue selection color set
                // in MyColors.
                if (e.Item.Selected)
                {
                    e.TextColor = Color.White;
                }

                base.OnRenderItemText(e);
            }
        }

        private class MyColors : ProfessionalColorTable
        {
            /// <summary>
            /// Alpha 0 makes these borders fully transparent.
            /// </summary>
            public override Color MenuBorder { get { return Color.FromArgb(0, 255, 255, 255); } }
            public override Color MenuItemBorder { get { return Color.FromArgb(0, 255, 255, 255); } }
            public override Color MenuItemSelected { get { return LoyaltyUtil.FMBlue; } }
            public override Color MenuItemSelectedGradientBegin { get { return LoyaltyUtil.FMBlue; } }
            public override Color MenuItemSelectedGradientEnd { get { return LoyaltyUtil.FMBlue; } }
        }
        #endregion Methods
    }
}
