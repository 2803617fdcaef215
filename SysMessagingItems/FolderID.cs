/*
 * Identifies a folder by reader ID, mailbox ID, folder ID and an integer folder type, and converts
 * that identity to and from an underscore-joined string. GetUniqueFolderID writes four parts and
 * GetFolderObject reads four parts back. GetObjectIdAndTheType reads a five-part item string,
 * rebuilds the folder from its first four parts and picks the matching item ID subclass from the
 * folder type. Because every part is split on '_', a round trip only holds when no part contains
 * an underscore itself.
 */
using System;
using System.Text;


namespace TORTEZA.SysMessagingItems
{
	[Serializable] 
	public class FolderID
	{
		public MailboxID		m_objMailboxId;
		public string			m_strFolderID;
		public string			m_strUniqueFolderID;
		/// <summary>
		/// Holds the int value of a FolderType; constructors that take no type argument default it
		/// to Mail.
		/// </summary>
		public int		    	m_FolderType;
		public FolderID() 
		{
			m_FolderType = (int)FolderType.Mail;
		}
		/// <summary>
		/// Copy constructor: it builds a new MailboxID from the source's, so the copy does not hold
		/// the source's MailboxID object.
		/// </summary>
		public FolderID(FolderID p_objFolderID) 
		{
			m_FolderType = p_objFolderID.m_FolderType;
			m_objMailboxId = new MailboxID(p_objFolderID.m_objMailboxId);
			m_strFolderID = p_objFolderID.m_strFolderID;
			m_strUniqueFolderID = p_objFolderID.m_strUniqueFolderID;
		}
		public FolderID(string p_strReaderID, string p_strMailboxID, string p_strFolderID) 
		{
			m_FolderType = (int)FolderType.Mail;
			m_objMailboxId = new MailboxID(p_strReaderID, p_strMailboxID);
			m_strFolderID = p_strFolderID;
		}
		public FolderID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, FolderType p_objFolderType) 
		{
			m_FolderType = (int)FolderType.Mail;		
			m_objMailboxId = new MailboxID(p_strReaderID, p_strMailboxID);
			m_strFolderID = p_strFolderID;
			m_FolderType = (int)p_objFolderType;
		}

