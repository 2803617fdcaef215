using System;
using System.Collections;
using System.Text;
using System.Runtime.CompilerServices;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    ///     EML representation of attachment.  The data for this entity is carved from the physical message
    ///     at the time of processing.  The information is reconstructed from the raw msg (HTM/EML) file.  
    ///     It is up to additional processing to create attachments for specific MIME types such as embedded 
    ///     images.
    /// </summary>
    [Serializable]
    public class Attachment : GenericEntity, System.IDisposable
    {
        private string m_strAttachmentPath;

        private string m_strSourceFileName;

        private AttachmentID m_attachmentID;

        /// <summary>
        /// Because the class is Serializable, whatever runtime object is stored here or in
        /// m_ExtraMailProperties must itself be serializable for the whole attachment to serialize.
        /// </summary>
        private object m_EmbeddedMessage;

        private object m_ExtraMailProperties;

        private int m_iEmbeddedMessageType;

        /// <summary>
        /// A signed 32-bit int, so sizes above 2,147,483,647 bytes (about 2 GiB) cannot be held.
        /// Nothing here ties this value to the length of AsArray; setting one leaves the other as
        /// it was.
        /// </summary>
        private int m_FileSize;

        private int m_Position;

        private int m_Type;

        private int m_attachmentNo;

        private int m_MIMESeq;

        private int m_AttachmentLinkID;

        /// <summary>
        /// A 64-bit value, so it can hold flag bits beyond the first 32.
        /// </summary>
        private long m_Flags;

        private bool m_Hidden;

        private bool m_AttachmentContactPhoto;

        private bool m_bEmbedded;

        /// <summary>
        /// IsEmbeded reads and writes this field, not m_bEmbedded. Clone copies the two separately,
        /// so setting one never changes the other.
        /// </summary>
        private bool m_bEmbeded;

        private bool m_bOLEObject;

        private bool m_bIsIndexed;

        private bool m_bIsBookmarked;

        private byte[] m_Data;

        private byte[] m_AdditionalInfo;

        private string m_DisplayName;

        private string m_FileName;

        private string m_FileNameLong;

        private string m_MIMEEncoding;

        private string m_PathName;

        private string m_PathNameLong;

        private string m_ContentID;

        private string m_ContentBase;

        private string m_ContentLocation;

        private string m_Extension;

        private string m_AttachUniqueID;

        private string m_strSourceFilePath;
	
		private string m_Category;

        private System.DateTime m_CreationTime;

        private System.DateTime m_LastModificationTime;

        private System.DateTime m_ExceptionEndTime;

        private System.DateTime m_ExceptionStartTime;

        private MetaDataProperties m_FileProperties;

        /// <summary>
        ///  source File name of the '.WebPageFilePath'
        /// </summary>
        public string SourceFileName
        {
            // NoInlining stops the JIT from inlining this accessor. Every accessor in the class
            // carries it, so each property read or write is a real method call.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_strSourceFileName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_strSourceFileName = value;
            }
        }

        /// <summary>
        ///  Attachmednt unique ID which is created after te attachment successfully pushed into static area
        /// </summary>
        public string AttachUniqueID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AttachUniqueID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AttachUniqueID = value;
            }
        }
        /// <summary>
        ///  Is this Attachmednt is indexed. Even if Attachment is in .txt format it will be considered as indexed
        /// </summary>
        public bool IsIndexed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_bIsIndexed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_bIsIndexed = value;
            }
        }
        /// <summary>
        ///     Path on local machine to attachment.
        /// </summary>
        public string Attachment_Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_strAttachmentPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_strAttachmentPath = value;
            }
        }

        /// <summary>
        /// This is a reference type, since Dispose assigns null to it. Clone gives the copy this
        /// same instance, not a new one.
        /// </summary>
        public AttachmentID Attachment_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_attachmentID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_attachmentID = value;
            }
        }

        /// <summary>
        ///     undefined
        /// </summary>
        public object ExtraMailProperties
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is shared between an attachment and its clones, and Dispose does not clear
                // it.
                return this.m_ExtraMailProperties;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ExtraMailProperties = value;
            }
        }

        /// <summary>
        ///     An EIS_Message if the attachment holds a message.
        /// </summary>
        public object EmbeddedMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_EmbeddedMessage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_EmbeddedMessage = value;
            }
        }

        /// <summary>
        ///     Int value to represent an EIS_MESSAGE_LOCATION_TYPE if attachment is an email message.
        /// </summary>
        public int EmbeddedMessageType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_iEmbeddedMessageType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_iEmbeddedMessageType = value;
            }
        }

        /// <summary>
        ///     Sequential number representing the order in which the attachment was added to the message.  0 based.
        /// </summary>
        public int AttachmentNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_attachmentNo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_attachmentNo = value;
            }
        }

        /// <summary>
        ///     Determines if an attachment is an OLE object.
        ///		<para>
        ///			This property is true if the URLMoniker content is undefined.
        ///		</para>
        /// </summary>
        public bool IsOLEObject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_bOLEObject;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_bOLEObject = value;
            }
        }

        /// <summary>
        ///     Sequence number that is orthogonal to the AttachmentNo.
        /// </summary>
        public int MIMESeq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_MIMESeq;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_MIMESeq = value;
            }
        }

        /// <summary>
        ///     Encoding scheme of the attachment.  Typically BASE64 for MIME.
        /// </summary>
        public string MIMEEncoding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_MIMEEncoding;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_MIMEEncoding = value;
            }
        }

        /// <summary>
        ///     Not supported.
        /// </summary>
        public bool IsBookmarked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_bIsBookmarked;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_bIsBookmarked = value;
            }
        }

        /// <summary>
        ///     Byte array representing the internal content of the attachment.
        /// </summary>
        public byte[] AsArray
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This returns the stored array itself, not a copy, so callers that change its
                // bytes change the attachment's content.
                return this.m_Data;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Data = value;
            }
        }

        /// <summary>
        ///     Creation time of the attachment
        /// </summary>
        public System.DateTime CreationTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CreationTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CreationTime = value;
            }
        }

        /// <summary>
        ///     Displayable name of the attachment as seen in the client.
        /// </summary>
        public string DisplayName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DisplayName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DisplayName = value;
            }
        }

        /// <summary>
        ///     Name of the file on local machine
        /// </summary>
        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FileName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FileName = value;
            }
        }

        /// <summary>
        ///     Content-ID as set from the client that sent the message.  If the MIME type is an embedded 
        ///     image this is the URI that should be used to link to the image in the clients HTML rendering.
        /// </summary>
        public string ContentID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ContentID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ContentID = value;
            }
        }

        /// <summary>
        ///     Size in bytes of the attachment.
        /// </summary>
        public int FileSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FileSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FileSize = value;
            }
        }

        /// <summary>
        ///     Not used.
        /// </summary>
        public int AttachmentLinkID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AttachmentLinkID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AttachmentLinkID = value;
            }
        }

        /// <summary>
        ///     Determines if attachment appears hidden.
        /// </summary>
        public bool Hidden
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Hidden;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Hidden = value;
            }
        }

        /// <summary>
        ///     Determines if attachment is a contact photo.
        /// </summary>
        public bool AttachmentContactPhoto
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AttachmentContactPhoto;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AttachmentContactPhoto = value;
            }
        }

        /// <summary>
        ///     Determines if an attachment is embedded.  Images are ually carbon copies of the attachment but enecoded 
        ///     in the message HTML rendering.
        /// </summary>
        public bool IsEmbeded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_bEmbeded;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_bEmbeded = value;
            }
        }

        /// <summary>
        ///     Last modification time of the attachment.
        /// </summary>
        public System.DateTime LastModificationTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LastModificationTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_LastModificationTime = value;
            }
        }

        /// <summary>
        ///     8.3 URL compliant path
        /// </summary>
        public string PathName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PathName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_PathName = value;
            }
        }

        /// <summary>
        ///     Position of the attachment in the physical message.
        /// </summary>
        public int Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Position;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Position = value;
            }
        }

        /// <summary>
        ///     Windows Shell attachment type.
        /// </summary>
        public int Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Type;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Type = value;
            }
        }

        /// <summary>
        ///     32 bit long filename
        /// </summary>
        public string FileNameLong
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FileNameLong;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FileNameLong = value;
            }
        }

        /// <summary>
        ///     32 bit long path
        /// </summary>
        public string PathNameLong
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PathNameLong;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_PathNameLong = value;
            }
        }

        /// <summary>
        ///     Base URI from which to append the contentLocation or the content-id
        /// </summary>
        public string ContentBase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ContentBase;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ContentBase = value;
            }
        }

        /// <summary>
        ///     Path from the ContentBase at which the attachment resides.
        /// </summary>
        public string ContentLocation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ContentLocation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ContentLocation = value;
            }
        }

        /// <summary>
        ///     File extension of the attachment.
        /// </summary>
        public string Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Extension;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Extension = value;
            }
        }

        /// <summary>
        ///     Defined but not used locally.
        /// </summary>
        public byte[] AdditionalInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AdditionalInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AdditionalInfo = value;
            }
        }

        /// <summary>
        ///     Wnd time of the attachment.
        /// </summary>
        public System.DateTime ExceptionEndTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ExceptionEndTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ExceptionEndTime = value;
            }
        }

        /// <summary>
        ///     Start time of the attachment.
        /// </summary>
        public System.DateTime ExceptionStartTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ExceptionStartTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ExceptionStartTime = value;
            }
        }

        /// <summary>
        ///     Attachment flags as set on the whole message.
        /// </summary>
        public long Flags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Flags;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Flags = value;
            }
        }
	
		public MetaDataProperties FileMetaDataProperties {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is shared between an attachment and its clones, and Dispose does not clear
                // it.
                return this.m_FileProperties;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FileProperties = value;
				
            }
        }
        /// <summary>
        ///     Category of the attachment.
        /// </summary>
		public  string Category {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_Category;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_Category = value;
				
			}
		}

        /// <summary>
        ///     Path for attachment. That means the relative path under which the attachment will be saved.
        /// </summary>
		public  string SourceFilePath {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return this.m_strSourceFilePath;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				this.m_strSourceFilePath = value;
			}
		}
