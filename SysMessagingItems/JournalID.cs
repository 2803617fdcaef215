/*
 * Identifies a journal item as a FolderID plus a journal ID string, copied into the inherited
 * m_strGenericID. GetUniqueID appends the journal ID to the unique folder ID, giving a five-part
 * string that GetJournalIDObject parses back.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class JournalID : GenericItemID
    {
		public string strJournalID;
		public JournalID()											  
		{
		}
		/// <summary>
		/// Copy constructor: it duplicates the folder ID through the FolderID copy constructor, so
		/// the copy does not share it.
		/// </summary>
		public JournalID(JournalID p_objJournalID)					  
		{
			m_objFolderID = new FolderID(p_objJournalID.m_objFolderID);
			m_objFolderID.m_FolderType = p_objJournalID.m_objFolderID.m_FolderType;
			strJournalID  = p_objJournalID.strJournalID;
			m_strGenericID = strJournalID;
		}
		/// <summary>
		/// Forces the folder type to Journal, whereas the five-argument overload uses the type it
		/// is given.
		/// </summary>
		public JournalID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strJournalID)
		{
			m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
			m_objFolderID.m_FolderType = (int)FolderType.Journal;
			strJournalID =	p_strJournalID;
			m_strGenericID = strJournalID;
		}
		public JournalID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strJournalID, FolderType p_objFolderType)
		{
			m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
			m_objFolderID.m_FolderType = (int)p_objFolderType;
			strJournalID =	p_strJournalID;
			m_strGenericID = strJournalID;
		}
		/// <summary>
		/// For example, folder "r_m_f_2" and journal ID "j" give "r_m_f_2_j".
		/// </summary>
		public string GetUniqueID()
		{
			return m_objFolderID.GetUniqueFolderID()+"_"+strJournalID;
		}
		/// <summary>
		/// Splits on '_' and accepts exactly five parts, returning null for anything else.
		/// FolderID.GetFolderObject rebuilds the folder from the first four parts, and the last
		/// part becomes both strJournalID and m_strGenericID. The folder type is not checked, and a
		/// null argument throws at Contains.
		/// </summary>
		public static JournalID GetJournalIDObject(string p_strUniqueID)
		{
			JournalID p_objJournalID = null;
			char p_charDelimiter = '_';
			string strfolderID = string.Empty;
			if (p_strUniqueID.Contains(p_charDelimiter.ToString()))
			{
				string[] p_arraystrUniqueId = p_strUniqueID.Split(p_charDelimiter);
				if (p_arraystrUniqueId.Length == 5)
				{
					p_objJournalID = new JournalID();
					strfolderID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(p_charDelimiter));
					p_objJournalID.m_objFolderID = FolderID.GetFolderObject(strfolderID);
					p_objJournalID.m_strGenericID = p_objJournalID.strJournalID = p_arraystrUniqueId[(p_arraystrUniqueId.Length - 1)];
				}
			}
			return p_objJournalID;
		}
    }
}
