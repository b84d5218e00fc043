namespace IxtaNia
{
    /// <summary>
    /// Basic information from card swipe
    /// </summary>
    internal struct SwipeInfo
    {
        /// <summary>
        /// As a struct, each copy is independent, so Clear on a copy leaves the original untouched.
        /// A default instance holds nulls, which the checks below treat like the empty strings
        /// Clear sets.
        /// </summary>
        public string CCNumber;
        public string CCName;
        public string ExpMo;
        public string ExpYr;

        /// <summary>
        /// Constructor
        /// </summary>
        public SwipeInfo(TrackParser t)
        {
            CCNumber = t.CCNumber;
            CCName = t.CCName;
            ExpMo = t.CCExpMo;
            ExpYr = t.CCExpYr;
        }

        /// <summary>
        /// Clear information
        /// </summary>
        public void Clear()
        {
            CCNumber = string.Empty;
            CCName = string.Empty;
            ExpMo = string.Empty;
            ExpYr = string.Empty;
        }

        /// <summary>
        /// Masks a credit card number
        /// </summary>
        /// <param name="strCCNumber">unmasked credit card number</param>
        /// <returns>masked credit card number</returns>
        public static string MaskCCNumber(string strCCNumber)
        {
            return TrackParser.MaskCCNumber(strCCNumber);
        }

        /// <summary>
        /// Determines whether the saved credit card number has changed
        /// </summary>
        /// <param name="strCCNumber">credit card number</param>
        /// <returns>true if card number changed, else false</returns>
        public bool Changed(string strCCNumber)
        {
            bool changed = false;

            // An empty saved number never counts as changed. Input equal to the masked form also
            // counts as unchanged, so passing back the masked value shown to the user does not
            // report a change.
            if (!string.IsNullOrEmpty(CCNumber))
                changed = (CCNumber != strCCNumber) && (MaskCCNumber(CCNumber) != strCCNumber);

            return changed;
        }

        /// <summary>
        /// Determines whether the saved credit card information has changed
        /// </summary>
        /// <param name="strCCNumber">credit card number</param>
        /// <param name="strCCName">credit card name</param>
        /// <param name="strExpMo">expiration month</param>
        /// <param name="strExpYr">expiration year</param>
        /// <returns>true if card number or expiration date changed, else false</returns>
        public bool Changed(string strCCNumber, string strCCName, string strExpMo, string strExpYr)
        {
            bool changed = false;

            if (!string.IsNullOrEmpty(CCNumber))
                changed = (CCNumber != strCCNumber) && (MaskCCNumber(CCNumber) != strCCNumber);

            // The number uses the same rule as the overload above. Expiry is checked separately,
            // so a change in either one reports true.
            changed = changed || ExpChanged(strExpMo, strExpYr);

            return changed;
        }

        /// <summary>
        /// Determines whether the expiration date has changed
        /// </summary>
        /// <param name="strExpMo">expiration month</param>
        /// <param name="strExpYr">expiration year</param>
        /// <returns>true if expiration date changed, else false</returns>
        public bool ExpChanged(string strExpMo, string strExpYr)
        {
            // A saved part is compared only when it is non-empty; an empty saved month or year
            // accepts any input.
            return (!string.IsNullOrEmpty(ExpMo) && ExpMo != strExpMo) ||
                   (!string.IsNullOrEmpty(ExpYr) && ExpYr != strExpYr);
        }
    }
}
