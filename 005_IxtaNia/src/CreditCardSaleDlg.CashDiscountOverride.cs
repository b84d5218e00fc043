/*
 * Handles the cash discount or surcharge override link on the credit card sale dialog, plus the
 * version label, card number edits and disposal. When an override is already active, clicking the
 * link turns it back off and reapplies the fee without asking for a PIN. Otherwise it shows a
 * warning with the rate and, on Yes, keeps asking for an override PIN until verification succeeds
 * or the user cancels. The two override flags are set only after a successful PIN check.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia
{
	internal partial class CreditCardSaleDlg : Form
	{
		private async void linkOcdOverride_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Determine if the task should be the surcharge or cash discount
			// This will effectively only shift how the Yes/No confirmations are handled
			Decimal surcharge = new Decimal();

			if (_overrideOptCashDiscount)
			{
				_clickedOptCashDiscOverride = false;
				_overrideOptCashDiscount = false;

				if (IsSurchargeFeeApplicable(_surchargeFeeKeyed || IsSurchargeTokenIssue))
				{
					ToggleVantivServiceFeeRate(surcharge, _surchargeFeeKeyed || IsSurchargeTokenIssue);

					// The fee is recalculated here only when the reader is neither a Telium USB
					// nor a Tetra device.
					if (!m_CardReaderMgr.IsIngenicoTeliumUSB && !m_CardReaderMgr.IsIngenicoTeliumTetra)
						CalcVantivServiceFee(_surchargeFeeKeyed || IsSurchargeTokenIssue);
				}
				else
					ToggleOptCashDiscount();
			}
			else
			{
				String ocd = Decimal.Round(DalvoNo.Settings.OptCashDiscount * 100, 2).ToString();
				String msg = "This overrides the " + ocd + "% cash discount to your customer.\r\n\r\nBy continuing, you agree that you will incur the " + ocd + "% charge.\r\n\r\nAre you sure you want to proceed?";
				String title = "Cash Discount Override";

				if (IsSurchargeFeeApplicable(_surchargeFeeKeyed || IsSurchargeTokenIssue))
				{
					// Rewords the warning to name the surcharge fee and its rate, and keeps
					// SurchargeFee so the toggle after a valid PIN uses it.
					msg = msg.Replace("cash discount", "surcharge fee").Replace(ocd, Decimal.Round(DalvoNo.Settings.ServiceFeeRate * 100, 2).ToString());
                    title = "Surcharge Fee Override";
					surcharge = SurchargeFee;
				}

				// Choosing No or Cancel leaves both override flags unchanged.
				if (MessageBox.Show(this, msg, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					String err = null;	// reset error

					// Ask for pin until correct pin
					VerificationHandler verificationHandler = new VerificationHandler(new SecurePostUIResult());

					do {
						CodeEntryDlg codeDlg = new CodeEntryDlg("Enter Overrride PIN", "Override PIN: ", "Please enter override PIN.", "PIN cannot be empty");

						codeDlg.ShowDialog();
						// Clearing err on each pass ends the loop if the dialog returns no code.
						err = null;

						if (!String.IsNullOrEmpty(codeDlg.Code))
						{
							if (IsSurchargeFeeApplicable(_surchargeFeeKeyed || IsSurchargeTokenIssue))
								err = await verificationHandler.CheckServiceFeeOverride(codeDlg.Code);
							else
								err = await verificationHandler.CheckCashDiscountOverride(codeDlg.Code);

							// An empty err means the PIN was accepted; otherwise Retry keeps err
							// set and asks again, while Cancel clears it and leaves the loop.
							if (String.IsNullOrEmpty(err))
							{
								_clickedOptCashDiscOverride = true;
								_overrideOptCashDiscount = true;

								// Which toggle runs depends on the SupportsSurchargeFee setting,
								// not on the applicability check above.
								if (DalvoNo.Settings.SupportsSurchargeFee)
									ToggleVantivServiceFeeRate(surcharge, _surchargeFeeKeyed || IsSurchargeTokenIssue);
								else
									ToggleOptCashDiscount();
							}
							else
							if (MessageBox.Show(this, err, "PIN Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
								err = null;
						}
					} while(!String.IsNullOrEmpty(err));
				}
			}
		}

		private void lblVersion_Click(Object sender, EventArgs e)
		{
			AboutBox about = new AboutBox();

			about.ShowDialog(this);
		}

		private void txtCCNumber_TextChanged(object sender, EventArgs e)
		{
			// Any change to the card number clears the promo confirmation.
			_lorvalinPromoConfirmed = false;
			// Always recalced whenever the card number changes
			CalcVantivServiceFee(IsSurchargeToken || _surchargeFeeKeyed || IsSurchargeTokenIssue);
		}

		protected override void Dispose(Boolean disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
