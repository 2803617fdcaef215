/*
 * Describes one document as a serializable message item: its DocumentID, file name and paths,
 * size, MD5 and SHA1 strings, tag list, privilege flag, metadata, category and property data. The
 * properties pass straight through to private fields with no checks. Clone copies another
 * DocumentItem into this one, giving it its own ID, tag list and metadata objects while still
 * sharing the property data object with the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Summary description for DocumentItem
    /// </summary>
    [Serializable]
    public class DocumentItem : GenericMessageItem
    {
        /// <summary>
        /// Docuement ID
        /// </summary>
        #region variable
        private DocumentID m_docId;
        /// <summary>
        /// File Name
        /// </summary>
        private string m_DocName;
        /// <summary>
        /// document path
        /// </summary>
        private string m_DocPath;
        /// <summary>
        /// folder path
        /// </summary>
        private string m_FolderPath;
        /// <summary>
        /// File Size
        /// </summary>
        private long m_DocSize;
        /// <summary>
        /// The hash strings are only stored and copied here; nothing in this class computes or
        /// compares them.
        /// </summary>
        private string m_MD5;
        private string m_SHA1;
        /// <summary>
        /// taglist of document.
        /// </summary>
        public List<string> m_TagList;
        /// <summary>
        /// Is document mark as privilage
        /// </summary>
        private bool m_IsMarkAsPrivilage;
        /// <summary>
        ///  Meta data field object 
        /// </summary>
        private MetaDataProperties m_MetaDataProperties;
        /// <summary>
        /// Category of document
        /// </summary>
        private string m_category;
        private ProeprtyData m_PropertyData;
        #endregion

        #region Property

        public DocumentID Doc_ID
        {
            get { return m_docId; }
            set { m_docId = value; }
        }

        public string FileName
        {
            get { return m_DocName; }
            set { m_DocName = value; }
        }
        public string FolderPath
        {
            get { return m_FolderPath; }
            set { m_FolderPath = value; }
        }
        public string FilePath
        {
            get { return m_DocPath; }
            set { m_DocPath = value; }
        }
        public long FileSize
        {
            get { return m_DocSize; }
            set { m_DocSize = value; }
        }

        public string MD5
        {
            get { return m_MD5; }
            set { m_MD5 = value; }
        }
        public string SHA1
        {
            get { return m_SHA1; }
            set { m_SHA1 = value; }
        }

        /// <summary>
        /// Is mark as privilage
        /// </summary>
        public bool IsMarkAsPrivilage
        {
            get { return m_IsMarkAsPrivilage; }
            set { m_IsMarkAsPrivilage = value; }
        }
        /// <summary>
        ///  Meta data field
        /// </summary>
        public MetaDataProperties MetaData
        {
            get { return m_MetaDataProperties; }
            set { m_MetaDataProperties = value; }
        }
        /// <summary>
        /// Category
        /// </summary>
        public string Category
        {
            get { return m_category; }
            set { m_category = value; }
        }

        public ProeprtyData Propertydata
        {
            get { return m_PropertyData; }
            set { m_PropertyData = value; }
        }
        #endregion

        /// <summary>
        /// This method is used to copy value from source to current object
        /// </summary>
        /// <param name="source">source object</param>
        /// <returns>true/false</returns>
        public override bool Clone(Object source)
        {
            try
            {
                if (source is DocumentItem)
                {
                    DocumentItem _sourceObj = source as DocumentItem;
                    // The copy constructor builds a separate DocumentID, so changing one item's ID
                    // fields does not alter the other's. A source with a null Doc_ID throws here,
                    // and the method then returns false.
                    this.Doc_ID = new DocumentID(_sourceObj.Doc_ID);
                    this.FileName = _sourceObj.FileName;
                    this.FileSize = _sourceObj.FileSize;
                    this.FolderPath = _sourceObj.FolderPath;
                    this.IsDeleted = _sourceObj.IsDeleted;
                    this.m_DocName = _sourceObj.m_DocName;
                    this.m_DocPath = _sourceObj.m_DocPath;
                    this.m_objIPMClassType = _sourceObj.m_objIPMClassType;
                    this.m_MD5 = _sourceObj.m_MD5;
                    this.m_SHA1 = _sourceObj.m_SHA1;
                    // A new list keeps tag edits on either item independent, and a null source
                    // list stays null.
                    this.m_TagList = _sourceObj.m_TagList == null ? null : new List<string>(_sourceObj.m_TagList);
                    this.m_category = _sourceObj.m_category;
                    this.m_IsMarkAsPrivilage = _sourceObj.m_IsMarkAsPrivilage;
                    // Property data is assigned by reference, so both items share the same object
                    // afterwards.
                    this.m_PropertyData = _sourceObj.m_PropertyData;
                    // A fresh metadata object is created first and then filled by its own Clone
                    // from the source's metadata.
                    this.m_MetaDataProperties = new MetaDataProperties();
                    this.m_MetaDataProperties.Clone(_sourceObj.m_MetaDataProperties);
                    return true;
                }
                else
                {
                    // This throw is caught below, so a source of any other type makes the method
                    // return false instead of raising.
                    throw new Exception("source type is document type");
                }


            }
            catch (Exception)
            {
                // Every failure ends here as false. Fields assigned before the failing step keep
                // their new values, so the item may be left partly copied.
                return false;
            }
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public DocumentItem()
        {
            // String fields start empty rather than null, while Doc_ID, the tag list, metadata and
            // property data stay null until they are set or copied in.
            this.m_DocName = "";
            this.m_DocPath = "";
            this.m_FolderPath = "";
            this.m_category = String.Empty;
        }
    }
}
