/*
 * Describes one mailbox folder: its names, parent ID, path and type, plus a FolderID that alone
 * decides equality. The three constructors fill different subsets of these fields, and Clone
 * copies another folder's state into this one field by field.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
	[Serializable]
	public class Folder
	{
		public string		m_strMailboxName;
		public string		m_strFolderName;
		public string		m_parentFolderID;
		public string       m_folderPath;
		public FolderID		m_objFolderID;
		public FolderType	m_FolderType;
		public object		m_FolderReaderProp;
		public bool			m_isSystemFolder;
		/// <summary>
		/// Starts at -1 in every constructor, not 0, and Clone does not copy it.
		/// </summary>
		private int m_FolderItemCount;
		private ProeprtyData m_PropertyData;

		public ProeprtyData Propertydata {get { return m_PropertyData; } set { m_PropertyData = value; }}
		public Folder()										
		{
			m_FolderItemCount	= -1;
			m_strMailboxName    = string.Empty;
			m_strFolderName     = string.Empty;
			m_parentFolderID	= string.Empty;
			m_FolderReaderProp  = null;
		}
		public Folder(FolderID p_objFolderID, string p_strMailboxName, string p_parentFolderID, string p_strFolderName)		
		{
			m_FolderItemCount	= -1;
			m_objFolderID		= p_objFolderID;
			m_strMailboxName	= p_strMailboxName;
			m_parentFolderID	= p_parentFolderID;
			m_strFolderName		= p_strFolderName;
		}

		public Folder(FolderID p_objFolderID, string p_strMailboxName, string p_parentFolderID, string p_strFolderName, bool p_isSystemFolder)		
		{
			m_FolderItemCount = -1;
			m_objFolderID = p_objFolderID;
			m_strMailboxName = p_strMailboxName;
			m_parentFolderID = p_parentFolderID;
			m_strFolderName = p_strFolderName;
			m_isSystemFolder = p_isSystemFolder;
		}

		/// <summary>
		/// Two folders are equal when their FolderID objects compare equal through FolderID.Equals;
		/// names, path and type play no part. Two folders built by the default constructor both
		/// hold a null FolderID, so object.Equals treats them as equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is Folder)
			{
				Folder p_objOther = obj as Folder;
				if (object.Equals(m_objFolderID, p_objOther.m_objFolderID))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Copies the source's fields into this instance and returns true. A null source returns
		/// false, and a non-Folder source throws at the cast. The FolderID reference is shared with
		/// the source, and item count and property data keep their current values.
		/// </summary>
		public bool Clone(object source)
		{
			try
			{
				Folder objOther = (Folder)source;
				if (objOther == null)
					return false;
				m_strMailboxName = objOther.m_strMailboxName;
				m_strFolderName = objOther.m_strFolderName;
				m_parentFolderID = objOther.m_parentFolderID;
				m_folderPath = objOther.m_folderPath;
				m_objFolderID = objOther.m_objFolderID;	
				m_FolderType = objOther.m_FolderType;
				m_isSystemFolder = objOther.m_isSystemFolder;
				m_FolderReaderProp = objOther.m_FolderReaderProp;
				return true;
			}
			catch (Exception exc)
			{
				throw exc;
			}
		}
		public int FolderItemCount
		{
			get { return this.m_FolderItemCount; }
			set { this.m_FolderItemCount = value; }
		}
	}//End of class Folder
} // End of namespace
