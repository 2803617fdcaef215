/*
 * Identifies a task item as a FolderID plus a task ID string, copied into the inherited
 * m_strGenericID. GetUniqueID appends the task ID to the unique folder ID, giving a five-part
 * string that GetTaskIDObject parses back.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class TaskID : GenericItemID
    {
		public string strTaskID;
		public TaskID()													
		{
		}
		/// <summary>
		/// Copy constructor: it duplicates the folder ID through the FolderID copy constructor
		/// instead of sharing it.
		/// </summary>
		public TaskID(TaskID p_objTaskID)								
		{
			m_objFolderID = new FolderID(p_objTaskID.m_objFolderID);
			m_objFolderID.m_FolderType = p_objTaskID.m_objFolderID.m_FolderType;
			strTaskID  = p_objTaskID.strTaskID;
			m_strGenericID = strTaskID;
		}
		/// <summary>
		/// Forces the folder type to Tasks, whereas the five-argument overload uses the type it is
		/// given.
		/// </summary>
		public TaskID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strTaskID)
		{
			m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
			m_objFolderID.m_FolderType = (int)FolderType.Tasks;
			strTaskID =	p_strTaskID;
			m_strGenericID = strTaskID;
		}
		public TaskID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strTaskID, FolderType p_objFolderType)
		{
			m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
			m_objFolderID.m_FolderType = (int)p_objFolderType;
			strTaskID =	p_strTaskID;
			m_strGenericID = strTaskID;
		}
		public string GetUniqueID()
		{
			return m_objFolderID.GetUniqueFolderID()+"_"+strTaskID;
		}
		/// <summary>
		/// Accepts exactly five '_'-separated parts, returning null otherwise. The first four
		/// rebuild the folder through FolderID.GetFolderObject, and the last becomes strTaskID and
		/// m_strGenericID, so "r_m_f_2_t" yields task ID "t". The folder type is not checked, and a
		/// null argument throws at Contains.
		/// </summary>
		public static TaskID GetTaskIDObject(string p_strUniqueID)
		{
			TaskID p_objTaskID = null;
			char p_charDelimiter = '_';
			string strfolderID = string.Empty;
			if(p_strUniqueID.Contains(p_charDelimiter.ToString()))
			{
				string[] p_arraystrUniqueId = p_strUniqueID.Split(p_charDelimiter);
				if(p_arraystrUniqueId.Length == 5)
				{
					p_objTaskID = new TaskID();
					strfolderID = p_strUniqueID.Substring(0,p_strUniqueID.LastIndexOf(p_charDelimiter));
					p_objTaskID.m_objFolderID     = FolderID.GetFolderObject(strfolderID);
					p_objTaskID.m_strGenericID    = p_objTaskID.strTaskID = p_arraystrUniqueId[(p_arraystrUniqueId.Length-1)];
				}
			}
			return p_objTaskID;
		}
    }
}