		public FolderID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strUniqueFolderID)
		{
			m_FolderType = (int)FolderType.Mail;
			m_objMailboxId = new MailboxID(p_strReaderID, p_strMailboxID);
			m_strFolderID = p_strFolderID;
			m_strUniqueFolderID = p_strUniqueFolderID;
		}
		/// <summary>
		/// Matches only an object whose runtime type is exactly FolderID, not a subclass, with an
		/// equal MailboxID and the same folder ID string. Folder type and unique folder ID are not
		/// compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null || obj.GetType() != typeof(FolderID))
				return false;
			FolderID p_objOther = (FolderID)obj;
			if (m_objMailboxId.Equals(p_objOther.m_objMailboxId) && p_objOther.m_strFolderID.Equals(m_strFolderID))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Joins reader ID, mailbox ID, folder ID and the numeric folder type with '_'. For
		/// example, reader "r", mailbox "m", folder "f" and type value 2 give "r_m_f_2".
		/// m_strUniqueFolderID is not used here.
		/// </summary>
		public string GetUniqueFolderID()
		{
			StringBuilder objBuilder = new StringBuilder(m_objMailboxId.m_strReaderID);
			objBuilder.Append("_");
			objBuilder.Append(m_objMailboxId.m_strMailboxID);
			objBuilder.Append("_");
			objBuilder.Append(m_strFolderID);
			objBuilder.Append("_");
			objBuilder.Append(m_FolderType.ToString());
			return objBuilder.ToString();
		}
		/// <summary>
		/// Parses a string in the GetUniqueFolderID form. Null or empty input returns null, and so
		/// does input that does not split into exactly four parts, such as "r_m_f" or "r_m_x_f_2".
		/// The fourth part must be an integer, or Convert.ToInt32 throws. A value that matches no
		/// case below leaves the Mail type set by the three-argument constructor.
		/// </summary>
		public static FolderID GetFolderObject(string p_str)
		{
			FolderID objFolderID = null;
			string[] arrStr = null;
			char delimiter = '_';
			int folderType = 0;
			if (string.IsNullOrEmpty(p_str))
			{
				return null;
			}
			else
			{
				arrStr = p_str.Split(delimiter);
				if (arrStr.Length == 4)
				{
					objFolderID = new FolderID(arrStr[0], arrStr[1], arrStr[2]);
					folderType = Convert.ToInt32(arrStr[3]);
					switch (folderType)
					{
						case (int)FolderType.Calender:
							objFolderID.m_FolderType = (int)FolderType.Calender;
							break;
						case (int)FolderType.Journal:
							objFolderID.m_FolderType = (int)FolderType.Journal;
							break;
						case (int)FolderType.Mail:
							objFolderID.m_FolderType = (int)FolderType.Mail;
							break;
						case (int)FolderType.Notes:
							objFolderID.m_FolderType = (int)FolderType.Notes;
							break;
						case (int)FolderType.Tasks:
							objFolderID.m_FolderType = (int)FolderType.Tasks;
							break;
						case (int)FolderType.Contact:
							objFolderID.m_FolderType = (int)FolderType.Contact;
							break;
						case (int)FolderType.DistributionList:
							objFolderID.m_FolderType = (int)FolderType.DistributionList;
							break;
						case (int)FolderType.None:
							objFolderID.m_FolderType = (int)FolderType.None;
							break;

					}
				}
			}
			return objFolderID;
		}
		/// <summary>
		/// Decodes a unique folder ID followed by an item ID. For "r_m_f_2_x", "r_m_f_2" is the
		/// folder, its last part (2) selects the item kind and "x" is the item ID. The out type
		/// starts as NOTE and the result as null, and both stay that way for input with no '_', a
		/// part count other than five, a None or unlisted type, or any exception, since all
		/// exceptions are caught.
		/// </summary>
		public static GenericItemID GetObjectIdAndTheType(string p_strUniqueID, out IPMClassType p_oItemType)
		{
			GenericItemID p_objIdentityItem = null;
			char p_charDelimiter = '_';
			string strfolderID = string.Empty;
			p_oItemType = IPMClassType.NOTE;
			try
			{
				if (p_strUniqueID.Contains(p_charDelimiter.ToString()))
				{
					string[] p_arraystrUniqueId = p_strUniqueID.Split(p_charDelimiter);
					if (p_arraystrUniqueId.Length == 5)
					{
						strfolderID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(p_charDelimiter));
						// Reads the type from the folder string's last segment, which is the
						// fourth of the five parts.
						int iFolderType = Convert.ToInt32(strfolderID.Substring(strfolderID.LastIndexOf(p_charDelimiter) + 1));
						switch (iFolderType)
						{
							case (int)FolderType.None:
								break;
							case (int)FolderType.Calender:
								p_oItemType = IPMClassType.APPOINTMENT;
								p_objIdentityItem = new AppointmentID();
								p_objIdentityItem.m_objFolderID = GetFolderObject(strfolderID);
								((AppointmentID)p_objIdentityItem).strCalendarID = p_arraystrUniqueId[(p_arraystrUniqueId.Length - 1)];
								break;
							case (int)FolderType.Journal:
								p_oItemType = IPMClassType.JOURNAL;
								p_objIdentityItem = new JournalID();
								p_objIdentityItem.m_objFolderID = GetFolderObject(strfolderID);
								((JournalID)p_objIdentityItem).strJournalID = p_arraystrUniqueId[(p_arraystrUniqueId.Length - 1)];
								break;
							case (int)FolderType.Mail:
								p_oItemType = IPMClassType.NOTE;
								p_objIdentityItem = new MailID();
								p_objIdentityItem.m_objFolderID = GetFolderObject(strfolderID);
								((MailID)p_objIdentityItem).m_strMailID = p_arraystrUniqueId[(p_arraystrUniqueId.Length - 1)];
								break;
							case (int)FolderType.Notes:
								p_oItemType = IPMClassType.STICKYNOTE;
								p_objIdentityItem = new NoteID();
								p_objIdentityItem.m_objFolderID = GetFolderObject(strfolderID);
								((NoteID)p_objIdentityItem).strNoteID = p_arraystrUniqueId[(p_arraystrUniqueId.Length - 1)];
								break;
							case (int)FolderType.Tasks:
								p_oItemType = IPMClassType.TASK;
								p_objIdentityItem = new TaskID();
								p_objIdentityItem.m_objFolderID = GetFolderObject(strfolderID);
								((TaskID)p_objIdentityItem).strTaskID = p_arraystrUniqueId[(p_arraystrUniqueId.Length - 1)];
								break;
							case (int)FolderType.Contact:
								p_oItemType = IPMClassType.CONTACT;
								p_objIdentityItem = new ContactID();
								p_objIdentityItem.m_objFolderID = GetFolderObject(strfolderID);
								((ContactID)p_objIdentityItem).strContactID = p_arraystrUniqueId[(p_arraystrUniqueId.Length - 1)];
								break;
							case (int)FolderType.DistributionList:
								p_oItemType = IPMClassType.DISTRIBUTIONLIST;
								p_objIdentityItem = new DistributionListID();
								p_objIdentityItem.m_objFolderID = GetFolderObject(strfolderID);
								((DistributionListID)p_objIdentityItem).strDistributionListID = p_arraystrUniqueId[(p_arraystrUniqueId.Length - 1)];
								break;
							default:
								break;
						}
						// Every item ID created above also carries the item part in the inherited
						// m_strGenericID.
						if (p_objIdentityItem != null) p_objIdentityItem.m_strGenericID = p_arraystrUniqueId[(p_arraystrUniqueId.Length - 1)];
					}
				}
			}
			catch (Exception)
			{
				strfolderID = null;
			}
			return p_objIdentityItem;
		}
	}//End of class FolderID
}
