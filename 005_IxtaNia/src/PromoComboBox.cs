/*
 * Fills a combo box with promotion items keyed by code plus the first character of the
 * description, hiding some entries depending on settings and the amount. It can preselect a
 * computed default and then an explicit choice. The explicit choice is applied last, so it
 * overrides the default when both are found.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxtaNia
{
    class PromoComboBox
    {
        public static void PopulatePromoComboBox(
            decimal amount,
            ComboBox comboBox,
            List<CardIdInfo.PromoCode> promoCodes,
            string strSelectedPromo,
            bool selectDefault = false,
            bool setDefault = false)
        {
            decimal minMinAmt = 0;
            string strDefaultMinAmtCode = string.Empty;

            foreach (CardIdInfo.PromoCode pc in promoCodes)
            {
                string strDesc = pc.Description;

                if (pc.Amount >= 1)
                {
                    // Example: an Amount of 199.00 turns "Deferred" into "Deferred ($199 min)";
                    // the "0" format shows no cents.
                    strDesc += " ($" + pc.Amount.ToString("0") + " min)";
                }

                // Don't show 12M promotions when the flag is set
                if (DalvoNo.Settings.DisableTwelveMonths && (pc.Code == "0112" || pc.Code == "0412"))
                {
                    continue;
                }

                // Only show promotions without a minimum amount if amount is less than $199.00
                if (amount >= 199 && pc.Amount == 0 && !setDefault)
                {
                    // With setDefault, promotions with no minimum stay listed at any amount.
                    continue;
                }

                // Key example: code "A1" with description "Deferred" gives "A1D".
                // SelectDefaultPromoComboBoxCode matches on exactly this key.
                ComboBoxKeyValuePair<string, string> comboBoxItem = new ComboBoxKeyValuePair<string, string>(pc.Code + strDesc[0].ToString(), strDesc);
                comboBox.Items.Add(comboBoxItem);

                // Track the promotion with the highest minimum below the amount as the default.
                if (amount > pc.Amount && (pc.Amount > minMinAmt || (setDefault && string.IsNullOrEmpty(strDefaultMinAmtCode))))
                {
                    // Example: amount 500 with minimums 0, 199 and 299 and setDefault true picks 0
                    // first only because no default exists yet, then 199, then 299. Without
                    // setDefault, a zero-minimum promotion never becomes the default because 0 > 0
                    // fails. A minimum equal to the amount never qualifies.
                    minMinAmt = pc.Amount;
                    strDefaultMinAmtCode = pc.Code + strDesc[0].ToString();
                }
            }

            if (selectDefault)
            {
                SelectDefaultPromoComboBoxCode(comboBox, strDefaultMinAmtCode);
            }

            if (!string.IsNullOrEmpty(strSelectedPromo))
            {
                SelectPromoComboBoxCode(comboBox, strSelectedPromo);
            }
        }

        public static void SelectPromoComboBoxCode(ComboBox comboBox, string strSelPromoCode)
        {
            if (!string.IsNullOrEmpty(strSelPromoCode))
            {
                string promoCodeStr = strSelPromoCode;

                foreach (ComboBoxKeyValuePair<string, string> pair in comboBox.Items)
                {
                    // Matches either the item key or its displayed text. The first match wins.
                    if (pair.Key == strSelPromoCode || pair.Key == promoCodeStr || pair.Value == strSelPromoCode)
                    {
                        comboBox.SelectedItem = pair;
                        break;
                    }
                }
            }
        }

        public static void SelectDefaultPromoComboBoxCode(ComboBox comboBox, string strSelPromoCode)
        {
            if (!string.IsNullOrEmpty(strSelPromoCode))
            {
                foreach (ComboBoxKeyValuePair<string, string> pair in comboBox.Items)
                {
                    if (pair.Key == strSelPromoCode)
                    {
                        comboBox.SelectedItem = pair;
                        break;
                    }
                }
            }
        }
    }
}
