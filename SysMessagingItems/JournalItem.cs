/*
 * A serializable data holder for one journal-style message record. Each value sits in a private
 * field and is exposed through a get/set property that stores and returns it unchanged: there is
 * no validation, no change tracking and no value derived from another. The constructor leaves
 * every field at its language default except Importance, which starts at 1. Clone(object)
 * overwrites this instance from another JournalItem, mostly through the source's public
 * properties, and copies attachments through Attachment.CloneAttachments. Dispose calls the base
 * Dispose first and then sets this class's reference fields to null, except FolderPath; value-type
 * fields keep their values.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Logger;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Runtime serialization stores these private fields by name and type. Renaming, retyping or
    /// removing any m_ field changes the serialized form, so data written with the old layout may
    /// no longer read back.
    /// </summary>
    [Serializable]
    public class JournalItem : GenericMessageItem
    {

        /// <summary>
        /// A reference-typed identifier, since Dispose can assign null to it. Clone copies the
        /// reference, so a clone and its source point to the same JournalID object. Nulling it in
        /// one item's Dispose leaves the other item's reference in place.
        /// </summary>
        private JournalID m_Journal_ID;
        /// <summary>
        /// m__Reserved4 and m__Reserved5 are plain ints that this class gives no meaning. Clone
        /// copies them, and Dispose leaves them as they are.
        /// </summary>
        private int m__Reserved4;
        private int m__Reserved5;
        /// <summary>
        /// Each Boolean field starts false and changes only through its own setter or through
        /// Clone. No setter in this class changes any other flag as a side effect.
        /// </summary>
        private Boolean m_AlternateRecipientAllowed;
        private Boolean m_AutoForwarded;
        private string m_BCC;
        private string m_BillingInformation;
        private string m_Body;
        /// <summary>
        /// Integer codes such as BodyFormat, Flags, FlagIcon, FlagStatus, Importance, Sensitivity
        /// and TaskMode are stored raw. Setters accept any int, including negatives, and this class
        /// defines no mapping to named values.
        /// </summary>
        private int m_BodyFormat;
        private string m_Categories;
        private string m_CC;
        private string m_Companies;
        private string m_Contacts;
        private string m_ContactNames;
        private string m_ConversationIndex;
        private string m_ConversationTopic;
        /// <summary>
        /// DateTime fields default to DateTime.MinValue, not null, until set. Code that checks
        /// whether a time was ever assigned must compare against DateTime.MinValue.
        /// </summary>
        private DateTime m_CreationTime;
        private DateTime m_DeferredDeliveryTime;
        private Boolean m_DeleteAfterSubmit;
        private Boolean m_DocPosted;
        private Boolean m_DocPrinted;
        private Boolean m_DocRouted;
        private Boolean m_DocSaved;
        private Boolean m_DownloadPictures;
        /// <summary>
        /// Kept separately from m_Start and m_End. Setting Start to 09:00 and End to 10:00 leaves
        /// Duration at whatever was last assigned, which is 0 on a new item.
        /// </summary>
        private int m_Duration;
        private DateTime m_End;
        private string m_EntryID;
        private DateTime m_ExpiryTime;
        private int m_Flags;
        private DateTime m_FlagDueBy;
        private int m_FlagIcon;
        private string m_FlagRequest;
        private int m_FlagStatus;
        private string m_FolderPath;
        private Boolean m_HidePaperClip;
        private string m_HTMLBody;
        private int m_Importance;
        private int m_InternetCodepage;
        /// <summary>
        /// The setters never update this field, so changing Subject or Body leaves
        /// LastModificationTime at its previous value.
        /// </summary>
        private DateTime m_LastModificationTime;
        private string m_MessageClass;
        private string m_Mileage;
        /// <summary>
        /// A plain flag. No property setter sets it, so assigning a new Subject still leaves
        /// Modified false on a fresh item.
        /// </summary>
        private Boolean m_Modified;
        private Boolean m_NoAging;
        private Boolean m_OriginatorDeliveryReportRequested;
        private int m_OutlookInternalVersion;
        private string m_OutlookVersion;
        private Boolean m_ReadReceiptRequested;
        private string m_ReceivedByEntryID;
        private string m_ReceivedByName;
        private string m_ReceivedOnBehalfOfEntryID;
        private string m_ReceivedOnBehalfOfName;
        /// <summary>
        /// Exposed through the ReceivedTime property, whose name does not match the field. Clone
        /// reads it from the source through ReceivedTime.
        /// </summary>
        private DateTime m_ReceivedDateTime;
        private Boolean m_RecipientReassignmentProhibited;
        private Boolean m_ReminderOverrideDefault;
        private Boolean m_ReminderPlaySound;
        private Boolean m_ReminderSet;
        private string m_ReminderSoundFile;
        private DateTime m_ReminderTime;
        private string m_ReplyRecipientNames;
        private string m_RTFBody;
        private string m_SenderEmailAddress;
        private string m_SenderEmailType;
        private string m_SenderEntryID;
        private string m_SenderName;
        private int m_Sensitivity;
        /// <summary>
        /// This field has no property. It stays false unless Clone copies it from another
        /// JournalItem, which can read the field directly because private access in C# is granted
        /// per class, not per instance.
        /// </summary>
        private Boolean m_Sent;
        private DateTime m_SentOn;
        private string m_SentOnBehalfOfEmailAddress;
        private string m_SentOnBehalfOfEmailType;
        private string m_SentOnBehalfOfEntryID;
        private string m_SentOnBehalfOfName;
        /// <summary>
        /// Not computed from the body text or the attachments. It holds only the number a caller or
        /// Clone assigns.
        /// </summary>
        private int m_Size;
        private DateTime m_Start;
        private string m_Subject;
        private Boolean m_Submitted;
        private string m_To;
        private string m_Type;
        private Boolean m_UnRead;
        private string m_VotingOptions;
        private string m_VotingResponse;
        private int m_ReminderMinutesBeforeStart;
        private Boolean m_Private;
        /// <summary>
        /// m_CommonStart and m_CommonEnd are independent of m_Start and m_End. Changing one pair
        /// never moves the other.
        /// </summary>
        private DateTime m_CommonStart;
        private DateTime m_CommonEnd;
        private int m_TaskMode;
        private string m_TypeDescription;
        private int m_LogFlags;
        /// <summary>
        /// Independent of m_Importance: a new item has Priority 0 while Importance is 1.
        /// </summary>
        private int m_Priority;

        /// <summary>
        /// The base constructor runs first. Then Importance is set to 1, so a fresh item reads 1
        /// there instead of 0. Every other field keeps its default: null for strings and
        /// Journal_ID, false, 0 or DateTime.MinValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JournalItem()
        {
            m_Importance = 1;
        }

        public JournalID Journal_ID
        {
            // NoInlining on every accessor stops the JIT from inlining it. Each property access
            // therefore stays a real call and shows up as its own frame in stack traces and
            // profilers. Removing the attribute would not change any value returned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Journal_ID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Journal_ID = value; }
        }

        public int _Reserved4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m__Reserved4; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m__Reserved4 = value; }
        }

        public int _Reserved5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m__Reserved5; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m__Reserved5 = value; }
        }

        public Boolean AlternateRecipientAllowed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_AlternateRecipientAllowed; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_AlternateRecipientAllowed = value; }
        }

        public Boolean AutoForwarded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_AutoForwarded; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_AutoForwarded = value; }
        }

        /// <summary>
        /// BCC, CC and To are each a single string. The code does no splitting, joining or address
        /// check, and null is accepted and returned as null.
        /// </summary>
        public string BCC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_BCC; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_BCC = value; }
        }

        public string BillingInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_BillingInformation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_BillingInformation = value; }
        }

        /// <summary>
        /// Body, HTMLBody and RTFBody are separate fields. Setting one does not update the other
        /// two, and none of them changes BodyFormat.
        /// </summary>
        public string Body
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Body; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Body = value; }
        }

        public int BodyFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_BodyFormat; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_BodyFormat = value; }
        }

        public string Categories
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Categories; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Categories = value; }
        }

        public string CC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_CC; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_CC = value; }
        }

        public string Companies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Companies; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Companies = value; }
        }

        public string ContactNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ContactNames; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ContactNames = value; }
        }

        public string Contacts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Contacts; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Contacts = value; }
        }

        public string ConversationIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ConversationIndex; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ConversationIndex = value; }
        }

        public string ConversationTopic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ConversationTopic; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ConversationTopic = value; }
        }

        public DateTime CreationTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_CreationTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_CreationTime = value; }
        }

        public DateTime DeferredDeliveryTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_DeferredDeliveryTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_DeferredDeliveryTime = value; }
        }

        public Boolean DeleteAfterSubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_DeleteAfterSubmit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_DeleteAfterSubmit = value; }
        }

        public Boolean DocPosted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_DocPosted; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_DocPosted = value; }
        }

        public Boolean DocPrinted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_DocPrinted; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_DocPrinted = value; }
        }

        public Boolean DocRouted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_DocRouted; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_DocRouted = value; }
        }

        public Boolean DocSaved
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_DocSaved; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_DocSaved = value; }
        }

        public Boolean DownloadPictures
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_DownloadPictures; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_DownloadPictures = value; }
        }

        /// <summary>
        /// Returns only the stored value. It is never recomputed from Start and End, so the three
        /// can disagree.
        /// </summary>
        public int Duration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Duration; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Duration = value; }
        }

        /// <summary>
        /// There is no check that End is at or after Start. End may be set to 08:00 while Start is
        /// 09:00, and both values are kept.
        /// </summary>
        public DateTime End
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_End; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_End = value; }
        }

        /// <summary>
        /// Clone copies this string as is, so a clone carries the same EntryID as its source. Any
        /// lookup keyed on EntryID will then see two items with one value.
        /// </summary>
        public string EntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_EntryID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_EntryID = value; }
        }

        public DateTime ExpiryTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ExpiryTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ExpiryTime = value; }
        }

        public int Flags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Flags; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Flags = value; }
        }

        public DateTime FlagDueBy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_FlagDueBy; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_FlagDueBy = value; }
        }

        public int FlagIcon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_FlagIcon; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_FlagIcon = value; }
        }

        public string FlagRequest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_FlagRequest; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_FlagRequest = value; }
        }

        public int FlagStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_FlagStatus; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_FlagStatus = value; }
        }

        /// <summary>
        /// This is the one string field that Dispose does not set to null. After Dispose it still
        /// returns its last value.
        /// </summary>
        public string FolderPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_FolderPath; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_FolderPath = value; }
        }

        public Boolean HidePaperClip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_HidePaperClip; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_HidePaperClip = value; }
        }

        public string HTMLBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_HTMLBody; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_HTMLBody = value; }
        }

        /// <summary>
        /// Reads 1 on a new item because of the constructor. Any int may be stored, and Clone
        /// overwrites it with the source's value, which may be 0.
        /// </summary>
        public int Importance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Importance; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Importance = value; }
        }

        public int InternetCodepage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_InternetCodepage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_InternetCodepage = value; }
        }

        public DateTime LastModificationTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_LastModificationTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_LastModificationTime = value; }
        }

        /// <summary>
        /// Backed by m_IPMClass, a field not declared in this class and so inherited from a base
        /// type. Clone fills it from the source's MessageClass. Dispose in this class does not
        /// clear m_IPMClass.
        /// </summary>
        public string MessageClass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_IPMClass; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_IPMClass = value; }
        }

        public string Mileage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Mileage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Mileage = value; }
        }

        /// <summary>
        /// Returns the stored flag only. Nothing in this class sets it when another property
        /// changes.
        /// </summary>
        public Boolean Modified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Modified; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Modified = value; }
        }

        public Boolean NoAging
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_NoAging; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_NoAging = value; }
        }

        public Boolean OriginatorDeliveryReportRequested
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_OriginatorDeliveryReportRequested; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_OriginatorDeliveryReportRequested = value; }
        }

        /// <summary>
        /// OutlookInternalVersion (int) and OutlookVersion (string) are stored independently.
        /// Setting one does not parse or update the other.
        /// </summary>
        public int OutlookInternalVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_OutlookInternalVersion; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_OutlookInternalVersion = value; }
        }

        public string OutlookVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_OutlookVersion; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_OutlookVersion = value; }
        }

        public Boolean ReadReceiptRequested
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReadReceiptRequested; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReadReceiptRequested = value; }
        }

        public string ReceivedByEntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReceivedByEntryID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReceivedByEntryID = value; }
        }

        public string ReceivedByName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReceivedByName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReceivedByName = value; }
        }

        public string ReceivedOnBehalfOfEntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReceivedOnBehalfOfEntryID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReceivedOnBehalfOfEntryID = value; }
        }

        public string ReceivedOnBehalfOfName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReceivedOnBehalfOfName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReceivedOnBehalfOfName = value; }
        }

        /// <summary>
        /// Reads and writes m_ReceivedDateTime.
        /// </summary>
        public DateTime ReceivedTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReceivedDateTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReceivedDateTime = value; }
        }

        public Boolean RecipientReassignmentProhibited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_RecipientReassignmentProhibited; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_RecipientReassignmentProhibited = value; }
        }

        public Boolean ReminderOverrideDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReminderOverrideDefault; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReminderOverrideDefault = value; }
        }

        public Boolean ReminderPlaySound
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReminderPlaySound; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReminderPlaySound = value; }
        }

        /// <summary>
        /// ReminderSet, ReminderTime and ReminderMinutesBeforeStart are independent fields. Turning
        /// ReminderSet on does not fill in a time, and turning it off does not clear one.
        /// </summary>
        public Boolean ReminderSet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReminderSet; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReminderSet = value; }
        }

        public string ReminderSoundFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReminderSoundFile; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReminderSoundFile = value; }
        }

        public DateTime ReminderTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReminderTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReminderTime = value; }
        }

        public string ReplyRecipientNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReplyRecipientNames; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReplyRecipientNames = value; }
        }

        public string RTFBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_RTFBody; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_RTFBody = value; }
        }

        public string SenderEmailAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_SenderEmailAddress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_SenderEmailAddress = value; }
        }

        public string SenderEmailType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_SenderEmailType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_SenderEmailType = value; }
        }

        public string SenderEntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_SenderEntryID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_SenderEntryID = value; }
        }

        public string SenderName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_SenderName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_SenderName = value; }
        }

        public int Sensitivity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Sensitivity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Sensitivity = value; }
        }

        /// <summary>
        /// Setting SentOn does not touch the field m_Sent, which has no property and changes only
        /// through Clone.
        /// </summary>
        public DateTime SentOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_SentOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_SentOn = value; }
        }

        public string SentOnBehalfOfEmailAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_SentOnBehalfOfEmailAddress; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_SentOnBehalfOfEmailAddress = value; }
        }

        public string SentOnBehalfOfEmailType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_SentOnBehalfOfEmailType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_SentOnBehalfOfEmailType = value; }
        }

        public string SentOnBehalfOfEntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_SentOnBehalfOfEntryID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_SentOnBehalfOfEntryID = value; }
        }

        public string SentOnBehalfOfName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_SentOnBehalfOfName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_SentOnBehalfOfName = value; }
        }

        /// <summary>
        /// Returns whatever was assigned. Adding attachments or a longer Body does not change it.
        /// </summary>
        public int Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Size; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Size = value; }
        }

        public DateTime Start
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Start; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Start = value; }
        }

        public string Subject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Subject; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Subject = value; }
        }

        public Boolean Submitted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Submitted; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Submitted = value; }
        }

        public string To
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_To; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_To = value; }
        }

        public string Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Type; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Type = value; }
        }

        public Boolean UnRead
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_UnRead; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_UnRead = value; }
        }

        public string VotingOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_VotingOptions; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_VotingOptions = value; }
        }

        public string VotingResponse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_VotingResponse; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_VotingResponse = value; }
        }

        /// <summary>
        /// Not linked to ReminderTime. With Start at 09:00, setting this to 15 leaves ReminderTime
        /// unchanged instead of moving it to 08:45.
        /// </summary>
        public int ReminderMinutesBeforeStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ReminderMinutesBeforeStart; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ReminderMinutesBeforeStart = value; }
        }

        /// <summary>
        /// Stored apart from Sensitivity. Setting Private to true leaves Sensitivity at its current
        /// int, and the reverse also holds.
        /// </summary>
        public Boolean Private
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Private; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Private = value; }
        }

        /// <summary>
        /// CommonStart and CommonEnd are separate from Start and End, with no check of their order.
        /// </summary>
        public DateTime CommonStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_CommonStart; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_CommonStart = value; }
        }

        public DateTime CommonEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_CommonEnd; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_CommonEnd = value; }
        }

        public int TaskMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_TaskMode; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_TaskMode = value; }
        }

        public string TypeDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_TypeDescription; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_TypeDescription = value; }
        }

        /// <summary>
        /// A raw int with no flag definitions in this class. Any combination of bits is stored as
        /// given.
        /// </summary>
        public int LogFlags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_LogFlags; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_LogFlags = value; }
        }

        public int Priority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_Priority; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_Priority = value; }
        }
        #region Public Methods
        /// <summary>
        /// Copies the state of source into this existing instance and returns true. It creates no
        /// new object. If source is null it returns false and changes nothing. Fields not assigned
        /// below keep their current values, including base-class fields other than the class type,
        /// the attachments and m_IPMClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Boolean Clone(object source)
        {
            try
            {
                // This is an explicit cast. A null source becomes null and is caught by the check
                // below, while a non-null object of another type throws InvalidCastException here.
                JournalItem item = (JournalItem)source;
                if (item == null) return false;
                // Read straight from the source's field, because this class exposes no property
                // for it. Only the reference is copied.
                m_objIPMClassType = item.m_objIPMClassType;
                m_Journal_ID = item.Journal_ID;
                m__Reserved4 = item._Reserved4;
                m__Reserved5 = item._Reserved5;
                m_AlternateRecipientAllowed = item.AlternateRecipientAllowed;
                // When the source has no attachments, this branch is skipped and this item keeps
                // whatever m_Attachments it already held. It does not become null.
                if (item.m_Attachments != null)
                {
                    // CloneAttachments is called on a newly created Attachment, and its return
                    // value becomes this item's attachment collection.
                    m_Attachments = new Attachment().CloneAttachments(item.m_Attachments);
                }
                m_AutoForwarded = item.AutoForwarded;
                // Strings are immutable, so taking the source's string references gives the same
                // result as copying their text.
                m_BCC = item.BCC;
                m_BillingInformation = item.BillingInformation;
                m_Body = item.Body;
                m_BodyFormat = item.BodyFormat;
                m_Categories = item.Categories;
                m_CC = item.CC;
                m_Companies = item.Companies;
                m_Contacts = item.Contacts;
                m_ContactNames = item.ContactNames;
                m_ConversationIndex = item.ConversationIndex;
                m_ConversationTopic = item.ConversationTopic;
                m_CreationTime = item.CreationTime;
                m_DeferredDeliveryTime = item.DeferredDeliveryTime;
                m_DeleteAfterSubmit = item.DeleteAfterSubmit;
                m_DocPosted = item.DocPosted;
                m_DocPrinted = item.DocPrinted;
                m_DocRouted = item.DocRouted;
                m_DocSaved = item.DocSaved;
                m_DownloadPictures = item.DownloadPictures;
                m_Duration = item.Duration;
                m_End = item.End;
                m_EntryID = item.EntryID;
                m_ExpiryTime = item.ExpiryTime;
                m_Flags = item.Flags;
                m_FlagDueBy = item.FlagDueBy;
                m_FlagIcon = item.FlagIcon;
                m_FlagRequest = item.FlagRequest;
                m_FlagStatus = item.FlagStatus;
                m_FolderPath = item.FolderPath;
                m_HidePaperClip = item.HidePaperClip;
                m_HTMLBody = item.HTMLBody;
                // Replaces the constructor's default of 1 with the source's Importance.
                m_Importance = item.Importance;
                m_InternetCodepage = item.InternetCodepage;
                m_LastModificationTime = item.LastModificationTime;
                // The source's MessageClass getter returns its m_IPMClass, so this copies
                // m_IPMClass from source to target.
                m_IPMClass = item.MessageClass;
                m_Mileage = item.Mileage;
                m_Modified = item.Modified;
                m_NoAging = item.NoAging;
                m_OriginatorDeliveryReportRequested = item.OriginatorDeliveryReportRequested;
                m_OutlookInternalVersion = item.OutlookInternalVersion;
                m_OutlookVersion = item.OutlookVersion;
                m_ReadReceiptRequested = item.ReadReceiptRequested;
                m_ReceivedByEntryID = item.ReceivedByEntryID;
                m_ReceivedByName = item.ReceivedByName;
                m_ReceivedOnBehalfOfEntryID = item.ReceivedOnBehalfOfEntryID;
                m_ReceivedOnBehalfOfName = item.ReceivedOnBehalfOfName;
                // ReceivedTime is the property over the source's m_ReceivedDateTime.
                m_ReceivedDateTime = item.ReceivedTime;
                m_RecipientReassignmentProhibited = item.RecipientReassignmentProhibited;
                m_ReminderOverrideDefault = item.ReminderOverrideDefault;
                m_ReminderPlaySound = item.ReminderPlaySound;
                m_ReminderSet = item.ReminderSet;
                m_ReminderSoundFile = item.ReminderSoundFile;
                m_ReminderTime = item.ReminderTime;
                m_ReplyRecipientNames = item.ReplyRecipientNames;
                m_RTFBody = item.RTFBody;
                m_SenderEmailAddress = item.SenderEmailAddress;
                m_SenderEmailType = item.SenderEmailType;
                m_SenderEntryID = item.SenderEntryID;
                m_SenderName = item.SenderName;
                m_Sensitivity = item.Sensitivity;
                // Taken from the private field directly, because m_Sent has no property.
                m_Sent = item.m_Sent;
                m_SentOn = item.SentOn;
                m_SentOnBehalfOfEmailAddress = item.SentOnBehalfOfEmailAddress;
                m_SentOnBehalfOfEmailType = item.SentOnBehalfOfEmailType;
                m_SentOnBehalfOfEntryID = item.SentOnBehalfOfEntryID;
                m_SentOnBehalfOfName = item.SentOnBehalfOfName;
                m_Size = item.Size;
                m_Start = item.Start;
                m_Subject = item.Subject;
                m_Submitted = item.Submitted;
                m_To = item.To;
                m_Type = item.Type;
                m_UnRead = item.UnRead;
                m_VotingOptions = item.VotingOptions;
                m_VotingResponse = item.VotingResponse;
                m_ReminderMinutesBeforeStart = item.ReminderMinutesBeforeStart;
                m_Private = item.Private;
                m_CommonStart = item.CommonStart;
                m_CommonEnd = item.CommonEnd;
                m_TaskMode = item.TaskMode;
                m_TypeDescription = item.TypeDescription;
                m_LogFlags = item.LogFlags;
                m_Priority = item.Priority;
                // Reached only after every assignment above has succeeded.
                return true;
            }
            catch (Exception e)
            {
                // Any exception from the cast or from CloneAttachments reaches the caller. Fields
                // assigned before the failure stay overwritten, because nothing is rolled back.
                // For example, a throw inside CloneAttachments leaves Journal_ID and
                // AlternateRecipientAllowed already taken from the source.
                throw e;
            }
        }

        /// <summary>
        /// Runs base.Dispose before touching this class's fields, then drops its reference fields.
        /// ints, Booleans and DateTimes are not reset, so Size, Importance, Start or UnRead read
        /// the same after Dispose as before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            base.Dispose();
            if (this != null)
            {
                // Only this item's reference is cleared. A clone made earlier still points to the
                // same JournalID object.
                m_Journal_ID = null;
                // Each string field nulled from here on reads null through its property
                // afterwards. FolderPath is not in this list and keeps its value.
                m_BCC = null;
                m_BillingInformation = null;
                m_Body = null;
                m_Categories = null;
                m_CC = null;
                m_Companies = null;
                m_Contacts = null;
                m_ContactNames = null;
                m_ConversationIndex = null;
                m_ConversationTopic = null;
                m_EntryID = null;
                m_FlagRequest = null;
                m_HTMLBody = null;
                m_MessageClass = null;
                m_Mileage = null;
                m_OutlookVersion = null;
                m_ReceivedByEntryID = null;
                m_ReceivedByName = null;
                m_ReceivedOnBehalfOfEntryID = null;
                m_ReceivedOnBehalfOfName = null;
                m_ReminderSoundFile = null;
                m_ReplyRecipientNames = null;
                m_RTFBody = null;
                m_SenderEmailAddress = null;
                m_SenderEmailType = null;
                m_SenderEntryID = null;
                m_SenderName = null;
                m_SentOnBehalfOfEmailAddress = null;
                m_SentOnBehalfOfEmailType = null;
                m_SentOnBehalfOfEntryID = null;
                m_SentOnBehalfOfName = null;
                m_Subject = null;
                m_To = null;
                m_Type = null;
                m_VotingOptions = null;
                m_VotingResponse = null;
                m_TypeDescription = null;
            }
        }
        #endregion
    }
}
