/*
 * Shows a fixed-size loyalty summary dialog for one order, filled from public fields the caller
 * assigns after construction and before the form loads. On Load, the header labels and a new
 * MockSummaryPanel are built from those fields, and the panel's ReFocusFinishButton event moves
 * focus back to the Finish button. Once shown, the dialog deletes the DTO file named in the
 * constructor, and Finish closes it with an OK result.
 */
using System;
using System.Windows.Forms;
using IxtaNia.Mobile;

namespace LoyaltySummary
{
   internal partial class MockLoyaltyDlg : Form
   {
      // ** DEBUG SETTINGS **
      public bool CenterScreenParam = false; // center window in screen space will override setting to center over parent form
      public bool TopMostParam = false; // keep window on top at all times
      // ************************

      public decimal TotalRedemptionValue;
      public string AccountName, OrderNumber, Subtotal;

      public MockLoyaltyResult BalanceResult, CashOtherSaleResult, RedeemResult;

      // resources
      private readonly string LoyaltySummaryDTOFilename;

      public MockLoyaltyDlg(string dtoFilename)
      {
         LoyaltySummaryDTOFilename = dtoFilename;

         InitializeComponent();

         // Field initializers have already run here, so this check sees only the initializer
         // value.
         if (CenterScreenParam)
         {
            StartPosition = FormStartPosition.CenterScreen;
         }

         if (TopMostParam)
         {
            TopLevel = true;
            TopMost = true;
         }
      }

      private void MockSummaryPanel_ReFocusFinishButton(object sender, EventArgs e)
      {
         btnFinish.Focus();
      }

      private void LoyaltyDlg_Load(object sender, EventArgs e)
      {
         Icon = LoyaltySummary.Properties.Resources._misaRo_Favcon;

         SuspendLayout();

         // Null and empty both end up as an empty label.
         labelCustomerName.Text = (!string.IsNullOrEmpty(AccountName) ? AccountName : string.Empty);
         // M/d/yy gives an unpadded month and day and a two-digit year.
         labelDate.Text = String.Format("{0:M/d/yy}", DateTime.Today);
         labelOrderNumber.Text = (!string.IsNullOrEmpty(OrderNumber) ? OrderNumber : string.Empty);

         // populate the main summary panel
         tableLayoutPanel3.Controls.Clear();

         // Replaces the designer's placeholder panel, so reassigning these fields afterwards does
         // not update what is shown.
         MockSummaryPanel summaryPanel = new MockSummaryPanel(Subtotal, BalanceResult, RedeemResult, TotalRedemptionValue, CashOtherSaleResult);
         summaryPanel.ReFocusFinishButton += MockSummaryPanel_ReFocusFinishButton;

         tableLayoutPanel3.Controls.Add(summaryPanel);

         ResumeLayout();

         // Applied here too, as CenterScreenParam is set after construction.
         if (CenterScreenParam)
         {
            CenterToScreen();
         }

         if (TopMostParam)
         {
            TopLevel = true;
            TopMost = true;
         }
      }

      private void LoyaltyDlg_Shown(object sender, EventArgs e)
      {
         if (TopMostParam)
         {
            TopLevel = true;
            TopMost = true;
         }

         // cleanup any remaining file resources
         if (System.IO.File.Exists(LoyaltySummaryDTOFilename))
         {
            System.IO.File.Delete(LoyaltySummaryDTOFilename);
         }
      }

      private void btnFinish_Click(object sender, EventArgs e)
      {
         DialogResult = DialogResult.OK;
         Close();
      }
   }
}
