using System;
using TORTEZA.SysMessagingItems;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// This classs represents ItemID of a Mail.It is derivred from <c>GenericItemID</c> clas, and hence contains the members of the base class.
    /// It has the following members in addition to those in the base class
    /// 1. <c>m_strMailID</c> , its mail ID
    /// </summary>
    [Serializable]
    public class MailID : GenericItemID
    {
        /// <summary>
        /// Mail ID
        /// </summary>
        public string m_strMailID;

        /// <summary>
        /// Default constructor
        /// </summary>
        public MailID()
        {
            // do nothing
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="p_objMailID">MailID whose value is to be copied</param>
        public MailID( MailID p_objMailID )
        {
            // The source, its folder ID and that folder's mailbox ID must all be non-null. The
            // lines below then take the mailbox ID, folder ID and folder type from the source.
            m_objFolderID = new FolderID(p_objMailID.m_objFolderID.m_objMailboxId.m_strReaderID, p_objMailID.m_strMailID, p_objMailID.m_objFolderID.m_strFolderID);
            // This shares the source's MailboxID reference, so both MailIDs point at one mailbox
            // ID object, and changing its fields affects both.
            m_objFolderID.m_objMailboxId = p_objMailID.m_objFolderID.m_objMailboxId;
            m_objFolderID.m_strFolderID = p_objMailID.m_objFolderID.m_strFolderID;
            m_objFolderID.m_FolderType = p_objMailID.m_objFolderID.m_FolderType;
            // m_strGenericID is kept equal to m_strMailID in every constructor and in parsing.
            m_strGenericID = m_strMailID = p_objMailID.m_strMailID;
        }

        /// <summary>
        /// Construcor for MailID
        /// </summary>
        /// <param name="p_strReaderID">ReaderID of the mailbox in which this mail resides</param>
        /// <param name="p_strMailboxID">MailboxID of the mailbox in which this mail resides</param>
        /// <param name="p_strFolderID">FolderID of the folder in which this mail resides</param>
        /// <param name="p_strMailID">ID of the mail</param>
        public MailID( string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strMailID)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            // Without an explicit folder type, the mail is treated as residing in a mailbox
            // folder.
            m_objFolderID.m_FolderType = (int) FolderType.E_MAILBOX_FOLDER;
            m_strGenericID = m_strMailID = p_strMailID;
        }

        /// <summary>
        /// Construcor for MailID
        /// </summary>
        /// <param name="p_strReaderID">ReaderID of the mailbox in which this mail resides</param>
        /// <param name="p_strMailboxID">MailboxID of the mailbox in which this mail resides</param>
        /// <param name="p_strFolderID">FolderID of the folder in which this mail resides</param>
        /// <param name="p_strMailID">ID of the mail</param>
        /// <param name="p_objFolderType">Type of the folder in which this mail resides</param>
        public MailID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strMailID, FolderType p_objFolderType )
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int) p_objFolderType;
            m_strGenericID = m_strMailID = p_strMailID;
        }

        /// <summary>
        /// Equals Method
        /// </summary>
        /// <param name="obj">Object to be compared</param>
        /// <returns>True/False</returns>
        public override bool Equals(object obj)
        {
            // The exact MailID type is required, so an instance of a derived class never compares
            // equal to a MailID.
            if (obj == null || obj.GetType() != typeof(MailID))
            {
                return false;
            }

            MailID objMailID = (MailID)obj;

            // This throws if this folder ID or the other mail ID is null. The mail ID comparison
            // is ordinal and case-sensitive.
            if ((this.m_objFolderID.Equals(objMailID.m_objFolderID)) && (objMailID.m_strMailID.Equals(m_strMailID)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This method returns a text containing the unique folder ID and m_strMailID seperated by a _
        /// </summary>
        /// <returns>A MailID presentable in a formatted string manner</returns>
        public string GetUniqueID()
        {
            // The mail ID follows the last underscore, and GetMailIDObject relies on that to split
            // it back off.
            return this.m_objFolderID.GetUniqueFolderID() + "_" + m_strMailID;
        }

        /// <summary>
        /// This method parses a string returns back an object of MailID type
        /// </summary>
        /// <param name="p_strUniqueID">unqiue id of the Mail, in the form of A_B_C_D_E</param>
        /// <returns>MailID object</returns>
        public static MailID GetMailIDObject(string p_strUniqueID)
        {
            MailID objMailID = null;
            char cSeparator = '_';
            string strUniqueFolderID = string.Empty;

            // A null input throws here, and input without an underscore yields null.
            if (p_strUniqueID.Contains(cSeparator.ToString()))
            {
                string[] values = p_strUniqueID.Split(new char[] { cSeparator });
                // Any other part count returns null, so no component may itself contain an
                // underscore. For "r_m_f_t_42" the folder part is "r_m_f_t" and the mail ID is
                // "42".
                if (values.Length == 5)
                {
                    objMailID = new MailID();
                    // Everything before the last underscore, which is the first four parts, goes
                    // to FolderID parsing.
                    strUniqueFolderID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(cSeparator));
                    objMailID.m_objFolderID = FolderID.GetFolderObject(strUniqueFolderID);
                    objMailID.m_strGenericID = objMailID.m_strMailID = values[values.Length - 1];
                }
            }

            return objMailID;
        }
    }
}
