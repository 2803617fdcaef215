using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class AppointmentItem : GenericMessageItem
    {
        #region Private Member Variables
        private AppointmentID m_Appointment;
        private int m__Reserved4 = 0;
        private int m__Reserved5 = 0;
        private bool m_AllDayEvent = false;
        private bool m_AlternateRecipientAllowed = false;
        private bool m_AutoForwarded = false;
        private string m_BCC = null;
        private string m_BillingInformation = null;
        private string m_Body = null;
        private int m_BodyFormat = 0;
        private int m_BusyStatus = 0;
        private string m_Categories = null;
        private string m_CC = null;
        private string m_Companies = null;
        private bool m_ConferenceServerAllowExternal = false;
        private string m_ConferenceServerPassword = null;
        private string m_Contacts = null;
        private string m_ConversationIndex = null;
        private string m_ConversationTopic = null;
        private DateTime m_CreationTime = DateTime.MinValue;
        private DateTime m_DeferredDeliveryTime = DateTime.MinValue;
        private bool m_DeleteAfterSubmit = false;
        private bool m_DownloadPictures = false;
        private int m_Duration = 0;
        private DateTime m_End = DateTime.MinValue;
        private DateTime m_EndInEndTimeZone = DateTime.MinValue;
        private DateTime m_EndUTC = DateTime.MinValue;
        private string m_EntryID = null;
        private DateTime m_ExpiryTime = DateTime.MinValue;
        private int m_Flags = 0;
        private DateTime m_FlagDueBy = DateTime.MinValue;
        private int m_FlagIcon = 0;
        private string m_FlagRequest = null;
        private int m_FlagStatus = 0;
        private string m_strFolderPath = null;
        private bool m_ForceUpdateToAllAttendees = false;
        private string m_GlobalAppointmentID = null;
        private bool m_HidePaperClip = false;
        private string m_HTMLBody = null;
        private int m_Importance = 1;
        private int m_InternetCodepage = 0;
        private bool m_IsOnlineMeeting = false;
        private bool m_IsPrivate = false;
        private bool m_IsRecurring = false;
        private Recurrence m_objRecurrence = null;
        private DateTime m_LastModificationTime = DateTime.MinValue;
        private string m_Location = null;
        private int m_MeetingStatus = 0;
        private string m_MeetingWorkspaceURL = null;
        private string m_Mileage = null;
        private bool m_Modified = false;
        private bool m_NetMeetingAutoStart = false;
        private string m_NetMeetingDocPathName = null;
        private string m_NetMeetingOrganizerAlias = null;
        private string m_NetMeetingServer = null;
        private int m_NetMeetingType = 0;
        private string m_NetShowURL = null;
        private bool m_NoAging = false;
        private string m_OptionalAttendees = null;
        private string m_Organizer = null;
        private bool m_OriginatorDeliveryReportRequested = false;
        private int m_OutlookInternalVersion = 0;
        private string m_OutlookVersion = null;
        private string m_strPath = null;
        private string m_EndTimeZone = null;
        private bool m_ReadReceiptRequested = false;
        private string m_ReceivedByEntryID = null;
        private string m_ReceivedByName = null;
        private string m_ReceivedOnBehalfOfEntryID = null;
        private string m_ReceivedOnBehalfOfName = null;
        private DateTime m_ReceivedDateTime = DateTime.MinValue;
        private bool m_RecipientReassignmentProhibited = false;
        private string m_RecurrenceState = null;
        private string m_RecurrenceString = null;
        private int m_ReminderMinutesBeforeStart = 0;
        private bool m_ReminderOverrideDefault = false;
        private bool m_ReminderPlaySound = false;
        private bool m_ReminderSet = false;
        private string m_ReminderSoundFile = null;
        private DateTime m_ReminderTime = DateTime.MinValue;
        private string m_ReplyRecipientNames = null;
        private DateTime m_ReplyTime = DateTime.MinValue;
        private string m_RequiredAttendees = null;
        private string m_Resources = null;
        private bool m_ResponseRequested = false;
        private int m_ResponseStatus = 0;
        private string m_RTFBody = null;
        private bool m_SendAsICal = false;
        private string m_SenderEmailAddress = null;
        private string m_SenderEmailType = null;
        private string m_SenderEntryID = null;
        private string m_SenderName = null;
        private int m_Sensitivity = 0;
        private bool m_Sent = false;
        private DateTime m_SentOn = DateTime.MinValue;
        private string m_SentOnBehalfOfEmailAddress = null;
        private string m_SentOnBehalfOfEmailType = null;
        private string m_SentOnBehalfOfEntryID = null;
        private string m_SentOnBehalfOfName = null;
        private int m_Size = 0;
        private DateTime m_Start = DateTime.MinValue;
        private DateTime m_StartInStartTimeZone = DateTime.MinValue;
        private string m_StartTimeZoneOffset = null;
        private string m_EndTimeZoneOffset = null;
        private DateTime m_StartUTC = DateTime.MinValue;
        private string m_Subject = null;
        private bool m_Submitted = false;
        private string m_To = null;
        private bool m_UnRead = false;
        private string m_VotingOptions = null;
        private string m_VotingResponse = null;
        private bool m_MeetingRequestWasSent = false;
        private int m_ApptColor = 0;
        private int m_IntendedBusyStatus = 0;
        private int m_ApptCounterProposalDuration = 0;
        private int m_ApptAuxFlags = 0;
        private bool m_ApptCounterProposal = false;
        private int m_ApptProposalNum = 0;
        private bool m_AllowNewTimeProposal = false;
        private int m_RecurrenceType = 0;
        private string m_TimeZone = null;
        private string m_StartTimeZone = null;
        private int m_ApptUnsendableRecips = 0;
        private int m_AutoStartWhen = 0;
        private int m_AppointmentSequenceNumber = 0;
        private DateTime m_CommonStart = DateTime.MinValue;
        private DateTime m_CommonEnd = DateTime.MinValue;
        private int m_TaskMode = 0;
        private bool m_ReplyRequested = false;
        private AppoinmentType m_objAppoinmentType = new AppoinmentType();
        private DateTime m_ClipStart = DateTime.MinValue;
        private DateTime m_ClipEnd = DateTime.MinValue;
        private string m_MD5;
        private string m_SHA1;
        private string m_SHA256;
        public List<string> m_TagList;
        private bool m_IsMarkAsPrivilage = false;
        #endregion

        #region Public Properties
        /// <summary>
        /// The Appointment ID
        /// </summary>
        public AppointmentID Appointment_ID
        {
            get { return m_Appointment; }
            set { m_Appointment = value; }
        }

        /// <summary>
        /// Reserved property
        /// </summary>
        public int _Reserved4
        {
            get { return m__Reserved4; }
            set { m__Reserved4 = value; }
        }

        /// <summary>
        /// Reserved property
        /// </summary>
        public int _Reserved5
        {
            get { return m__Reserved5; }
            set { m__Reserved5 = value; }
        }

        /// <summary>
        /// Whether it is a full day event
        /// </summary>
        public bool AllDayEvent
        {
            get { return m_AllDayEvent; }
            set { m_AllDayEvent = value; }
        }

        /// <summary>
        /// Whether an alternate recipient is allowed, set by Outlook during creation
        /// of an email.
        /// </summary>
        public bool AlternateRecipientAllowed
        {
            get { return m_AlternateRecipientAllowed; }
            set { m_AlternateRecipientAllowed = value; }
        }

        /// <summary>
        /// Whether it is an email that was autoforwarded
        /// </summary>
        public bool AutoForwarded
        {
            get { return m_AutoForwarded; }
            set { m_AutoForwarded = value; }
        }


        /// <summary>
        /// BCC
        /// </summary>
        public string BCC
        {
            get { return m_BCC; }
            set { m_BCC = value; }
        }

        /// <summary>
        /// The billing information
        /// </summary>
        public string BillingInformation
        {
            get { return m_BillingInformation; }
            set { m_BillingInformation = value; }
        }

        /// <summary>
        /// The body of the message
        /// </summary>
        public string Body
        {
            get { return m_Body; }
            set { m_Body = value; }
        }

        /// <summary>
        /// Returns the format of the message body
        /// </summary>
        public int BodyFormat
        {
            get
            {
                return m_BodyFormat;
            }
            set
            {
                m_BodyFormat = value;
            }
        }

        /// <summary>
        /// Returns the categories of the message body
        /// </summary>
        public string Categories
        {
            get
            {
                return m_Categories;
            }
            set
            {
                m_Categories = value;
            }
        }

        /// <summary>
        /// CC
        /// </summary>
        public string CC
        {
            get { return m_CC; }
            set { m_CC = value; }
        }

        /// <summary>
        /// The companies
        /// </summary>
        public string Companies
        {
            get { return m_Companies; }
            set { m_Companies = value; }
        }

        /// <summary>
        /// Whether the conference server is externally enabled
        /// </summary>
        public bool ConferenceServerAllowExternal
        {
            get { return m_ConferenceServerAllowExternal; }
            set { m_ConferenceServerAllowExternal = value; }
        }

        /// <summary>
        /// The conference server password.
        /// </summary>
        public string ConferenceServerPassword
        {
            get { return m_ConferenceServerPassword; }
            set { m_ConferenceServerPassword = value; }
        }

        /// <summary>
        /// Returns the names of the contacts associated with the Item.Accepts a string value containing a list of contacts identified by the full name of contact, separated by the semicolon character (";"), as its value.
        /// </summary>
        public string Contacts
        {
            get
            {
                return m_Contacts;
            }
            set
            {
                m_Contacts = value;
            }
        }

        /// <summary>
        /// The current existing conversation index.
        /// The ConversationIndex value identifies a decendent message in a conversation at a certain time depth.
        /// ConversationIndex usually changes if you change the conversation topic or other properties of an ancestor items in a conversation.
        /// </summary>
        public string ConversationIndex
        {
            get { return m_ConversationIndex; }
            set { m_ConversationIndex = value; }
        }

        /// <summary>
        /// Specifies the subject of the first message in a conversation thread.
        /// </summary>
        public string ConversationTopic
        {
            get { return m_ConversationTopic; }
            set { m_ConversationTopic = value; }
        }

        /// <summary>
        /// The date & time the item was created
        /// </summary>
        public DateTime CreationTime
        {
            get { return m_CreationTime; }
            set { m_CreationTime = value; }
        }

        /// <summary>
        /// The deferred delivery time for the item
        /// </summary>
        public DateTime DeferredDeliveryTime
        {
            get { return m_DeferredDeliveryTime; }
            set { m_DeferredDeliveryTime = value; }
        }

        /// <summary>
        /// Gets/Sets whether to delete the item after it is sent
        /// </summary>
        public bool DeleteAfterSubmit
        {
            get { return m_DeleteAfterSubmit; }
            set { m_DeleteAfterSubmit = value; }
        }

        /// <summary>
        /// Gets/Sets whether we have to download pictures automatically
        /// </summary>
        public bool DownloadPictures
        {
            get { return m_DownloadPictures; }
            set { m_DownloadPictures = value; }
        }

        /// <summary>
        /// The duration of the event
        /// </summary>
        public int Duration
        {
            get { return m_Duration; }
            set { m_Duration = value; }
        }

        /// <summary>
        /// The end time of the event
        /// </summary>
        public DateTime End
        {
            get { return m_End; }
            set { m_End = value; }
        }

        /// <summary>
        /// End is given in terms of the end time's timezone. If the end time is in a different timezone than the start time, then to determine the actual elapsed time the dates have to be adjusted.
        /// Calculate end time in terms of end's timezone.
        /// </summary>
        public DateTime EndInEndTimeZone
        {
            get
            {
                return m_EndInEndTimeZone;
            }
            set
            {
                m_EndInEndTimeZone = value;
            }
        }

        /// <summary>
        /// Returns End in UTC.
        /// </summary>
        public DateTime EndUTC
        {
            get
            {
                return m_EndUTC;
            }
            set
            {
                m_EndUTC = value;
            }
        }

        /// <summary>
        /// The entry id
        /// </summary>
        public string EntryID
        {
            get { return m_EntryID; }
            set { m_EntryID = value; }
        }

        /// <summary>
        /// The expiry time of the item
        /// </summary>
        public DateTime ExpiryTime
        {
            get { return m_ExpiryTime; }
            set { m_ExpiryTime = value; }
        }

        /// <summary>
        /// Returns an OlFlagStatus constant, indicating whether an item has been flagged or
        /// marked as complete.
        /// </summary>
        public int Flags
        {
            get
            {
                return m_Flags;
            }
                set
            {
                m_Flags = value;
            }
        } // Flags

        /// <summary>
        /// Gets or sets a Date value that includes the time that the attached Outlook Item is due.
        /// </summary>
        public DateTime FlagDueBy
        {
            get
            {
                return m_FlagDueBy;
            }
            set
            {
                m_FlagDueBy = value;
            }
        } // FlagDueBy


        /// <summary>
        /// Gets or sets the icon to be displayed in conjunction with the text specified in Windows.Outlook.OutlookItem.FlagRequest.
        /// </summary>
        public int FlagIcon
        {
            get
            {
                return m_FlagIcon;
            }
            set
            {
                m_FlagIcon = value;
            }
        }

        /// <summary>
        /// Returns a string value corresponding to the "For Follow Up" column.
        /// </summary>
        public string FlagRequest
        {
            get
            {
                return m_FlagRequest;
            }
            set
            {
                m_FlagRequest = value;
            }
        } // FlagRequest

        /// <summary>
        /// The flag status of the item
        /// </summary>
        public int FlagStatus
        {
            get { return m_FlagStatus; }
            set { m_FlagStatus = value; }
        }

        public string FolderPath
        {
            get { return m_strFolderPath; }
            set { m_strFolderPath = value; }
        }

        /// <summary>
        /// Forces update to all attendees
        /// </summary>
        public bool ForceUpdateToAllAttendees
        {
            get { return m_ForceUpdateToAllAttendees; }
            set { m_ForceUpdateToAllAttendees = value; }
        }

        /// <summary>
        /// GlobalAppointmentID
        /// </summary>
        public string GlobalAppointmentID
        {
            get { return m_GlobalAppointmentID; }
            set { m_GlobalAppointmentID = value; }
        }

        /// <summary>
        /// Whether to hide the paperclip
        /// </summary>
        public bool HidePaperClip
        {
            get { return m_HidePaperClip; }
            set { m_HidePaperClip = value; }
        }

        /// <summary>
        /// The HTML representation of the body
        /// </summary>
        public string HTMLBody
        {
            get { return m_HTMLBody; }
            set { m_HTMLBody = value; }
        }

        /// <summary>
        /// The relative importance of the item
        /// </summary>
        public int Importance
        {
            get { return m_Importance; }
            set { m_Importance = value; }
        }

        /// <summary>
        /// The code page in which the body is available
        /// </summary>
        public int InternetCodepage
        {
            get { return m_InternetCodepage; }
            set { m_InternetCodepage = value; }
        }

        /// <summary>
        /// Whether it is an online meeting
        /// </summary>
        public bool IsOnlineMeeting
        {
            get { return m_IsOnlineMeeting; }
            set { m_IsOnlineMeeting = value; }
        }


        /// <summary>
        /// Whether it is a recurring appointment
        /// </summary>
        public bool IsRecurring
        {
            get { return m_IsRecurring; }
            set { m_IsRecurring = value; }
        }

        /// <summary>
        /// Whether the item is marked as private
        /// </summary>
        public bool IsPrivate
        {
            get { return m_IsPrivate; }
            set { m_IsPrivate = value; }
        }

        /// <summary>
        /// If the item is recurring, returns an object from which the full
        /// Recurrence object can be retrieved
        /// </summary>
        public Recurrence RecurrenceObject
        {
            get
            {
                return m_objRecurrence;
            }
            set
            {
                m_objRecurrence = value;
            }
        }

        /// <summary>
        /// The last modification time of the item
        /// </summary>
        public DateTime LastModificationTime
        {
            get { return m_LastModificationTime; }
            set { m_LastModificationTime = value; }
        }

        /// <summary>
        /// The location of the event
        /// </summary>
        public string Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }

        /// <summary>
        /// The URL representing the Meeting Workspace
        /// </summary>
        public string MeetingWorkspaceURL
        {
            get { return m_MeetingWorkspaceURL; }
            set { m_MeetingWorkspaceURL = value; }
        }

        /// <summary>
        /// The Message class
        /// </summary>
        public string MessageClass
        {
            get
            {
                return m_IPMClass;
            }
            set
            {
                m_IPMClass = value;
            }
        }

        /// <summary>
        /// The organizational mileage
        /// </summary>
        public string Mileage
        {
            get { return m_Mileage; }
            set { m_Mileage = value; }
        }

        /// <summary>
        /// Whether the item was modified after being sent
        /// </summary>
        public bool Modified
        {
            get { return m_Modified; }
            set { m_Modified = value; }
        }

        /// <summary>
        /// Whether to automatically start NetMeeting
        /// </summary>
        public bool NetMeetingAutoStart
        {
            get { return m_NetMeetingAutoStart; }
            set { m_NetMeetingAutoStart = value; }
        }

        /// <summary>
        /// The NetMeeting document to start with
        /// </summary>
        public string NetMeetingDocPathName
        {
            get { return m_NetMeetingDocPathName; }
            set { m_NetMeetingDocPathName = value; }
        }

        /// <summary>
        /// The NetMeeting alias of the organizer
        /// </summary>
        public string NetMeetingOrganizerAlias
        {
            get { return m_NetMeetingOrganizerAlias; }
            set { m_NetMeetingOrganizerAlias = value; }
        }

        /// <summary>
        /// The NetMeeting server to use
        /// </summary>
        public string NetMeetingServer
        {
            get { return m_NetMeetingServer; }
            set { m_NetMeetingServer = value; }
        }

        /// <summary>
        /// The NetShow URL
        /// </summary>
        public string NetShowURL
        {
            get { return m_NetShowURL; }
            set { m_NetShowURL = value; }
        }

        /// <summary>
        /// Whether the item has to be protected from being aged/archived away
        /// </summary>
        public bool NoAging
        {
            get { return m_NoAging; }
            set { m_NoAging = value; }
        }

        /// <summary>
        /// The optional attendees as a semi-colon delimited string
        /// </summary>
        public string OptionalAttendees
        {
            get { return m_OptionalAttendees; }
            set { m_OptionalAttendees = value; }
        }

        /// <summary>
        /// The organizer
        /// </summary>
        public string Organizer
        {
            get { return m_Organizer; }
            set { m_Organizer = value; }
        }

        /// <summary>
        /// Whether an original delivery report has been requested 
        /// </summary>
        public bool OriginatorDeliveryReportRequested
        {
            get { return m_OriginatorDeliveryReportRequested; }
            set { m_OriginatorDeliveryReportRequested = value; }
        }

        /// <summary>
        /// Internal outlook version
        /// </summary>
        public int OutlookInternalVersion
        {
            get { return m_OutlookInternalVersion; }
            set { m_OutlookInternalVersion = value; }
        }

        /// <summary>
        /// The outlook version using which the E-Mail was sent
        /// </summary>
        public string OutlookVersion
        {
            get { return m_OutlookVersion; }
            set { m_OutlookVersion = value; }
        }

        /// <summary>
        /// The Path for the appointment item, if it is imported from ICS.
        /// </summary>
        public string ICSPath
        {
            get
            {
                return m_strPath;
            }
            set
            {
                m_strPath = value;
            }
        }

        /// <summary>
        /// Returns recurrence string
        /// </summary>
        public string RecurrenceString
        {
            get
            {
                return m_RecurrenceString;
            }
            set
            {
                m_RecurrenceString = value;
            }
        }

        /// <summary>
        /// Whether the message read receipt has been requested
        /// </summary>
        public bool ReadReceiptRequested
        {
            get { return m_ReadReceiptRequested; }
            set { m_ReadReceiptRequested = value; }
        }

        /// <summary>
        /// The entry id of the person who received this E-Mail
        /// </summary>
        public string ReceivedByEntryID
        {
            get { return m_ReceivedByEntryID; }
            set { m_ReceivedByEntryID = value; }
        }

        /// <summary>
        /// The name of the person who received this E-Mail
        /// </summary>
        public string ReceivedByName
        {
            get { return m_ReceivedByName; }
            set { m_ReceivedByName = value; }
        }

        /// <summary>
        /// The entry id of the person if the E-Mail was received
        /// on behalf of someone else
        /// </summary>
        public string ReceivedOnBehalfOfEntryID
        {
            get { return m_ReceivedOnBehalfOfEntryID; }
            set { m_ReceivedOnBehalfOfEntryID = value; }
        }

        /// <summary>
        /// The name of the person if the E-Mail was received on
        /// behalf of someone else
        /// </summary>
        public string ReceivedOnBehalfOfName
        {
            get { return m_ReceivedOnBehalfOfName; }
            set { m_ReceivedOnBehalfOfName = value; }
        }

        /// <summary>
        /// The time the E-Mail was received
        /// </summary>
        public DateTime ReceivedTime
        {
            get { return m_ReceivedDateTime; }
            set { m_ReceivedDateTime = value; }
        }

        /// <summary>
        /// The recipients for the item
        /// </summary>
        public ArrayList Recipients
        {
            get
            {
                return m_Recipients;
            }
            set
            {
                m_Recipients = value;
            }
        }

        /// <summary>
        /// Whether recipient reassignment is prohibited <see cref="!:http://www.slipstick.com/exchange/forwarding.asp">
        /// -- vague</see>
        /// </summary>
        public bool RecipientReassignmentProhibited
        {
            get { return m_RecipientReassignmentProhibited; }
            set { m_RecipientReassignmentProhibited = value; }
        }

        /// <summary>
        /// The number of minutes before the start of the event when 
        /// the reminder should be displayed
        /// </summary>
        public int ReminderMinutesBeforeStart
        {
            get { return m_ReminderMinutesBeforeStart; }
            set { m_ReminderMinutesBeforeStart = value; }
        }


        /// <summary>
        /// Whether the reminder should be the time specified by you or
        /// the default time
        /// </summary>
        public bool ReminderOverrideDefault
        {
            get { return m_ReminderOverrideDefault; }
            set { m_ReminderOverrideDefault = value; }
        }

        /// <summary>
        /// Whether the reminder sound should be played as soon as it is shown
        /// </summary>
        public bool ReminderPlaySound
        {
            get { return m_ReminderPlaySound; }
            set { m_ReminderPlaySound = value; }
        }

        /// <summary>
        /// Whether to show a reminder
        /// </summary>
        public bool ReminderSet
        {
            get { return m_ReminderSet; }
            set { m_ReminderSet = value; }
        }

        /// <summary>
        /// The sound file that has to be made use of
        /// </summary>
        public string ReminderSoundFile
        {
            get { return m_ReminderSoundFile; }
            set { m_ReminderSoundFile = value; }
        }

        /// <summary>
        /// The time a reminder should be shown
        /// </summary>
        public DateTime ReminderTime
        {
            get { return m_ReminderTime; }
            set { m_ReminderTime = value; }
        }

        /// <summary>
        /// The semicolon delimited reply recipients names
        /// </summary>
        public string ReplyRecipientNames
        {
            get { return m_ReplyRecipientNames; }
            set { m_ReplyRecipientNames = value; }
        }


        /// <summary>
        /// The time this meeting was last replied to
        /// </summary>
        public DateTime ReplyTime
        {
            get { return m_ReplyTime; }
            set { m_ReplyTime = value; }
        }

        /// <summary>
        /// The attendees that are required to be present for this event
        /// </summary>
        public string RequiredAttendees
        {
            get { return m_RequiredAttendees; }
            set { m_RequiredAttendees = value; }
        }

        /// <summary>
        /// The resources -- eg., location
        /// </summary>
        public string Resources
        {
            get { return m_Resources; }
            set { m_Resources = value; }
        }

        /// <summary>
        /// Whether a response has been requested
        /// </summary>
        public bool ResponseRequested
        {
            get { return m_ResponseRequested; }
            set { m_ResponseRequested = value; }
        }

        /// <summary>
        /// Rich text body of the item
        /// </summary>
        public string RTFBody
        {
            get { return m_RTFBody; }
            set { m_RTFBody = value; }
        }

        /// <summary>
        /// Whether the invitations has to be sent in the iCal format <see 
        /// cref="!:http://support.microsoft.com/default.aspx?scid=KB;en-us;q273094"> Micorsoft
        /// KB Article - 273094</see>
        /// </summary>
        public bool SendAsICal
        {
            get { return m_SendAsICal; }
            set { m_SendAsICal = value; }
        }

        /// <summary>
        /// The E-Mail address of the sender
        /// </summary>
        public string SenderEmailAddress
        {
            get { return m_SenderEmailAddress; }
            set { m_SenderEmailAddress = value; }
        }

        /// <summary>
        /// The type of E-Mail address, eg., SMTP, EX, etc
        /// </summary>
        public string SenderEmailType
        {
            get { return m_SenderEmailType; }
            set { m_SenderEmailType = value; }
        }

        /// <summary>
        /// The entry id of the sender
        /// </summary>
        public string SenderEntryID
        {
            get { return m_SenderEntryID; }
            set { m_SenderEntryID = value; }
        }

        /// <summary>
        /// The name of the sender
        /// </summary>
        public string SenderName
        {
            get { return m_SenderName; }
            set { m_SenderName = value; }
        }

        /// <summary>
        /// Sensitivity of the event
        /// </summary>
        public int Sensitivity
        {
            get { return m_Sensitivity; }
            set { m_Sensitivity = value; }
        }

        /// <summary>
        /// Whether this item has been sent
        /// </summary>
        public bool Sent
        {
            get { return m_Sent; }
            set { m_Sent = value; }
        }

        /// <summary>
        /// The date & time this item was sent
        /// </summary>
        public DateTime SentOn
        {
            get { return m_SentOn; }
            set { m_SentOn = value; }
        }

        /// <summary>
        /// E-Mail address of the original sender, if sent on behalf of
        /// someone else
        /// </summary>
        public string SentOnBehalfOfEmailAddress
        {
            get { return m_SentOnBehalfOfEmailAddress; }
            set { m_SentOnBehalfOfEmailAddress = value; }
        }

        /// <summary>
        /// The type of E-Mail address, eg., SMTP, EX, etc
        /// </summary>
        public string SentOnBehalfOfEmailType
        {
            get { return m_SentOnBehalfOfEmailType; }
            set { m_SentOnBehalfOfEmailType = value; }
        }

        /// <summary>
        /// The entry id of the person on whose behalf the mail was sent
        /// </summary>
        public string SentOnBehalfOfEntryID
        {
            get { return m_SentOnBehalfOfEntryID; }
            set { m_SentOnBehalfOfEntryID = value; }
        }

        /// <summary>
        /// The name of the person on whose behalf the mail was sent
        /// </summary>
        public string SentOnBehalfOfName
        {
            get { return m_SentOnBehalfOfName; }
            set { m_SentOnBehalfOfName = value; }
        }

        /// <summary>
        /// The size of the item in bytes
        /// </summary>
        public int Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        /// <summary>
        /// The start time of the event
        /// </summary>
        public DateTime Start
        {
            get { return m_Start; }
            set { m_Start = value; }
        }

        /// <summary>
        /// Start is given in terms of the Start time's timezone. If the start time is in a different timezone than the end time, dates have to be adjusted to determine the actual elapsed time.
        /// Calculate start time in terms of start's timezone
        /// </summary>
        public DateTime StartInStartTimeZone
        {
            get
            {
                return m_StartInStartTimeZone;
            }
            set
            {
                m_StartInStartTimeZone = value;
            }
        }

        /// <summary>
        /// StartUTC.
        /// Returns Start in UTC.
        /// </summary>
        public DateTime StartUTC
        {
            get
            {
                return m_StartUTC;
            }
            set
            {
                m_StartUTC = value;
            }
        }

        /// <summary>
        /// The subject of the item
        /// </summary>
        public string Subject
        {
            get { return m_Subject; }
            set { m_Subject = value; }
        }

        /// <summary>
        /// Whether the item has been submitted
        /// </summary>
        public bool Submitted
        {
            get { return m_Submitted; }
            set { m_Submitted = value; }
        }

        /// <summary>
        /// The address for the E-Mail to be sent
        /// </summary>
        public string To
        {
            get { return m_To; }
            set { m_To = value; }
        }

        /// <summary>
        /// Whether the item has been read
        /// </summary>
        public bool UnRead
        {
            get { return m_UnRead; }
            set { m_UnRead = value; }
        }

        /// <summary>
        /// Semicolon delimited voting options
        /// </summary>
        public string VotingOptions
        {
            get { return m_VotingOptions; }
            set { m_VotingOptions = value; }
        }

        /// <summary>
        /// The voting response to this E-Mail
        /// </summary>
        public string VotingResponse
        {
            get { return m_VotingResponse; }
            set { m_VotingResponse = value; }
        }

        /// <summary>
        /// The busy status of the event, eg., Out of Office, Busy, etc
        /// </summary>
        public int BusyStatus
        {
            get { return m_BusyStatus; }
            set { m_BusyStatus = value; }
        }

        /// <summary>
        /// The status of the meeting
        /// </summary>
        public int MeetingStatus
        {
            get { return m_MeetingStatus; }
            set { m_MeetingStatus = value; }
        }

        /// <summary>
        /// The NetMeeting type of event, if it is a NetMeeting event
        /// </summary>
        public int NetMeetingType
        {
            get { return m_NetMeetingType; }
            set { m_NetMeetingType = value; }
        }

        /// <summary>
        /// The response status of the meeting
        /// </summary>
        public int ResponseStatus
        {
            get { return m_ResponseStatus; }
            set { m_ResponseStatus = value; }
        }

        /// <summary>
        /// Whether the meeting request has been sent
        /// </summary>
        public bool MeetingRequestWasSent
        {
            get { return m_MeetingRequestWasSent; }
            set { m_MeetingRequestWasSent = value; }
        }

        /// <summary>
        /// The ApptColor. A positive value can be returned
        /// </summary>
        public int ApptColor
        {
            get
            {
                return m_ApptColor;
            }
            set
            {
                m_ApptColor = value;
            }
        }
        /// <summary>
        /// Returns the busy status of the appointment.
        /// </summary>
        public int IntendedBusyStatus
        {
            get
            {
                return m_IntendedBusyStatus;
            }
            set
            {
                m_IntendedBusyStatus = value;
            }
        }
        /// <summary>
        /// Duration indicated in a counter-proposed meeting.
        /// </summary>
        public int ApptCounterProposalDuration
        {
            get
            {
                return m_ApptCounterProposalDuration;
            }
            set
            {
                m_ApptCounterProposalDuration = value;
            }
        }
        /// <summary>
        /// Returns flag of whether an appointment is all day event, recurrence, etc.
        /// </summary>
        public int ApptAuxFlags
        {
            get
            {
                return m_ApptAuxFlags;
            }
            set
            {
                m_ApptAuxFlags = value;
            }
        }
        /// <summary>
        /// Returns whether a given appointment is a counterproposal
        /// </summary>
        public bool ApptCounterProposal
        {
            get
            {
                return m_ApptCounterProposal;
            }
            set
            {
                m_ApptCounterProposal = value;
            }
        }
        /// <summary>
        /// Returns the number of times an appointment has been proposed a new time.
        /// </summary>
        public int ApptProposalNum
        {
            get
            {
                return m_ApptProposalNum;
            }
            set
            {
                m_ApptProposalNum = value;
            }
        }
        /// <summary>
        /// Returns whether an appointment will not allow the attendee to propose a new time for an appointment.
        /// </summary>
        public bool AllowNewTimeProposal
        {
            get
            {
                return m_AllowNewTimeProposal;
            }
            set
            {
                m_AllowNewTimeProposal = value;
            }
        }
        /// <summary>
        /// The recurrence type of the appointment.
        /// </summary>
        public int RecurrenceType
        {
            get
            {
                return m_RecurrenceType;
            }
            set
            {
                m_RecurrenceType = value;
            }
        }
        /// <summary>
        /// Returns a string representing the state of a recurring appointment or meeting.
        /// </summary>
        public string RecurrenceState
        {
            get { return m_RecurrenceState; }
            set { m_RecurrenceState = value; }
        }

        /// <summary>
        /// This information is taken from the iCal format
        /// Gets the time zone from the iCal defintion set in this item
        /// </summary>
        public string TimeZone
        {
            get
            {
                return m_TimeZone;
            }
            set
            {
                m_TimeZone = value;
            }
        }

        /// <summary>
        /// The start time zone of this item.
        /// </summary>
        public string StartTimeZone
        {
            get
            {
                return m_StartTimeZone;
            }
            set
            {
                m_StartTimeZone = value;
            }
        }

        /// <summary>
        /// Returns the time zone for the end time
        /// </summary>
        public string EndTimeZone
        {
            get
            {
                return m_EndTimeZone;
            }
            set
            {
                m_EndTimeZone = value;
            }
        }

        /// <summary>
        /// The start time zone offset from GMT
        /// </summary>
        public string StartTimeZoneOffset
        {
            get
            {
                return m_StartTimeZoneOffset;
            }
            set
            {
                m_StartTimeZoneOffset = value;
            }
        }

        /// <summary>
        /// The end time zone offset frmo GMT
        /// </summary>
        public string EndTimeZoneOffset
        {
            get
            {
                return m_EndTimeZoneOffset;
            }
            set
            {
                m_EndTimeZoneOffset = value;
            }
        }

        /// <summary>
        /// Returns the number of recipients the message couldn't be sent to.
        /// </summary>
        public int ApptUnsendableRecips
        {
            get
            {
                return m_ApptUnsendableRecips;
            }
            set
            {
                m_ApptUnsendableRecips = value;
            }
        }
        /// <summary>
        /// When the appointment will start automatically.
        /// </summary>
        public int AutoStartWhen
        {
            get
            {
                return m_AutoStartWhen;
            }
            set
            {
                m_AutoStartWhen = value;
            }
        }
        /// <summary>
        /// Returns the sequence number of the appointment.
        /// </summary>
        public int AppointmentSequenceNumber
        {
            get
            {
                return m_AppointmentSequenceNumber;
            }
            set
            {
                m_AppointmentSequenceNumber = value;
            }
        }
        /// <summary>
        /// The common start time.
        /// </summary>
        public DateTime CommonStart
        {
            get
            {
                return m_CommonStart;
            }
            set
            {
                m_CommonStart = value;
            }
        }
        /// <summary>
        /// Common end time.
        /// </summary>
        public DateTime CommonEnd
        {
            get
            {
                return m_CommonEnd;
            }
            set
            {
                m_CommonEnd = value;
            }
        }
        /// <summary>
        /// The task mode of the item, e.g. Regular Appointment, Task Assignment or Task Update.
        /// </summary>
        public int TaskMode
        {
            get
            {
                return m_TaskMode;
            }
            set
            {
                m_TaskMode = value;
            }
        }
        /// <summary>
        /// If a reply to the task is needed.
        /// </summary>
        public bool ReplyRequested
        {
            get
            {
                return m_ReplyRequested;
            }
            set
            {
                m_ReplyRequested = value;
            }
        }
        /// <summary>
        /// The Appointment type containing information of Appointment.
        /// </summary>
        public AppoinmentType AppoinmentType
        {
            get
            {
                return m_objAppoinmentType;
            }
            set
            {
                m_objAppoinmentType = value;
            }
        }
        /// <summary>
        /// The start time of recurring appointment clip.
        /// </summary>
        public DateTime ClipStart
        {
            get
            {
                return m_ClipStart;
            }
            set
            {
                m_ClipStart = value;
            }
        }
        /// <summary>
        /// The end time of recurring appointed clip .
        /// </summary>
        public DateTime ClipEnd
        {
            get
            {
                return m_ClipEnd;
            }
            set
            {
                m_ClipEnd = value;
            }
        }
        /// <summary>
        /// The MD5 Hash.
        /// </summary>
        public string MD5
        {
            get
            {
                return m_MD5;
            }
            set
            {
                m_MD5 = value;
            }
        }
        /// <summary>
        /// The SHA1 value.
        /// </summary>
        public string SHA1
        {
            get
            {
                return m_SHA1;
            }
            set
            {
                m_SHA1 = value;
            }
        }
        /// <summary>
        /// The SHA256 value.
        /// </summary>
        public string SHA256
        {
            get
            {
                return m_SHA256;
            }
            set
            {
                m_SHA256 = value;
            }
        }
        /// <summary>
        /// Is mark as privileged
        /// </summary>
        public bool IsMarkAsPrivilage
        {
            get
            {
                return m_IsMarkAsPrivilage;
            }
            set
            {
                m_IsMarkAsPrivilage = value;
            }
        }
        #endregion

        /// <summary>
        /// Clones the item
        /// </summary>
        public override bool Clone(Object source)
        {
            try
            {
                AppointmentItem objSource = (AppointmentItem)source;
                if (objSource == null)
                    return false;
                m_objIPMClassType = objSource.m_objIPMClassType;
                m_Appointment = objSource.Appointment_ID;
                m__Reserved4 = objSource._Reserved4;
                m__Reserved5 = objSource._Reserved5;
                m_AllDayEvent = objSource.AllDayEvent;
                m_AlternateRecipientAllowed = objSource.AlternateRecipientAllowed;
                if (objSource.m_Attachments != null)
                    Attachments = new Attachment().CloneAttachments(objSource.m_Attachments);
                m_AutoForwarded = objSource.AutoForwarded;
                m_BCC = objSource.BCC;
                m_BillingInformation = objSource.BillingInformation;
                m_Body = objSource.Body;
                m_BodyFormat = objSource.BodyFormat;
                m_BusyStatus = objSource.BusyStatus;
                m_Categories = objSource.Categories;
                m_CC = objSource.CC;
                m_Companies = objSource.Companies;
                m_ConferenceServerAllowExternal = objSource.ConferenceServerAllowExternal;
                m_ConferenceServerPassword = objSource.ConferenceServerPassword;
                m_Contacts = objSource.Contacts;
                m_ConversationIndex = objSource.ConversationIndex;
                m_ConversationTopic = objSource.ConversationTopic;
                m_CreationTime = objSource.CreationTime;
                m_DeferredDeliveryTime = objSource.DeferredDeliveryTime;
                m_DeleteAfterSubmit = objSource.DeleteAfterSubmit;
                m_DownloadPictures = objSource.DownloadPictures;
                m_Duration = objSource.Duration;
                m_End = objSource.End;
                m_EndInEndTimeZone = objSource.EndInEndTimeZone;
                m_EndUTC = objSource.EndUTC;
                m_EntryID = objSource.EntryID;
                m_ExpiryTime = objSource.ExpiryTime;
                m_Flags = objSource.Flags;
                m_FlagDueBy = objSource.FlagDueBy;
                m_FlagIcon = objSource.FlagIcon;
                m_FlagRequest = objSource.FlagRequest;
                m_FlagStatus = objSource.FlagStatus;
                m_strFolderPath = objSource.FolderPath;
                m_ForceUpdateToAllAttendees = objSource.ForceUpdateToAllAttendees;
                m_GlobalAppointmentID = objSource.GlobalAppointmentID;
                m_HidePaperClip = objSource.HidePaperClip;
                m_HTMLBody = objSource.HTMLBody;
                m_Importance = objSource.Importance;
                m_InternetCodepage = objSource.InternetCodepage;
                m_IsOnlineMeeting = objSource.IsOnlineMeeting;
                m_IsPrivate = objSource.IsPrivate;
                m_IsRecurring = objSource.IsRecurring;
                if (objSource.m_objRecurrence != null)
                    m_objRecurrence = objSource.m_objRecurrence.Clone();
                m_LastModificationTime = objSource.LastModificationTime;
                m_Location = objSource.Location;
                m_MeetingStatus = objSource.MeetingStatus;
                m_MeetingWorkspaceURL = objSource.MeetingWorkspaceURL;
                m_Mileage = objSource.Mileage;
                m_Modified = objSource.Modified;
                m_NetMeetingAutoStart = objSource.NetMeetingAutoStart;
                m_NetMeetingDocPathName = objSource.NetMeetingDocPathName;
                m_NetMeetingOrganizerAlias = objSource.NetMeetingOrganizerAlias;
                m_NetMeetingServer = objSource.NetMeetingServer;
                m_NetMeetingType = objSource.NetMeetingType;
                m_NetShowURL = objSource.NetShowURL;
                m_NoAging = objSource.NoAging;
                m_OptionalAttendees = objSource.OptionalAttendees;
                m_Organizer = objSource.Organizer;
                m_OriginatorDeliveryReportRequested = objSource.OriginatorDeliveryReportRequested;
                m_OutlookInternalVersion = objSource.OutlookInternalVersion;
                m_OutlookVersion = objSource.OutlookVersion;
                m_strPath = objSource.m_strPath;
                m_EndTimeZone = objSource.EndTimeZone;
                m_ReadReceiptRequested = objSource.ReadReceiptRequested;
                m_ReceivedByEntryID = objSource.ReceivedByEntryID;
                m_ReceivedByName = objSource.ReceivedByName;
                m_ReceivedOnBehalfOfEntryID = objSource.ReceivedOnBehalfOfEntryID;
                m_ReceivedOnBehalfOfName = objSource.ReceivedOnBehalfOfName;
                m_ReceivedDateTime = objSource.ReceivedTime;
                m_RecipientReassignmentProhibited = objSource.RecipientReassignmentProhibited;
                m_RecurrenceState = objSource.RecurrenceState;
                m_RecurrenceString = objSource.RecurrenceString;
                m_ReminderMinutesBeforeStart = objSource.ReminderMinutesBeforeStart;
                m_ReminderOverrideDefault = objSource.ReminderOverrideDefault;
                m_ReminderPlaySound = objSource.ReminderPlaySound;
                m_ReminderSet = objSource.ReminderSet;
                m_ReminderSoundFile = objSource.ReminderSoundFile;
                m_ReminderTime = objSource.ReminderTime;
                m_ReplyRecipientNames = objSource.ReplyRecipientNames;
                m_ReplyTime = objSource.ReplyTime;
                m_RequiredAttendees = objSource.RequiredAttendees;
                m_Resources = objSource.Resources;
                m_ResponseRequested = objSource.ResponseRequested;
                m_ResponseStatus = objSource.ResponseStatus;
                m_RTFBody = objSource.RTFBody;
                m_SendAsICal = objSource.SendAsICal;
                m_SenderEmailAddress = objSource.SenderEmailAddress;
                m_SenderEmailType = objSource.SenderEmailType;
                m_SenderEntryID = objSource.SenderEntryID;
                m_SenderName = objSource.SenderName;
                m_Sensitivity = objSource.Sensitivity;
                m_Sent = objSource.Sent;
                m_SentOn = objSource.SentOn;
                m_SentOnBehalfOfEmailAddress = objSource.SentOnBehalfOfEmailAddress;
                m_SentOnBehalfOfEmailType = objSource.SentOnBehalfOfEmailType;
                m_SentOnBehalfOfEntryID = objSource.SentOnBehalfOfEntryID;
                m_SentOnBehalfOfName = objSource.SentOnBehalfOfName;
                m_Size = objSource.Size;
                m_Start = objSource.Start;
                m_StartInStartTimeZone = objSource.StartInStartTimeZone;
                m_StartTimeZoneOffset = objSource.StartTimeZoneOffset;
                m_EndTimeZoneOffset = objSource.EndTimeZoneOffset;
                m_StartUTC = objSource.StartUTC;
                m_Subject = objSource.Subject;
                m_Submitted = objSource.Submitted;
                m_To = objSource.To;
                m_UnRead = objSource.UnRead;
                m_VotingOptions = objSource.VotingOptions;
                m_VotingResponse = objSource.VotingResponse;
                m_MeetingRequestWasSent = objSource.MeetingRequestWasSent;
                m_ApptColor = objSource.ApptColor;
                m_IntendedBusyStatus = objSource.IntendedBusyStatus;
                m_ApptCounterProposalDuration = objSource.ApptCounterProposalDuration;
                m_ApptAuxFlags = objSource.ApptAuxFlags;
                m_ApptCounterProposal = objSource.ApptCounterProposal;
                m_ApptProposalNum = objSource.ApptProposalNum;
                m_AllowNewTimeProposal = objSource.AllowNewTimeProposal;
                m_RecurrenceType = objSource.RecurrenceType;
                m_TimeZone = objSource.TimeZone;
                m_StartTimeZone = objSource.StartTimeZone;
                m_ApptUnsendableRecips = objSource.ApptUnsendableRecips;
                m_AutoStartWhen = objSource.AutoStartWhen;
                m_AppointmentSequenceNumber = objSource.AppointmentSequenceNumber;
                m_CommonStart = objSource.CommonStart;
                m_CommonEnd = objSource.CommonEnd;
                m_TaskMode = objSource.TaskMode;
                m_ReplyRequested = objSource.ReplyRequested;
                m_objAppoinmentType = objSource.AppoinmentType;
                m_ClipStart = objSource.ClipStart;
                m_ClipEnd = objSource.ClipEnd;

                MD5 = objSource.MD5;
                SHA1 = objSource.SHA1;
                SHA256 = objSource.SHA256;
                m_IsMarkAsPrivilage = objSource.IsMarkAsPrivilage;

                m_IsDeleted = objSource.IsDeleted;
                return true;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Cleans up this Item
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (this != null)
            {
                if (m_objRecurrence != null)
                    m_objRecurrence.Dispose();
                m_Appointment = null;
                m_BCC = null;
                m_BillingInformation = null;
                m_Body = null;
                m_Categories = null;
                m_CC = null;
                m_Companies = null;
                m_ConferenceServerPassword = null;
                m_Contacts = null;
                m_ConversationIndex = null;
                m_ConversationTopic = null;
                m_EntryID = null;
                m_FlagRequest = null;
                m_strFolderPath = null;
                m_GlobalAppointmentID = null;
                m_HTMLBody = null;
                m_Location = null;
                m_MeetingWorkspaceURL = null;
                m_Mileage = null;
                m_NetMeetingDocPathName = null;
                m_NetMeetingOrganizerAlias = null;
                m_NetMeetingServer = null;
                m_NetShowURL = null;
                m_OptionalAttendees = null;
                m_Organizer = null;
                m_OutlookVersion = null;
                m_strPath = null;
                m_EndTimeZone = null;
                m_ReceivedByEntryID = null;
                m_ReceivedByName = null;
                m_ReceivedOnBehalfOfEntryID = null;
                m_ReceivedOnBehalfOfName = null;
                m_RecurrenceState = null;
                m_ReminderSoundFile = null;
                m_ReplyRecipientNames = null;
                m_RequiredAttendees = null;
                m_Resources = null;
                m_RTFBody = null;
                m_SenderEmailAddress = null;
                m_SenderEmailType = null;
                m_SenderEntryID = null;
                m_SenderName = null;
                m_SentOnBehalfOfEmailAddress = null;
                m_SentOnBehalfOfEmailType = null;
                m_SentOnBehalfOfEntryID = null;
                m_SentOnBehalfOfName = null;
                m_StartTimeZoneOffset = null;
                m_EndTimeZoneOffset = null;
                m_Subject = null;
                m_To = null;
                m_VotingOptions = null;
                m_VotingResponse = null;
                m_TimeZone = null;
                m_StartTimeZone = null;
            }
        }
    }
}
