/*
 * Holds the data of a note-type message as plain fields behind get/set properties, on top of the
 * GenericMessageItem base, which supplies the m_IPMClass, m_objIPMClassType and m_Attachments
 * members used here. Clone overwrites this existing instance with a source NoteItem's state, field
 * by field. Dispose runs the base clean-up first and then clears this class's reference fields. No
 * property validates, converts or cross-checks its value. Keeping related fields consistent is
 * therefore left to the callers that fill the object, for example Body, HTMLBody, RTFBody and
 * BodyFormat, or Flags and the Flag properties.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Serializable marks the type for runtime serialization, and field-based serializers write the
    /// private m_ fields rather than the properties. Renaming or retyping a field therefore changes
    /// the serialized shape.
    /// </summary>
    [Serializable]
    public class NoteItem : GenericMessageItem
    {
        /// <summary>
        /// A new note starts with every string and reference field null, every bool false and every
        /// DateTime at DateTime.MinValue. The one exception is Importance, set below.
        /// </summary>
        public NoteItem()
        {
            // Importance is the only field given a non-default starting value: 1 instead of the
            // int default 0. Clone replaces it with the source's Importance, so the value matters
            // only for items filled property by property.
            this.m_Importance = 1;
        }

        /// <summary>
        /// Clone assigns Note_ID straight from the source without calling any copy method on it,
        /// and Dispose sets it to null.
        /// </summary>
        private NoteID m_Note_ID;

        public NoteID Note_ID { get { return m_Note_ID; } set { m_Note_ID = value; } }

        /// <summary>
        /// The two reserved ints carry no logic here. Clone copies them and Dispose leaves them as
        /// they are.
        /// </summary>
        private int m__Reserved4;

        public int _Reserved4 { get { return m__Reserved4; } set { m__Reserved4 = value; } }

        private int m__Reserved5;

        public int _Reserved5 { get { return m__Reserved5; } set { m__Reserved5 = value; } }

        /// <summary>
        /// The bool flags are stored exactly as set. Nothing in this class reads them to change
        /// behaviour, and Dispose does not reset them.
        /// </summary>
        private bool m_AlternateRecipientAllowed;

        public bool AlternateRecipientAllowed { get { return m_AlternateRecipientAllowed; } set { m_AlternateRecipientAllowed = value; } }

        private bool m_AutoForwarded;

        public bool AutoForwarded { get { return m_AutoForwarded; } set { m_AutoForwarded = value; } }

        private string m_BCC;

        public string BCC { get { return m_BCC; } set { m_BCC = value; } }

        private string m_BillingInformation;

        public string BillingInformation { get { return m_BillingInformation; } set { m_BillingInformation = value; } }

        private string m_Body;

        public string Body { get { return m_Body; } set { m_Body = value; } }

        /// <summary>
        /// BodyFormat is a bare int with no range check, so any value a caller sets is kept and
        /// copied by Clone.
        /// </summary>
        private int m_BodyFormat;

        public int BodyFormat { get { return m_BodyFormat; } set { m_BodyFormat = value; } }

        private string m_Categories;

        public string Categories { get { return m_Categories; } set { m_Categories = value; } }

        private string m_CC;

        public string CC { get { return m_CC; } set { m_CC = value; } }

        private int m_Color;

        public int Color { get { return m_Color; } set { m_Color = value; } }

        private string m_Companies;

        public string Companies { get { return m_Companies; } set { m_Companies = value; } }

        private string m_Contacts;

        public string Contacts { get { return m_Contacts; } set { m_Contacts = value; } }

        private string m_ConversationIndex;

        public string ConversationIndex { get { return m_ConversationIndex; } set { m_ConversationIndex = value; } }

        private string m_ConversationTopic;

        public string ConversationTopic { get { return m_ConversationTopic; } set { m_ConversationTopic = value; } }

        /// <summary>
        /// DateTime fields that were never set read as DateTime.MinValue, not null. Callers must
        /// compare against that value to detect a missing time.
        /// </summary>
        private DateTime m_CreationTime;

        public DateTime CreationTime { get { return m_CreationTime; } set { m_CreationTime = value; } }

        private DateTime m_DeferredDeliveryTime;

        public DateTime DeferredDeliveryTime { get { return m_DeferredDeliveryTime; } set { m_DeferredDeliveryTime = value; } }

        private bool m_DeleteAfterSubmit;

        public bool DeleteAfterSubmit { get { return m_DeleteAfterSubmit; } set { m_DeleteAfterSubmit = value; } }

        private bool m_DownloadPictures;

        public bool DownloadPictures { get { return m_DownloadPictures; } set { m_DownloadPictures = value; } }

        private string m_EntryID;

        public string EntryID { get { return m_EntryID; } set { m_EntryID = value; } }

        private DateTime m_ExpiryTime;

        public DateTime ExpiryTime { get { return m_ExpiryTime; } set { m_ExpiryTime = value; } }

        /// <summary>
        /// Flags and the related FlagIcon and FlagStatus are independent ints. Setting one does not
        /// update the others.
        /// </summary>
        private int m_Flags;

        public int Flags { get { return m_Flags; } set { m_Flags = value; } }

        private DateTime m_FlagDueBy;

        public DateTime FlagDueBy { get { return m_FlagDueBy; } set { m_FlagDueBy = value; } }

        private int m_FlagIcon;

        public int FlagIcon { get { return m_FlagIcon; } set { m_FlagIcon = value; } }

        private string m_FlagRequest;

        public string FlagRequest { get { return m_FlagRequest; } set { m_FlagRequest = value; } }

        private int m_FlagStatus;

        public int FlagStatus { get { return m_FlagStatus; } set { m_FlagStatus = value; } }

        private string m_FolderPath;

        public string FolderPath { get { return m_FolderPath; } set { m_FolderPath = value; } }

        private int m_Height;

        public int Height { get { return m_Height; } set { m_Height = value; } }

        private bool m_HidePaperClip;

        public bool HidePaperClip { get { return m_HidePaperClip; } set { m_HidePaperClip = value; } }

        private string m_HTMLBody;

        public string HTMLBody { get { return m_HTMLBody; } set { m_HTMLBody = value; } }

        /// <summary>
        /// This field backs Importance and is the one the constructor presets to 1.
        /// </summary>
        private int m_Importance;

        public int Importance { get { return m_Importance; } set { m_Importance = value; } }

        private int m_InternetCodepage;

        public int InternetCodepage { get { return m_InternetCodepage; } set { m_InternetCodepage = value; } }

        private DateTime m_LastModificationTime;

        public DateTime LastModificationTime { get { return m_LastModificationTime; } set { m_LastModificationTime = value; } }

        private int m_Left;

        public int Left { get { return m_Left; } set { m_Left = value; } }

        /// <summary>
        /// MessageClass has no field of its own: it reads and writes m_IPMClass, which is inherited
        /// from the base. Changing it therefore changes the base's stored class text.
        /// </summary>
        public string MessageClass { get { return m_IPMClass; } set { m_IPMClass = value; } }

        private string m_Mileage;

        public string Mileage { get { return m_Mileage; } set { m_Mileage = value; } }

        private bool m_Modified;

        public bool Modified { get { return m_Modified; } set { m_Modified = value; } }

        private bool m_NoAging;

        public bool NoAging { get { return m_NoAging; } set { m_NoAging = value; } }

        private bool m_OriginatorDeliveryReportRequested;

        public bool OriginatorDeliveryReportRequested { get { return m_OriginatorDeliveryReportRequested; } set { m_OriginatorDeliveryReportRequested = value; } }

        private int m_OutlookInternalVersion;

        public int OutlookInternalVersion { get { return m_OutlookInternalVersion; } set { m_OutlookInternalVersion = value; } }

        private string m_OutlookVersion;

        public string OutlookVersion { get { return m_OutlookVersion; } set { m_OutlookVersion = value; } }

        private bool m_ReadReceiptRequested;

        public bool ReadReceiptRequested { get { return m_ReadReceiptRequested; } set { m_ReadReceiptRequested = value; } }

        private string m_ReceivedByEntryID;

        public string ReceivedByEntryID { get { return m_ReceivedByEntryID; } set { m_ReceivedByEntryID = value; } }

        private string m_ReceivedByName;

        public string ReceivedByName { get { return m_ReceivedByName; } set { m_ReceivedByName = value; } }

        private string m_ReceivedOnBehalfOfEntryID;

        public string ReceivedOnBehalfOfEntryID { get { return m_ReceivedOnBehalfOfEntryID; } set { m_ReceivedOnBehalfOfEntryID = value; } }

        private string m_ReceivedOnBehalfOfName;

        public string ReceivedOnBehalfOfName { get { return m_ReceivedOnBehalfOfName; } set { m_ReceivedOnBehalfOfName = value; } }

        /// <summary>
        /// The field name differs from its property name: ReceivedTime is stored in
        /// m_ReceivedDateTime. Searches for either name must include both.
        /// </summary>
        private DateTime m_ReceivedDateTime;

        public DateTime ReceivedTime { get { return m_ReceivedDateTime; } set { m_ReceivedDateTime = value; } }

        private bool m_RecipientReassignmentProhibited;

        public bool RecipientReassignmentProhibited { get { return m_RecipientReassignmentProhibited; } set { m_RecipientReassignmentProhibited = value; } }

        private bool m_ReminderOverrideDefault;

        public bool ReminderOverrideDefault { get { return m_ReminderOverrideDefault; } set { m_ReminderOverrideDefault = value; } }

        private bool m_ReminderPlaySound;

        public bool ReminderPlaySound { get { return m_ReminderPlaySound; } set { m_ReminderPlaySound = value; } }

        private bool m_ReminderSet;

        public bool ReminderSet { get { return m_ReminderSet; } set { m_ReminderSet = value; } }

        private string m_ReminderSoundFile;

        public string ReminderSoundFile { get { return m_ReminderSoundFile; } set { m_ReminderSoundFile = value; } }

        private DateTime m_ReminderTime;

        public DateTime ReminderTime { get { return m_ReminderTime; } set { m_ReminderTime = value; } }

        private string m_ReplyRecipientNames;

        public string ReplyRecipientNames { get { return m_ReplyRecipientNames; } set { m_ReplyRecipientNames = value; } }

        private string m_RTFBody;

        public string RTFBody { get { return m_RTFBody; } set { m_RTFBody = value; } }

        private string m_SenderEmailAddress;

        public string SenderEmailAddress { get { return m_SenderEmailAddress; } set { m_SenderEmailAddress = value; } }

        private string m_SenderEmailType;

        public string SenderEmailType { get { return m_SenderEmailType; } set { m_SenderEmailType = value; } }

        private string m_SenderEntryID;

        public string SenderEntryID { get { return m_SenderEntryID; } set { m_SenderEntryID = value; } }

        private string m_SenderName;

        public string SenderName { get { return m_SenderName; } set { m_SenderName = value; } }

        private int m_Sensitivity;

        public int Sensitivity { get { return m_Sensitivity; } set { m_Sensitivity = value; } }

        private bool m_Sent;

        public bool Sent { get { return m_Sent; } set { m_Sent = value; } }

        private DateTime m_SentOn;

        public DateTime SentOn { get { return m_SentOn; } set { m_SentOn = value; } }

        private string m_SentOnBehalfOfEmailAddress;

        public string SentOnBehalfOfEmailAddress { get { return m_SentOnBehalfOfEmailAddress; } set { m_SentOnBehalfOfEmailAddress = value; } }

        private string m_SentOnBehalfOfEmailType;

        public string SentOnBehalfOfEmailType { get { return m_SentOnBehalfOfEmailType; } set { m_SentOnBehalfOfEmailType = value; } }

        private string m_SentOnBehalfOfEntryID;

        public string SentOnBehalfOfEntryID { get { return m_SentOnBehalfOfEntryID; } set { m_SentOnBehalfOfEntryID = value; } }

        private string m_SentOnBehalfOfName;

        public string SentOnBehalfOfName { get { return m_SentOnBehalfOfName; } set { m_SentOnBehalfOfName = value; } }

        /// <summary>
        /// Size is stored as given, never computed from the body or attachments, so it can disagree
        /// with the actual content.
        /// </summary>
        private int m_Size;

        public int Size { get { return m_Size; } set { m_Size = value; } }

        private string m_Subject;

        public string Subject { get { return m_Subject; } set { m_Subject = value; } }

        private bool m_Submitted;

        public bool Submitted { get { return m_Submitted; } set { m_Submitted = value; } }

        private string m_To;

        public string To { get { return m_To; } set { m_To = value; } }

        private int m_Top;

        public int Top { get { return m_Top; } set { m_Top = value; } }

        private bool m_UnRead;

        public bool UnRead { get { return m_UnRead; } set { m_UnRead = value; } }

        private string m_VotingOptions;

        public string VotingOptions { get { return m_VotingOptions; } set { m_VotingOptions = value; } }

        private string m_VotingResponse;

        public string VotingResponse { get { return m_VotingResponse; } set { m_VotingResponse = value; } }

        private int m_Width;

        public int Width { get { return m_Width; } set { m_Width = value; } }

        private int m_TaskMode;

        public int TaskMode { get { return m_TaskMode; } set { m_TaskMode = value; } }

        private int m_Priority;

        public int Priority { get { return m_Priority; } set { m_Priority = value; } }

        /// <summary>
        /// HasAttachment is a separate bool and is not derived from m_Attachments. An item can
        /// report true with a null attachment collection, or false with attachments present.
        /// </summary>
        private bool m_HasAttachment;

        public bool HasAttachment { get { return m_HasAttachment; } set { m_HasAttachment = value; } }

        /// <summary>
        /// NoInlining keeps Clone as its own frame, so the JIT will not fold it into callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Clone(object source)
        {
            // Every copy runs inside this try. Any exception reaches the caller through the
            // rethrow in the catch, and fields assigned before the failure stay assigned.
            try
            {
                // A null source casts to null and is handled on the next line. A non-null object
                // of another type throws InvalidCastException here, before any field is touched.
                NoteItem item = (NoteItem)source;

                // For a null source, Clone returns false and this instance keeps all its current
                // values.
                if (item == null) { return false; }

                // Only the base's class-type object is copied. The m_IPMClass text behind
                // MessageClass is not assigned anywhere in this method.
                this.m_objIPMClassType = item.m_objIPMClassType;

                // This line and the following ones read the source through its public properties.
                // Each getter returns its field unchanged, so the values match the source's
                // fields.
                this.m_Note_ID = item.Note_ID;
                this.m__Reserved4 = item._Reserved4;
                this.m__Reserved5 = item._Reserved5;
                this.m_AlternateRecipientAllowed = item.AlternateRecipientAllowed;
                // Attachments are copied through CloneAttachments, called on a fresh Attachment
                // instance, only when the source has a collection. If the source's m_Attachments
                // is null, this instance keeps whatever attachments it already held.
                if (item.m_Attachments != null) { this.m_Attachments = new Attachment().CloneAttachments(item.m_Attachments); }
                this.m_AutoForwarded = item.AutoForwarded;
                // Strings are copied by reference. Because .NET strings are immutable, a later
                // change to either item's property replaces only that item's reference.
                this.m_BCC = item.BCC;
                this.m_BillingInformation = item.BillingInformation;
                this.m_Body = item.Body;
                this.m_BodyFormat = item.BodyFormat;
                this.m_Categories = item.Categories;
                this.m_CC = item.CC;
                this.m_Color = item.Color;
                this.m_Companies = item.Companies;
                this.m_Contacts = item.Contacts;
                this.m_ConversationIndex = item.ConversationIndex;
                this.m_ConversationTopic = item.ConversationTopic;
                // The DateTime values are structs and are copied by value, so the two items keep
                // independent times from here on.
                this.m_CreationTime = item.CreationTime;
                this.m_DeferredDeliveryTime = item.DeferredDeliveryTime;
                this.m_DeleteAfterSubmit = item.DeleteAfterSubmit;
                this.m_DownloadPictures = item.DownloadPictures;
                this.m_EntryID = item.EntryID;
                this.m_ExpiryTime = item.ExpiryTime;
                this.m_Flags = item.Flags;
                this.m_FlagDueBy = item.FlagDueBy;
                this.m_FlagIcon = item.FlagIcon;
                this.m_FlagRequest = item.FlagRequest;
                this.m_FlagStatus = item.FlagStatus;
                this.m_FolderPath = item.FolderPath;
                this.m_Height = item.Height;
                this.m_HidePaperClip = item.HidePaperClip;
                this.m_HTMLBody = item.HTMLBody;
                // The source's Importance replaces the constructor default. A source whose
                // Importance is 0 gives this item 0.
                this.m_Importance = item.Importance;
                this.m_InternetCodepage = item.InternetCodepage;
                this.m_LastModificationTime = item.LastModificationTime;
                this.m_Left = item.Left;
                this.m_Mileage = item.Mileage;
                this.m_Modified = item.Modified;
                this.m_NoAging = item.NoAging;
                this.m_OriginatorDeliveryReportRequested = item.OriginatorDeliveryReportRequested;
                this.m_OutlookInternalVersion = item.OutlookInternalVersion;
                this.m_OutlookVersion = item.OutlookVersion;
                this.m_ReadReceiptRequested = item.ReadReceiptRequested;
                this.m_ReceivedByEntryID = item.ReceivedByEntryID;
                this.m_ReceivedByName = item.ReceivedByName;
                this.m_ReceivedOnBehalfOfEntryID = item.ReceivedOnBehalfOfEntryID;
                this.m_ReceivedOnBehalfOfName = item.ReceivedOnBehalfOfName;
                // The source's ReceivedTime property fills m_ReceivedDateTime, matching the
                // property mapping above.
                this.m_ReceivedDateTime = item.ReceivedTime;
                this.m_RecipientReassignmentProhibited = item.RecipientReassignmentProhibited;
                this.m_ReminderOverrideDefault = item.ReminderOverrideDefault;
                this.m_ReminderPlaySound = item.ReminderPlaySound;
                this.m_ReminderSet = item.ReminderSet;
                this.m_ReminderSoundFile = item.ReminderSoundFile;
                this.m_ReminderTime = item.ReminderTime;
                this.m_ReplyRecipientNames = item.ReplyRecipientNames;
                this.m_RTFBody = item.RTFBody;
                this.m_SenderEmailAddress = item.SenderEmailAddress;
                this.m_SenderEmailType = item.SenderEmailType;
                this.m_SenderEntryID = item.SenderEntryID;
                this.m_SenderName = item.SenderName;
                this.m_Sensitivity = item.Sensitivity;
                this.m_Sent = item.Sent;
                this.m_SentOn = item.SentOn;
                this.m_SentOnBehalfOfEmailAddress = item.SentOnBehalfOfEmailAddress;
                this.m_SentOnBehalfOfEmailType = item.SentOnBehalfOfEmailType;
                this.m_SentOnBehalfOfEntryID = item.SentOnBehalfOfEntryID;
                this.m_SentOnBehalfOfName = item.SentOnBehalfOfName;
                this.m_Size = item.Size;
                this.m_Subject = item.Subject;
                this.m_Submitted = item.Submitted;
                this.m_To = item.To;
                this.m_Top = item.Top;
                this.m_UnRead = item.UnRead;
                this.m_VotingOptions = item.VotingOptions;
                this.m_VotingResponse = item.VotingResponse;
                this.m_Width = item.Width;
                this.m_TaskMode = item.TaskMode;
                this.m_Priority = item.Priority;
                // HasAttachment is copied verbatim and is not recomputed from the attachments
                // copied earlier. Example: a source with HasAttachment true and m_Attachments null
                // gives a clone with HasAttachment true and whatever attachments it held before.
                this.m_HasAttachment = item.HasAttachment;

                // True tells the caller that every assignment above completed.
                return true;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// NoInlining likewise keeps Dispose as a separate method frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // The base clean-up runs before this class clears its own fields, so base members are
            // released first.
            base.Dispose();

            if (this == null) { return; }

            // Only reference-typed fields are cleared. Ints, bools and DateTimes keep their last
            // values, so the properties can still be read after Dispose: strings and Note_ID
            // return null, and the rest return the old data.
            this.m_Note_ID = null;
            this.m_BCC = null;
            this.m_BillingInformation = null;
            this.m_Body = null;
            this.m_Categories = null;
            this.m_CC = null;
            this.m_Companies = null;
            this.m_Contacts = null;
            this.m_ConversationIndex = null;
            this.m_ConversationTopic = null;
            this.m_EntryID = null;
            this.m_FlagRequest = null;
            this.m_FolderPath = null;
            this.m_HTMLBody = null;
            this.m_Mileage = null;
            this.m_OutlookVersion = null;
            this.m_ReceivedByEntryID = null;
            this.m_ReceivedByName = null;
            this.m_ReceivedOnBehalfOfEntryID = null;
            this.m_ReceivedOnBehalfOfName = null;
            this.m_ReminderSoundFile = null;
            this.m_ReplyRecipientNames = null;
            this.m_RTFBody = null;
            this.m_SenderEmailAddress = null;
            this.m_SenderEmailType = null;
            this.m_SenderEntryID = null;
            this.m_SenderName = null;
            this.m_SentOnBehalfOfEmailAddress = null;
            this.m_SentOnBehalfOfEmailType = null;
            this.m_SentOnBehalfOfEntryID = null;
            this.m_SentOnBehalfOfName = null;
            // Subject and the remaining string fields are cleared like the others. Code that reads
            // them after Dispose must handle null.
            this.m_Subject = null;
            this.m_To = null;
            this.m_VotingOptions = null;
            this.m_VotingResponse = null;
        }
    }
}
