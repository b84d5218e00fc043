/*
 * Reads a JSON loyalty summary whose path is the first command-line argument and shows it in a
 * Windows Forms dialog. Main deserializes the file into a LoyaltySummaryDTO, splits its flat
 * fields into three MockLoyaltyResult objects (balance lookup, cash sale, redemption) and passes
 * them, with order and display options, to MockLoyaltyDlg. Without an argument or an existing
 * file, no window is shown.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

using IxtaNia.Mobile.Loyalty;

namespace LoyaltySummary
{
	internal class MockLoyaltyResult
	{
		public bool Result;
		public decimal Amount;

		public decimal PointsBalance;
		public decimal PointsEarned;
		public decimal PointsRedeemed;

		public string MemberId;
		public string MobilePhone;

		/// <summary>
		/// Rounds to a whole number and groups thousands, so 1234.6 becomes "1,235 Points" under an
		/// en-US culture.
		/// </summary>
		public string PointsEarnedLabel => PointsEarned.ToString("#,##0 Points");
		public string PointsRedeemedLabel => PointsRedeemed.ToString("#,##0 Points");

		/// <summary>
		/// The valueEarned argument is stored in Amount; any omitted argument leaves its field null
		/// or zero.
		/// </summary>
		public MockLoyaltyResult(bool result, String memberId = null, String mobilePhone = null, decimal pointsBalance = 0, decimal pointsEarned = 0, decimal pointsRedeemed = 0, decimal valueEarned = 0)
		{
			this.Result = result;
			this.MemberId = memberId;
			this.MobilePhone = mobilePhone;
			this.PointsBalance = pointsBalance;
			this.PointsEarned = pointsEarned;
			this.PointsRedeemed = pointsRedeemed;
			Amount = valueEarned;
		}
	}

	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );

			string[] commandLineArgs = Environment.GetCommandLineArgs();
			// Index 0 holds the program's own path, so the file name is the first user argument.
			if( commandLineArgs.Length > 1 )
			{
				string fileName = commandLineArgs[1];

				LoyaltySummaryDTO loyaltyDto;
				DataContractJsonSerializer dcjs = new DataContractJsonSerializer( typeof( LoyaltySummaryDTO ) );
				if( System.IO.File.Exists( fileName ) )
				{
					using( System.IO.FileStream fs = new System.IO.FileStream( fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read ) )
					{
						// A malformed file throws here, before any dialog is created.
						loyaltyDto = (LoyaltySummaryDTO)dcjs.ReadObject( fs );
					}

					// Each result gets only the DTO fields for its step: the balance result
					// carries only identity, and the redeem result carries only balance and
					// redeemed points.
					Application.Run( new MockLoyaltyDlg( fileName ) 
					{
						AccountName = loyaltyDto.AccountName,
						OrderNumber = loyaltyDto.MerchantOrderNumber,
						Subtotal = loyaltyDto.Subtotal,
						TotalRedemptionValue = loyaltyDto.TotalRedemptionValue,
						BalanceResult = new MockLoyaltyResult(
							result: loyaltyDto.BalanceResult,
							memberId: loyaltyDto.MemberId,
							mobilePhone: loyaltyDto.MobilePhone),
						CashOtherSaleResult = new MockLoyaltyResult(
							result: loyaltyDto.CashOtherSaleResult,
							memberId: loyaltyDto.MemberId,
							mobilePhone: loyaltyDto.MobilePhone,
							pointsBalance: loyaltyDto.PointsBalance,
							pointsEarned: loyaltyDto.PointsEarned,
							valueEarned: loyaltyDto.ValueEarned),
						RedeemResult = new MockLoyaltyResult(
							result: loyaltyDto.RedeemResult,
							pointsBalance: loyaltyDto.PointsBalance,
							pointsRedeemed: loyaltyDto.PointsRedeemed),
						CenterScreenParam = loyaltyDto.CenterScreen,
						TopMostParam = loyaltyDto.TopMost,
					} );
				}
			}
		}
	}
}
