/*
 * Identifies a distribution list as a folder identifier plus a list id, and converts it to and
 * from a single underscore-joined string. Each constructor fills the inherited folder ID and keeps
 * the generic id and the list id equal. GetUniqueID joins the folder's own unique string and the
 * list id with an underscore, and GetDistributionIDObject splits such a string back into an
 * object.
 */
using System;
using System.Linq;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class DistributionListID : GenericItemID
    {
        /// <summary>
        /// distribution list unique id
        /// </summary>
        public string strDistributionListID;
        
        /// <summary>
        /// default construct
        /// </summary>
        public DistributionListID()
        {
        }
        /// <summary>
        /// create object based on the paramer asked
        /// </summary>
        /// <param name="p_objDistributionListID"></param>
        public DistributionListID(DistributionListID p_objDistributionListID)
        {
            this.m_objFolderID = new FolderID(p_objDistributionListID.m_objFolderID);
            this.m_objFolderID.m_FolderType = p_objDistributionListID.m_objFolderID.m_FolderType;
            // The chained assignment keeps the inherited generic id equal to the list id, so code
            // reading either field sees the same value.
            this.m_strGenericID = this.strDistributionListID = p_objDistributionListID.strDistributionListID;
        }
        /// <summary>
        /// Create DistributionListID based on strign parameter
        /// </summary>
        /// <param name="p_strReaderID">reader id</param>
        /// <param name="p_strMailboxID">mailbox id</param>
        /// <param name="p_strFolderID">folder id</param>
        /// <param name="p_strDistributionListID">distribution list id</param>
        public DistributionListID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strDistributionListID)
        {
            this.m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            // This overload always marks the folder as a distribution list, while the next
            // constructor lets the caller pick the folder type.
            this.m_objFolderID.m_FolderType = (int)FolderType.DistributionList;
            this.m_strGenericID = this.strDistributionListID = p_strDistributionListID;
        }
        /// <summary>
        /// Create Distribution list Id
        /// </summary>
        /// <param name="p_strReaderID"></param>
        /// <param name="p_strMailboxID"></param>
        /// <param name="p_strFolderID"></param>
        /// <param name="p_strDistributionListID"></param>
        /// <param name="p_objFolderType"></param>
        public DistributionListID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strDistributionListID, FolderType p_objFolderType)
        {
            this.m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            this.m_objFolderID.m_FolderType = (int)p_objFolderType;
            this.m_strGenericID = this.strDistributionListID = p_strDistributionListID;
        }

        public string GetUniqueID()
        {
            // The underscore here is the separator the parser below splits on, so a list id that
            // itself contains an underscore cannot be parsed back.
            return this.m_objFolderID.GetUniqueFolderID() + "_"+this.strDistributionListID;
        }

        public static DistributionListID GetDistributionIDObject(string p_strUniqueID)
        {
           DistributionListID objDistributionListID = null;
            string _delimeter = "_";
            string strFolderID = String.Empty;

            if (p_strUniqueID.Contains(_delimeter))
            {
                string[] strParameters = p_strUniqueID.Split(new char[] { _delimeter[0] });
                // Exactly five parts are required, so the folder part must hold four
                // underscore-separated pieces. For example, "a_b_c_d_e" gives folder string
                // "a_b_c_d" and list id "e". Any other count, or no underscore at all, returns
                // null.
                if (strParameters.Length == 5)
                {
                    objDistributionListID = new DistributionListID();
                    // Everything before the last underscore is handed whole to the folder parser
                    // rather than rebuilt from the split parts.
                    strFolderID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(_delimeter[0]));
                    objDistributionListID.m_objFolderID = FolderID.GetFolderObject(strFolderID);
                    objDistributionListID.m_strGenericID = objDistributionListID.strDistributionListID = strParameters[strParameters.Length - 1];
                }
            }

            return objDistributionListID;
        }
    }
}
