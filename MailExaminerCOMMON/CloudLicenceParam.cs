using System;
using System.Collections.Generic;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// All licence values, counts and dates included, are plain strings, so nothing here parses or
    /// checks them.
    /// </summary>
    [Serializable]
    public class CloudLicenceParam
    {
        public string OrderNo;
        public string CustomerID;
        public string CustomerName;
        public string CustomerCity;
        public string CustomerCountry;
        public string CustomerDomain;
        public string CustomerOrgnization;
        public string CustomerEmailID;
        public string NumberOfLic;
        public string LicID;
        public string LicStartDate;
        public string LicEndDate;
        public string LicStatus;
        public string NumberOfusedLic;
        public string CustomerContactno;
        public string ProductName;
        public string OrderLink;
        public string ProductUpdateUrl;

        public List<Registereduserparam> RegUserList;
        /// <summary>
        /// RegUserList is created here, so a new instance never holds a null list; the string
        /// fields stay null until set.
        /// </summary>
        public CloudLicenceParam() {
            this.RegUserList=new List<Registereduserparam>();
        }
    }
}
