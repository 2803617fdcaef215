/*
 * Holds the state of one task message as private fields, each read and written through a
 * pass-through property with no validation, on top of the shared state in GenericMessageItem.
 * Clone overwrites this instance from another TaskItem by reading the source's properties. It
 * passes the Recurrence object and the attachment list through their own cloning calls instead of
 * sharing them, and assigns everything else directly. Dispose runs the base clean-up, then
 * disposes the held Recurrence and drops the string and TaskID references. Nothing here keeps
 * related fields consistent, such as the three body strings, the recurrence values or the
 * completion values, so callers set each one on its own.
 */
namespace TORTEZA.SysMessagingItems
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Serializable lets the runtime's field-based serializers write every field below, including
    /// the reserved ints and the Recurrence, TaskID and Status members. Each of those types
    /// therefore has to be serializable too, or serializing a TaskItem fails at run time. Renaming
    /// or removing a field changes the serialized shape.
    /// </summary>
    [Serializable]
    public class TaskItem : GenericMessageItem
    {
        /// <summary>
        /// Task identifier object, null until Task_ID is set. Clone assigns it straight from the
        /// source's Task_ID rather than cloning it, and Dispose sets it back to null.
        /// </summary>
        private TaskID m_Task_ID;
        /// <summary>
        /// These two reserved ints back _Reserved4 and _Reserved5. Nothing in this class interprets
        /// them: Clone carries them over unchanged, and as fields of a Serializable type they are
        /// written out with everything else.
        /// </summary>
        private int m__Reserved4;
        private int m__Reserved5;
        /// <summary>
        /// Recurrence object held by this item. Clone fills it from the source object's own Clone
        /// call rather than storing the source's instance, and Dispose disposes it. The
        /// ObjectRecurrence setter just stores what it is given, so whoever swaps an object in or
        /// out handles the one being replaced.
        /// </summary>
        private Recurrence m_objRecurrence;
        /// <summary>
        /// Work figures are plain ints with no unit conversion and no check against m_TotalWork.
        /// Both start at 0 and change only through their setters or Clone.
        /// </summary>
        private int m_ActualWork;
        private bool m_AlternateRecipientAllowed;
        private bool m_AutoForwarded;
        /// <summary>
        /// Recipient lists (BCC here, CC and To below) are single strings, not collections. Any
        /// splitting or joining of several entries happens outside this class, and null means the
        /// value was never set.
        /// </summary>
        private string m_BCC;
        private string m_BillingInformation;
        /// <summary>
        /// m_Body, m_HTMLBody and m_RTFBody are three independent strings: writing one leaves the
        /// other two untouched. m_BodyFormat is only stored and never consulted to choose between
        /// them, so a caller that changes the text must update each form it relies on.
        /// </summary>
        private string m_Body;
        private int m_BodyFormat;
        private string m_CardData;
        private string m_Categories;
        private string m_CC;
        private string m_Companies;
        /// <summary>
        /// m_Complete, m_PercentComplete and m_DateCompleted are not tied together. Setting
        /// Complete to true leaves PercentComplete at whatever it held, for example 40, and leaves
        /// DateCompleted at DateTime.MinValue unless it is set as well.
        /// </summary>
        private bool m_Complete;
        private string m_ContactNames;
        private string m_Contacts;
        private string m_ConversationIndex;
        private string m_ConversationTopic;
        /// <summary>
        /// DateTime fields start as default(DateTime), which is DateTime.MinValue, until assigned.
        /// No nullable type is used, so an unset time cannot be told apart from one explicitly set
        /// to MinValue.
        /// </summary>
        private DateTime m_CreationTime;
        private DateTime m_DateCompleted;
        private DateTime m_DeferredDeliveryTime;
        private int m_DelegationState;
        private string m_Delegator;
        private bool m_DeleteAfterSubmit;
        private bool m_DownloadPictures;
        private DateTime m_DueDate;
        private DateTime m_EndDate;
        private string m_EntryID;
        private DateTime m_ExpiryTime;
        /// <summary>
        /// m_Flags, m_FlagIcon and m_FlagStatus are raw ints stored as given. No enum or bit mask
        /// is applied here, so any meaning of individual values or bits lives with the callers.
        /// </summary>
        private int m_Flags;
        private DateTime m_FlagDueBy;
        private int m_FlagIcon;
        private string m_FlagRequest;
        private int m_FlagStatus;
        private string m_FolderPath;
        private bool m_HidePaperClip;
        private string m_HTMLBody;
        /// <summary>
        /// The only field the constructor gives a non-default start value: it is set to 1, so a
        /// fresh item reports 1 here while the other ints report 0.
        /// </summary>
        private int m_Importance;
        private int m_InternetCodepage;
        /// <summary>
        /// m_IsRecurring is a separate flag from m_objRecurrence, m_Recurrence, m_RecurrenceType
        /// and m_RecurrenceState. Nothing here derives one from another, so an item can report
        /// IsRecurring as false while still holding a Recurrence object.
        /// </summary>
        private bool m_IsRecurring;
        private DateTime m_LastModificationTime;
        private string m_Mileage;
        /// <summary>
        /// m_Modified changes only through the Modified setter or Clone. The other setters do not
        /// mark the item as modified when they change a value.
        /// </summary>
        private bool m_Modified;
        private bool m_NoAging;
        private int m_Ordinal;
        private bool m_OriginatorDeliveryReportRequested;
        private int m_OutlookInternalVersion;
        private string m_OutlookVersion;
        private string m_Owner;
        /// <summary>
        /// Trailing underscore aside, this backs the Ownership property. Clone reads it through
        /// Ownership, so renaming either side has to be mirrored there.
        /// </summary>
        private int m_Ownership_;
        /// <summary>
        /// Stored exactly as given, with no 0 to 100 clamp: setting 150 or -5 keeps that number and
        /// returns it unchanged.
        /// </summary>
        private int m_PercentComplete;
        private bool m_ReadReceiptRequested;
        private string m_ReceivedByEntryID;
        private string m_ReceivedByName;
        private string m_ReceivedOnBehalfOfEntryID;
        private string m_ReceivedOnBehalfOfName;
        /// <summary>
        /// Named differently from its property. ReceivedTime reads and writes this field, and Clone
        /// copies source.ReceivedTime into it.
        /// </summary>
        private DateTime m_ReceivedDateTime;
        private bool m_RecipientReassignmentProhibited;
        private bool m_ReminderOverrideDefault;
        private bool m_ReminderPlaySound;
        private bool m_ReminderSet;
        private string m_ReminderSoundFile;
        /// <summary>
        /// m_ReminderTime and m_ReminderMinutesBeforeStart are stored separately. Setting one does
        /// not recompute the other, and neither turns m_ReminderSet on.
        /// </summary>
        private DateTime m_ReminderTime;
        private string m_ReplyRecipientNames;
        private string m_Role;
        private string m_RTFBody;
        private string m_SchedulePlusPriority;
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
        private int m_Size;
        private DateTime m_StartDate;
        /// <summary>
        /// Clone assigns the source's Status directly rather than through a cloning call, and
        /// Dispose does not reset this field.
        /// </summary>
        private Status m_Status;
        private string m_StatusOnCompletionRecipients;
        private string m_StatusUpdateRecipients;
        private string m_Subject;
        private bool m_Submitted;
        private bool m_TeamTask;
        private string m_To;
        private int m_TotalWork;
        private bool m_UnRead;
        private string m_VotingOptions;
        private string m_VotingResponse;
        /// <summary>
        /// m_RecurrenceType is an int and m_RecurrenceState a string. Both are only carried and
        /// never checked against m_IsRecurring or the Recurrence object.
        /// </summary>
        private int m_RecurrenceType;
        private string m_RecurrenceState;
        private int m_ReminderMinutesBeforeStart;
        private bool m_Private;
        /// <summary>
        /// m_CommonStart and m_CommonEnd are kept apart from m_StartDate, m_EndDate and m_DueDate.
        /// Nothing copies between these fields or checks that a start comes before an end.
        /// </summary>
        private DateTime m_CommonStart;
        private DateTime m_CommonEnd;
        private int m_TaskMode;
        private int m_TaskState;
        private bool m_TaskUpdates;
        private bool m_TaskSOC;
        private bool m_TaskNoCompute;
        private bool m_TaskFFixOffline;
        /// <summary>
        /// m_ChangeCount is never incremented in this class; only its setter and Clone alter it.
        /// </summary>
        private int m_ChangeCount;
        private int m_Priority;
        private bool m_TaskFCreator;
        /// <summary>
        /// String form of recurrence, separate from the m_objRecurrence object. Clone copies the
        /// string as is and Dispose nulls it, but neither form is rebuilt from the other.
        /// </summary>
        private string m_Recurrence;
        private int m_TaskHistory;
        private bool m_TaskDeadOccur;
        private bool m_TaskResetReminder;
        private bool m_TaskAccepted;

        /// <summary>
        /// Overwrites this item with the state of source, returning true once copying finishes and
        /// false when source is null. source is cast straight to TaskItem, so an object of another
        /// runtime type makes the cast throw, and that exception reaches the caller. Values are
        /// read through the source's properties. Recurrence and attachments go through their own
        /// cloning calls, while strings, dates, numbers, Task_ID and Status are assigned directly.
        /// Because .NET strings are immutable, sharing them between the two items cannot let one
        /// item change the other's text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Clone(object source)
        {
            try
            {
                // A null source casts to null without error and is caught by the check below. A
                // non-null object of another type throws InvalidCastException here, before any
                // field is touched.
                TaskItem item = (TaskItem) source;
                if (item == null)
                {
                    // Returning false leaves every field of this instance as it was.
                    return false;
                }
                // m_objIPMClassType is a GenericMessageItem field. It is read from the source's
                // field directly, which is allowed because the source is typed as TaskItem.
                this.m_objIPMClassType = item.m_objIPMClassType;
                // Task_ID is taken by assignment, not through a cloning call like the recurrence
                // and attachments below.
                this.m_Task_ID = item.Task_ID;
                this.m__Reserved4 = item._Reserved4;
                this.m__Reserved5 = item._Reserved5;
                // Recurrence.Clone is only called when the source holds an object, since calling
                // it on null would throw. This item then holds the object returned by that call
                // rather than the source's own instance.
                if (item.ObjectRecurrence != null)
                {
                    this.m_objRecurrence = item.ObjectRecurrence.Clone();
                }
                this.m_ActualWork = item.ActualWork;
                this.m_AlternateRecipientAllowed = item.AlternateRecipientAllowed;
                // m_Attachments is a base-class field, and a null list is skipped. Otherwise a new
                // Attachment instance is created only to call CloneAttachments, and its result
                // replaces this item's list.
                if (item.m_Attachments != null)
                {
                    this.m_Attachments = new Attachment().CloneAttachments(item.m_Attachments);
                }
                // From here on each field is copied one to one from the matching source property.
                // A field added to the class needs its own line here too, or Clone will leave it
                // at whatever this instance already held.
                this.m_AutoForwarded = item.AutoForwarded;
                this.m_BCC = item.BCC;
                this.m_BillingInformation = item.BillingInformation;
                this.m_Body = item.Body;
                this.m_BodyFormat = item.BodyFormat;
                this.m_CardData = item.CardData;
                this.m_Categories = item.Categories;
                this.m_CC = item.CC;
                this.m_Companies = item.Companies;
                this.m_Complete = item.Complete;
                this.m_ContactNames = item.ContactNames;
                this.m_Contacts = item.Contacts;
                this.m_ConversationIndex = item.ConversationIndex;
                this.m_ConversationTopic = item.ConversationTopic;
                this.m_CreationTime = item.CreationTime;
                this.m_DateCompleted = item.DateCompleted;
                this.m_DeferredDeliveryTime = item.DeferredDeliveryTime;
                this.m_DelegationState = item.DelegationState;
                this.m_Delegator = item.Delegator;
                this.m_DeleteAfterSubmit = item.DeleteAfterSubmit;
                this.m_DownloadPictures = item.DownloadPictures;
                this.m_DueDate = item.DueDate;
                this.m_EndDate = item.EndDate;
                this.m_EntryID = item.EntryID;
                this.m_ExpiryTime = item.ExpiryTime;
                this.m_Flags = item.Flags;
                this.m_FlagDueBy = item.FlagDueBy;
                this.m_FlagIcon = item.FlagIcon;
                this.m_FlagRequest = item.FlagRequest;
                this.m_FlagStatus = item.FlagStatus;
                this.m_FolderPath = item.FolderPath;
                this.m_HidePaperClip = item.HidePaperClip;
                this.m_HTMLBody = item.HTMLBody;
                this.m_Importance = item.Importance;
                this.m_InternetCodepage = item.InternetCodepage;
                this.m_IsRecurring = item.IsRecurring;
                this.m_LastModificationTime = item.LastModificationTime;
                this.m_Mileage = item.Mileage;
                this.m_Modified = item.Modified;
                this.m_NoAging = item.NoAging;
                this.m_Ordinal = item.Ordinal;
                this.m_OriginatorDeliveryReportRequested = item.OriginatorDeliveryReportRequested;
                this.m_OutlookInternalVersion = item.OutlookInternalVersion;
                this.m_OutlookVersion = item.OutlookVersion;
                this.m_Owner = item.Owner;
                // Ownership on the source maps to m_Ownership_; the names differ, so keep the two
                // in step when renaming.
                this.m_Ownership_ = item.Ownership;
                this.m_PercentComplete = item.PercentComplete;
                this.m_ReadReceiptRequested = item.ReadReceiptRequested;
                this.m_ReceivedByEntryID = item.ReceivedByEntryID;
                this.m_ReceivedByName = item.ReceivedByName;
                this.m_ReceivedOnBehalfOfEntryID = item.ReceivedOnBehalfOfEntryID;
                this.m_ReceivedOnBehalfOfName = item.ReceivedOnBehalfOfName;
                // ReceivedTime is the property that backs m_ReceivedDateTime, so the copy crosses
                // differently named members.
                this.m_ReceivedDateTime = item.ReceivedTime;
                this.m_RecipientReassignmentProhibited = item.RecipientReassignmentProhibited;
                this.m_ReminderOverrideDefault = item.ReminderOverrideDefault;
                this.m_ReminderPlaySound = item.ReminderPlaySound;
                this.m_ReminderSet = item.ReminderSet;
                this.m_ReminderSoundFile = item.ReminderSoundFile;
                this.m_ReminderTime = item.ReminderTime;
                this.m_ReplyRecipientNames = item.ReplyRecipientNames;
                this.m_Role = item.Role;
                this.m_RTFBody = item.RTFBody;
                this.m_SchedulePlusPriority = item.SchedulePlusPriority;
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
                this.m_StartDate = item.StartDate;
                this.m_Status = item.Status;
                this.m_StatusOnCompletionRecipients = item.StatusOnCompletionRecipients;
                this.m_StatusUpdateRecipients = item.StatusUpdateRecipients;
                this.m_Subject = item.Subject;
                this.m_Submitted = item.Submitted;
                this.m_TeamTask = item.TeamTask;
                this.m_To = item.To;
                this.m_TotalWork = item.TotalWork;
                this.m_UnRead = item.UnRead;
                this.m_VotingOptions = item.VotingOptions;
                this.m_VotingResponse = item.VotingResponse;
                // The recurrence-related values are copied one by one without cross-checks, so any
                // mismatch between them in the source is reproduced exactly in this item.
                this.m_RecurrenceType = item.RecurrenceType;
                this.m_RecurrenceState = item.RecurrenceState;
                this.m_ReminderMinutesBeforeStart = item.ReminderMinutesBeforeStart;
                this.m_Private = item.Private;
                this.m_CommonStart = item.CommonStart;
                this.m_CommonEnd = item.CommonEnd;
                this.m_TaskMode = item.TaskMode;
                this.m_TaskState = item.TaskState;
                this.m_TaskUpdates = item.TaskUpdates;
                this.m_TaskSOC = item.TaskSOC;
                this.m_TaskNoCompute = item.TaskNoCompute;
                this.m_TaskFFixOffline = item.TaskFFixOffline;
                this.m_ChangeCount = item.ChangeCount;
                this.m_Priority = item.Priority;
                this.m_TaskFCreator = item.TaskFCreator;
                this.m_Recurrence = item.Recurrence;
                this.m_TaskHistory = item.TaskHistory;
                this.m_TaskDeadOccur = item.TaskDeadOccur;
                this.m_TaskResetReminder = item.TaskResetReminder;
                this.m_TaskAccepted = item.TaskAccepted;
                // true only means every assignment ran; it says nothing about whether the copied
                // values agree with one another.
                return true;
            }
            catch (Exception exception)
            {
                // A failure inside the recurrence or attachment cloning calls leaves this instance
                // partly updated. Fields assigned before the failure keep their new values and the
                // rest keep their old ones.
                throw exception;
            }
        }

        /// <summary>
        /// Releases the item's state. The base class's Dispose runs first, then the held Recurrence
        /// object is disposed, and the TaskID and string references are set to null so they no
        /// longer keep those objects reachable. Value-type fields such as the dates, ints and flags
        /// keep their values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            base.Dispose();
            if (this != null)
            {
                // Guarded because ObjectRecurrence stays null unless a caller sets it or Clone
                // copies one in; only the object held at this moment is disposed.
                if (this.m_objRecurrence != null)
                {
                    this.m_objRecurrence.Dispose();
                }
                // After these assignments the cleared string properties and Task_ID return null,
                // so code reading the item after Dispose gets null instead of its former values.
                this.m_Task_ID = null;
                this.m_BCC = null;
                this.m_BillingInformation = null;
                this.m_Body = null;
                this.m_CardData = null;
                this.m_Categories = null;
                this.m_CC = null;
                this.m_Companies = null;
                this.m_ContactNames = null;
                this.m_Contacts = null;
                this.m_ConversationIndex = null;
                this.m_ConversationTopic = null;
                this.m_Delegator = null;
                this.m_EntryID = null;
                this.m_FlagRequest = null;
                this.m_FolderPath = null;
                this.m_HTMLBody = null;
                this.m_Mileage = null;
                this.m_OutlookVersion = null;
                this.m_Owner = null;
                this.m_ReceivedByEntryID = null;
                this.m_ReceivedByName = null;
                this.m_ReceivedOnBehalfOfEntryID = null;
                this.m_ReceivedOnBehalfOfName = null;
                this.m_ReminderSoundFile = null;
                this.m_ReplyRecipientNames = null;
                this.m_Role = null;
                this.m_RTFBody = null;
                this.m_SchedulePlusPriority = null;
                this.m_SenderEmailAddress = null;
                this.m_SenderEmailType = null;
                this.m_SenderEntryID = null;
                this.m_SenderName = null;
                this.m_SentOnBehalfOfEmailAddress = null;
                this.m_SentOnBehalfOfEmailType = null;
                this.m_SentOnBehalfOfEntryID = null;
                this.m_SentOnBehalfOfName = null;
                this.m_StatusOnCompletionRecipients = null;
                this.m_StatusUpdateRecipients = null;
                this.m_Subject = null;
                this.m_To = null;
                this.m_VotingOptions = null;
                this.m_VotingResponse = null;
                this.m_Recurrence = null;
            }
        }

        /// <summary>
        /// Starts every new item with Importance 1 and leaves all other fields at their defaults:
        /// null strings and references, 0 ints, false flags and DateTime.MinValue dates. Clone
        /// later overwrites Importance with the source's value, including 0 if the source holds 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TaskItem()
        {
            this.m_Importance = 1;
        }

        /// <summary>
        /// Like the other accessors, get and set carry NoInlining, so each use is a real method
        /// call. The value is stored without a check, so an ActualWork of 10 next to a TotalWork of
        /// 4 is kept as given.
        /// </summary>
        public int ActualWork
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ActualWork;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ActualWork = value;
            }
        }

        public bool AlternateRecipientAllowed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AlternateRecipientAllowed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AlternateRecipientAllowed = value;
            }
        }

        public bool AutoForwarded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AutoForwarded;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_AutoForwarded = value;
            }
        }

        /// <summary>
        /// Holds the BCC list as one string. Setting null clears it, and no parsing or validation
        /// of entries happens on the way in.
        /// </summary>
        public string BCC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BCC;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BCC = value;
            }
        }

        public string BillingInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BillingInformation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BillingInformation = value;
            }
        }

        /// <summary>
        /// Setting Body does not touch HTMLBody or RTFBody, and getting it never derives text from
        /// them.
        /// </summary>
        public string Body
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Body;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Body = value;
            }
        }

        /// <summary>
        /// BodyFormat is stored as a bare int; no code here maps its value to one of the body
        /// properties.
        /// </summary>
        public int BodyFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BodyFormat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_BodyFormat = value;
            }
        }

        public string CardData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CardData;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CardData = value;
            }
        }

        public string Categories
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Categories;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Categories = value;
            }
        }

        /// <summary>
        /// No setter here increments ChangeCount, so a caller that wants it to track edits must set
        /// it itself.
        /// </summary>
        public int ChangeCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ChangeCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ChangeCount = value;
            }
        }

        public string CC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CC;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CC = value;
            }
        }

        public string Companies
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Companies;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Companies = value;
            }
        }

        /// <summary>
        /// CommonEnd and CommonStart accept any pair of values, including an end earlier than the
        /// start.
        /// </summary>
        public System.DateTime CommonEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CommonEnd;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CommonEnd = value;
            }
        }

        public System.DateTime CommonStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CommonStart;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_CommonStart = value;
            }
        }

        /// <summary>
        /// Complete stays independent of PercentComplete and DateCompleted; setting it to true does
        /// not set either of them.
        /// </summary>
        public bool Complete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Complete;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Complete = value;
            }
        }

        public string ContactNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ContactNames;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ContactNames = value;
            }
        }

        public string Contacts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Contacts;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Contacts = value;
            }
        }

        public string ConversationIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ConversationIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ConversationIndex = value;
            }
        }

        public string ConversationTopic
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ConversationTopic;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ConversationTopic = value;
            }
        }

        /// <summary>
        /// CreationTime is never stamped automatically. The constructor leaves it at
        /// DateTime.MinValue, so it holds a real time only after the setter or Clone gives it one.
        /// </summary>
        public DateTime CreationTime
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

        public System.DateTime DateCompleted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DateCompleted;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DateCompleted = value;
            }
        }

        public DateTime DeferredDeliveryTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DeferredDeliveryTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DeferredDeliveryTime = value;
            }
        }

        public int DelegationState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DelegationState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DelegationState = value;
            }
        }

        public string Delegator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Delegator;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Delegator = value;
            }
        }

        public bool DeleteAfterSubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DeleteAfterSubmit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DeleteAfterSubmit = value;
            }
        }

        /// <summary>
        /// MessageClass has no field of its own in this class. It reads and writes m_IPMClass,
        /// inherited from GenericMessageItem, so its value is part of the base-class state.
        /// </summary>
        public string MessageClass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_IPMClass;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_IPMClass = value;
            }
        }

        public bool DownloadPictures
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DownloadPictures;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DownloadPictures = value;
            }
        }

        /// <summary>
        /// DueDate is separate from EndDate and CommonEnd; none of them is computed from another.
        /// </summary>
        public System.DateTime DueDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DueDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_DueDate = value;
            }
        }

        public System.DateTime EndDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_EndDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_EndDate = value;
            }
        }

        public string EntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_EntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_EntryID = value;
            }
        }

        public DateTime ExpiryTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ExpiryTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ExpiryTime = value;
            }
        }

        /// <summary>
        /// Flags is stored as a raw int, and combining or testing individual bits is left to
        /// callers.
        /// </summary>
        public int Flags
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

        public DateTime FlagDueBy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FlagDueBy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FlagDueBy = value;
            }
        }

        public int FlagIcon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FlagIcon;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FlagIcon = value;
            }
        }

        public string FlagRequest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FlagRequest;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FlagRequest = value;
            }
        }

        public int FlagStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FlagStatus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FlagStatus = value;
            }
        }

        public string FolderPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FolderPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_FolderPath = value;
            }
        }

        public bool HidePaperClip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HidePaperClip;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HidePaperClip = value;
            }
        }

        public string HTMLBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_HTMLBody;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_HTMLBody = value;
            }
        }

        /// <summary>
        /// Starts at 1 from the constructor instead of the int default, so an item that is never
        /// given an importance reads 1, not 0.
        /// </summary>
        public int Importance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Importance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Importance = value;
            }
        }

        public int InternetCodepage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_InternetCodepage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_InternetCodepage = value;
            }
        }

        /// <summary>
        /// IsRecurring is not derived from ObjectRecurrence or RecurrenceType; it returns only what
        /// was last set or cloned.
        /// </summary>
        public bool IsRecurring
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_IsRecurring;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_IsRecurring = value;
            }
        }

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

        public string Mileage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Mileage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Mileage = value;
            }
        }

        /// <summary>
        /// Modified is not raised by the other setters; it is only a stored flag.
        /// </summary>
        public bool Modified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Modified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Modified = value;
            }
        }

        public bool NoAging
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_NoAging;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_NoAging = value;
            }
        }

        public int Ordinal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Ordinal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Ordinal = value;
            }
        }

        public bool OriginatorDeliveryReportRequested
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OriginatorDeliveryReportRequested;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OriginatorDeliveryReportRequested = value;
            }
        }

        public int OutlookInternalVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OutlookInternalVersion;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OutlookInternalVersion = value;
            }
        }

        public string OutlookVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_OutlookVersion;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_OutlookVersion = value;
            }
        }

        public string Owner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Owner;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Owner = value;
            }
        }

        /// <summary>
        /// Backed by m_Ownership_, whose name differs from the property by its prefix and trailing
        /// underscore.
        /// </summary>
        public int Ownership
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Ownership_;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Ownership_ = value;
            }
        }

        /// <summary>
        /// No range check: setting 120 stores 120, and Complete is not updated when the value
        /// reaches 100.
        /// </summary>
        public int PercentComplete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PercentComplete;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_PercentComplete = value;
            }
        }

        public bool Private
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Private;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Private = value;
            }
        }

        /// <summary>
        /// Priority is kept apart from Importance and SchedulePlusPriority, and each holds only
        /// what it was given.
        /// </summary>
        public int Priority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Priority;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Priority = value;
            }
        }

        public bool ReadReceiptRequested
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReadReceiptRequested;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReadReceiptRequested = value;
            }
        }

        /// <summary>
        /// ReceivedByEntryID and ReceivedByName are stored separately; neither is looked up from
        /// the other.
        /// </summary>
        public string ReceivedByEntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReceivedByEntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReceivedByEntryID = value;
            }
        }

        public string ReceivedByName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReceivedByName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReceivedByName = value;
            }
        }

        public string ReceivedOnBehalfOfEntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReceivedOnBehalfOfEntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReceivedOnBehalfOfEntryID = value;
            }
        }

        public string ReceivedOnBehalfOfName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReceivedOnBehalfOfName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReceivedOnBehalfOfName = value;
            }
        }

        /// <summary>
        /// ReceivedTime uses m_ReceivedDateTime and returns DateTime.MinValue until it is set.
        /// </summary>
        public DateTime ReceivedTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReceivedDateTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReceivedDateTime = value;
            }
        }

        public bool RecipientReassignmentProhibited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RecipientReassignmentProhibited;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_RecipientReassignmentProhibited = value;
            }
        }

        /// <summary>
        /// Recurrence here is a string, while ObjectRecurrence holds the object of type Recurrence;
        /// the two are never converted into each other.
        /// </summary>
        public string Recurrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Recurrence;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Recurrence = value;
            }
        }

        public bool ReminderOverrideDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderOverrideDefault;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderOverrideDefault = value;
            }
        }

        public bool ReminderPlaySound
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderPlaySound;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderPlaySound = value;
            }
        }

        /// <summary>
        /// ReminderSet is its own flag; setting ReminderTime or ReminderMinutesBeforeStart does not
        /// turn it on.
        /// </summary>
        public bool ReminderSet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderSet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderSet = value;
            }
        }

        public string ReminderSoundFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderSoundFile;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderSoundFile = value;
            }
        }

        public DateTime ReminderTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderTime = value;
            }
        }

        /// <summary>
        /// Any int is stored, negative values included, and ReminderTime is not recalculated from
        /// it.
        /// </summary>
        public int ReminderMinutesBeforeStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReminderMinutesBeforeStart;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReminderMinutesBeforeStart = value;
            }
        }

        public string ReplyRecipientNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ReplyRecipientNames;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_ReplyRecipientNames = value;
            }
        }

        public int RecurrenceType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RecurrenceType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_RecurrenceType = value;
            }
        }

        /// <summary>
        /// Get returns the held object itself, so changes made through it affect this item. Set
        /// stores the new object without disposing the one it replaces, and the item's Dispose
        /// later disposes whichever object is held at that time.
        /// </summary>
        public Recurrence ObjectRecurrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_objRecurrence;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_objRecurrence = value;
            }
        }

        public string RecurrenceState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RecurrenceState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_RecurrenceState = value;
            }
        }

        public string Role
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Role;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Role = value;
            }
        }

        public string RTFBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RTFBody;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_RTFBody = value;
            }
        }

        public string SchedulePlusPriority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SchedulePlusPriority;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SchedulePlusPriority = value;
            }
        }

        /// <summary>
        /// The sender values are four separate strings; setting the address does not fill in the
        /// name, type or entry ID.
        /// </summary>
        public string SenderEmailAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SenderEmailAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SenderEmailAddress = value;
            }
        }

        public string SenderEmailType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SenderEmailType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SenderEmailType = value;
            }
        }

        public string SenderEntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SenderEntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SenderEntryID = value;
            }
        }

        public string SenderName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SenderName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SenderName = value;
            }
        }

        public int Sensitivity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Sensitivity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Sensitivity = value;
            }
        }

        public bool Sent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Sent;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Sent = value;
            }
        }

        public DateTime SentOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SentOn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SentOn = value;
            }
        }

        /// <summary>
        /// The SentOnBehalfOf group mirrors the sender group and is likewise stored field by field
        /// with no cross-checks.
        /// </summary>
        public string SentOnBehalfOfEmailAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SentOnBehalfOfEmailAddress;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SentOnBehalfOfEmailAddress = value;
            }
        }

        public string SentOnBehalfOfEmailType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SentOnBehalfOfEmailType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SentOnBehalfOfEmailType = value;
            }
        }

        public string SentOnBehalfOfEntryID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SentOnBehalfOfEntryID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SentOnBehalfOfEntryID = value;
            }
        }

        public string SentOnBehalfOfName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SentOnBehalfOfName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_SentOnBehalfOfName = value;
            }
        }

        /// <summary>
        /// Size is a stored int; it is not computed from the bodies or the attachments.
        /// </summary>
        public int Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Size;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Size = value;
            }
        }

        public DateTime StartDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_StartDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_StartDate = value;
            }
        }

        /// <summary>
        /// Status is returned and stored as is, and Clone copies it by direct assignment.
        /// </summary>
        public Status Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Status;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Status = value;
            }
        }

        public string StatusOnCompletionRecipients
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_StatusOnCompletionRecipients;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_StatusOnCompletionRecipients = value;
            }
        }

        public string StatusUpdateRecipients
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_StatusUpdateRecipients;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_StatusUpdateRecipients = value;
            }
        }

        public string Subject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Subject;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Subject = value;
            }
        }

        public bool Submitted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Submitted;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Submitted = value;
            }
        }

        /// <summary>
        /// The task flags and numbers from here down are stored as given, with no rule linking one
        /// to another.
        /// </summary>
        public bool TaskAccepted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskAccepted;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskAccepted = value;
            }
        }

        public bool TaskDeadOccur
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskDeadOccur;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskDeadOccur = value;
            }
        }

        public int TaskHistory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskHistory;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskHistory = value;
            }
        }

        public bool TaskNoCompute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskNoCompute;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskNoCompute = value;
            }
        }

        public bool TaskSOC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskSOC;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskSOC = value;
            }
        }

        public int TaskMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskMode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskMode = value;
            }
        }

        public bool TaskFCreator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskFCreator;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskFCreator = value;
            }
        }

        public bool TaskResetReminder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskResetReminder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskResetReminder = value;
            }
        }

        public int TaskState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskState = value;
            }
        }

        public bool TaskUpdates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskUpdates;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskUpdates = value;
            }
        }

        public bool TaskFFixOffline
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TaskFFixOffline;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TaskFFixOffline = value;
            }
        }

        public bool TeamTask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TeamTask;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TeamTask = value;
            }
        }

        public string To
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_To;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_To = value;
            }
        }

        public int TotalWork
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_TotalWork;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_TotalWork = value;
            }
        }

        /// <summary>
        /// Task_ID is null until set. Clone copies it by assignment and Dispose resets it to null.
        /// </summary>
        public TaskID Task_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Task_ID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Task_ID = value;
            }
        }

        /// <summary>
        /// Apart from Clone, which copies them across, nothing in this class reads _Reserved4 or
        /// _Reserved5.
        /// </summary>
        public int _Reserved4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m__Reserved4;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m__Reserved4 = value;
            }
        }

        public int _Reserved5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m__Reserved5;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m__Reserved5 = value;
            }
        }

        public bool UnRead
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_UnRead;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_UnRead = value;
            }
        }

        public string VotingOptions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_VotingOptions;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_VotingOptions = value;
            }
        }

        /// <summary>
        /// VotingResponse and VotingOptions are independent strings, and a response is not checked
        /// against the options.
        /// </summary>
        public string VotingResponse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_VotingResponse;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_VotingResponse = value;
            }
        }
    }
}
