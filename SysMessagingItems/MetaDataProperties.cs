/*
 * Holds file metadata for a messaging item: name, extension, timestamps, size, attribute flags,
 * type values, an optional string-to-string map of extra properties and a holder for a SHA256
 * string. The copy constructor builds a new instance from another, and Clone overwrites an
 * existing instance in place. Both copy the same set of values and give the target its own
 * dictionary of extra properties, but neither copies the hash holder. ClientRequest only groups
 * string command tokens, each starting with a colon.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Marked serializable, which matters only if a binary or similar serializer is used; the
    /// nested HashValues is marked too, so the whole graph can be serialized.
    /// </summary>
    [Serializable()]
    public class MetaDataProperties
    {
        private string _extension;
        private String _fileName;
        private DateTime _creationDate;
        private DateTime _lastModifiedDate;
        private DateTime _lastAccessTimeDate;
        private long _size;
        private FileType _attchmentType;
      
        /// <summary>
        /// The three flags, the FileAttributes enum and the separate int are set independently;
        /// nothing here derives one from another, so a caller must keep them consistent.
        /// </summary>
        private bool _bIsHidden;
        private bool _bIsReadOnly;
        private bool _bIsArchive;
        private FileAttributes _attributes;
        private int _iFileAttribs;

        private string _sFileType;
        /// <summary>
        /// Nullable, so null means no type was set, unlike AttchmentType, which always holds a
        /// value.
        /// </summary>
        private FileType? _type;

        /// <summary>
        /// The default constructor leaves this null, so readers must check for null before using
        /// it.
        /// </summary>
        public Dictionary<string, string> m_ExtraProperty;
        public string Extension { get { return _extension; } set { _extension = value; } }
        public string FileName { get { return _fileName; } set { _fileName = value; } }
        public DateTime CreationDate { get { return _creationDate; } set { _creationDate = value; } }
        public DateTime LastModifiedDate { get { return _lastModifiedDate; } set { _lastModifiedDate = value; } }
        public DateTime LastAccessTimeDate { get { return _lastAccessTimeDate; } set { _lastAccessTimeDate = value; } }
        public long Size { get { return _size; } set { _size = value; } }        
        public FileType AttchmentType { 

            get {
                return _attchmentType;
            }

            set {
                _attchmentType = value;                    
            }
        }        
        public bool IsHidden { get { return _bIsHidden; } set { _bIsHidden = value; } }
        public bool IsReadOnly { get { return _bIsReadOnly; } set { _bIsReadOnly = value; } }
        public bool IsArchive { get { return _bIsArchive; } set { _bIsArchive = value; } }
        public FileAttributes Attributes { get { return _attributes; } set { _attributes = value; } }
        public int FileAttributes { get { return _iFileAttribs; } set { _iFileAttribs = value; } }
        public string FileType
        {
            get
            {
                return _sFileType;
            }

            set
            {
                _sFileType = value;
            }
        }
        public FileType? Type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// Both constructors assign a new HashValues, so this is non-null after construction unless
        /// a caller sets it to null.
        /// </summary>
        public HashValues object_hashProprties;

        public MetaDataProperties()
        {
            object_hashProprties = new HashValues();
        }
        /// <summary>
        /// A null argument makes the first property read throw a NullReferenceException, which the
        /// catch rethrows.
        /// </summary>
        public MetaDataProperties(MetaDataProperties p_MetaDataProperties)
        {
            object_hashProprties = new HashValues();
            try
            {
                this.Extension = p_MetaDataProperties.Extension;
                this.FileName = p_MetaDataProperties.FileName;
                this.IsHidden = p_MetaDataProperties.IsHidden;
                this.IsReadOnly = p_MetaDataProperties.IsReadOnly;
                this.LastAccessTimeDate = p_MetaDataProperties.LastAccessTimeDate;
                this.LastModifiedDate = p_MetaDataProperties.LastModifiedDate;
                // The dictionary is copied into a new one, so later edits to either instance's map
                // do not affect the other. If the source map is null, this one stays null.
                if (p_MetaDataProperties.m_ExtraProperty != null)
                {
                    this.m_ExtraProperty = new Dictionary<string, string>(p_MetaDataProperties.m_ExtraProperty);
                }
                this.Size = p_MetaDataProperties.Size;
                this.Attributes = p_MetaDataProperties.Attributes;
                this.AttchmentType = p_MetaDataProperties.AttchmentType;
                this.CreationDate = p_MetaDataProperties.CreationDate;
                this.FileAttributes = p_MetaDataProperties.FileAttributes;
                this.Type = p_MetaDataProperties.Type;
                this.IsArchive = p_MetaDataProperties.IsArchive;
                this.FileType = p_MetaDataProperties.FileType;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when the copy finishes. It never returns false: a null argument or one of
        /// another type fails the is check and throws instead. This instance keeps its own
        /// object_hashProprties.
        /// </summary>
        public virtual bool Clone(object p_MetaDataProperties)
        {
            try
            {
                if (p_MetaDataProperties is MetaDataProperties)
                {
                    MetaDataProperties metaDataProperties = p_MetaDataProperties as MetaDataProperties;
                    this.Extension = metaDataProperties.Extension;
                    this.FileName = metaDataProperties.FileName;
                    this.IsHidden = metaDataProperties.IsHidden;
                    this.IsReadOnly = metaDataProperties.IsReadOnly;
                    this.LastAccessTimeDate = metaDataProperties.LastAccessTimeDate;
                    this.LastModifiedDate = metaDataProperties.LastModifiedDate;
                    // If the source has no map, this instance keeps whatever dictionary it already
                    // had rather than clearing it. So after Clone the two maps can differ.
                    if (metaDataProperties.m_ExtraProperty != null)
                    {
                        this.m_ExtraProperty = new Dictionary<string, string>(metaDataProperties.m_ExtraProperty);
                    }
                    this.Size = metaDataProperties.Size;
                    this.Attributes = metaDataProperties.Attributes;
                    this.AttchmentType = metaDataProperties.AttchmentType;
                    this.CreationDate = metaDataProperties.CreationDate;
                    this.FileAttributes = metaDataProperties.FileAttributes;
                    this.Type = metaDataProperties.Type;
                    this.IsArchive = metaDataProperties.IsArchive;
                    this.FileType = metaDataProperties.FileType;
                }
                else
                {
                    // This throws inside the try, so the catch below rethrows it to the caller.
                    throw new Exception("metaDataProperties type is not matching.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
    }

    [Serializable()]
    public class HashValues
    {
        /// <summary>
        /// Stored as given, with no check of its format or length.
        /// </summary>
        private string _SHA256;

        public string SHA256
        {
            get { return _SHA256; }
            set { _SHA256 = value; }
        }
    }

    /// <summary>
    /// The tokens are plain strings with no behaviour attached here; whoever sends or parses
    /// requests must use the same values.
    /// </summary>
    public class ClientRequest
    {
        public const string INDEX = ":INDEX";
        public const string RESET = ":ResetVariables";
        public const string LOAD_DLL = ":LoadDll";
        public const string SEARCH = ":Search";
        public const string CREATE = ":CreateInstance";
        public const string IS_INSTANTIATED = ":IsSearchObjectInstantiated";
        public const string GETLIST_OF_FIELDS = ":GetListOfFieldsForIndexing";
        public const string GETLIST_FROM_XML = ":GetDllNameAndCategoryFromXmlFile";
        public const string PARAMS = ":PARAMS";
    }

}
