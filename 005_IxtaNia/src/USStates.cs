/*
 * Maps two-letter codes for the US states and the District of Columbia to full names and back, for
 * use with Windows Forms combo boxes. Every public static member first builds the single private
 * instance if none exists. That constructor fills the shared static dictionary and the name array,
 * so no member reads them before they are set. StateName and StateAbbr return their input
 * unchanged when no match is found, and SelectState relies on that to show either form in a combo
 * box.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System;

namespace IxtaNia
{
    internal sealed class USStates
    {
        /// <summary>
        /// Keys are upper-case codes, and the default comparer is case-sensitive, so lookups must
        /// upper-case the key first.
        /// </summary>
        private static Dictionary<string, string> s_States;

        /// <summary>
        /// Private, so the only instance is the one the static members create on first use; it
        /// fills both static fields, and the 51-entry array size must match the number of Add
        /// calls.
        /// </summary>
        private USStates()
        {
            s_States = new Dictionary<string, string>(51);
            // 50 states and District of Columbia
            s_States.Add("AL", "Alabama");
            s_States.Add("AK", "Alaska");
            s_States.Add("AZ", "Arizona");
            s_States.Add("AR", "Arkansas");
            s_States.Add("CA", "California");
            s_States.Add("CO", "Colorado");
            s_States.Add("CT", "Connecticut");
            s_States.Add("DE", "Delaware");
            s_States.Add("DC", "District of Columbia");
            s_States.Add("FL", "Florida");
            s_States.Add("GA", "Georgia");
            s_States.Add("HI", "Hawaii");
            s_States.Add("ID", "Idaho");
            s_States.Add("IL", "Illinois");
            s_States.Add("IN", "Indiana");
            s_States.Add("IA", "Iowa");
            s_States.Add("KS", "Kansas");
            s_States.Add("KY", "Kentucky");
            s_States.Add("LA", "Louisiana");
            s_States.Add("ME", "Maine");
            s_States.Add("MD", "Maryland");
            s_States.Add("MA", "Massachusetts");
            s_States.Add("MI", "Michigan");
            s_States.Add("MN", "Minnesota");
            s_States.Add("MS", "Mississippi");
            s_States.Add("MO", "Missouri");
            s_States.Add("MT", "Montana");
            s_States.Add("NE", "Nebraska");
            s_States.Add("NV", "Nevada");
            s_States.Add("NH", "New Hampshire");
            s_States.Add("NJ", "New Jersey");
            s_States.Add("NM", "New Mexico");
            s_States.Add("NY", "New York");
            s_States.Add("NC", "North Carolina");
            s_States.Add("ND", "North Dakota");
            s_States.Add("OH", "Ohio");
            s_States.Add("OK", "Oklahoma");
            s_States.Add("OR", "Oregon");
            s_States.Add("PA", "Pennsylvania");
            s_States.Add("RI", "Rhode Island");
            s_States.Add("SC", "South Carolina");
            s_States.Add("SD", "South Dakota");
            s_States.Add("TN", "Tennessee");
            s_States.Add("TX", "Texas");
            s_States.Add("UT", "Utah");
            s_States.Add("VT", "Vermont");
            s_States.Add("VA", "Virginia");
            s_States.Add("WA", "Washington");
            s_States.Add("WV", "West Virginia");
            s_States.Add("WI", "Wisconsin");
            s_States.Add("WY", "Wyoming");

            s_StateNames = new string[51];
            s_States.Values.CopyTo(s_StateNames, 0);
        }


        /// <summary>
        /// Full names copied from the dictionary values, 51 entries, handed out by StateNames.
        /// </summary>
        private static string[] s_StateNames;

        public static string[] StateNames
        {
            get
            {
                if (s_instance == null)
                {
                    s_instance = new USStates();
                }

                return s_StateNames;
            }
        }

        /// <summary>
        /// Upper-cases the argument before the lookup, so "ca" gives "California", while an unknown
        /// code such as "XX" comes back unchanged.
        /// </summary>
        public static string StateName(string sStateAbbr)
        {
            if (s_instance == null)
            {
                s_instance = new USStates();
            }

            string key = sStateAbbr.ToUpper();
            return s_States.ContainsKey(key) ? s_States[key] : sStateAbbr;
        }       

        /// <summary>
        /// Compares names exactly, case included, by walking every entry: "Texas" gives "TX",
        /// "texas" is returned as is, and null or empty gives String.Empty.
        /// </summary>
        public static string StateAbbr(string sStateName)
        {
            if (s_instance == null)
            {
                s_instance = new USStates();
            }
            string strAbbr = String.Empty;
            if (!string.IsNullOrEmpty(sStateName))
            {
                strAbbr = sStateName;

                foreach (KeyValuePair<string, string> state in s_States)
                {
                    if (state.Value == sStateName)
                    {
                        strAbbr = state.Key;
                        break;
                    }
                }
            }
            return strAbbr;
        }

        /// <summary>
        /// A null or empty state leaves the combo text untouched; otherwise a code is shown as its
        /// full name, and any other text passes through StateName unchanged.
        /// </summary>
        public static void SelectState(ComboBox cmb, string state)
        {
            if (!String.IsNullOrEmpty(state))
            {
                cmb.Text = StateName(state);
            }
        }

        /// <summary>
        /// Only ever tested against null, as the sign that the static tables have been filled.
        /// </summary>
        private static USStates s_instance = null;
    }
}
