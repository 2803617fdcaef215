using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Collections.Generic;
namespace TORTEZA.SysMessagingItems
{
	[Serializable]	
	public abstract class GenericMessageItem : GenericEntity, IDisposable
	{
		#region Member Variables and Enum
		protected long				 	m_msgID;
		//store information about the message attachment rows in the database
		protected DataTable			 	m_msgAttachments;
		//store information about the message recipient rows in the database
		protected DataTable				m_msgRecipients;
		//Extract the IPM(Inter-Personal Message) with additional classes in a string and store
		//as a part of the replica message
		protected string				m_IPMClass;
		public bool					    m_IsDeleted;
		//Arraylist to store attachment objects
		protected ArrayList				m_Attachments;
		//Arraylist to store recipient objects
		protected ArrayList				m_Recipients;
		public	Hashtable				m_objCustomPropertiesHash;
		public Dictionary<string, int>	m_objCustomPropertiesDataType;
		public IPMClassType				m_objIPMClassType;
		public int						AttachmentCount;
		public double					m_ItemSize;
		private object m_ExtraMailProperties;
		#endregion

		#region Properties Definition		
		public object ExtraMailProperties
		{
			get { return this.m_ExtraMailProperties; }
			set { this.m_ExtraMailProperties = value; }
		}
		
		public string IPMClass
		{
			get { return m_IPMClass;}
			set { m_IPMClass = value;}
		}
	
		public bool IsDeleted
		{
			get { return m_IsDeleted; }
			set { m_IsDeleted = value; }
		}

		public ArrayList Attachments
		{
			get { return m_Attachments; }
			set { m_Attachments = value; }
		}

		public ArrayList Recipients
		{
			get { return m_Recipients; }
			set { m_Recipients = value; }
		}
		#endregion

		#region Member Function Definitions
		private string m_strSourceFilePath;
		private string m_absolutePath;
		private string m_OriginalName;

		/// <summary>
		/// Both paths start empty rather than null, so FileName reads as empty until a path is set;
		/// SourceFilePath has no default.
		/// </summary>
		protected GenericMessageItem()
		{
			m_absolutePath = string.Empty;
			m_OriginalName = string.Empty;
		}

		public abstract bool Clone(object source);

		public string SourceFilePath
		{
			get { return m_strSourceFilePath; }
			set { m_strSourceFilePath = value; }
		}
		public string AbsoluteFilePath
		{
			get { return m_absolutePath; }
			set
			{
				m_absolutePath = value;
				try
				{
					// Path.GetFileName returns null for null input. If it throws on a malformed
					// path, FileName keeps its earlier value while the absolute path is still
					// stored.
					m_OriginalName = Path.GetFileName(value);
				}
				catch (Exception)
				{
					
				}
			}
		}
		public string FileName
		{
			get { return m_OriginalName; }
			set
			{
				// Setting this does not touch AbsoluteFilePath, and a later AbsoluteFilePath
				// assignment overwrites it.
				m_OriginalName =value;
			}
		}

        public virtual void Dispose()
		{
			#region Free memory allocated to Attachment entities.
			if(Attachments != null)
			{
				for(int iCount = 0; iCount < Attachments.Count; iCount++)
				{
					// Entries that are not Attachment objects give null here and are skipped; the
					// list itself is not emptied.
					Attachment objAttachment = Attachments[iCount] as Attachment;
					if(objAttachment != null)
					{
						objAttachment.Dispose();
					}
				}
			}
			#endregion

			#region Free memory occupied by the members.	
			IPMClass     = null;	
			// Recipients are only dropped, not disposed.
			Recipients   = null;
			#endregion
		}
		#endregion
	}
	//end of GenericMessageItem
}//End of namespace TORTEZA.SysMessagingItems
