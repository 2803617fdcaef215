using System;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// All four contact values start as empty strings.
    /// </summary>
    [Serializable]
    public class CustodianDetails
    {
        private string m_Name;
        private string m_Address;
        private string m_EmailAddress;
        private string m_PhoneNumber;


        /// <summary>
        /// The setters store whatever they get, null included, so the empty defaults hold only
        /// until a caller assigns null.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Address
        {
            get { return m_Address; }
            set { m_Address = value; }
        }

        public string EmailAddress
        {
            get { return m_EmailAddress; }
            set { m_EmailAddress = value; }
        }

        public string PhoneNumber
        {
            get { return m_PhoneNumber; }
            set { m_PhoneNumber = value; }
        }

        public CustodianDetails()
        {
            m_Name = string.Empty;
            m_Address = string.Empty;
            m_EmailAddress = string.Empty;
            m_PhoneNumber = string.Empty;
        }
    }

}
