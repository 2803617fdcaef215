/*
 * Identifies a contact by pairing a FolderID with a contact ID string, which is mirrored into the
 * inherited m_strGenericID. GetUniqueID joins the folder's unique ID and the contact ID with an
 * underscore, and GetContactIDObject parses that form back into a new instance.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class ContactID : GenericItemID
    {
        public string strContactID;
        public ContactID()
            : base()
        {
        }
        public ContactID(ContactID p_objContactID)
            : base()
        {
            this.m_objFolderID = new FolderID(p_objContactID.m_objFolderID);
            this.m_objFolderID.m_FolderType = p_objContactID.m_objFolderID.m_FolderType;
            this.m_strGenericID = strContactID = p_objContactID.strContactID;
        }

        public ContactID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strContactID)
            : base()
        {
            this.m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            // The folder type defaults to contact here, and the five-argument overload lets the
            // caller choose another type.
            this.m_objFolderID.m_FolderType = (int) FolderType.IPF_CONTACT;
            this.m_strGenericID = strContactID = p_strContactID;
        }

        public ContactID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strContactID, FolderType p_objFolderType)
            : base()
        {
            this.m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            this.m_objFolderID.m_FolderType = (int) p_objFolderType;
            this.m_strGenericID = strContactID = p_strContactID;
        }

        public string GetUniqueID()
        {
            return this.m_objFolderID.GetUniqueFolderID() + "_" + this.strContactID;
        }

        public static ContactID GetContactIDObject(string p_strUniqueID)
        {
            ContactID objContactID = null;
            char chrSplit = '_';
            string strFolderID = string.Empty;
            var seperators = new Char[] { chrSplit };
            // A null input throws here, because Contains is called on it.
            if (p_strUniqueID.Contains(chrSplit.ToString()))
            {
                var arrTemp = p_strUniqueID.Split(seperators);
                // Exactly five parts are required, so a contact ID that contains an underscore
                // makes the parse return null. On success, the text before the last underscore
                // becomes the folder and the final part becomes the contact ID.
                if (arrTemp.Length == 5)
                {
                    objContactID = new ContactID();
                    strFolderID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(chrSplit));
                    objContactID.m_objFolderID = FolderID.GetFolderObject(strFolderID);
                    objContactID.m_strGenericID = objContactID.strContactID = arrTemp[arrTemp.Length - 1];
                }
            }
            return objContactID;
        }
    }
}
