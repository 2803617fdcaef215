using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Represents a Mailbox
    /// </summary>
    [Serializable]
    public class Mailbox
    {
        public string m_strMailboxName;
        public MailboxID m_objMailboxID;
        /// <summary>
        /// This stays false in both constructors unless set afterwards.
        /// </summary>
        public bool m_isPublicStore = false;
        

        /// <summary>
        /// Standard constructor
        /// </summary>
        public Mailbox()
        {
            // Only the name is set, so m_objMailboxID stays null.
            m_strMailboxName = string.Empty;
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="p_objMailboxID">Mailbox ID</param>
        /// <param name="p_strMailboxName">Display name of a Mailbox</param>
        public Mailbox(MailboxID p_objMailboxID, string p_strMailboxName)
        {
            m_objMailboxID = p_objMailboxID;
            m_strMailboxName = p_strMailboxName;
        }
       }
}
