/*
 * Holds one credit application as plain public strings. The report's XML fills it one element at a
 * time, and it is then read to build a grid row; any element that is absent stays null.
 */
using System;
using System.Windows.Forms;
using IxtaNia.com.talmetro.trans;

namespace IxtaNia
{
    /// <summary>
    /// Dummy class to hold Credit Application detail info
    /// </summary>
    class CreditAppDetail
    {
        public String accountName;
        public String resposne;
        public String message;
        public String confirmationNum;
        public String date;
        public String createdBy;
        public String authnet;
        public String address;
        public String address2;
        public String city;
        public String state;
        public String zip;
        public String last4;
    }
}
