using System.Collections.Generic;
using System.Windows.Forms;

namespace IxtaNia.NorleTra
{
    /// <summary>
    /// Shared helper that fills and selects promo combo boxes for several dialogs.
    /// </summary>
    class PromoComboBox
    {
        /// <summary>
        /// This method is used to Populate the Promo ComboBox on various other SecurePost Applications
        /// </summary>
        /// <param name="amount">The Transaction amount</param>
        /// <param name="comboBox">The reference to the Combobox control</param>
        /// <param name="promoCodes">The Promocodes to Populate in Combobox</param>
        /// <param name="strSelectedPromo">The Promocode to be selected</param>
        public static void PopulatePromoComboBox(decimal amount, ComboBox comboBox, List<CardIdInfo.PromoCode> promoCodes, string strSelectedPromo)
        {
            foreach (CardIdInfo.PromoCode p in promoCodes)
            {
                string description = p.Description;
                // Minimum is rounded to whole dollars, e.g. Amount 249.6 gives "($250 min)".
                if (p.Amount >= 1)
                {
                    description += "($" + p.Amount.ToString("0") + " min)";
                }

				// Skipped: code "0112" when DisableTerms12 is set, and codes with zero minimum
				// when the amount is 199 or more.
				if (QuataTra.Parameters.DisableTerms12 && p.Code == "0112")
				{
				    // Added parameter to exclude payment terms
				}
				else if (amount >= 199 && p.Amount == 0)
					{
					// Do not allow 0% amStaff promo codes to be added on transactions greater than $198.99
				}
				else
				{
					// Key is the code plus the first character of the description, e.g. "0112" and
					// "12 months" give "01121". An empty description with a minimum below 1 throws
					// here.
					ComboBoxKeyValuePair<string, string> kvp = new ComboBoxKeyValuePair<string, string>(p.Code + description[0], description);
					comboBox.Items.Add(kvp);
				}
            }

            if (!string.IsNullOrEmpty(strSelectedPromo))
            {
                PromoComboBox.SelectPromoComboBoxCode(comboBox, strSelectedPromo);
            }
        }

        /// <summary>
        /// This method is used to select the item in the Promo ComboBox on various other SecurePost Applications
        /// </summary>
        /// <param name="comboBox">The reference to the Promo Combobox control</param>
        /// <param name="strSelPromoCode">The Promocode to be selected</param>
        public static void SelectPromoComboBoxCode(ComboBox comboBox, string strSelPromoCode)
        {
            ComboBoxKeyValuePair<string, string> comboBoxKeyValuePair;
            string key;
            if (!string.IsNullOrEmpty(strSelPromoCode))
            {
                // strTemp equals the requested code, so the match is on key or on display text;
                // the first match wins.
                string strTemp = strSelPromoCode;
                foreach (object item in comboBox.Items)
                {
                    comboBoxKeyValuePair = (ComboBoxKeyValuePair<string, string>)item;
                    key = comboBoxKeyValuePair.Key;
                    if (key == strSelPromoCode || key == strTemp || comboBoxKeyValuePair.Value == strSelPromoCode)
                    {
                        comboBox.SelectedItem = item;
                        break;
                    }
                }
            }
        }
    }
}
