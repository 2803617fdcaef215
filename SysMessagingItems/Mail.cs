/*
 * Holds every value of one mail item in a serializable object. Its private fields are each exposed
 * by a property whose getter and setter only read or write that field, with no checks or
 * conversions. A few properties, Clone and Dispose also reach state owned by the base
 * GenericMessageItem, such as m_IPMClass, m_Recipients, m_Attachments and the file path members.
 * The constructor sets Importance to 1 and the source file name to an empty string. Clone copies
 * another Mail into this one field by field, and Dispose runs the base Dispose and then nulls the
 * reference members. Clone shares most references with its source and builds new collections only
 * for the attachment and recipient lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TORTEZA.SysMessagingItems.Attachments;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// This contains all the properties for a mail item.
    /// Most of its properties derive from a Generic message and the generic file properties.
    /// </summary>
    [Serializable]
    public class Mail : GenericMessageItem
    {
        #region Core Variable Declarations

        /// <summary>
        /// Public, and also reachable through the m_objMail_ID property. Reads and writes through
        /// either name act on the same reference. Clone shares the MailID object with its source,
        /// and Dispose sets it to null.
        /// </summary>
        public MailID m_objMailID;
        /// <summary>
        /// Clone copies this by reference, so a clone and its source point at one AttachmentID
        /// object. Dispose nulls it through Attachment_ID.
        /// </summary>
        private AttachmentID m_objAttachmentID;
        private string m_strAttachmentPath;
        /// <summary>
        /// Exposed as SwappedToDOData. The class stores the string as given and never reads its
        /// content.
        /// </summary>
        private string m_SwappedToDOData;
        private string m_strEmbededFileName;

        /// <summary>
        /// Public, with no wrapping property. Clone copies it and Dispose sets it to null, so code
        /// that reads it after Dispose must handle null.
        /// </summary>
        public string m_strEMLFilePath;
        /// <summary>
        /// Public and also exposed through FolderPath. Both names read and write this one field.
        /// </summary>
        public string m_strFolderPath;

        /// <summary>
        /// A single plain string. The class never splits it or compares it with the attachment
        /// collection, so whoever sets it must keep it in step with the attachments.
        /// </summary>
        private string m_AttachmentNames;
        /// <summary>
        /// An array reference. Clone hands the same array to the clone instead of copying its
        /// bytes, so changing an element through one Mail changes it in the other.
        /// </summary>
        private byte[] m_MimeContent;

        /// <summary>
        /// Starts as false and changes only when IsMarkAsPrivilage is set. Clone copies it
        /// directly.
        /// </summary>
        private bool m_IsMarkAsPrivilage;

        // Stores source file name
        private string m_strSourceFileName;
        #endregion

        #region Declarations

        /// <summary>
        /// The int fields start at 0. Dispose does not reset them, because it only clears reference
        /// members.
        /// </summary>
        private int m__Reserved4;
        private int m__Reserved5;
        private bool m_AlternateRecipientAllowed;
        private bool m_AutoForwarded;
        private string m_BCC;
        private string m_BillingInformation;
        /// <summary>
        /// The plain text, HTML, RTF and byte-array forms of the body live in separate fields
        /// (m_Body, m_HTMLBody, m_RTFBody and m_bytArrHtmlBody). Nothing here keeps them in step:
        /// setting one leaves the others as they were, and reading one never falls back to another.
        /// </summary>
        private string m_Body;
        private string m_BodyPrefix;
        /// <summary>
        /// Stored as a bare int. The class defines no named values and accepts any integer, so its
        /// meaning depends on whoever fills it.
        /// </summary>
        private int m_BodyFormat;
        private string m_Categories;
        private string m_CC;
        private string m_Companies;
        private string m_Contacts;
        private string m_ConversationIndex;
        private string m_ConversationTopic;
        /// <summary>
        /// DateTime is a value type, so any date field that is never set holds default(DateTime),
        /// which is DateTime.MinValue. Callers must treat MinValue as "not set", and Dispose leaves
        /// these dates as they are.
        /// </summary>
        private DateTime m_CreationTime;
        private DateTime m_DeferredDeliveryTime;
        private bool m_DeleteAfterSubmit;
        private bool m_DownloadPictures;
        private string m_EntryID;
        private DateTime m_ExpiryTime;
        private int m_Flags;
        private DateTime m_FlagDueBy;
        /// <summary>
        /// The only nullable date in the class, so "no start date" is stored as null rather than
        /// DateTime.MinValue. Clone copies the nullable value as it stands.
        /// </summary>
        private DateTime? m_FlagStartBy;
        private int m_FlagIcon;
        private string m_FlagRequest;
        private int m_FlagStatus;
        private bool m_HidePaperClip;
        private string m_HTMLBody;
        /// <summary>
        /// Kept apart from m_HTMLBody. Clone passes the array reference to the clone, and Dispose
        /// nulls it through ByteArrHtmlBody.
        /// </summary>
        private byte[] m_bytArrHtmlBody;
        /// <summary>
        /// The constructor seeds this with 1, so a new Mail reports Importance 1 rather than the
        /// int default of 0.
        /// </summary>
        private int m_Importance;
        private int m_InternetCodepage;
        private DateTime m_LastModificationTime;
        /// <summary>
        /// The three hash fields are plain strings. This class computes none of them; it only keeps
        /// what a caller assigns and copies them in Clone.
        /// </summary>
        private string m_MD5;
        private string m_SHA1;
        private string m_SHA256;
        private string m_Mileage;
        private bool m_Modified;
        private bool m_NoAging;
        private bool m_OriginatorDeliveryReportRequested;
        private int m_OutlookInternalVersion;
        private string m_OutlookVersion;
        private string m_Parent;
        private DateTime m_FlagCompleted;
        private bool m_ReadReceiptRequested;
        private string m_ReceivedByEntryID;
        private string m_ReceivedByName;
        private string m_ReceivedOnBehalfOfEntryID;
        private string m_ReceivedOnBehalfOfName;
        private DateTime m_ReceivedDateTime;
        private bool m_RecipientReassignmentProhibited;
        private bool m_ReminderOverrideDefault;
        private bool m_ReminderPlaySound;
        private bool m_ReminderSet;
        private string m_ReminderSoundFile;
        private DateTime m_ReminderTime;
        private DateTime m_ReplyTime;
        /// <summary>
        /// Backs both ReplyRecipientNames and ReplyTo, so the two properties are aliases. For
        /// example, setting ReplyTo to "a;b" makes ReplyRecipientNames return "a;b" as well.
        /// </summary>
        private string m_ReplyRecipientNames;
        private string m_RTFBody;
        private string m_SenderEmailAddress;
        private string m_SenderEmailType;
        private string m_SenderEntryID;
        private string m_SenderName;
        private int m_Sensitivity;
        private bool m_Sent;
        private DateTime m_SentOn;
        private string m_SentOnBehalfOfEmailAddress;
        private string m_SentOnBehalfOfEmailType;
        private string m_SentOnBehalfOfEntryID;
        private string m_SentOnBehalfOfName;
        /// <summary>
        /// An Int32, so a size above Int32.MaxValue cannot be stored here. The value is taken as
        /// given and never computed from the body or attachments.
        /// </summary>
        private int m_Size;
        private string m_Subject;
        private string m_Submitted;
        private string m_To;
        private bool m_UnRead;
        private string m_VotingOptions;
        private string m_VotingResponse;
        private string m_InetAcctID;
        private string m_InetAcctName;
        private string m_RemoteEID;
        private string m_XMailer;
        private string m_NextSendAcct;
        private string m_PrimarySentAcct;
        private string m_TransportMessageHeader;
        private string m_InternetMessageID;
        private string m_ListUnsubscribe;

        /// <summary>
        /// Both lists are public and start as null, since nothing in this class creates them.
        /// Dispose empties them in place when they exist, so any other holder of the same list
        /// object sees it emptied as well.
        /// </summary>
        public List<string> m_TagList;
        public List<string> m_TagDescription;

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets Attachment Path
        /// </summary>
        public string Attachment_Path
        {
            // Returns the stored path exactly as it was set. Nothing here checks that the path
            // exists or is well formed.
            get
            {
                return m_strAttachmentPath;
            }
            set
            {
                this.m_strAttachmentPath = value;
            }
        }

        /// <summary>
        /// Gets or sets SwappedToDOData
        /// </summary>
        public string SwappedToDOData
        {
            // Passes the stored string through unchanged. Clone writes it through this property's
            // setter.
            get
            {
                return m_SwappedToDOData;
            }
            set
            {
                this.m_SwappedToDOData = value;
            }
        }

        /// <summary>
        /// Gets or sets embeddedfilename
        /// </summary>
        public string EmbededFileName
        {
            // Returns the stored embedded file name unchanged. Clone copies it, and Dispose sets
            // it to null.
            get
            {
                return m_strEmbededFileName;
            }
            set
            {
                this.m_strEmbededFileName = value;
            }
        }

        /// <summary>
        /// Gets or Sets Attachment ID
        /// </summary>
        public AttachmentID Attachment_ID
        {
            // Returns the shared AttachmentID reference, not a copy, so changes made to the
            // returned object affect this Mail.
            get
            {
                return m_objAttachmentID; 
            }
            set
            {
                this.m_objAttachmentID = value;
            }
        }

        /// <summary>
        /// Gets or Sets Mail ID
        /// </summary>
        public MailID m_objMail_ID
        {
            get
            {
                // This property reads the public field m_objMailID, even though its own name looks
                // like a field. Clone and Dispose go through this property, so both touch that
                // same field.
                return m_objMailID;
            }
            set
            {
                this.m_objMailID = value;
            }
        }

        /// <summary>
        /// Gets or sets _Reserved4
        /// </summary>
        public int _Reserved4
        {
            // Returns the raw reserved int. The class gives it no meaning beyond storage and
            // copying.
            get
            {
                return m__Reserved4;
            }
            set
            {
                this.m__Reserved4 = value;
            }
        }

        /// <summary>
        /// Gets or sets _Reserved5
        /// </summary>
        public int _Reserved5
        {
            // Same kind of storage as _Reserved4. Clone copies it, and Dispose keeps its value.
            get
            {
                return m__Reserved5; 
            }
            set
            {
                this.m__Reserved5 = value;
            }
        }

        /// <summary>
        /// Gets or sets AlternateRecipientAllowed flag
        /// </summary>
        public Boolean AlternateRecipientAllowed
        {
            get
            {
                // Boolean that starts as false. Clone copies it, and Dispose leaves it alone.
                return m_AlternateRecipientAllowed; 
            }
            set
            {
                this.m_AlternateRecipientAllowed = value;
            }
        }

        /// <summary>
        /// Gets or sets AutoForwarded flag
        /// </summary>
        public Boolean AutoForwarded
        {
            get
            {
                return m_AutoForwarded; 
            }
            set
            {
                this.m_AutoForwarded = value;
            }
        }

        /// <summary>
        /// Gets or sets Flag Completed flag
        /// </summary>
        public DateTime FlagCompleted
        {
            get
            {
                // Holds a DateTime, not a bool. When it was never set it reads as
                // DateTime.MinValue.
                return m_FlagCompleted; 
            }
            set
            {
                this.m_FlagCompleted = value;
            }
        }

        /// <summary>
        /// Gets or sets the blind copy emails recipients
        /// </summary>
        public String BCC
        {
            get
            {
                // BCC is one string, not a list of addresses. It is stored and returned without
                // parsing, and the same holds for CC and To.
                return m_BCC;
            }
            set
            {
                this.m_BCC = value;
            }
        }

        /// <summary>
        /// Gets or sets the BillingInformation
        /// </summary>
        public String BillingInformation
        {
            get
            {
                return m_BillingInformation; 
            }
            set
            {
                this.m_BillingInformation = value;
            }
        }

        /// <summary>
        /// Gets or sets the mail body
        /// </summary>
        public String Body
        {
            get
            {
                return m_Body;
            }
            set
            {
                this.m_Body = value;
            }
        }

        /// <summary>
        /// Gets or sets the body prefix
        /// </summary>
        public String BodyPrefix
        {
            get
            {
                return m_BodyPrefix;
            }
            set
            {
                this.m_BodyPrefix = value;
            }
        }

        /// <summary>
        /// Gets or sets the body format
        /// </summary>
        public Int32 BodyFormat
        {
            get
            {
                // Returns the stored int unchanged. No check ties it to which body field is
                // actually filled.
                return m_BodyFormat;
            }
            set
            {
                this.m_BodyFormat = value;
            }
        }

        /// <summary>
        /// Gets or sets the email categories
        /// </summary>
        public String Categories
        {
            get
            {
                // Categories are kept as one unparsed string. Splitting them into separate values
                // is left to callers.
                return m_Categories;
            }
            set
            {
                this.m_Categories = value;
            }
        }

        /// <summary>
        /// Gets or sets the email carbon copy recipients
        /// </summary>
        public String CC
        {
            get
            {
                return m_CC; 
            }
            set
            {
                this.m_CC = value;
            }
        }

        /// <summary>
        /// Gets or sets Companies
        /// </summary>
        public String Companies
        {
            get
            {
                return m_Companies; 
            }
            set
            {
                this.m_Companies = value;
            }
        }

        /// <summary>
        /// Gets or sets Contacts
        /// </summary>
        public String Contacts
        {
            get
            {
                return m_Contacts; 
            }
            set
            {
                this.m_Contacts = value;
            }
        }

        /// <summary>
        /// Gets or sets ConversationIndex
        /// </summary>
        public String ConversationIndex
        {
            get
            {
                return m_ConversationIndex; 
            }
            set
            {
                this.m_ConversationIndex = value;
            }
        }

        /// <summary>
        /// Gets or sets ConversationTopic
        /// </summary>
        public String ConversationTopic
        {
            get
            {
                return m_ConversationTopic; 
            }
            set
            {
                this.m_ConversationTopic = value;
            }
        }

        /// <summary>
        /// Gets or sets CreationTime
        /// </summary>
        public DateTime CreationTime
        {
            get
            {
                return m_CreationTime; 
            }
            set
            {
                this.m_CreationTime = value;
            }
        }

        /// <summary>
        /// Gets or sets DeferredDeliveryTime
        /// </summary>
        public DateTime DeferredDeliveryTime
        {
            get
            {
                return m_DeferredDeliveryTime; 
            }
            set
            {
                this.m_DeferredDeliveryTime = value;
            }
        }

        /// <summary>
        /// Gets or sets DeleteAfterSubmit flag
        /// </summary>
        public Boolean DeleteAfterSubmit
        {
            get
            {
                return m_DeleteAfterSubmit; 
            }
            set
            {
                this.m_DeleteAfterSubmit = value;
            }
        }

        /// <summary>
        /// Gets or sets DownloadPictures flag
        /// </summary>
        public Boolean DownloadPictures
        {
            get
            {
                return m_DownloadPictures; 
            }
            set
            {
                this.m_DownloadPictures = value;
            }
        }

        /// <summary>
        /// Gets or sets EntryID
        /// </summary>
        public String EntryID
        {
            get
            {
                // Returns the stored identifier string. Nothing here checks that it is unique
                // between Mail objects.
                return m_EntryID; 
            }
            set
            {
                this.m_EntryID = value;
            }
        }

        /// <summary>
        /// Gets or sets ExpiryTime
        /// </summary>
        public DateTime ExpiryTime
        {
            get
            {
                return m_ExpiryTime; 
            }
            set
            {
                this.m_ExpiryTime = value;
            }
        }

        /// <summary>
        /// Gets or sets Flags
        /// </summary>
        public Int32 Flags
        {
            get
            {
                // An int with no named bits defined in this class. Any value is stored and
                // returned as given.
                return m_Flags; 
            }
            set
            {
                this.m_Flags = value;
            }
        }

        /// <summary>
        /// Gets or Sets the flag day due
        /// </summary>
        public DateTime FlagDueBy
        {
            get
            {
                // Like the other DateTime properties, an unset value reads as DateTime.MinValue.
                return m_FlagDueBy; 
            }
            set
            {
                this.m_FlagDueBy = value;
            }
        }

        /// <summary>
        /// Gets or Sets FlagStartBy
        /// </summary>
        public DateTime? FlagStartBy
        {
            get
            {
                // Returns null when no start date has been set, so callers must check HasValue
                // before reading Value.
                return m_FlagStartBy; 
            }
            set
            {
                this.m_FlagStartBy = value;
            }
        }

        /// <summary>
        /// Gets or Sets FlagIcon
        /// </summary>
        public Int32 FlagIcon
        {
            get
            {
                return m_FlagIcon; 
            }
            set
            {
                this.m_FlagIcon = value;
            }
        }

        /// <summary>
        /// Gets or Sets FlagRequest
        /// </summary>
        public String FlagRequest
        {
            get
            {
                return m_FlagRequest; 
            }
            set
            {
                this.m_FlagRequest = value;
            }
        }

        /// <summary>
        /// Gets or Sets FlagStatus
        /// </summary>
        public Int32 FlagStatus
        {
            get
            {
                return m_FlagStatus; 
            }
            set
            {
                this.m_FlagStatus = value;
            }
        }

        /// <summary>
        /// Gets or Sets HidePaperClip flag
        /// </summary>
        public Boolean HidePaperClip
        {
            get
            {
                return m_HidePaperClip; 
            }
            set
            {
                this.m_HidePaperClip = value;
            }
        }

        /// <summary>
        /// gets or Sets HTMLBody
        /// </summary>
        public String HTMLBody
        {
            get
            {
                // Returns only what was stored in m_HTMLBody. It does not build HTML from
                // ByteArrHtmlBody or Body when this is null.
                return m_HTMLBody; 
            }
            set
            {
                this.m_HTMLBody = value;
            }
        }

        /// <summary>
        /// Gets or Sets ByteArrHtmlBody
        /// </summary>
        public byte[] ByteArrHtmlBody
        {
            get
            {
                // Returns the stored array itself, so edits to its elements change this Mail and
                // any clone that shares the array.
                return m_bytArrHtmlBody; 
            }
            set
            {
                this.m_bytArrHtmlBody = value;
            }
        }

        /// <summary>
        /// Gets or sets Importance
        /// </summary>
        public Int32 Importance
        {
            get
            {
                // A freshly constructed Mail returns 1 here, because the constructor seeds
                // m_Importance.
                return m_Importance; 
            }
            set
            {
                this.m_Importance = value;
            }
        }

        /// <summary>
        /// Gets or sets InterCodepage
        /// </summary>
        public Int32 InternetCodepage
        {
            get
            {
                // The code page is stored as a bare int. The class converts and checks nothing
                // with it.
                return m_InternetCodepage; 
            }
            set
            {
                this.m_InternetCodepage = value;
            }
        }

        /// <summary>
        /// Gets or sets LastModificationTime
        /// </summary>
        public DateTime LastModificationTime
        {
            get
            {
                return m_LastModificationTime; 
            }
            set
            {
                this.m_LastModificationTime = value;
            }
        }

        /// <summary>
        /// Gets or sets MD5
        /// </summary>
        public String MD5
        {
            get
            {
                return m_MD5; 
            }
            set
            {
                this.m_MD5 = value;
            }
        }

        /// <summary>
        /// Gets or sets SHA1
        /// </summary>
        public String SHA1
        {
            get
            {
                return m_SHA1; 
            }
            set
            {
                this.m_SHA1 = value;
            }
        }

        /// <summary>
        /// Gets or sets SHA256
        /// </summary>
        public String SHA256
        {
            get
            {
                return m_SHA256; 
            }
            set
            {
                this.m_SHA256 = value;
            }
        }

        /// <summary>
        /// Gets or sets MessageClass
        /// </summary>
        public String MessageClass
        {
            get
            {
                // MessageClass has no field of its own. It reads and writes the base class field
                // m_IPMClass, which Clone copies and Dispose clears.
                return m_IPMClass; 
            }
            set
            {
                this.m_IPMClass = value;
            }
        }

        /// <summary>
        /// Gets or sets Mileage
        /// </summary>
        public String Mileage
        {
            get
            {
                return m_Mileage; 
            }
            set
            {
                this.m_Mileage = value;
            }
        }

        /// <summary>
        /// Gets or sets Modified flag
        /// </summary>
        public Boolean Modified
        {
            // Same pass-through behaviour as the other properties, just written on single lines.
            get { return this.m_Modified; }
            set { this.m_Modified = value; }
        }

        /// <summary>
        /// Gets or sets NoAging
        /// </summary>
        public Boolean NoAging
        {
            get
            {
                return m_NoAging; 
            }
            set
            {
                this.m_NoAging = value;
            }
        }

        /// <summary>
        /// Gets or Sets OriginatorDeliveryReportRequested
        /// </summary>
        public Boolean OriginatorDeliveryReportRequested
        {
            get
            {
                return m_OriginatorDeliveryReportRequested; 
            }
            set
            {
                this.m_OriginatorDeliveryReportRequested = value;
            }
        }

        /// <summary>
        /// Gets or sets OutlookInternalVersion
        /// </summary>
        public Int32 OutlookInternalVersion
        {
            get
            {
                return m_OutlookInternalVersion; 
            }
            set
            {
                this.m_OutlookInternalVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets OutlookVersion
        /// </summary>
        public String OutlookVersion
        {
            get
            {
                return m_OutlookVersion; 
            }
            set
            {
                this.m_OutlookVersion = value;
            }
        }

        public String Parent
        {
            get
            {
                // Parent is a string, not an object reference. Clone copies it, and Dispose sets
                // it to null.
                return m_Parent;
            }
            set
            {
                this.m_Parent = value;
            }
        }

        public Boolean IsMarkAsPrivilage
        {
            get
            {
                // Returns the stored flag. The class ties it to no other flag or field.
                return m_IsMarkAsPrivilage;
            }
            set
            {
                this.m_IsMarkAsPrivilage = value;
            }
        }

        /// <summary>
        /// Gets or Sets ReadReceiptRequested
        /// </summary>
        public Boolean ReadReceiptRequested
        {
            get
            {
                return m_ReadReceiptRequested; 
            }
            set
            {
                this.m_ReadReceiptRequested = value;
            }
        }

        /// <summary>
        /// Gets or Sets ReceivedByEntryID
        /// </summary>
        public String ReceivedByEntryID
        {
            get
            {
                return m_ReceivedByEntryID; 
            }
            set
            {
                this.m_ReceivedByEntryID = value;
            }
        }

        /// <summary>
        /// Gets or Sets ReceivedByName
        /// </summary>
        public String ReceivedByName
        {
            get
            {
                return m_ReceivedByName; 
            }
            set
            {
                this.m_ReceivedByName = value;
            }
        }

        /// <summary>
        /// Gets or Sets ReceivedOnBehalfOfEntryID
        /// </summary>
        public String ReceivedOnBehalfOfEntryID
        {
            get
            {
                return m_ReceivedOnBehalfOfEntryID;
            }
            set
            {
                this.m_ReceivedOnBehalfOfEntryID = value;
            }
        }

        /// <summary>
        /// Gets or Sets ReceivedOnBehalfOfName
        /// </summary>
        public String ReceivedOnBehalfOfName
        {
            get
            {
                return m_ReceivedOnBehalfOfName; 
            }
            set
            {
                this.m_ReceivedOnBehalfOfName = value;
            }
        }

        /// <summary>
        /// Gets or Sets ReceivedDateTime
        /// </summary>
        public DateTime ReceivedDateTime
        {
            get
            {
                return m_ReceivedDateTime; 
            }
            set
            {
                this.m_ReceivedDateTime = value;
            }
        }

        /// <summary>
        /// Gets or Sets RecipientReassignmentProhibited
        /// </summary>
        public Boolean RecipientReassignmentProhibited
        {
            get
            {
                return m_RecipientReassignmentProhibited; 
            }
            set
            {
                this.m_RecipientReassignmentProhibited = value;
            }
        }

        /// <summary>
        /// Gets or sets the Email Recipients
        /// </summary>
        public ArrayList Recipients
        {
            get
            {
                // Returns the base class's ArrayList itself, not a copy. A caller that adds or
                // removes entries changes this Mail's recipient list directly.
                return m_Recipients;
            }
            set
            {
                // Keeps the given list reference as it is, so later changes the caller makes to
                // that list show up here. Assigning null is accepted.
                this.m_Recipients = value;
            }
        }

        /// <summary>
        /// Gets or sets ReminderOverrideDefault
        /// </summary>
        public Boolean ReminderOverrideDefault
        {
            get
            {
                return m_ReminderOverrideDefault; 
            }
            set
            {
                this.m_ReminderOverrideDefault = value;
            }
        }

        /// <summary>
        /// Gets or sets ReminderPlaySound
        /// </summary>
        public Boolean ReminderPlaySound
        {
            get
            {
                return m_ReminderPlaySound; 
            }
            set
            {
                this.m_ReminderPlaySound = value;
            }
        }

        /// <summary>
        /// Gets or sets ReminderSet
        /// </summary>
        public Boolean ReminderSet
        {
            get
            {
                return m_ReminderSet; 
            }
            set
            {
                this.m_ReminderSet = value;
            }
        }

        /// <summary>
        /// Gets or sets ReminderSoundFile
        /// </summary>
        public String ReminderSoundFile
        {
            get
            {
                return m_ReminderSoundFile; 
            }
            set
            {
                this.m_ReminderSoundFile = value;
            }
        }

        /// <summary>
        /// Gets or sets ReminderTime
        /// </summary>
        public DateTime ReminderTime
        {
            get
            {
                return m_ReminderTime; 
            }
            set
            {
                this.m_ReminderTime = value;
            }
        }

        /// <summary>
        /// Gets or sets ReplyTime
        /// </summary>
        public DateTime ReplyTime
        {
            get
            {
                return m_ReplyTime; 
            }
            set
            {
                this.m_ReplyTime = value;
            }
        }

        /// <summary>
        /// Gets or sets ReplyRecipientNames
        /// </summary>
        public String ReplyRecipientNames
        {
            get
            {
                return m_ReplyRecipientNames; 
            }
            set
            {
                this.m_ReplyRecipientNames = value;
            }
        }

        public String ReplyTo
        {
            get
            {
                // An alias of ReplyRecipientNames: both read m_ReplyRecipientNames, and there is
                // no separate reply-to storage.
                return this.m_ReplyRecipientNames;
            }
            set
            {
                // Setting ReplyTo overwrites ReplyRecipientNames, and the reverse also holds.
                this.m_ReplyRecipientNames = value;
            }
        }

        /// <summary>
        /// Gets or sets RTFBody
        /// </summary>
        public String RTFBody
        {
            get
            {
                return m_RTFBody; 
            }
            set
            {
                this.m_RTFBody = value;
            }
        }

        /// <summary>
        /// Gets or sets the the sender email address
        /// </summary>
        public String SenderEmailAddress
        {
            get
            {
                return m_SenderEmailAddress;
            }
            set
            {
                this.m_SenderEmailAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the sender email type
        /// </summary>
        public String SenderEmailType
        {
            get
            {
                return m_SenderEmailType;
            }
            set
            {
                this.m_SenderEmailType = value;
            }
        }

        /// <summary>
        /// Gets or sets SenderEntryID
        /// </summary>
        public String SenderEntryID
        {
            get
            {
                return m_SenderEntryID;
            }
            set
            {
                this.m_SenderEntryID = value;
            }
        }

        /// <summary>
        /// Gets or sets SenderName
        /// </summary>
        public String SenderName
        {
            get
            {
                return m_SenderName;
            }
            set
            {
                this.m_SenderName = value;
            }
        }

        /// <summary>
        /// Gets or sets Sensitivity
        /// </summary>
        public Int32 Sensitivity
        {
            get
            {
                return m_Sensitivity; 
            }
            set
            {
                this.m_Sensitivity = value;
            }
        }

        /// <summary>
        /// Gets or sets Sent flag
        /// </summary>
        public Boolean Sent
        {
            get
            {
                return m_Sent; 
            }
            set
            {
                this.m_Sent = value;
            }
        }

        /// <summary>
        /// Gets or sets SendOn
        /// </summary>
        public DateTime SentOn
        {
            get
            {
                return m_SentOn; 
            }
            set
            {
                this.m_SentOn = value;
            }
        }

        /// <summary>
        /// Gets or sets SentOnBehalfOfEmailAddress
        /// </summary>
        public String SentOnBehalfOfEmailAddress
        {
            get
            {
                return m_SentOnBehalfOfEmailAddress; 
            }
            set
            {
                this.m_SentOnBehalfOfEmailAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets SentOnBehalfOfEmailType
        /// </summary>
        public String SentOnBehalfOfEmailType
        {
            get
            {
                return m_SentOnBehalfOfEmailType; 
            }
            set
            {
                this.m_SentOnBehalfOfEmailType = value;
            }
        }

        /// <summary>
        /// Gets or Sets SentOnBehalfOfEntryID
        /// </summary>
        public String SentOnBehalfOfEntryID
        {
            get
            {
                return m_SentOnBehalfOfEntryID; 
            }
            set
            {
                this.m_SentOnBehalfOfEntryID = value;
            }
        }

        /// <summary>
        /// Gets or Sets SentOnBehalfOfName
        /// </summary>
        public String SentOnBehalfOfName
        {
            get
            {
                return m_SentOnBehalfOfName; 
            }
            set
            {
                this.m_SentOnBehalfOfName = value;
            }
        }

        /// <summary>
        /// Gets or Sets Size
        /// </summary>
        public Int32 Size
        {
            get
            {
                // Returns the stored int unchanged. Dispose does not reset it.
                return m_Size; 
            }
            set
            {
                this.m_Size = value;
            }
        }

        /// <summary>
        /// Gets or sets Subject
        /// </summary>
        public String Subject
        {
            get
            {
                return m_Subject; 
            }
            set
            {
                this.m_Subject = value;
            }
        }

        /// <summary>
        /// Gets or sets Submitted
        /// </summary>
        public String Submitted
        {
            get
            {
                return m_Submitted;
            }
            set
            {
                this.m_Submitted = value;
            }
        }

        /// <summary>
        /// Gets or sets To
        /// </summary>
        public String To
        {
            get
            {
                return m_To;
            }
            set
            {
                this.m_To = value;
            }
        }

        public string FolderPath
        {
            get
            {
                // Reads the same public field m_strFolderPath that other code can also write
                // directly.
                return m_strFolderPath;
            }

            set
            {
                this.m_strFolderPath = value;
            }
        }

        /// <summary>
        /// Gets or sets UnRead
        /// </summary>
        public Boolean UnRead
        {
            get
            {
                return m_UnRead; 
            }
            set
            {
                this.m_UnRead = value;
            }
        }

        /// <summary>
        /// Gets or sets VotingOptions
        /// </summary>
        public String VotingOptions
        {
            get
            {
                return m_VotingOptions; 
            }
            set
            {
                this.m_VotingOptions = value;
            }
        }

        /// <summary>
        /// Gets or sets VotingResponse
        /// </summary>
        public String VotingResponse
        {
            get
            {
                return m_VotingResponse; 
            }
            set
            {
                this.m_VotingResponse = value;
            }
        }

        /// <summary>
        /// Gets or sets InetAcctID
        /// </summary>
        public String InetAcctID
        {
            get
            {
                return m_InetAcctID; 
            }
            set
            {
                this.m_InetAcctID = value;
            }
        }

        /// <summary>
        /// Gets or sets InetAcctName
        /// </summary>
        public String InetAcctName
        {
            get
            {
                return m_InetAcctName;
            }
            set
            {
                this.m_InetAcctName = value;
            }
        }

        /// <summary>
        /// Gets or setsRemoteEID
        /// </summary>
        public String RemoteEID
        {
            get
            {
                return m_RemoteEID; 
            }
            set
            {
                this.m_RemoteEID = value;
            }
        }

        /// <summary>
        /// Gets or sets XMailier
        /// </summary>
        public String XMailer
        {
            get
            {
                return m_XMailer;
            }
            set
            {
                this.m_XMailer = value;
            }
        }

        /// <summary>
        /// Gets or sets NextSendAcct
        /// </summary>
        public String NextSendAcct
        {
            get 
            {
                return m_NextSendAcct;
            }
            set
            {
                this.m_NextSendAcct = value;
            }
        }

        /// <summary>
        /// Gets or sets PrimaySendAcct
        /// </summary>
        public String PrimarySentAcct
        {
            get 
            {
                return m_PrimarySentAcct;
            }
            set
            {
                this.m_PrimarySentAcct = value;
            }
        }

        /// <summary>
        /// Gets or sets TransportMessageHeader
        /// </summary>
        public String TransportMessageHeader
        {
            get 
            {
                return m_TransportMessageHeader;
            }
            set
            {
                this.m_TransportMessageHeader = value;
            }
        }

        /// <summary>
        /// Gets or sets the internet message id
        /// </summary>
        public String InternetMessageID
        {
            get 
            {
                return m_InternetMessageID; 
            }
            set
            {
                this.m_InternetMessageID = value;
            }
        }

        /// <summary>
        /// Gets or sets the internet unsubscribe list
        /// </summary>
        public String ListUnsubscribe
        {
            get 
            {
                // Returns the stored header text unparsed.
                return m_ListUnsubscribe; 
            }
            set
            {
                this.m_ListUnsubscribe = value;
            }
        }

        /// <summary>
        /// Gets or sets AttachmentNames
        /// </summary>
        public String AttachmentNames
        {
            get
            {
                // Returns the joined string exactly as it was set. It is never rebuilt from the
                // attachment collection.
                return m_AttachmentNames; 
            }
            set
            {
                this.m_AttachmentNames = value;
            }
        }
        
        /// <summary>
        /// Gets or sets MimeContent
        /// </summary>
        public byte[] MimeContent
        {
            get
            {
                // Returns the stored array reference, which Clone may share with another Mail.
                return m_MimeContent; 
            }
            set
            {
                // Keeps the caller's array reference, so later edits to that array show through
                // this property.
                this.m_MimeContent = value;
            }
        }
        #endregion

        #region Clone functions

        /// <summary>
        /// This "clones" a source object into this current one.
        /// </summary>
        public override bool Clone(object source)
        {
            try
            {
                // The cast throws InvalidCastException when source is some other type. A null
                // source casts to null and is handled by the next check.
                Mail objSource = (Mail)source;
                // A null source leaves this object untouched and returns false. That is the only
                // failure reported through the return value; every other failure surfaces as an
                // exception.
                if (objSource == null)
                {
                    return (false);
                }

                // Among this class's own members, each assignment writes a distinct field, so the
                // order of the lines carries no dependency. Strings are immutable, so sharing
                // their references behaves like copying them.
                this.m__Reserved4 = objSource.m__Reserved4;
                this.m__Reserved5 = objSource.m__Reserved5;
                this.m_AlternateRecipientAllowed = objSource.m_AlternateRecipientAllowed;
                // When the source has no attachment collection, this object's own m_Attachments
                // and AttachmentCount are left as they were. For example, cloning a source whose
                // attachments are null into a Mail holding three attachments keeps those three.
                if (objSource.m_Attachments != null)
                {
                    // This Attachment instance exists only so CloneAttachments can be called. The
                    // collection that call returns becomes this object's attachments.
                    Attachment objAttachClone = new Attachment();
                    this.m_Attachments = objAttachClone.CloneAttachments(objSource.m_Attachments);
                    // The count comes from the source collection, not the cloned one. For example,
                    // a source holding two attachments sets AttachmentCount to 2.
                    this.AttachmentCount = objSource.m_Attachments.Count;
                }

                this.m_AutoForwarded = objSource.m_AutoForwarded;
                this.m_BCC = objSource.m_BCC;
                this.m_BillingInformation = objSource.m_BillingInformation;
                this.m_Body = objSource.m_Body;
                this.m_BodyFormat = objSource.m_BodyFormat;
                this.m_BodyPrefix = objSource.m_BodyPrefix;
                // The byte array is copied by reference, so after Clone both mails share one HTML
                // byte array.
                this.m_bytArrHtmlBody = objSource.m_bytArrHtmlBody;
                this.m_Categories = objSource.m_Categories;
                this.m_CC = objSource.m_CC;
                this.m_Companies = objSource.m_Companies;
                this.m_Contacts = objSource.m_Contacts;
                this.m_ConversationIndex = objSource.m_ConversationIndex;
                this.m_ConversationTopic = objSource.m_ConversationTopic;
                this.m_CreationTime = objSource.m_CreationTime;
                this.m_DeferredDeliveryTime = objSource.m_DeferredDeliveryTime;
                this.m_DeleteAfterSubmit = objSource.m_DeleteAfterSubmit;
                this.m_DownloadPictures = objSource.m_DownloadPictures;
                this.m_EntryID = objSource.m_EntryID;
                this.m_ExpiryTime = objSource.m_ExpiryTime;
                this.m_FlagCompleted = objSource.m_FlagCompleted;
                this.m_FlagDueBy = objSource.m_FlagDueBy;
                this.m_FlagStartBy = objSource.m_FlagStartBy;
                this.m_FlagIcon = objSource.m_FlagIcon;
                this.m_FlagRequest = objSource.m_FlagRequest;
                // Goes through the SwappedToDOData setter, which only assigns the field, so the
                // effect is the same as a direct field copy.
                this.SwappedToDOData = objSource.m_SwappedToDOData;
                this.m_Flags = objSource.m_Flags;
                this.m_FlagStatus = objSource.m_FlagStatus;
                this.m_HidePaperClip = objSource.m_HidePaperClip;
                this.m_HTMLBody = objSource.m_HTMLBody;
                this.m_Importance = objSource.m_Importance;
                this.m_InetAcctID = objSource.m_InetAcctID;
                this.m_InetAcctName = objSource.m_InetAcctName;
                this.m_InternetCodepage = objSource.m_InternetCodepage;
                this.m_InternetMessageID = objSource.m_InternetMessageID;
                // m_IPMClass and m_objIPMClassType belong to the base class and are copied
                // together, which keeps MessageClass and the type object consistent with the
                // source.
                this.m_IPMClass = objSource.m_IPMClass;
                this.m_IsDeleted = objSource.m_IsDeleted;
                this.m_IsMarkAsPrivilage = objSource.m_IsMarkAsPrivilage;
                this.m_LastModificationTime = objSource.m_LastModificationTime;
                this.m_ListUnsubscribe = objSource.m_ListUnsubscribe;
                this.m_Mileage = objSource.m_Mileage;
                this.m_Modified = objSource.m_Modified;
                this.MD5 = objSource.m_MD5;
                // Uses the collection's own Clone when the source has one. When the source's
                // collection is null, this object keeps its current m_msgAttachments instead of
                // clearing it.
                if (objSource.m_msgAttachments != null)
                {
                    this.m_msgAttachments = objSource.m_msgAttachments.Clone();
                }

                this.m_msgID = objSource.m_msgID;
                // Same rule as for attachments: the collection is cloned only when the source's is
                // non-null, and otherwise this object keeps its own.
                if (objSource.m_msgRecipients != null)
                {
                    this.m_msgRecipients = objSource.m_msgRecipients.Clone();
                }

                this.m_NextSendAcct = objSource.m_NextSendAcct;
                this.m_NoAging = objSource.m_NoAging;
                this.m_objAttachmentID = objSource.m_objAttachmentID;
                // The check only guards the assignment. A non-null hash is shared by reference
                // rather than copied, so changes made through either Mail are seen by both. A null
                // source hash leaves this object's hash in place.
                if (objSource.m_objCustomPropertiesHash != null)
                {
                    this.m_objCustomPropertiesHash = objSource.m_objCustomPropertiesHash;
                }

                this.m_objIPMClassType = objSource.m_objIPMClassType;
                // Writes m_objMailID through the property, so the clone shares the source's MailID
                // object.
                this.m_objMail_ID = objSource.m_objMail_ID;
                this.m_OriginatorDeliveryReportRequested = objSource.m_OriginatorDeliveryReportRequested;
                this.m_OutlookInternalVersion = objSource.m_OutlookInternalVersion;
                this.m_OutlookVersion = objSource.m_OutlookVersion;
                this.m_Parent = objSource.m_Parent;
                this.m_PrimarySentAcct = objSource.m_PrimarySentAcct;
                this.m_ReadReceiptRequested = objSource.m_ReadReceiptRequested;
                this.m_ReceivedByEntryID = objSource.m_ReceivedByEntryID;
                this.m_ReceivedByName = objSource.m_ReceivedByName;
                this.m_ReceivedDateTime = objSource.m_ReceivedDateTime;
                this.m_ReceivedOnBehalfOfEntryID = objSource.m_ReceivedOnBehalfOfEntryID;
                this.m_ReceivedOnBehalfOfName = objSource.m_ReceivedOnBehalfOfName;
                this.m_RecipientReassignmentProhibited = objSource.m_RecipientReassignmentProhibited;
                // ArrayList.Clone makes a shallow copy: a new list holding the same element
                // references. Adding or removing recipients on one Mail therefore does not affect
                // the other, but changes inside a shared element do.
                if (objSource.m_Recipients != null)
                {
                    this.m_Recipients = (ArrayList)objSource.m_Recipients.Clone();
                }

                this.m_ReminderOverrideDefault = objSource.m_ReminderOverrideDefault;
                this.m_ReminderPlaySound = objSource.m_ReminderPlaySound;
                this.m_ReminderSet = objSource.m_ReminderSet;
                // Reads through the ReminderSoundFile getter, which returns the field unchanged,
                // so this matches a direct field copy.
                this.m_ReminderSoundFile = objSource.ReminderSoundFile;
                this.m_ReminderTime = objSource.m_ReminderTime;
                this.ReplyTime = objSource.m_ReplyTime;
                this.m_RemoteEID = objSource.m_RemoteEID;
                this.m_ReplyRecipientNames = objSource.m_ReplyRecipientNames;
                this.m_RTFBody = objSource.m_RTFBody;
                this.m_SenderEmailAddress = objSource.m_SenderEmailAddress;
                this.m_SenderEmailType = objSource.m_SenderEmailType;
                this.m_SenderEntryID = objSource.m_SenderEntryID;
                this.m_SenderName = objSource.m_SenderName;
                this.m_Sensitivity = objSource.m_Sensitivity;
                this.m_Sent = objSource.m_Sent;
                this.m_SentOn = objSource.m_SentOn;
                this.m_SentOnBehalfOfEmailAddress = objSource.m_SentOnBehalfOfEmailAddress;
                this.m_SentOnBehalfOfEmailType = objSource.m_SentOnBehalfOfEmailType;
                this.m_SentOnBehalfOfEntryID = objSource.m_SentOnBehalfOfEntryID;
                this.m_SentOnBehalfOfName = objSource.m_SentOnBehalfOfName;
                this.m_Size = objSource.m_Size;
                this.m_strAttachmentPath = objSource.m_strAttachmentPath;
                this.m_strEmbededFileName = objSource.m_strEmbededFileName;
                this.m_strEMLFilePath = objSource.m_strEMLFilePath;
                this.m_strFolderPath = objSource.m_strFolderPath;
                this.m_strSourceFileName = objSource.m_strSourceFileName;
                this.m_Subject = objSource.m_Subject;
                this.m_Submitted = objSource.m_Submitted;
                this.m_To = objSource.m_To;
                this.m_TransportMessageHeader = objSource.m_TransportMessageHeader;
                this.m_UnRead = objSource.m_UnRead;
                this.m_VotingOptions = objSource.m_VotingOptions;
                this.m_VotingResponse = objSource.m_VotingResponse;
                this.m_XMailer = objSource.m_XMailer;
                this.SHA1 = objSource.SHA1;
                this.SHA256 = objSource.SHA256;
                this.m_AttachmentNames = objSource.m_AttachmentNames;
                // MimeContent is shared by reference here, just like the HTML byte array.
                this.MimeContent = objSource.MimeContent;
                // These three members come from the base class and are copied through their
                // properties. How deeply they are copied depends on those properties.
                this.ExtraMailProperties = objSource.ExtraMailProperties;
                this.AbsoluteFilePath = objSource.AbsoluteFilePath;
                this.FileName = objSource.FileName;

                // Reached once every assignment above has run without throwing.
                return (true);
            }
            catch (Exception er)
            {
                // Rethrows the caught exception, so callers see the failure, for example the
                // InvalidCastException from a non-Mail source, rather than a false return.
                throw er;
            }
        }
        #endregion

        /// <summary>
        /// Call the base object Dispose and nulls out all the util strings
        /// </summary>
        public override void Dispose()
        {
            // Base cleanup runs first, then this class's reference members are cleared. The Mail
            // object itself stays usable, but its strings now read as null.
            base.Dispose();

            if (this != null)
            {
                // Only the members assigned below are cleared. Value-type fields such as dates,
                // flags, Importance and Size keep their values after Dispose.
                this.Attachment_ID = null;
                this.Attachment_Path = null;
                this.BCC = null;
                this.BillingInformation = null;
                this.Body = null;
                this.BodyPrefix = null;
                this.ByteArrHtmlBody = null;
                this.Categories = null;
                this.CC = null;
                this.Companies = null;
                this.Contacts = null;
                this.ConversationIndex = null;
                this.ConversationTopic = null;
                this.EmbededFileName = null;
                this.EntryID = null;
                this.FlagRequest = null;
                this.HTMLBody = null;
                this.InetAcctID = null;
                this.InetAcctName = null;
                this.InternetMessageID = null;
                // IPMClass is a base member. MessageClass, three lines down, writes the base field
                // m_IPMClass as well.
                this.IPMClass = null;
                this.ListUnsubscribe = null;
                // Because this property writes the public field, this line also sets m_objMailID
                // to null.
                this.m_objMail_ID = null;
                this.MessageClass = null;
                this.Mileage = null;
                this.NextSendAcct = null;
                this.OutlookVersion = null;
                this.Parent = null;
                this.PrimarySentAcct = null;
                this.ReceivedByEntryID = null;
                this.ReceivedByName = null;
                this.ReceivedOnBehalfOfEntryID = null;
                this.ReceivedOnBehalfOfName = null;
                this.ReminderSoundFile = null;
                this.RemoteEID = null;
                this.ReplyRecipientNames = null;
                // ReplyTo writes the same field that ReplyRecipientNames cleared on the line
                // above.
                this.ReplyTo = null;
                this.RTFBody = null;
                this.SenderEmailAddress = null;
                this.SenderEmailType = null;
                this.SenderEntryID = null;
                this.SenderName = null;
                this.SentOnBehalfOfEmailAddress = null;
                this.SentOnBehalfOfEmailType = null;
                this.SentOnBehalfOfEntryID = null;
                this.SentOnBehalfOfName = null;
                this.Subject = null;
                this.Submitted = null;
                this.To = null;
                this.TransportMessageHeader = null;
                this.VotingOptions = null;
                this.VotingResponse = null;
                this.XMailer = null;
                // These public fields have no properties, so they are cleared directly.
                this.m_strEMLFilePath = null;
                this.m_strFolderPath = null;
                this.m_strSourceFileName = null;

                this.AbsoluteFilePath = null;
                this.FileName = null;

                // The tag lists are emptied rather than set to null, so the list objects remain
                // and any other reference to them now sees an empty list. Lists that are null are
                // skipped.
                if (this.m_TagList != null)
                {
                    this.m_TagList.Clear();
                }

                if (this.m_TagDescription != null)
                {
                    this.m_TagDescription.Clear();
                }
            }
        }

        /// <summary>
        /// Calls the base no argument
        /// deafult constructor
        /// </summary>
        public Mail() : base()
        {
            // base() has already run when this executes, so Importance 1 overrides nothing set by
            // the base. Callers can still change it afterwards.
            this.m_Importance = 1;
            // An empty string rather than null, so the source file name is non-null from
            // construction until Dispose clears it.
            this.m_strSourceFileName = string.Empty;
        }

        /// <summary>
        /// Dictionary to contain various Header properties for mail item
        /// </summary>
        public Dictionary<string, ArrayList> m_dictInternetHeaderProps;
    }
}