#region System.IDisposable Members
		[MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
			if(this != null)
			{
				// Dispose will release all sys references
				AdditionalInfo = null;
				// Only these properties are cleared. ExtraMailProperties, FileMetaDataProperties,
				// SourceFileName, SourceFilePath, AttachUniqueID, Category and all value-typed
				// fields keep their values. Clearing drops only this object's references, so a
				// clone made earlier still holds the same arrays and objects. Calling Dispose
				// again just repeats the same assignments.
				AsArray = null;
				Attachment_ID = null;
				Attachment_Path = null;
				ContentBase = null;
				ContentID = null;
				ContentLocation = null;
				DisplayName = null;
				EmbeddedMessage = null;
				Extension = null;
				FileName = null;
				FileNameLong = null;
				MIMEEncoding = null;
				PathName = null;
				PathNameLong = null;
			}
		}
		#endregion
		#region IClone Members
		[MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.ArrayList CloneAttachments(System.Collections.ArrayList p_arrAttachments)
		{
			System.Collections.ArrayList oReturnValue = null;
			try {
				// A null input returns null rather than an empty list. An empty input returns an
				// empty list.
				if(p_arrAttachments == null)
				{
					return oReturnValue;
				}
				oReturnValue = new System.Collections.ArrayList();
				// Each element is cast to Attachment. An element of another type throws
				// InvalidCastException, which is caught below. The caller then gets only the
				// clones made before that element, with no sign that the list was cut short.
				foreach(Attachment attach1 in p_arrAttachments)
				{
					Attachment attach2 = new Attachment();
					// The Boolean result is ignored, so attach2 is added even when the copy
					// failed. In that case it keeps its constructor defaults, for example when the
					// list held a null element, which passes the foreach cast.
					attach2.Clone(attach1);
					oReturnValue.Add(attach2);
				}
			}
			catch(System.Exception)
			{
			}
			finally
			{
				p_arrAttachments = null;
			}	
			return oReturnValue;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public bool Clone(Attachment p_oAttachment)
		{
			// Returns true only after every field has been copied. A null source throws on the
			// first read, which is caught, so false comes back and this instance is left as it
			// was.
			bool oReturnValue = false;
			try {
				// This is a shallow copy of the fields declared in this class. m_Data,
				// m_AdditionalInfo, m_EmbeddedMessage, m_attachmentID, m_ExtraMailProperties and
				// m_FileProperties end up as the same instances in both objects, so changing a
				// byte of AsArray through one is also seen through the other. State held by
				// GenericEntity is not copied. A field added to this class must also be listed
				// here, or every clone will carry its default value.
				IsOLEObject = p_oAttachment.IsOLEObject;
				m_strAttachmentPath		= p_oAttachment.m_strAttachmentPath;
				m_attachmentID			= p_oAttachment.m_attachmentID;
				m_EmbeddedMessage		= p_oAttachment.m_EmbeddedMessage;
				m_iEmbeddedMessageType	= p_oAttachment.m_iEmbeddedMessageType;
				m_FileSize				= p_oAttachment.m_FileSize;
				m_Position				= p_oAttachment.m_Position;
				m_Type					= p_oAttachment.m_Type;
				m_attachmentNo			= p_oAttachment.m_attachmentNo;
				m_MIMESeq				= p_oAttachment.m_MIMESeq;
				m_AttachmentLinkID		= p_oAttachment.m_AttachmentLinkID;
				m_Hidden				= p_oAttachment.m_Hidden;
				m_AttachmentContactPhoto = p_oAttachment.m_AttachmentContactPhoto;
				m_bEmbedded				= p_oAttachment.m_bEmbedded;
				m_Data					= p_oAttachment.m_Data;
				m_DisplayName			= p_oAttachment.m_DisplayName;
				m_FileName				= p_oAttachment.m_FileName;
				m_FileNameLong			= p_oAttachment.m_FileNameLong;
				m_MIMEEncoding			= p_oAttachment.m_MIMEEncoding;
				m_PathName				= p_oAttachment.m_PathName;
				m_PathNameLong			= p_oAttachment.m_PathNameLong;
				m_ContentID				= p_oAttachment.m_ContentID;
				m_ContentBase			= p_oAttachment.m_ContentBase;
				m_ContentLocation		= p_oAttachment.m_ContentLocation;
				m_Extension				= p_oAttachment.m_Extension;
				m_AdditionalInfo		= p_oAttachment.m_AdditionalInfo;
				m_CreationTime			= p_oAttachment.m_CreationTime;
				m_LastModificationTime	= p_oAttachment.m_LastModificationTime;
				m_ExceptionEndTime		= p_oAttachment.m_ExceptionEndTime;
				m_ExceptionStartTime	= p_oAttachment.m_ExceptionStartTime;
				m_Flags					= p_oAttachment.m_Flags;
				m_bEmbeded				= p_oAttachment.m_bEmbeded;
				m_ExtraMailProperties	= p_oAttachment.m_ExtraMailProperties;
				m_FileProperties		= p_oAttachment.m_FileProperties;
				m_Category				= p_oAttachment.m_Category;
				m_strSourceFilePath		= p_oAttachment.m_strSourceFilePath;
				m_strSourceFileName		= p_oAttachment.m_strSourceFileName;
				m_AttachUniqueID		= p_oAttachment.m_AttachUniqueID;
				m_bIsIndexed			= p_oAttachment.m_bIsIndexed;
				m_bIsBookmarked			= p_oAttachment.m_bIsBookmarked;
				oReturnValue = true;
				
			}
			catch(System.Exception)
			{
			}
			return oReturnValue;
		}
		#endregion
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Attachment()
		{
			// SourceFilePath and Category start as empty strings, while every other string field
			// starts as null. Dispose does not reset these two, so they stay non-null unless a
			// caller sets them to null.
			m_strSourceFilePath = System.String.Empty;
			m_Category = System.String.Empty;
		}
    }
}
