using System;
using System.Linq;
using System.Text;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Summary description for DocumentID
    /// </summary>
    [Serializable]
    public class DocumentID : GenericItemID
    {
        /// <summary>
        /// document id
        /// </summary>
        public string m_strDocumentID;

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentID()
        {
        }
        /// <summary>
        /// create generic object
        /// </summary>
        /// <param name="p_objDocumentID">document object</param>
        public DocumentID(DocumentID p_objDocumentID)
        {
            // Copy constructor; the FolderID copy carries the folder type along. A null source or
            // a null folder ID throws NullReferenceException.
            this.m_objFolderID = new FolderID(p_objDocumentID.m_objFolderID);
            this.m_strGenericID = this.m_strDocumentID = p_objDocumentID.m_strDocumentID;
        }
        /// <summary>
        /// Create Document id
        /// </summary>
        /// <param name="p_strReaderID"></param>
        /// <param name="p_strMailboxID"></param>
        /// <param name="p_strFolderID"></param>
        /// <param name="p_strDocID"></param>
        public DocumentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strDocID)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            // Without a FolderType the folder is always marked Document, not FolderID's Mail
            // default.
            m_objFolderID.m_FolderType = (int)FolderType.Document;
            m_strGenericID = m_strDocumentID = p_strDocID;
        }

        public DocumentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strDocID,FolderType p_folderType)
        {
            m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            m_objFolderID.m_FolderType = (int)p_folderType;
            m_strGenericID = m_strDocumentID = p_strDocID;
        }

        /// <summary>
        /// This method is used to get unique string for the document.
        /// </summary>
        /// <returns>unique doc id</returns>
        public string GetUniqueDocumentId()
        {
            // Format is READERID_MAILBOXID_FOLDERID_FOLDERTYPE_DOCID, e.g. R1_M1_F1_10_D1. A null
            // folder ID, mailbox ID or document id throws NullReferenceException. Equals compares
            // these strings.
            System.Text.StringBuilder objUniqueIdBuilder = new System.Text.StringBuilder(this.m_objFolderID.m_objMailboxId.m_strReaderID);
            objUniqueIdBuilder.Append("_");
            objUniqueIdBuilder.Append(this.m_objFolderID.m_objMailboxId.m_strMailboxID);
            objUniqueIdBuilder.Append("_");
            objUniqueIdBuilder.Append(this.m_objFolderID.m_strFolderID);
            objUniqueIdBuilder.Append("_");
            objUniqueIdBuilder.Append(this.m_objFolderID.m_FolderType.ToString());
            objUniqueIdBuilder.Append("_");
            objUniqueIdBuilder.Append(this.m_strDocumentID.ToString());

            return objUniqueIdBuilder.ToString();
        }

        /// <summary>
        ///  This method is used to get Document ID object based on the unique id. 
        /// </summary>
        /// <param name="p_strUniqueID"></param>
        /// <returns>DocumentID object</returns>
        public static DocumentID GetDocumentIDObject(string p_strUniqueID)
        {
            // Returns null unless the string splits on '_' into exactly five parts. A null
            // argument throws.
            DocumentID objDocId = null;

            //_ = delimiter.
            char _delimeter = '_';
            if (p_strUniqueID.Contains(_delimeter.ToString()))
            {
                string[] strParameters = p_strUniqueID.Split(new char[] { _delimeter });
                if (strParameters.Length == 5)
                {
                    // The constructor sets Document, and a numeric fourth part then replaces it.
                    // For example, R1_M1_F1_2_D1 gives type 2, while a non-numeric fourth part
                    // leaves Document.
                    objDocId = new DocumentID(strParameters[0], strParameters[1], strParameters[2], strParameters[strParameters.Length - 1]);
                    int iFolderType;
                    if (int.TryParse(strParameters[3], out iFolderType))
                    {
                        objDocId.m_objFolderID.m_FolderType = iFolderType;
                    }
                }
            }

            return objDocId;
        }

        /// <summary>
        /// Two IDs are equal only when all five parts of the unique string match, so the same
        /// document id under another folder type is a different ID. A target with missing parts
        /// throws from GetUniqueDocumentId.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is DocumentID)
            {
                DocumentID objTarget = obj as DocumentID;

                //unique ID format :
                //READERID_MAILBOXID_FOLDERID_FOLDERTYPE_DOCID
                if (objTarget.GetUniqueDocumentId() == this.GetUniqueDocumentId())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// This method is used to get unique string for the document.
        /// Older convention : READERID_FOLDERID_DOCID
        /// </summary>
        /// <returns>unique doc id</returns>
        public string GetUniqueDocumentId_old()
        {
            // Leaves out mailbox and folder type, so IDs that differ only in those give the same
            // string.
            System.Text.StringBuilder objUniqueIdBuilder = new System.Text.StringBuilder(this.m_objFolderID.m_objMailboxId.m_strReaderID);
            objUniqueIdBuilder.Append("_");
            objUniqueIdBuilder.Append(this.m_objFolderID.m_strFolderID);
            objUniqueIdBuilder.Append("_");
            objUniqueIdBuilder.Append(this.m_strDocumentID.ToString());

            return objUniqueIdBuilder.ToString();
        }

        /// <summary>
        ///  This method is used to get Document ID object based on the unique id. 
        /// Older convention : READERID_FOLDERID_DOCID
        /// </summary>
        /// <param name="p_strUniqueID">unique document id string</param>
        /// <returns>DocumentID object</returns>
        public static DocumentID GetDocumentIDObject_old(string p_strUniqueID)
        {
            // Reads the three-part form. The mailbox comes back empty and the type comes back as
            // Document, so GetUniqueDocumentId on the result gives e.g. R1__F1_10_D1.
            DocumentID objDocId = null;

            //_ = delimiter.
            char _delimeter = '_';
            if (p_strUniqueID.Contains(_delimeter.ToString()))
            {
                string[] strParameters = p_strUniqueID.Split(new char[] { _delimeter });
                if (strParameters.Length == 3)
                {
                    objDocId = new DocumentID();
                    objDocId.m_objFolderID = new FolderID(strParameters[0], "", strParameters[1]);
                    objDocId.m_objFolderID.m_FolderType = (int)FolderType.Document;
                    objDocId.m_strGenericID = objDocId.m_strDocumentID = strParameters[strParameters.Length - 1];
                }
            }

            return objDocId;
        }
    }
}
