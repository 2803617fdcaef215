/*
 * Serializable base for item IDs; GetUniqueID joins the folder's unique ID, "_", and
 * m_strGenericID, so m_objFolderID must be set first.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
	[Serializable]
	public abstract class GenericItemID
	{
		public FolderID m_objFolderID;
		public string m_strGenericID;
		public string m_strUniqueGenericID;

		public string GetUniqueID()
		{
			return(m_objFolderID.GetUniqueFolderID()+"_"+m_strGenericID);
		}
	}
}
