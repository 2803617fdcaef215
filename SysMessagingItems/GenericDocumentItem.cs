/*
 * Serializable abstract base that adds document metadata to GenericEntity: byte sizes, folder
 * path, name, timestamps and a DocumentType, all in plain read/write properties. Subclasses supply
 * Clone, which receives an untyped source and returns a bool.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
	[Serializable]
	public abstract class GenericDocumentItem : GenericEntity
	{
		private long m_Size;
		private long m_SizeOnDisk;
		private string m_FolderPath;

		private string m_Name;
		private string m_Created;
		private string m_Modified;
		private string m_LastOpened;	
	
		private DocumentType m_documentType;

		public long Size{get{return(m_Size);}set{m_Size = value;}}
		public long SizeOnDisk{get{return(m_SizeOnDisk);}set{m_SizeOnDisk = value;}}
		public string FolderPath{get{return(m_FolderPath);}set{m_FolderPath = value;}}
		/// <summary>
		/// Created, Modified and LastOpened are stored as strings, and no date format is parsed or
		/// enforced here.
		/// </summary>
		public string Created{get{return(m_Created);}set{m_Created = value;}}
		public string Modified{get{return(m_Modified);}set{m_Modified = value;}}
		public string LastOpened{get{return(m_LastOpened);}set{m_LastOpened = value;}}
		public string Name{get{return(m_Name);}set{m_Name = value;}}
		public DocumentType Type {get{return(m_documentType);}set{m_documentType = value;}}

		public abstract bool Clone(object source);
	}
}
