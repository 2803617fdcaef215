using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// This class represents MailboxID...basically a combination of ReaderID and MailboxID separated by a _
    /// </summary>
    [Serializable]
    public class MailboxID
    {

        public string m_strReaderID;
        public string m_strMailboxID;
        

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public MailboxID()
        {
            // Equals throws when the instance passed to it still holds these null IDs.
            m_strReaderID = null;
            m_strMailboxID = null;
        }

        /// <summary>
        /// Overloaded Constructor
        /// </summary>
        /// <param name="p_objMailboxID">MailboxID object</param>
        public MailboxID(MailboxID p_objMailboxID)
        {
            m_strReaderID = p_objMailboxID.m_strReaderID;
            m_strMailboxID = p_objMailboxID.m_strMailboxID;
        }

        /// <summary>
        /// Overloaded Constructor
        /// </summary>
        /// <param name="p_strReaderID">Reader ID/ Connection ID in it's available form</param>
        /// <param name="p_strMailboxID">Mailbox ID in whatever form available</param>
        public MailboxID(string p_strReaderID, string p_strMailboxID)
        {
            m_strReaderID = p_strReaderID;
            m_strMailboxID = p_strMailboxID;
        }

        /// <summary>
        /// Overridden Equals method
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>true/false</returns>
        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != typeof(MailboxID))
            {
                return false;
            }

            MailboxID objMailboxID = (MailboxID)obj;

            // The comparison is ordinal and case-sensitive. It throws if the other instance's
            // mailbox ID is null, or if its reader ID is null when the mailbox IDs match.
            if ((objMailboxID.m_strMailboxID.Equals(this.m_strMailboxID)) 
                && (objMailboxID.m_strReaderID.Equals(this.m_strReaderID)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This method return a formatted string containing ReaderID and MailboxID
        /// </summary>
        /// <returns>formatted MailboxID</returns>
        public string GetUniqueID()
        {
            // Null fields become empty text, so a null reader ID gives "_m1". GetMailboxObject
            // turns that back into an empty reader ID, not null.
            return this.m_strReaderID + "_" + this.m_strMailboxID;
        }

        /// <summary>
        /// This method parses a string returns back a MailboxID object
        /// </summary>
        /// <param name="p_str">String containing ReaderID and MailboxID separated by a _</param>
        /// <returns>A MailboxID object</returns>
        public static MailboxID GetMailboxObject(string p_str)
        {
            MailboxID objMailboxID = null;

            // Null or empty input returns null instead of throwing.
            if (string.IsNullOrEmpty(p_str))
            {
                return null;
            }

            string[] str = p_str.Split(new char[] { '_' });

            // Exactly two parts are required, so "r1_m1" gives reader "r1" and mailbox "m1". Any
            // ID containing an underscore makes the string yield null.
            if (str.Length == 2)
            {
                objMailboxID = new MailboxID(str[0], str[1]);
            }

            return objMailboxID;
        }

    }
}
