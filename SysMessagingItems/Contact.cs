/*
 * Holds one contact record as a flat set of private fields, each exposed through a property whose
 * getter and setter read and write its backing field directly, with no validation or change
 * tracking. ContactItem extends GenericMessageItem, and MessageClass, Clone and Dispose also use
 * state declared in that base class. Clone copies another ContactItem's values into this instance
 * field by field. Only the attachments are deep-copied; every other reference it copies is shared,
 * so lists and byte arrays end up shared by both objects. Dispose runs the base disposal first,
 * then drops the references held by most reference-typed fields and resets two value fields.
 */
#region Imports

using System;
using TORTEZA.SysMessagingItems;
using System.Drawing;
using System.Collections;
#endregion // Imports

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Marked for runtime serialization, so a formatter that honours this attribute writes every
    /// instance field, including the objects inside the ArrayLists and the inherited state.
    /// Serialization fails at run time if the base class, ContactID or any object stored in one of
    /// the lists is not itself serializable.
    /// </summary>
    [Serializable]
    public class ContactItem : GenericMessageItem
    {
        // Class members
        private ContactID m_ContactID;
        /// <summary>
        /// The two reserved integers are reached only through _Reserved4 and _Reserved5 and through
        /// Clone. No other code in this class reads them, and Dispose leaves them unchanged.
        /// </summary>
        private int m__Reserved4;
        private int m__Reserved5;
        private bool m_AlternateRecipientAllowed;
        /// <summary>
        /// The constructor sets no DateTime field, so each one starts at default(DateTime), which
        /// equals DateTime.MinValue. Code that needs to tell an unset date from a real one has to
        /// compare against that value.
        /// </summary>
        private DateTime m_Anniversary;
        private string m_AssistantName;
        private string m_AssistantTelephoneNumber;
        private bool m_AutoForwarded;
        private string m_BCC;
        private string m_BillingInformation;
        private DateTime m_Birthday;
        private string m_Body;
        /// <summary>
        /// Stored as a plain int with no range check. It starts at 0, and nothing in this class
        /// reads it to choose between Body, HTMLBody and RTFBody.
        /// </summary>
        private int m_BodyFormat;
        private string m_Business2TelephoneNumber;
        private string m_BusinessAddress;
        private string m_BusinessAddressCity;
        private string m_BusinessAddressCountry;
        private string m_BusinessAddressPostalCode;
        private string m_BusinessAddressPostOfficeBox;
        private string m_BusinessAddressState;
        private string m_BusinessAddressStreet;
        private string m_BusinessFaxNumber;
        private string m_BusinessHomePage;
        private string m_BusinessTelephoneNumber;
        private string m_CallbackTelephoneNumber;
        private string m_CarTelephoneNumber;
        private string m_Categories;
        private string m_CC;
        private string m_Children;
        private string m_Companies;
        private string m_CompanyAndFullName;
        private string m_CompanyLastFirstNoSpace;
        private string m_CompanyLastFirstSpaceOnly;
        private string m_CompanyMainTelephoneNumber;
        private string m_CompanyName;
        private string m_ComputerNetworkName;
        private string m_Contacts;
        private string m_ContactAccount;
        private string m_ConversationIndex;
        private string m_ConversationTopic;
        private DateTime m_CreationTime;
        private string m_CustomerID;
        /// <summary>
        /// Free-form string. Clone reads it straight from the source's field rather than through
        /// ContactItemData, which gives the same value because the property is a plain wrapper.
        /// </summary>
        private string m_ContactItemData;
        private DateTime m_DeferredDeliveryTime;
        private bool m_DeleteAfterSubmit;
        private string m_Department;
        private bool m_DownloadPictures;
        private string m_Email1Address;
        /// <summary>
        /// Only the first email slot has a description field. Clone copies it, but Dispose never
        /// touches it, so it keeps its text after disposal.
        /// </summary>
        private string m_Email1AddressDescription;
        private string m_Email1AddressType;
        private string m_Email1DisplayName;
        private string m_Email1EntryID;
        private string m_Email2Address;
        private string m_Email2AddressType;
        private string m_Email2DisplayName;
        private string m_Email2EntryID;
        private string m_Email3Address;
        private string m_Email3AddressType;
        private string m_Email3DisplayName;
        private string m_Email3EntryID;
        private string m_EntryID;
        private DateTime m_ExpiryTime;
        private DateTime m_TaskStartTime;
        private string m_FileAs;
        private long m_FileUnderId;
        private string m_FirstName;
        private int m_Flags;
        private DateTime m_FlagDueBy;
        private int m_FlagIcon;
        private string m_FlagRequest;
        private int m_FlagStatus;
        private string m_FolderPath;
        private string m_FTPSite;
        private string m_FullName;
        private string m_FullNameAndCompany;
        private int m_Gender;
        private string m_GovernmentIDNumber;
        private bool m_HasPicture;
        private bool m_HidePaperClip;
        private string m_Hobby;
        private string m_Home2TelephoneNumber;
        private string m_HomeAddress;
        private string m_HomeAddressCity;
        private string m_HomeAddressCountry;
        private string m_HomeAddressPostalCode;
        private string m_HomeAddressPostOfficeBox;
        private string m_HomeAddressState;
        private string m_HomeAddressStreet;
        private string m_HomeFaxNumber;
        private string m_HomeTelephoneNumber;
        private string m_HTMLBody;
        private string m_IMAddress;
        /// <summary>
        /// m_IsRecurring and m_TaskState sit in the middle of the contact fields but are ordinary
        /// stored values. Nothing here ties them to TaskStartTime, TaskMode or TeamTask.
        /// </summary>
        private bool m_IsRecurring;
        private int m_TaskState;
        /// <summary>
        /// The only field the constructor assigns. A new ContactItem starts with Importance 1,
        /// while every other field declared in this class starts at its type default (null, 0,
        /// false, ContactType.General or DateTime.MinValue) until a setter or Clone changes it.
        /// </summary>
        private int m_Importance;
        private string m_Initials;
        private int m_InternetCodepage;
        private string m_InternetFreeBusyAddress;
        private string m_ISDNNumber;
        private string m_JobTitle;
        private bool m_Journal;
        private string m_Language;
        private string m_LastFirstAndSuffix;
        private string m_LastFirstNoSpace;
        private string m_LastFirstNoSpaceAndSuffix;
        private string m_LastFirstNoSpaceCompany;
        private string m_LastFirstSpaceOnly;
        private string m_LastFirstSpaceOnlyCompany;
        private DateTime m_LastModificationTime;
        private string m_LastName;
        private string m_LastNameAndFirstName;
        private string m_MailingAddress;
        private string m_MailingAddressCity;
        private string m_MailingAddressCountry;
        private string m_MailingAddressPostalCode;
        private string m_MailingAddressPostOfficeBox;
        private string m_MailingAddressState;
        private string m_MailingAddressStreet;
        private string m_ManagerName;
        private string m_MiddleName;
        private string m_Mileage;
        private string m_MobileTelephoneNumber;
        private bool m_Modified;
        private string m_NetMeetingAlias;
        private string m_NetMeetingServer;
        private string m_NickName;
        private bool m_NoAging;
        private string m_OfficeLocation;
        private string m_OrganizationalIDNumber;
        private bool m_OriginatorDeliveryReportRequested;
        private string m_OtherAddress;
        private string m_OtherAddressCity;
        private string m_OtherAddressCountry;
        private string m_OtherAddressPostalCode;
        private string m_OtherAddressPostOfficeBox;
        private string m_OtherAddressState;
        private string m_OtherAddressStreet;
        private string m_OtherFaxNumber;
        private string m_OtherTelephoneNumber;
        private int m_OutlookInternalVersion;
        private string m_OutlookVersion;
        private string m_PagerNumber;
        /// <summary>
        /// Backs the VCardPath property. Clone and Dispose use this field name directly, so
        /// renaming the property does not affect them.
        /// </summary>
        private string m_strPath;
        private string m_PersonalHomePage;
        private string m_PrimaryTelephoneNumber;
        private string m_Profession;
        private string m_RadioTelephoneNumber;
        private bool m_ReadReceiptRequested;
        private string m_ReceivedByEntryID;
        private string m_ReceivedByName;
        private string m_ReceivedOnBehalfOfEntryID;
        private string m_ReceivedOnBehalfOfName;
        /// <summary>
        /// Read and written through ReceivedTime, not through a property named after the field.
        /// </summary>
        private DateTime m_ReceivedDateTime;
        private bool m_RecipientReassignmentProhibited;
        private string m_ReferredBy;
        private bool m_ReminderOverrideDefault;
        private bool m_ReminderPlaySound;
        private bool m_ReminderSet;
        private string m_ReminderSoundFile;
        private DateTime m_ReminderTime;
        private string m_ReplyRecipientNames;
        private string m_RTFBody;
        private string m_School;
        private int m_SelectedMailingAddress;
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
        private string m_Spouse;
        private string m_Subject;
        private bool m_Submitted;
        private bool m_TeamTask;
        private string m_Suffix;
        private string m_TelexNumber;
        private string m_Title;
        private string m_To;
        private string m_TTYTDDTelephoneNumber;
        private bool m_UnRead;
        private string m_User1;
        private string m_User2;
        private string m_User3;
        private string m_User4;
        private string m_UserCertificate;
        private string m_UserDefined;
        /// <summary>
        /// Untyped list that the class never creates, so UserProperties returns null until a caller
        /// assigns a list. The list passed in is stored as is, so later changes made through either
        /// reference are visible through both.
        /// </summary>
        private ArrayList m_UserProperties;
        private string m_VotingOptions;
        private string m_VotingResponse;
        private string m_WebPage;
        private string m_YomiCompanyName;
        private string m_YomiFirstName;
        private string m_YomiLastName;
        private bool m_ReplyRequested;
        private bool m_ResponseRequested;
        private long m_ReminderMinutesBeforeStart;
        private long m_TaskMode;
        private string m_Fax2EmailAddress;
        private string m_Fax3EmailAddress;
        private string m_Fax1EmailAddress;
        private string m_Fax2AddrType;
        private string m_Fax3AddrType;
        private string m_Fax1AddrType;
        private string m_Fax2OriginalDisplayName;
        private string m_Fax3OriginalDisplayName;
        private string m_Fax1OriginalDisplayName;
        private string m_ReferredBy2;
        private string m_WorkAddressCountryCode;
        private string m_HomeAddressCountryCode;
        private string m_OtherAddressCountryCode;
        private string m_AddressCountryCode;
        private string m_Location;
        private string m_PreferredByName;
        private long m_ContactCharSet;
        private long m_ConfDefServerIndex;
        private string m_ConfServerNames;
        /// <summary>
        /// Raw byte arrays are stored by reference: the property returns the same array and Clone
        /// shares it with the source. Dispose clears neither this field nor m_PageDirective.
        /// </summary>
        private byte[] m_CustomFormDiscription;
        private byte[] m_PageDirective;
        private string m_Custom1;
        private string m_Custom2;
        private string m_Custom3;
        private string m_Custom4;
        private string m_GoogleTalk;
        private string m_AIM;
        private string m_Yahoo;
        private string m_Skype;
        private string m_QQ;
        private string m_MSN;
        private string m_ICQ;
        private string m_JabberID;
        private string m_IRCNick;
        private string m_Notes;
        private string m_Prodid;
        private string m_Fburl;
        private string m_Kind;
        private string m_Member;
        private string m_Impp;
        /// <summary>
        /// Another untyped list held by reference. Exposed as XSOCIALPROFILE, shared by Clone and
        /// set to null by Dispose.
        /// </summary>
        private ArrayList m_SocialProfile;
        private string m_SkypeUsername;
        private string m_SkypeCountry;
        private string m_SkypeCity;
        private string m_SkypeMood;
        /// <summary>
        /// One of only two value fields that Dispose resets; it goes back to 0 there.
        /// </summary>
        private int m_SkypeNumberOfBuddies;
        private string m_SkypeProfile;
        private string m_SkypeSex;
        private string m_SkypeAuthcertificate;
        private string m_MsOlDesign;
        private string m_MsPostalAddress;
        private string m_IPhone;
        private string m_MainPhone;
        private string m_TimeZone;
        /// <summary>
        /// Exposed as XREV. It is the other value field Dispose resets, to DateTime.MinValue,
        /// matching the value a fresh instance has.
        /// </summary>
        private DateTime m_REV;
        private string m_Role;
        private string m_UID;
        private string m_PhotoURL;
        /// <summary>
        /// The four lists below hold caller-supplied ArrayList objects of unspecified element type.
        /// The class never fills them from the numbered Email, address or phone fields, and never
        /// fills those fields from them.
        /// </summary>
        private ArrayList m_Addresslist;
        private ArrayList m_URLList;
        private ArrayList m_ContactList;
        private ArrayList m_Emaillist;
        /// <summary>
        /// A public field rather than a property, so callers read and write it directly. It starts
        /// as ContactType.General (0), Clone copies it, and Dispose leaves it as is.
        /// </summary>
        public ContactType m_enumContactType;

        /// <summary>
        /// Members take consecutive values from the explicit zero: General is 0, Skype 1, Gsuit 2
        /// and Icloud 3. A stored or cast int therefore maps onto a member by position, and
        /// inserting a member in the middle would renumber the later ones.
        /// </summary>
        public enum ContactType
        {
            General = 0,
            Skype,
            Gsuit,
            Icloud,
        };

        /// <summary>
        /// The base class's parameterless constructor runs implicitly before this body. No list,
        /// array or ContactID is created here, so those members stay null until assigned.
        /// </summary>
        public ContactItem()
        {
            // Importance therefore reads 1 on a new item instead of 0. Clone replaces it with the
            // source's value.
            m_Importance = 1;
        }

        /// <summary>
        /// Returns the stored ContactID object itself. Clone assigns the source's object to the
        /// copy rather than building a new one, and Dispose sets this field to null.
        /// </summary>
        public ContactID Contact_ID
        {
            get { return m_ContactID; }
            set { m_ContactID = value; }
        }

        public int _Reserved4
        {
            get { return m__Reserved4; }
            set { m__Reserved4 = value; }
        }

        public int _Reserved5
        {
            get { return m__Reserved5; }
            set { m__Reserved5 = value; }
        }

        /// <summary>
        /// Like the other properties in this class, a direct pass-through: no validation and no
        /// null or range checks. Setting a value has no effect on any other field.
        /// </summary>
        public bool AlternateRecipientAllowed
        {
            get { return m_AlternateRecipientAllowed; }
            set { m_AlternateRecipientAllowed = value; }
        }

        /// <summary>
        /// Reads DateTime.MinValue until set; see the date fields above.
        /// </summary>
        public DateTime Anniversary
        {
            get { return m_Anniversary; }
            set { m_Anniversary = value; }
        }

        public string PreferredByName
        {
            get { return m_PreferredByName; }
            set { m_PreferredByName = value; }
        }

        public string AssistantName
        {
            get { return m_AssistantName; }
            set { m_AssistantName = value; }
        }

        public string AssistantTelephoneNumber
        {
            get { return m_AssistantTelephoneNumber; }
            set { m_AssistantTelephoneNumber = value; }
        }

        public bool AutoForwarded
        {
            get { return m_AutoForwarded; }
            set { m_AutoForwarded = value; }
        }

        public string BCC
        {
            get { return m_BCC; }
            set { m_BCC = value; }
        }

        public string BillingInformation
        {
            get { return m_BillingInformation; }
            set { m_BillingInformation = value; }
        }

        public DateTime Birthday
        {
            get { return m_Birthday; }
            set { m_Birthday = value; }
        }

        /// <summary>
        /// Body, HTMLBody and RTFBody are three independent fields. Setting one does not update or
        /// clear the others, and BodyFormat is not consulted when any of them is read.
        /// </summary>
        public string Body
        {
            get { return m_Body; }
            set { m_Body = value; }
        }

        /// <summary>
        /// Any int is accepted, including negatives, and 0 is returned until a value is assigned.
        /// </summary>
        public int BodyFormat
        {
            get { return m_BodyFormat; }
            set { m_BodyFormat = value; }
        }

        public string Business2TelephoneNumber
        {
            get { return m_Business2TelephoneNumber; }
            set { m_Business2TelephoneNumber = value; }
        }

        /// <summary>
        /// The combined business address and its City, Country, PostalCode, PostOfficeBox, State
        /// and Street parts are separate fields with no syncing. Changing a part leaves
        /// BusinessAddress as it was, and setting BusinessAddress does not split it into parts.
        /// </summary>
        public string BusinessAddress
        {
            get { return m_BusinessAddress; }
            set { m_BusinessAddress = value; }
        }

        public string BusinessAddressCity
        {
            get { return m_BusinessAddressCity; }
            set { m_BusinessAddressCity = value; }
        }

        public string BusinessAddressCountry
        {
            get { return m_BusinessAddressCountry; }
            set { m_BusinessAddressCountry = value; }
        }

        public string BusinessAddressPostalCode
        {
            get { return m_BusinessAddressPostalCode; }
            set { m_BusinessAddressPostalCode = value; }
        }

        public string BusinessAddressPostOfficeBox
        {
            get { return m_BusinessAddressPostOfficeBox; }
            set { m_BusinessAddressPostOfficeBox = value; }
        }

        public string BusinessAddressState
        {
            get { return m_BusinessAddressState; }
            set { m_BusinessAddressState = value; }
        }

        public string BusinessAddressStreet
        {
            get { return m_BusinessAddressStreet; }
            set { m_BusinessAddressStreet = value; }
        }

        public string BusinessFaxNumber
        {
            get { return m_BusinessFaxNumber; }
            set { m_BusinessFaxNumber = value; }
        }

        public string BusinessHomePage
        {
            get { return m_BusinessHomePage; }
            set { m_BusinessHomePage = value; }
        }

        public string BusinessTelephoneNumber
        {
            get { return m_BusinessTelephoneNumber; }
            set { m_BusinessTelephoneNumber = value; }
        }

        public string CallbackTelephoneNumber
        {
            get { return m_CallbackTelephoneNumber; }
            set { m_CallbackTelephoneNumber = value; }
        }

        public string CarTelephoneNumber
        {
            get { return m_CarTelephoneNumber; }
            set { m_CarTelephoneNumber = value; }
        }

        public string Categories
        {
            get { return m_Categories; }
            set { m_Categories = value; }
        }

        public string CC
        {
            get { return m_CC; }
            set { m_CC = value; }
        }

        public string Children
        {
            get { return m_Children; }
            set { m_Children = value; }
        }

        public string Companies
        {
            get { return m_Companies; }
            set { m_Companies = value; }
        }

        /// <summary>
        /// The name and company combination strings are stored, not computed. Nothing here derives
        /// them from FirstName, LastName, Suffix or CompanyName, so they keep their old text when
        /// those parts change.
        /// </summary>
        public string CompanyAndFullName
        {
            get { return m_CompanyAndFullName; }
            set { m_CompanyAndFullName = value; }
        }

        public string CompanyLastFirstNoSpace
        {
            get { return m_CompanyLastFirstNoSpace; }
            set { m_CompanyLastFirstNoSpace = value; }
        }

        public string CompanyLastFirstSpaceOnly
        {
            get { return m_CompanyLastFirstSpaceOnly; }
            set { m_CompanyLastFirstSpaceOnly = value; }
        }

        public string CompanyMainTelephoneNumber
        {
            get { return m_CompanyMainTelephoneNumber; }
            set { m_CompanyMainTelephoneNumber = value; }
        }

        public string CompanyName
        {
            get { return m_CompanyName; }
            set { m_CompanyName = value; }
        }

        public string ComputerNetworkName
        {
            get { return m_ComputerNetworkName; }
            set { m_ComputerNetworkName = value; }
        }

        /// <summary>
        /// Clone copies this one through the source's field m_Contacts rather than through the
        /// property; the result is the same.
        /// </summary>
        public string Contacts
        {
            get { return m_Contacts; }
            set { m_Contacts = value; }
        }

        public string ContactAccount
        {
            get { return m_ContactAccount; }
            set { m_ContactAccount = value; }
        }

        public string ConversationIndex
        {
            get { return m_ConversationIndex; }
            set { m_ConversationIndex = value; }
        }

        public string ConversationTopic
        {
            get { return m_ConversationTopic; }
            set { m_ConversationTopic = value; }
        }

        public DateTime CreationTime
        {
            get { return m_CreationTime; }
            set { m_CreationTime = value; }
        }

        public string CustomerID
		{
            get { return m_CustomerID; }
            set { m_CustomerID = value; }
        }

		public string ContactItemData
		{
            get { return m_ContactItemData; }
            set { m_ContactItemData = value; }
        }

        public DateTime DeferredDeliveryTime
        {
            get { return m_DeferredDeliveryTime; }
            set { m_DeferredDeliveryTime = value; }
        }

        public bool DeleteAfterSubmit
        {
            get { return m_DeleteAfterSubmit; }
            set { m_DeleteAfterSubmit = value; }
        }

        public string Department
        {
            get { return m_Department; }
            set { m_Department = value; }
        }

        public bool DownloadPictures
        {
            get { return m_DownloadPictures; }
            set { m_DownloadPictures = value; }
        }

        public bool TeamTask
        {
            get { return m_TeamTask; }
            set { m_TeamTask = value; }
        }

        /// <summary>
        /// Three email slots are kept as parallel sets of Address, AddressType, DisplayName and
        /// EntryID, with no link between slots. Nothing here copies values between these fields and
        /// EmailList.
        /// </summary>
        public string Email1Address
        {
            get { return m_Email1Address; }
            set { m_Email1Address = value; }
        }

        public string Email1AddressDescription
        {
            get { return m_Email1AddressDescription; }
            set { m_Email1AddressDescription = value; }
        }

        public string Email1AddressType
        {
            get { return m_Email1AddressType; }
            set { m_Email1AddressType = value; }
        }

        public string Email1DisplayName
        {
            get { return m_Email1DisplayName; }
            set { m_Email1DisplayName = value; }
        }

        public string Email1EntryID
        {
            get { return m_Email1EntryID; }
            set { m_Email1EntryID = value; }
        }

        public string Email2Address
        {
            get { return m_Email2Address; }
            set { m_Email2Address = value; }
        }

        public string Email2AddressType
        {
            get { return m_Email2AddressType; }
            set { m_Email2AddressType = value; }
        }

        public string Email2DisplayName
        {
            get { return m_Email2DisplayName; }
            set { m_Email2DisplayName = value; }
        }

        public string Email2EntryID
        {
            get { return m_Email2EntryID; }
            set { m_Email2EntryID = value; }
        }

        public string Email3Address
        {
            get { return m_Email3Address; }
            set { m_Email3Address = value; }
        }

        public string Email3AddressType
        {
            get { return m_Email3AddressType; }
            set { m_Email3AddressType = value; }
        }

        public string Email3DisplayName
        {
            get { return m_Email3DisplayName; }
            set { m_Email3DisplayName = value; }
        }

        public string Email3EntryID
        {
            get { return m_Email3EntryID; }
            set { m_Email3EntryID = value; }
        }

        public string EntryID
        {
            get { return m_EntryID; }
            set { m_EntryID = value; }
        }

        public DateTime ExpiryTime
        {
            get { return m_ExpiryTime; }
            set { m_ExpiryTime = value; }
        }


        /// <summary>
        /// Stored apart from the other task-style members; no code here relates it to ExpiryTime or
        /// the reminder fields.
        /// </summary>
        public DateTime TaskStartTime
        {
            get { return m_TaskStartTime; }
            set { m_TaskStartTime = value; }
        }

        public string FileAs
        {
            get { return m_FileAs; }
            set { m_FileAs = value; }
        }

        public long FileUnderId
        {
            get { return m_FileUnderId; }
            set { m_FileUnderId = value; }
        }

        public string FirstName
        {
            get { return m_FirstName; }
            set { m_FirstName = value; }
        }

        /// <summary>
        /// Flags, FlagIcon and FlagStatus are plain ints with no range checks, and FlagDueBy and
        /// FlagRequest are set separately. Changing one does not adjust the others.
        /// </summary>
        public int Flags
        {
            get { return m_Flags; }
            set { m_Flags = value; }
        }

        public DateTime FlagDueBy
        {
            get { return m_FlagDueBy; }
            set { m_FlagDueBy = value; }
        }

        public int FlagIcon
        {
            get { return m_FlagIcon; }
            set { m_FlagIcon = value; }
        }

        public string FlagRequest
        {
            get { return m_FlagRequest; }
            set { m_FlagRequest = value; }
        }

        public int FlagStatus
        {
            get { return m_FlagStatus; }
            set { m_FlagStatus = value; }
        }

        /// <summary>
        /// The property name is spelled FoldePath and is the only way callers reach m_FolderPath;
        /// Clone also reads it through this name.
        /// </summary>
        public string FoldePath
        {
            get { return m_FolderPath; }
            set { m_FolderPath = value; }
        }

        public string FTPSite
        {
            get { return m_FTPSite; }
            set { m_FTPSite = value; }
        }

        public string FullName
        {
            get { return m_FullName; }
            set { m_FullName = value; }
        }

        public string FullNameAndCompany
        {
            get { return m_FullNameAndCompany; }
            set { m_FullNameAndCompany = value; }
        }

        /// <summary>
        /// An int with no defined range in this class; it is 0 until set.
        /// </summary>
        public int Gender
        {
            get { return m_Gender; }
            set { m_Gender = value; }
        }

        public string GovernmentIDNumber
        {
            get { return m_GovernmentIDNumber; }
            set { m_GovernmentIDNumber = value; }
        }

        public bool HasPicture
        {
            get { return m_HasPicture; }
            set { m_HasPicture = value; }
        }

        public bool HidePaperClip
        {
            get { return m_HidePaperClip; }
            set { m_HidePaperClip = value; }
        }

        public string Hobby
        {
            get { return m_Hobby; }
            set { m_Hobby = value; }
        }

        public string Home2TelephoneNumber
        {
            get { return m_Home2TelephoneNumber; }
            set { m_Home2TelephoneNumber = value; }
        }

        /// <summary>
        /// The home address parts follow the same rule as the business ones: HomeAddress and its
        /// City, Country, PostalCode, PostOfficeBox, State and Street fields are independent.
        /// HomeAddressCountryCode is also a separate field.
        /// </summary>
        public string HomeAddress
        {
            get { return m_HomeAddress; }
            set { m_HomeAddress = value; }
        }

        public string HomeAddressCity
        {
            get { return m_HomeAddressCity; }
            set { m_HomeAddressCity = value; }
        }

        public string HomeAddressCountry
        {
            get { return m_HomeAddressCountry; }
            set { m_HomeAddressCountry = value; }
        }

        public string HomeAddressPostalCode
        {
            get { return m_HomeAddressPostalCode; }
            set { m_HomeAddressPostalCode = value; }
        }

        public string HomeAddressPostOfficeBox
        {
            get { return m_HomeAddressPostOfficeBox; }
            set { m_HomeAddressPostOfficeBox = value; }
        }

        public string HomeAddressState
        {
            get { return m_HomeAddressState; }
            set { m_HomeAddressState = value; }
        }

        public string HomeAddressStreet
        {
            get { return m_HomeAddressStreet; }
            set { m_HomeAddressStreet = value; }
        }

        public string HomeFaxNumber
        {
            get { return m_HomeFaxNumber; }
            set { m_HomeFaxNumber = value; }
        }

        public string HomeTelephoneNumber
        {
            get { return m_HomeTelephoneNumber; }
            set { m_HomeTelephoneNumber = value; }
        }

        public string HTMLBody
        {
            get { return m_HTMLBody; }
            set { m_HTMLBody = value; }
        }

        public string IMAddress
        {
            get { return m_IMAddress; }
            set { m_IMAddress = value; }
        }

        public bool IsRecurring
        {
            get { return m_IsRecurring; }
            set { m_IsRecurring = value; }
        }
       
        public int TaskState
        {
            get { return m_TaskState; }
            set { m_TaskState = value; }
        }

        public int Importance
        {
            get { return m_Importance; }
            set { m_Importance = value; }
        }

        public string Initials
        {
            get { return m_Initials; }
            set { m_Initials = value; }
        }

        /// <summary>
        /// Held as an int and not checked against any code page list, so an unsupported number is
        /// stored as given.
        /// </summary>
        public int InternetCodepage
        {
            get { return m_InternetCodepage; }
            set { m_InternetCodepage = value; }
        }

        public string InternetFreeBusyAddress
        {
            get { return m_InternetFreeBusyAddress; }
            set { m_InternetFreeBusyAddress = value; }
        }

        public string ISDNNumber
        {
            get { return m_ISDNNumber; }
            set { m_ISDNNumber = value; }
        }

        public string JobTitle
        {
            get { return m_JobTitle; }
            set { m_JobTitle = value; }
        }

        public bool Journal
        {
            get { return m_Journal; }
            set { m_Journal = value; }
        }

        public string Language
        {
            get { return m_Language; }
            set { m_Language = value; }
        }

        /// <summary>
        /// The LastFirst variants are independent stored strings, like the company combinations
        /// above. Each one must be set on its own if it should follow a name change.
        /// </summary>
        public string LastFirstAndSuffix
        {
            get { return m_LastFirstAndSuffix; }
            set { m_LastFirstAndSuffix = value; }
        }

        public string LastFirstNoSpace
        {
            get { return m_LastFirstNoSpace; }
            set { m_LastFirstNoSpace = value; }
        }

        public string LastFirstNoSpaceAndSuffix
        {
            get { return m_LastFirstNoSpaceAndSuffix; }
            set { m_LastFirstNoSpaceAndSuffix = value; }
        }

        public string LastFirstNoSpaceCompany
        {
            get { return m_LastFirstNoSpaceCompany; }
            set { m_LastFirstNoSpaceCompany = value; }
        }

        public string LastFirstSpaceOnly
        {
            get { return m_LastFirstSpaceOnly; }
            set { m_LastFirstSpaceOnly = value; }
        }

        public string LastFirstSpaceOnlyCompany
        {
            get { return m_LastFirstSpaceOnlyCompany; }
            set { m_LastFirstSpaceOnlyCompany = value; }
        }

        public DateTime LastModificationTime
        {
            get { return m_LastModificationTime; }
            set { m_LastModificationTime = value; }
        }

        public string LastName
        {
            get { return m_LastName; }
            set { m_LastName = value; }
        }

        public string LastNameAndFirstName
        {
            get { return m_LastNameAndFirstName; }
            set { m_LastNameAndFirstName = value; }
        }

        /// <summary>
        /// Mailing address parts are independent of the business, home and other addresses.
        /// SelectedMailingAddress is an int that is stored but never used here to pick one of them.
        /// </summary>
        public string MailingAddress
        {
            get { return m_MailingAddress; }
            set { m_MailingAddress = value; }
        }

        public string MailingAddressCity
        {
            get { return m_MailingAddressCity; }
            set { m_MailingAddressCity = value; }
        }

        public string MailingAddressCountry
        {
            get { return m_MailingAddressCountry; }
            set { m_MailingAddressCountry = value; }
        }

        public string MailingAddressPostalCode
        {
            get { return m_MailingAddressPostalCode; }
            set { m_MailingAddressPostalCode = value; }
        }

        public string MailingAddressPostOfficeBox
        {
            get { return m_MailingAddressPostOfficeBox; }
            set { m_MailingAddressPostOfficeBox = value; }
        }

        public string MailingAddressState
        {
            get { return m_MailingAddressState; }
            set { m_MailingAddressState = value; }
        }

        public string MailingAddressStreet
        {
            get { return m_MailingAddressStreet; }
            set { m_MailingAddressStreet = value; }
        }

        public string ManagerName
        {
            get { return m_ManagerName; }
            set { m_ManagerName = value; }
        }

        /// <summary>
        /// Reads and writes m_IPMClass, a field declared in the base class. Clone here does not
        /// assign it, so a cloned item keeps whatever class string it had before Clone ran.
        /// </summary>
        public string MessageClass
        {
            get { return m_IPMClass; }
            set { m_IPMClass = value; }
        }

        public string MiddleName
        {
            get { return m_MiddleName; }
            set { m_MiddleName = value; }
        }

        public string Mileage
        {
            get { return m_Mileage; }
            set { m_Mileage = value; }
        }

        public string MobileTelephoneNumber
        {
            get { return m_MobileTelephoneNumber; }
            set { m_MobileTelephoneNumber = value; }
        }

        /// <summary>
        /// A plain flag. No setter in this class changes it when another property changes, so it
        /// reflects only what callers assign.
        /// </summary>
        public bool Modified
        {
            get { return m_Modified; }
            set { m_Modified = value; }
        }

        public string NetMeetingAlias
        {
            get { return m_NetMeetingAlias; }
            set { m_NetMeetingAlias = value; }
        }

        public string NetMeetingServer
        {
            get { return m_NetMeetingServer; }
            set { m_NetMeetingServer = value; }
        }

        public string NickName
        {
            get { return m_NickName; }
            set { m_NickName = value; }
        }

        public bool NoAging
        {
            get { return m_NoAging; }
            set { m_NoAging = value; }
        }

        public string OfficeLocation
        {
            get { return m_OfficeLocation; }
            set { m_OfficeLocation = value; }
        }

        public string OrganizationalIDNumber
        {
            get { return m_OrganizationalIDNumber; }
            set { m_OrganizationalIDNumber = value; }
        }

        public bool OriginatorDeliveryReportRequested
        {
            get { return m_OriginatorDeliveryReportRequested; }
            set { m_OriginatorDeliveryReportRequested = value; }
        }

        /// <summary>
        /// The Other address group mirrors the business and home groups, with no link between
        /// OtherAddress and its separately stored parts.
        /// </summary>
        public string OtherAddress
        {
            get { return m_OtherAddress; }
            set { m_OtherAddress = value; }
        }

        public string OtherAddressCity
        {
            get { return m_OtherAddressCity; }
            set { m_OtherAddressCity = value; }
        }

        public string OtherAddressCountry
        {
            get { return m_OtherAddressCountry; }
            set { m_OtherAddressCountry = value; }
        }

        public string OtherAddressPostalCode
        {
            get { return m_OtherAddressPostalCode; }
            set { m_OtherAddressPostalCode = value; }
        }

        public string OtherAddressPostOfficeBox
        {
            get { return m_OtherAddressPostOfficeBox; }
            set { m_OtherAddressPostOfficeBox = value; }
        }

        public string OtherAddressState
        {
            get { return m_OtherAddressState; }
            set { m_OtherAddressState = value; }
        }

        public string OtherAddressStreet
        {
            get { return m_OtherAddressStreet; }
            set { m_OtherAddressStreet = value; }
        }

        public string OtherFaxNumber
        {
            get { return m_OtherFaxNumber; }
            set { m_OtherFaxNumber = value; }
        }

        public string OtherTelephoneNumber
        {
            get { return m_OtherTelephoneNumber; }
            set { m_OtherTelephoneNumber = value; }
        }

        public int OutlookInternalVersion
        {
            get { return m_OutlookInternalVersion; }
            set { m_OutlookInternalVersion = value; }
        }

        public string OutlookVersion
        {
            get { return m_OutlookVersion; }
            set { m_OutlookVersion = value; }
        }

        public string PagerNumber
        {
            get { return m_PagerNumber; }
            set { m_PagerNumber = value; }
        }

        /// <summary>
        /// Backed by m_strPath. It is not checked for being a valid path, and Dispose sets it back
        /// to null.
        /// </summary>
        public string VCardPath
        {
            get { return m_strPath; }
            set { m_strPath = value; }
        }

        public string PersonalHomePage
        {
            get { return m_PersonalHomePage; }
            set { m_PersonalHomePage = value; }
        }

        public string PrimaryTelephoneNumber
        {
            get { return m_PrimaryTelephoneNumber; }
            set { m_PrimaryTelephoneNumber = value; }
        }

        public string Profession
        {
            get { return m_Profession; }
            set { m_Profession = value; }
        }

        public string RadioTelephoneNumber
        {
            get { return m_RadioTelephoneNumber; }
            set { m_RadioTelephoneNumber = value; }
        }

        public bool ReadReceiptRequested
        {
            get { return m_ReadReceiptRequested; }
            set { m_ReadReceiptRequested = value; }
        }

        public string ReceivedByEntryID
        {
            get { return m_ReceivedByEntryID; }
            set { m_ReceivedByEntryID = value; }
        }

        public string ReceivedByName
        {
            get { return m_ReceivedByName; }
            set { m_ReceivedByName = value; }
        }

        public string ReceivedOnBehalfOfEntryID
        {
            get { return m_ReceivedOnBehalfOfEntryID; }
            set { m_ReceivedOnBehalfOfEntryID = value; }
        }

        public string ReceivedOnBehalfOfName
        {
            get { return m_ReceivedOnBehalfOfName; }
            set { m_ReceivedOnBehalfOfName = value; }
        }

        /// <summary>
        /// Backed by m_ReceivedDateTime and defaults to DateTime.MinValue like the other dates.
        /// </summary>
        public DateTime ReceivedTime
        {
            get { return m_ReceivedDateTime; }
            set { m_ReceivedDateTime = value; }
        }

        public bool RecipientReassignmentProhibited
        {
            get { return m_RecipientReassignmentProhibited; }
            set { m_RecipientReassignmentProhibited = value; }
        }

        public string ReferredBy
        {
            get { return m_ReferredBy; }
            set { m_ReferredBy = value; }
        }

        public bool ReminderOverrideDefault
        {
            get { return m_ReminderOverrideDefault; }
            set { m_ReminderOverrideDefault = value; }
        }

        public bool ReminderPlaySound
        {
            get { return m_ReminderPlaySound; }
            set { m_ReminderPlaySound = value; }
        }

        public bool ReminderSet
        {
            get { return m_ReminderSet; }
            set { m_ReminderSet = value; }
        }

        public string ReminderSoundFile
        {
            get { return m_ReminderSoundFile; }
            set { m_ReminderSoundFile = value; }
        }

        public DateTime ReminderTime
        {
            get { return m_ReminderTime; }
            set { m_ReminderTime = value; }
        }

        public string ReplyRecipientNames
        {
            get { return m_ReplyRecipientNames; }
            set { m_ReplyRecipientNames = value; }
        }

        public string RTFBody
        {
            get { return m_RTFBody; }
            set { m_RTFBody = value; }
        }

        public string School
        {
            get { return m_School; }
            set { m_School = value; }
        }

        /// <summary>
        /// Stored as an int and copied by Clone. Nothing here reads it to pick one of the address
        /// groups.
        /// </summary>
        public int SelectedMailingAddress
        {
            get { return m_SelectedMailingAddress; }
            set { m_SelectedMailingAddress = value; }
        }

        public string SenderEmailAddress
        {
            get { return m_SenderEmailAddress; }
            set { m_SenderEmailAddress = value; }
        }

        public string SenderEmailType
        {
            get { return m_SenderEmailType; }
            set { m_SenderEmailType = value; }
        }

        public string SenderEntryID
        {
            get { return m_SenderEntryID; }
            set { m_SenderEntryID = value; }
        }

        public string SenderName
        {
            get { return m_SenderName; }
            set { m_SenderName = value; }
        }

        public int Sensitivity
        {
            get { return m_Sensitivity; }
            set { m_Sensitivity = value; }
        }

        public bool Sent
        {
            get { return m_Sent; }
            set { m_Sent = value; }
        }

        public DateTime SentOn
        {
            get { return m_SentOn; }
            set { m_SentOn = value; }
        }

        public string SentOnBehalfOfEmailAddress
        {
            get { return m_SentOnBehalfOfEmailAddress; }
            set { m_SentOnBehalfOfEmailAddress = value; }
        }

        public string SentOnBehalfOfEmailType
        {
            get { return m_SentOnBehalfOfEmailType; }
            set { m_SentOnBehalfOfEmailType = value; }
        }

        public string SentOnBehalfOfEntryID
        {
            get { return m_SentOnBehalfOfEntryID; }
            set { m_SentOnBehalfOfEntryID = value; }
        }

        public string SentOnBehalfOfName
        {
            get { return m_SentOnBehalfOfName; }
            set { m_SentOnBehalfOfName = value; }
        }

        /// <summary>
        /// A stored value, not computed from the bodies, attachments or any other field.
        /// </summary>
        public int Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        public string Spouse
        {
            get { return m_Spouse; }
            set { m_Spouse = value; }
        }

        public string Subject
        {
            get { return m_Subject; }
            set { m_Subject = value; }
        }

        public bool Submitted
        {
            get { return m_Submitted; }
            set { m_Submitted = value; }
        }

        public string Suffix
        {
            get { return m_Suffix; }
            set { m_Suffix = value; }
        }

        public string TelexNumber
        {
            get { return m_TelexNumber; }
            set { m_TelexNumber = value; }
        }

        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        public string To
        {
            get { return m_To; }
            set { m_To = value; }
        }

        public string TTYTDDTelephoneNumber
        {
            get { return m_TTYTDDTelephoneNumber; }
            set { m_TTYTDDTelephoneNumber = value; }
        }

        public bool UnRead
        {
            get { return m_UnRead; }
            set { m_UnRead = value; }
        }

        public string User1
        {
            get { return m_User1; }
            set { m_User1 = value; }
        }

        public string User2
        {
            get { return m_User2; }
            set { m_User2 = value; }
        }

        public string User3
        {
            get { return m_User3; }
            set { m_User3 = value; }
        }

        public string User4
        {
            get { return m_User4; }
            set { m_User4 = value; }
        }

        public string UserCertificate
        {
            get { return m_UserCertificate; }
            set { m_UserCertificate = value; }
        }

        public string UserDefined
        {
            get { return m_UserDefined; }
            set { m_UserDefined = value; }
        }

        /// <summary>
        /// Returns the stored list itself, so callers can add to or remove from it in place. A
        /// value assigned here becomes shared with whoever passed it in.
        /// </summary>
        public ArrayList UserProperties
        {
            get { return m_UserProperties; }
            set { m_UserProperties = value; }
        }

        public string VotingOptions
        {
            get { return m_VotingOptions; }
            set { m_VotingOptions = value; }
        }

        public string VotingResponse
        {
            get { return m_VotingResponse; }
            set { m_VotingResponse = value; }
        }

        public string WebPage
        {
            get { return m_WebPage; }
            set { m_WebPage = value; }
        }

        public string YomiCompanyName
        {
            get { return m_YomiCompanyName; }
            set { m_YomiCompanyName = value; }
        }

        public string YomiFirstName
        {
            get { return m_YomiFirstName; }
            set { m_YomiFirstName = value; }
        }

        public string YomiLastName
        {
            get { return m_YomiLastName; }
            set { m_YomiLastName = value; }
        }

        public bool ReplyRequested
        {
            get { return m_ReplyRequested; }
            set { m_ReplyRequested = value; }
        }

        public bool ResponseRequested
        {
            get { return m_ResponseRequested; }
            set { m_ResponseRequested = value; }
        }

        /// <summary>
        /// Held as a long with no sign check. ReminderTime is a separate field and is not derived
        /// from this count, nor this count from it.
        /// </summary>
        public long ReminderMinutesBeforeStart
        {
            get { return m_ReminderMinutesBeforeStart; }
            set { m_ReminderMinutesBeforeStart = value; }
        }

        public long TaskMode
        {
            get { return m_TaskMode; }
            set { m_TaskMode = value; }
        }
        
        /// <summary>
        /// The three fax slots are declared and copied in 2, 3, 1 order but are independent. The
        /// slot number only pairs a fax's EmailAddress, AddrType and OriginalDisplayName by name.
        /// </summary>
        public string Fax2EmailAddress
        {
            get { return m_Fax2EmailAddress; }
            set { m_Fax2EmailAddress = value; }
        }


        public string Fax3EmailAddress
        {
            get { return m_Fax3EmailAddress; }
            set { m_Fax3EmailAddress = value; }
        }


        public string Fax1EmailAddress
        {
            get { return m_Fax1EmailAddress; }
            set { m_Fax1EmailAddress = value; }
        }

        public string Fax2AddrType
        {
            get { return m_Fax2AddrType; }
            set { m_Fax2AddrType = value; }
        }


        public string Fax3AddrType
        {
            get { return m_Fax3AddrType; }
            set { m_Fax3AddrType = value; }
        }


        public string Fax1AddrType
        {
            get { return m_Fax1AddrType; }
            set { m_Fax1AddrType = value; }
        }


        public string Fax2OriginalDisplayName
        {
            get { return m_Fax2OriginalDisplayName; }
            set { m_Fax2OriginalDisplayName = value; }
        }


        public string Fax3OriginalDisplayName
        {
            get { return m_Fax3OriginalDisplayName; }
            set { m_Fax3OriginalDisplayName = value; }
        }


        public string Fax1OriginalDisplayName
        {
            get { return m_Fax1OriginalDisplayName; }
            set { m_Fax1OriginalDisplayName = value; }
        }

        public string ReferredBy2
        {
            get { return m_ReferredBy2; }
            set { m_ReferredBy2 = value; }
        }


        /// <summary>
        /// The CountryCode fields are stored apart from the BusinessAddressCountry,
        /// HomeAddressCountry and OtherAddressCountry strings, and neither is derived from the
        /// other.
        /// </summary>
        public string WorkAddressCountryCode
        {
            get { return m_WorkAddressCountryCode; }
            set { m_WorkAddressCountryCode = value; }
        }


        public string HomeAddressCountryCode
        {
            get { return m_HomeAddressCountryCode; }
            set { m_HomeAddressCountryCode = value; }
        }


        public string OtherAddressCountryCode
        {
            get { return m_OtherAddressCountryCode; }
            set { m_OtherAddressCountryCode = value; }
        }


        public string AddressCountryCode
        {
            get { return m_AddressCountryCode; }
            set { m_AddressCountryCode = value; }
        }

        public string Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }


        /// <summary>
        /// ContactCharSet and ConfDefServerIndex are longs kept as given. ConfDefServerIndex is not
        /// checked against the entries in ConfServerNames.
        /// </summary>
        public long ContactCharSet
        {
            get { return m_ContactCharSet; }
            set { m_ContactCharSet = value; }
        }

        public long ConfDefServerIndex
        {
            get { return m_ConfDefServerIndex; }
            set { m_ConfDefServerIndex = value; }
        }

        public string ConfServerNames
        {
            get { return m_ConfServerNames; }
            set { m_ConfServerNames = value; }
        }

        /// <summary>
        /// Returns the stored array itself, so a caller writing into it changes this object's bytes
        /// and those of any clone that shares the array.
        /// </summary>
        public byte[] CustomFormDiscription
        {
            get { return m_CustomFormDiscription; }
            set { m_CustomFormDiscription = value; }
        }

        public byte[] PageDirective
        {
            get { return m_PageDirective; }
            set { m_PageDirective = value; }
        }

        public string Custom1
        {
            get { return m_Custom1; }
            set { m_Custom1 = value; }
        }

        public string Custom2
        {
            get { return m_Custom2; }
            set { m_Custom2 = value; }
        }

        public string Custom3
        {
            get { return m_Custom3; }
            set { m_Custom3 = value; }
        }

        public string Custom4
        {
            get { return m_Custom4; }
            set { m_Custom4 = value; }
        }
        public string GoogleTalk
        {
            get { return m_GoogleTalk; }
            set { m_GoogleTalk = value; }
        }
        public string AIM
        {
            get { return m_AIM; }
            set { m_AIM = value; }
        }

        public string Yahoo
        {
            get { return m_Yahoo; }
            set { m_Yahoo = value; }
        }

        public string Skype
        {
            get { return m_Skype; }
            set { m_Skype = value; }
        }

        public string QQ
        {
            get { return m_QQ; }
            set { m_QQ = value; }
        }

        public string MSN
        {
            get { return m_MSN; }
            set { m_MSN = value; }
        }

        public string ICQ
        {
            get { return m_ICQ; }
            set { m_ICQ = value; }
        }

        public string JabberID
        {
            get { return m_JabberID; }
            set { m_JabberID = value; }
        }

        /// <summary>
        /// Backed by m_Facebook, which is declared further down beside m_Gadugadu rather than in
        /// the main field block. Both start null.
        /// </summary>
        public string FaceBook
        {
            get { return m_Facebook; }
            set { m_Facebook = value; }
        }


        public string GaduGadu
        {
            get { return m_Gadugadu; }
            set { m_Gadugadu = value; }
        }
        public string IRCNick
        {
            get { return m_IRCNick; }
            set { m_IRCNick = value; }
        }

        public string Notes
        {
            get { return m_Notes; }
            set { m_Notes = value; }
        }

        /// <summary>
        /// The X-prefixed properties map onto fields with other names, for example XFBURL on
        /// m_Fburl, XKIND on m_Kind and XPRODID on m_Prodid. Searching by property name will not
        /// find the backing field.
        /// </summary>
        public string XFBURL
        {
            get { return m_Fburl; }
            set { m_Fburl = value; }
        }
        public string XKIND
        {
            get { return m_Kind; }
            set { m_Kind = value; }
        }
        public string XMEMBER
        {
            get { return m_Member; }
            set { m_Member = value; }
        }

        /// <summary>
        /// Unlike the other X-prefixed members this one is a DateTime, so it reads
        /// DateTime.MinValue rather than null when unset.
        /// </summary>
        public DateTime XREV
        {
            get { return m_REV; }
            set { m_REV = value; }
        }
        public string XTimeZone
        {
            get { return m_TimeZone; }
            set { m_TimeZone = value; }
        }

        public string XROLE
        {
            get { return m_Role; }
            set { m_Role = value; }
        }



        public string XPRODID
        {
            get { return m_Prodid; }
            set { m_Prodid = value; }
        }
        /// <summary>
        /// Declared without an access modifier, so these fields are private like the m_ fields.
        /// Clone and Dispose both handle them.
        /// </summary>
        string m_Facebook;
        string m_Gadugadu;

        public string XSKYPE_AUTHCERTIFICATE
        {
            get { return m_SkypeAuthcertificate; }
            set { m_SkypeAuthcertificate = value; }
        }

        public string XSKYPE_CITY
        {
            get { return m_SkypeCity; }
            set { m_SkypeCity = value; }
        }

        public string XSKYPE_COUNTRY
        {
            get { return m_SkypeCountry; }
            set { m_SkypeCountry = value; }
        }

        public string XSKYPE_MOOD
        {
            get { return m_SkypeMood; }
            set { m_SkypeMood = value; }
        }
        /// <summary>
        /// The only int among the XSKYPE_ members. Any value, including negatives, is stored as
        /// given.
        /// </summary>
        public int XSKYPE_NUMBER_OF_BUDDIES
        {
            get { return m_SkypeNumberOfBuddies; }
            set { m_SkypeNumberOfBuddies = value; }
        }
        public string XSKYPE_PROFILE
        {
            get { return m_SkypeProfile; }
            set { m_SkypeProfile = value; }
        }

        public string XSKYPE_SEX
        {
            get { return m_SkypeSex; }
            set { m_SkypeSex = value; }
        }
        public string XSKYPE_USERNAME
        {
            get { return m_SkypeUsername; }
            set { m_SkypeUsername = value; }
        }
        public string XIMPP
        {
            get { return m_Impp; }
            set { m_Impp = value; }
        }

        public ArrayList XSOCIALPROFILE
        {
            get { return m_SocialProfile; }
            set { m_SocialProfile = value; }
        }

        public string XIPhone
        {
            get { return m_IPhone; }
            set { m_IPhone = value; }
        }
        public string XMainPhone
        {
            get { return m_MainPhone; }
            set { m_MainPhone = value; }
        }
        public string XMS_OL_DESIGN
        {
            get { return m_MsOlDesign; }
            set { m_MsOlDesign = value; }
        }

        public string XMS_OL_DEFAULT_POSTAL_ADDRESS
        {
            get { return m_MsPostalAddress; }
            set { m_MsPostalAddress = value; }
        }


        public string UID
        {
            get { return m_UID; }
            set { m_UID = value; }
        }
        public string PHOTOURL
        {
            get { return m_PhotoURL; }
            set { m_PhotoURL = value; }
        }

        /// <summary>
        /// The property name is spelled AdresssList and is backed by m_Addresslist. Like URLList,
        /// ContactList and EmailList, it returns null until a list is assigned.
        /// </summary>
        public ArrayList AdresssList
        {
            get { return m_Addresslist; }
            set { m_Addresslist = value; }
        }

        public ArrayList URLList
        {
            get { return m_URLList; }
            set { m_URLList = value; }
        }


        public ArrayList ContactList
        {
            get { return m_ContactList; }
            set { m_ContactList = value; }
        }

        public ArrayList EmailList
        {
            get { return m_Emaillist; }
            set { m_Emaillist = value; }
        }
        
        /// <summary>
        /// These five backing fields lack the m_ prefix and default to private access;
        /// XAssistantNumber, XCompany, XCallBack, XRadio and WORKFAX wrap them. They are separate
        /// from AssistantTelephoneNumber, CompanyMainTelephoneNumber, CallbackTelephoneNumber,
        /// RadioTelephoneNumber and BusinessFaxNumber, which hold their own values.
        /// </summary>
        string AssistantNumber;
        string CompanyNumber;
        string CallBackNNumber;
        string RadioNumber;
        string WorkFax;
        public string XAssistantNumber
        {
            get { return AssistantNumber; }
            set { AssistantNumber = value; }
        }

        /// <summary>
        /// Backed by the field CompanyNumber, not by CompanyName or CompanyMainTelephoneNumber.
        /// </summary>
        public string XCompany
        {
            get { return CompanyNumber; }
            set { CompanyNumber = value; }
        }

        public string XCallBack
        {
            get { return CallBackNNumber; }
            set { CallBackNNumber = value; }
        }

        public string XRadio
        {
            get { return RadioNumber; }
            set { RadioNumber = value; }
        }

        public string WORKFAX
        {
            get { return WorkFax; }
            set { WorkFax = value; }
        }




        /// <summary>
        /// Clones current object.
        /// </summary>
        /// <param name="source">Object This to clone.</param>
        /// <returns>True if this object clone success, else false.</returns>
        public override bool Clone(Object source)
        {
            // Any error raised while copying reaches the catch below and is thrown again, so the
            // method returns false only for a null source. Fields assigned before a failure keep
            // their new values, leaving this object partly overwritten.
            try
            {
                // An explicit cast: a non-null source of another type throws InvalidCastException,
                // which the catch rethrows. A null source casts cleanly to null and is handled by
                // the next test.
                ContactItem objContactItem = (ContactItem)source;

                // With a null source nothing is copied, and this object keeps every value it had.
                if (objContactItem == null)
                {
                    return false;
                }

                // Clone Generic Message Item properties
                m_ContactID = objContactItem.Contact_ID;
                // The source's private fields can be read directly because both objects are
                // ContactItem. Reading a field or its property gives the same value here, since
                // the properties do no extra work.
                m__Reserved4 = objContactItem.m__Reserved4;
                m__Reserved5 = objContactItem.m__Reserved5;
                m_AlternateRecipientAllowed = objContactItem.AlternateRecipientAllowed;
                m_Anniversary = objContactItem.Anniversary;
                m_AssistantName = objContactItem.AssistantName;
                m_AssistantTelephoneNumber = objContactItem.AssistantTelephoneNumber;
                // m_objIPMClassType and m_Attachments are inherited. m_objIPMClassType is assigned
                // as is, so if it is a reference it is shared with the source.
                m_objIPMClassType = objContactItem.m_objIPMClassType;
                // Attachments are the only member copied through a cloning helper, so the target
                // gets the collection CloneAttachments returns. When the source has none, this
                // object's existing m_Attachments is left as it was rather than cleared.
                if (objContactItem.m_Attachments != null)
                {
                    // A new Attachment instance is created solely to call CloneAttachments on it,
                    // and only the returned value is kept.
                    m_Attachments = new Attachment().CloneAttachments(objContactItem.m_Attachments);
                }
                m_AutoForwarded = objContactItem.AutoForwarded;
                m_BCC = objContactItem.BCC;
                m_BillingInformation = objContactItem.BillingInformation;
                m_Birthday = objContactItem.Birthday;
                m_Body = objContactItem.Body;
                m_BodyFormat = objContactItem.BodyFormat;
                m_Business2TelephoneNumber = objContactItem.Business2TelephoneNumber;
                m_BusinessAddress = objContactItem.BusinessAddress;
                m_BusinessAddressCity = objContactItem.BusinessAddressCity;
                m_BusinessAddressCountry = objContactItem.BusinessAddressCountry;
                m_BusinessAddressPostalCode = objContactItem.BusinessAddressPostalCode;
                m_BusinessAddressPostOfficeBox = objContactItem.BusinessAddressPostOfficeBox;
                m_BusinessAddressState = objContactItem.BusinessAddressState;
                m_BusinessAddressStreet = objContactItem.BusinessAddressStreet;
                m_BusinessFaxNumber = objContactItem.BusinessFaxNumber;
                m_BusinessHomePage = objContactItem.BusinessHomePage;
                m_BusinessTelephoneNumber = objContactItem.BusinessTelephoneNumber;
                m_CallbackTelephoneNumber = objContactItem.CallbackTelephoneNumber;
                m_CarTelephoneNumber = objContactItem.CarTelephoneNumber;
                m_Categories = objContactItem.Categories;
                m_CC = objContactItem.CC;
                m_Children = objContactItem.Children;
                m_Companies = objContactItem.Companies;
                m_CompanyAndFullName = objContactItem.CompanyAndFullName;
                m_CompanyLastFirstNoSpace = objContactItem.CompanyLastFirstNoSpace;
                m_CompanyLastFirstSpaceOnly = objContactItem.CompanyLastFirstSpaceOnly;
                m_CompanyMainTelephoneNumber = objContactItem.CompanyMainTelephoneNumber;
                m_CompanyName = objContactItem.CompanyName;
                m_ComputerNetworkName = objContactItem.ComputerNetworkName;
                // Copied from the field rather than the Contacts property; the value is identical.
                m_Contacts = objContactItem.m_Contacts;
                m_ContactAccount = objContactItem.ContactAccount;
                m_ConversationIndex = objContactItem.ConversationIndex;
                m_ConversationTopic = objContactItem.ConversationTopic;
                m_CreationTime = objContactItem.CreationTime;
                m_CustomerID = objContactItem.CustomerID;
				m_ContactItemData = objContactItem.m_ContactItemData;
                m_DeferredDeliveryTime = objContactItem.DeferredDeliveryTime;
                m_DeleteAfterSubmit = objContactItem.DeleteAfterSubmit;
                m_Department = objContactItem.Department;
                m_DownloadPictures = objContactItem.DownloadPictures;
                m_Email1Address = objContactItem.Email1Address;
                m_Email1AddressDescription = objContactItem.m_Email1AddressDescription;
                m_Email1AddressType = objContactItem.Email1AddressType;
                m_Email1DisplayName = objContactItem.Email1DisplayName;
                m_Email1EntryID = objContactItem.Email1EntryID;
                m_Email2Address = objContactItem.Email2Address;
                m_Email2AddressType = objContactItem.Email2AddressType;
                m_Email2DisplayName = objContactItem.Email2DisplayName;
                m_Email2EntryID = objContactItem.Email2EntryID;
                m_Email3Address = objContactItem.Email3Address;
                m_Email3AddressType = objContactItem.Email3AddressType;
                m_Email3DisplayName = objContactItem.Email3DisplayName;
                m_Email3EntryID = objContactItem.Email3EntryID;
                m_EntryID = objContactItem.EntryID;
                m_ExpiryTime = objContactItem.ExpiryTime;
                m_TaskStartTime = objContactItem.TaskStartTime;
                m_TaskState = objContactItem.TaskState;
                m_TeamTask = objContactItem.TeamTask;
                m_PreferredByName = objContactItem.PreferredByName;
                // Both byte arrays are assigned by reference, so both objects point at the same
                // bytes. Writing into the array through one object changes what the other reads.
                m_CustomFormDiscription = objContactItem.CustomFormDiscription;
                m_PageDirective = objContactItem.PageDirective;
                // The public enum field is copied directly, so the clone gets the same
                // ContactType; for example, Icloud (3) stays Icloud.
                m_enumContactType = objContactItem.m_enumContactType;
                m_FileAs = objContactItem.FileAs;
                m_FileUnderId = objContactItem.FileUnderId;
                m_FirstName = objContactItem.FirstName;
                m_Flags = objContactItem.Flags;
                m_FlagDueBy = objContactItem.FlagDueBy;
                m_FlagIcon = objContactItem.FlagIcon;
                m_FlagRequest = objContactItem.FlagRequest;
                m_FlagStatus = objContactItem.FlagStatus;
                m_FolderPath = objContactItem.FoldePath;
                m_FTPSite = objContactItem.FTPSite;
                m_FullName = objContactItem.FullName;
                m_FullNameAndCompany = objContactItem.FullNameAndCompany;
                m_Gender = objContactItem.Gender;
                m_GovernmentIDNumber = objContactItem.GovernmentIDNumber;
                m_HasPicture = objContactItem.HasPicture;
                m_HidePaperClip = objContactItem.HidePaperClip;
                m_Hobby = objContactItem.Hobby;
                m_Home2TelephoneNumber = objContactItem.Home2TelephoneNumber;
                m_HomeAddress = objContactItem.HomeAddress;
                m_HomeAddressCity = objContactItem.HomeAddressCity;
                m_HomeAddressCountry = objContactItem.HomeAddressCountry;
                m_HomeAddressPostalCode = objContactItem.HomeAddressPostalCode;
                m_HomeAddressPostOfficeBox = objContactItem.HomeAddressPostOfficeBox;
                m_HomeAddressState = objContactItem.HomeAddressState;
                m_HomeAddressStreet = objContactItem.HomeAddressStreet;
                m_HomeFaxNumber = objContactItem.HomeFaxNumber;
                m_HomeTelephoneNumber = objContactItem.HomeTelephoneNumber;
                m_HTMLBody = objContactItem.HTMLBody;
                m_IMAddress = objContactItem.IMAddress;
                m_IsRecurring = objContactItem.IsRecurring;
                // Replaces the 1 set by this object's constructor with the source's Importance.
                m_Importance = objContactItem.Importance;
                m_Initials = objContactItem.Initials;
                m_InternetCodepage = objContactItem.InternetCodepage;
                m_InternetFreeBusyAddress = objContactItem.InternetFreeBusyAddress;
                m_ISDNNumber = objContactItem.ISDNNumber;
                m_JobTitle = objContactItem.JobTitle;
                m_Journal = objContactItem.Journal;
                m_Language = objContactItem.Language;
                m_LastFirstAndSuffix = objContactItem.LastFirstAndSuffix;
                m_LastFirstNoSpace = objContactItem.LastFirstNoSpace;
                m_LastFirstNoSpaceAndSuffix = objContactItem.LastFirstNoSpaceAndSuffix;
                m_LastFirstNoSpaceCompany = objContactItem.LastFirstNoSpaceCompany;
                m_LastFirstSpaceOnly = objContactItem.LastFirstSpaceOnly;
                m_LastFirstSpaceOnlyCompany = objContactItem.LastFirstSpaceOnlyCompany;
                m_LastModificationTime = objContactItem.LastModificationTime;
                m_LastName = objContactItem.LastName;
                m_LastNameAndFirstName = objContactItem.LastNameAndFirstName;
                m_MailingAddress = objContactItem.MailingAddress;
                m_MailingAddressCity = objContactItem.MailingAddressCity;
                m_MailingAddressCountry = objContactItem.MailingAddressCountry;
                m_MailingAddressPostalCode = objContactItem.MailingAddressPostalCode;
                m_MailingAddressPostOfficeBox = objContactItem.MailingAddressPostOfficeBox;
                m_MailingAddressState = objContactItem.MailingAddressState;
                m_MailingAddressStreet = objContactItem.MailingAddressStreet;
                m_ManagerName = objContactItem.ManagerName;
                m_MiddleName = objContactItem.MiddleName;
                m_Mileage = objContactItem.Mileage;
                m_MobileTelephoneNumber = objContactItem.MobileTelephoneNumber;
                m_Modified = objContactItem.Modified;
                m_NetMeetingAlias = objContactItem.NetMeetingAlias;
                m_NetMeetingServer = objContactItem.NetMeetingServer;
                m_NickName = objContactItem.NickName;
                m_NoAging = objContactItem.NoAging;
                m_OfficeLocation = objContactItem.OfficeLocation;
                m_OrganizationalIDNumber = objContactItem.OrganizationalIDNumber;
                m_OriginatorDeliveryReportRequested = objContactItem.OriginatorDeliveryReportRequested;
                m_OtherAddress = objContactItem.OtherAddress;
                m_OtherAddressCity = objContactItem.OtherAddressCity;
                m_OtherAddressCountry = objContactItem.OtherAddressCountry;
                m_OtherAddressPostalCode = objContactItem.OtherAddressPostalCode;
                m_OtherAddressPostOfficeBox = objContactItem.OtherAddressPostOfficeBox;
                m_OtherAddressState = objContactItem.OtherAddressState;
                m_OtherAddressStreet = objContactItem.OtherAddressStreet;
                m_OtherFaxNumber = objContactItem.OtherFaxNumber;
                m_OtherTelephoneNumber = objContactItem.OtherTelephoneNumber;
                m_OutlookInternalVersion = objContactItem.OutlookInternalVersion;
                m_OutlookVersion = objContactItem.OutlookVersion;
                m_PagerNumber = objContactItem.PagerNumber;
                // Copies the path behind VCardPath by field, so the two objects hold the same path
                // string.
                m_strPath= objContactItem.m_strPath;
                m_PersonalHomePage = objContactItem.PersonalHomePage;
                m_PrimaryTelephoneNumber = objContactItem.PrimaryTelephoneNumber;
                m_Profession = objContactItem.Profession;
                m_RadioTelephoneNumber = objContactItem.RadioTelephoneNumber;
                m_ReadReceiptRequested = objContactItem.ReadReceiptRequested;
                m_ReceivedByEntryID = objContactItem.ReceivedByEntryID;
                m_ReceivedByName = objContactItem.ReceivedByName;
                m_ReceivedOnBehalfOfEntryID = objContactItem.ReceivedOnBehalfOfEntryID;
                m_ReceivedOnBehalfOfName = objContactItem.ReceivedOnBehalfOfName;
                m_ReceivedDateTime = objContactItem.ReceivedTime;
                m_RecipientReassignmentProhibited = objContactItem.RecipientReassignmentProhibited;
                m_ReferredBy = objContactItem.ReferredBy;
                m_ReminderOverrideDefault = objContactItem.ReminderOverrideDefault;
                m_ReminderPlaySound = objContactItem.ReminderPlaySound;
                m_ReminderSet = objContactItem.ReminderSet;
                m_ReminderSoundFile = objContactItem.ReminderSoundFile;
                m_ReminderTime = objContactItem.ReminderTime;
                m_ReplyRecipientNames = objContactItem.ReplyRecipientNames;
                m_RTFBody = objContactItem.RTFBody;
                m_School = objContactItem.School;
                m_SelectedMailingAddress = objContactItem.SelectedMailingAddress;
                m_SenderEmailAddress = objContactItem.SenderEmailAddress;
                m_SenderEmailType = objContactItem.SenderEmailType;
                m_SenderEntryID = objContactItem.SenderEntryID;
                m_SenderName = objContactItem.SenderName;
                m_Sensitivity = objContactItem.Sensitivity;
                m_Sent = objContactItem.Sent;
                m_SentOn = objContactItem.SentOn;
                m_SentOnBehalfOfEmailAddress = objContactItem.SentOnBehalfOfEmailAddress;
                m_SentOnBehalfOfEmailType = objContactItem.SentOnBehalfOfEmailType;
                m_SentOnBehalfOfEntryID = objContactItem.SentOnBehalfOfEntryID;
                m_SentOnBehalfOfName = objContactItem.SentOnBehalfOfName;
                m_Size = objContactItem.Size;
                m_Spouse = objContactItem.Spouse;
                m_Subject = objContactItem.Subject;
                m_Submitted = objContactItem.Submitted;
                m_Suffix = objContactItem.Suffix;
                m_TelexNumber = objContactItem.TelexNumber;
                m_Title = objContactItem.Title;
                m_To = objContactItem.To;
                m_TTYTDDTelephoneNumber = objContactItem.TTYTDDTelephoneNumber;
                m_UnRead = objContactItem.UnRead;
                m_User1 = objContactItem.User1;
                m_User2 = objContactItem.User2;
                m_User3 = objContactItem.User3;
                m_User4 = objContactItem.User4;
                m_UserCertificate = objContactItem.UserCertificate;
                m_UserDefined = objContactItem.UserDefined;
                // The source's UserProperties list is shared rather than duplicated. Adding an
                // entry through either object shows up in both.
                m_UserProperties = objContactItem.UserProperties;
                m_VotingOptions = objContactItem.VotingOptions;
                m_VotingResponse = objContactItem.VotingResponse;
                m_WebPage = objContactItem.WebPage;
                m_YomiCompanyName = objContactItem.YomiCompanyName;
                m_YomiFirstName = objContactItem.YomiFirstName;
                m_YomiLastName = objContactItem.YomiLastName;
                m_ReplyRequested = objContactItem.ReplyRequested;
                m_ResponseRequested = objContactItem.ResponseRequested;
                m_ReminderMinutesBeforeStart = objContactItem.ReminderMinutesBeforeStart;
                m_TaskMode = objContactItem.TaskMode;
                m_Fax2EmailAddress = objContactItem.Fax2EmailAddress;
                m_Fax3EmailAddress = objContactItem.Fax3EmailAddress;
                m_Fax1EmailAddress = objContactItem.Fax1EmailAddress;
                m_Fax2AddrType = objContactItem.Fax2AddrType;
                m_Fax3AddrType = objContactItem.Fax3AddrType;
                m_Fax1AddrType = objContactItem.Fax1AddrType;
                m_Fax2OriginalDisplayName = objContactItem.Fax2OriginalDisplayName;
                m_Fax3OriginalDisplayName = objContactItem.Fax3OriginalDisplayName;
                m_Fax1OriginalDisplayName = objContactItem.Fax1OriginalDisplayName;
                m_ReferredBy2 = objContactItem.ReferredBy2;
                m_WorkAddressCountryCode = objContactItem.WorkAddressCountryCode;
                m_HomeAddressCountryCode = objContactItem.HomeAddressCountryCode;
                m_OtherAddressCountryCode = objContactItem.OtherAddressCountryCode;
                m_AddressCountryCode = objContactItem.AddressCountryCode;
                m_Location = objContactItem.Location;
                m_ContactCharSet = objContactItem.ContactCharSet;
                m_ConfDefServerIndex = objContactItem.ConfDefServerIndex;
                m_ConfServerNames = objContactItem.ConfServerNames;
                m_Custom1 = objContactItem.Custom1;
                m_Custom2 = objContactItem.Custom2;
                m_Custom3 = objContactItem.Custom3;
                m_Custom4 = objContactItem.Custom4;
                m_GoogleTalk = objContactItem.GoogleTalk;
                m_AIM = objContactItem.AIM;
                m_Yahoo = objContactItem.Yahoo;
                m_Skype = objContactItem.Skype;
                m_QQ = objContactItem.QQ;
                m_MSN = objContactItem.MSN;
                m_ICQ = objContactItem.ICQ;
                m_JabberID = objContactItem.JabberID;
                m_IRCNick = objContactItem.IRCNick;
                m_Notes = objContactItem.Notes;
                m_SkypeAuthcertificate = objContactItem.XSKYPE_AUTHCERTIFICATE;
                // Several assignments share this one line. They copy the XSKYPE_ values and
                // XSOCIALPROFILE, and that last one again shares the source's list.
                m_SkypeCity = objContactItem.XSKYPE_CITY;m_SkypeCountry = objContactItem.XSKYPE_COUNTRY;m_SkypeMood = objContactItem.XSKYPE_MOOD;m_SkypeNumberOfBuddies = objContactItem.XSKYPE_NUMBER_OF_BUDDIES;m_SkypeProfile = objContactItem.XSKYPE_PROFILE;m_SkypeSex = objContactItem.XSKYPE_SEX;m_SkypeUsername = objContactItem.XSKYPE_USERNAME;m_SocialProfile = objContactItem.XSOCIALPROFILE;
                // The remaining X-prefixed values are copied through their properties. XREV is a
                // DateTime; the others are strings.
                m_REV= objContactItem.XREV;
                m_Role= objContactItem.XROLE;
                m_MsOlDesign = objContactItem.XMS_OL_DESIGN;
                m_MsPostalAddress = objContactItem.XMS_OL_DEFAULT_POSTAL_ADDRESS;
                m_Impp = objContactItem.XIMPP;
                m_IPhone= objContactItem.XIPhone;
                m_MainPhone= objContactItem.XMainPhone;
                m_Prodid = objContactItem.XPRODID;
                m_Kind = objContactItem.XKIND;
                m_Member = objContactItem.XMEMBER;
                m_Fburl = objContactItem.XFBURL;
                m_TimeZone = objContactItem.XTimeZone;
                m_UID = objContactItem.UID;
                m_PhotoURL = objContactItem.PHOTOURL;
                // The four lists are shared, not copied: adding to the clone's EmailList also adds
                // to the source's. Assigning a new list to either object leaves the other's list
                // alone.
                m_Addresslist = objContactItem.AdresssList;
                m_ContactList = objContactItem.ContactList;
                m_Emaillist = objContactItem.EmailList;
                m_URLList = objContactItem.URLList;
                // The five unprefixed fields are filled through their X properties and WORKFAX,
                // which read the matching fields of the source.
                AssistantNumber = objContactItem.XAssistantNumber;
                CompanyNumber= objContactItem.XCompany;
                CallBackNNumber = objContactItem.XCallBack;
                RadioNumber = objContactItem.XRadio;
                WorkFax = objContactItem.WORKFAX;
                // m_Gadugadu and m_Facebook, declared late in the class, are copied last.
                m_Gadugadu = objContactItem.GaduGadu;
                m_Facebook = objContactItem.FaceBook;

                // Reached only after every assignment above has succeeded.
                return true;
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object to the caller. Because it is thrown with
                // throw ex, the stack trace the caller sees is reset to start at this line instead
                // of where the copy failed.
                throw ex;
            }
        }


        /// <summary>
        /// Disposes current object.
        /// </summary>
        public override void Dispose()
        {
            // Base disposal runs first, so anything base.Dispose does still sees this item's field
            // values in place.
            base.Dispose();

            // Inside an instance method this always refers to the instance, so the condition holds
            // and the block runs on every call.
            if (this != null)
            {
                // Each step below only drops this object's reference. The list itself is not
                // cleared, so a clone sharing the same UserProperties list still sees its
                // contents.
                if (m_UserProperties != null)
                {
                    m_UserProperties = null;
                }

                // After this, Contact_ID returns null. Any other object that received the same
                // ContactID through Clone keeps it.
                if (m_ContactID != null)
                {
                    m_ContactID = null;
                }
                // The null test only skips assigning null to a field that is already null. The
                // field ends up null either way, here and in each similar step below.
                if (m_AssistantName != null)
                {
                    m_AssistantName = null;
                }

                if (m_AssistantTelephoneNumber != null)
                {
                    m_AssistantTelephoneNumber = null;
                }
                if (m_BCC != null)
                {
                    m_BCC = null;
                }

                if (m_BillingInformation != null)
                {
                    m_BillingInformation = null;
                }
                // The three body fields are cleared one after another, so Body, HTMLBody and
                // RTFBody all read null after disposal.
                if (m_Body != null)
                {
                    m_Body = null;
                }
                if (m_Business2TelephoneNumber != null)
                {
                    m_Business2TelephoneNumber = null;
                }

                if (m_BusinessAddress != null)
                {
                    m_BusinessAddress = null;
                }

                if (m_BusinessAddressCity != null)
                {
                    m_BusinessAddressCity = null;
                }

                if (m_BusinessAddressCountry != null)
                {
                    m_BusinessAddressCountry = null;
                }

                if (m_BusinessAddressPostalCode != null)
                {
                    m_BusinessAddressPostalCode = null;
                }

                if (m_BusinessAddressPostOfficeBox != null)
                {
                    m_BusinessAddressPostOfficeBox = null;
                }

                if (m_BusinessAddressState != null)
                {
                    m_BusinessAddressState = null;
                }

                if (m_BusinessAddressStreet != null)
                {
                    m_BusinessAddressStreet = null;
                }

                if (m_BusinessFaxNumber != null)
                {
                    m_BusinessFaxNumber = null;
                }

                if (m_BusinessHomePage != null)
                {
                    m_BusinessHomePage = null;
                }

                if (m_BusinessTelephoneNumber != null)
                {
                    m_BusinessTelephoneNumber = null;
                }

                if (m_CallbackTelephoneNumber != null)
                {
                    m_CallbackTelephoneNumber = null;
                }

                if (m_CarTelephoneNumber != null)
                {
                    m_CarTelephoneNumber = null;
                }

                if (m_Categories != null)
                {
                    m_Categories = null;
                }

                if (m_CC != null)
                {
                    m_CC = null;
                }

                if (m_Children != null)
                {
                    m_Children = null;
                }

                if (m_Companies != null)
                {
                    m_Companies = null;
                }

                if (m_CompanyAndFullName != null)
                {
                    m_CompanyAndFullName = null;
                }

                if (m_CompanyLastFirstNoSpace != null)
                {
                    m_CompanyLastFirstNoSpace = null;
                }

                if (m_CompanyLastFirstSpaceOnly != null)
                {
                    m_CompanyLastFirstSpaceOnly = null;
                }

                if (m_CompanyMainTelephoneNumber != null)
                {
                    m_CompanyMainTelephoneNumber = null;
                }

                if (m_CompanyName != null)
                {
                    m_CompanyName = null;
                }

                if (m_ComputerNetworkName != null)
                {
                    m_ComputerNetworkName = null;
                }

                if (m_Contacts != null)
                {
                    m_Contacts = null;
                }

                if (m_ContactAccount != null)
                {
                    m_ContactAccount = null;
                }

                if (m_ConversationIndex != null)
                {
                    m_ConversationIndex = null;
                }

                if (m_ConversationTopic != null)
                {
                    m_ConversationTopic = null;
                }
                if (m_CustomerID != null)
                {
                    m_CustomerID = null;
                }

				if (m_ContactItemData != null)
				{
					m_ContactItemData = null;
				}
                if (m_Department != null)
                {
                    m_Department = null;
                }
                // The email slot fields are cleared here, but m_Email1AddressDescription is not
                // among them and keeps its value. m_PreferredByName, m_Prodid and the two byte
                // arrays are likewise never touched by Dispose.
                if (m_Email1Address != null)
                {
                    m_Email1Address = null;
                }

                if (m_Email1AddressType != null)
                {
                    m_Email1AddressType = null;
                }

                if (m_Email1DisplayName != null)
                {
                    m_Email1DisplayName = null;
                }

                if (m_Email1EntryID != null)
                {
                    m_Email1EntryID = null;
                }

                if (m_Email2Address != null)
                {
                    m_Email2Address = null;
                }

                if (m_Email2AddressType != null)
                {
                    m_Email2AddressType = null;
                }

                if (m_Email2DisplayName != null)
                {
                    m_Email2DisplayName = null;
                }

                if (m_Email2EntryID != null)
                {
                    m_Email2EntryID = null;
                }

                if (m_Email3Address != null)
                {
                    m_Email3Address = null;
                }

                if (m_Email3AddressType != null)
                {
                    m_Email3AddressType = null;
                }

                if (m_Email3DisplayName != null)
                {
                    m_Email3DisplayName = null;
                }

                if (m_Email3EntryID != null)
                {
                    m_Email3EntryID = null;
                }

                if (m_EntryID != null)
                {
                    m_EntryID = null;
                }
                if (m_FileAs != null)
                {
                    m_FileAs = null;
                }
                if (m_FirstName != null)
                {
                    m_FirstName = null;
                }
                if (m_FlagRequest != null)
                {
                    m_FlagRequest = null;
                }
                if (m_FolderPath != null)
                {
                    m_FolderPath = null;
                }

                if (m_FTPSite != null)
                {
                    m_FTPSite = null;
                }

                if (m_FullName != null)
                {
                    m_FullName = null;
                }

                if (m_FullNameAndCompany != null)
                {
                    m_FullNameAndCompany = null;
                }
                if (m_GovernmentIDNumber != null)
                {
                    m_GovernmentIDNumber = null;
                }
                if (m_Hobby != null)
                {
                    m_Hobby = null;
                }

                if (m_Home2TelephoneNumber != null)
                {
                    m_Home2TelephoneNumber = null;
                }

                if (m_HomeAddress != null)
                {
                    m_HomeAddress = null;
                }

                if (m_HomeAddressCity != null)
                {
                    m_HomeAddressCity = null;
                }

                if (m_HomeAddressCountry != null)
                {
                    m_HomeAddressCountry = null;
                }

                if (m_HomeAddressPostalCode != null)
                {
                    m_HomeAddressPostalCode = null;
                }

                if (m_HomeAddressPostOfficeBox != null)
                {
                    m_HomeAddressPostOfficeBox = null;
                }

                if (m_HomeAddressState != null)
                {
                    m_HomeAddressState = null;
                }

                if (m_HomeAddressStreet != null)
                {
                    m_HomeAddressStreet = null;
                }

                if (m_HomeFaxNumber != null)
                {
                    m_HomeFaxNumber = null;
                }

                if (m_HomeTelephoneNumber != null)
                {
                    m_HomeTelephoneNumber = null;
                }

                if (m_HTMLBody != null)
                {
                    m_HTMLBody = null;
                }

                if (m_IMAddress != null)
                {
                    m_IMAddress = null;
                }
                if (m_Initials != null)
                {
                    m_Initials = null;
                }
                if (m_InternetFreeBusyAddress != null)
                {
                    m_InternetFreeBusyAddress = null;
                }

                if (m_ISDNNumber != null)
                {
                    m_ISDNNumber = null;
                }

                if (m_JobTitle != null)
                {
                    m_JobTitle = null;
                }
                if (m_Language != null)
                {
                    m_Language = null;
                }

                if (m_LastFirstAndSuffix != null)
                {
                    m_LastFirstAndSuffix = null;
                }

                if (m_LastFirstNoSpace != null)
                {
                    m_LastFirstNoSpace = null;
                }

                if (m_LastFirstNoSpaceAndSuffix != null)
                {
                    m_LastFirstNoSpaceAndSuffix = null;
                }

                if (m_LastFirstNoSpaceCompany != null)
                {
                    m_LastFirstNoSpaceCompany = null;
                }

                if (m_LastFirstSpaceOnly != null)
                {
                    m_LastFirstSpaceOnly = null;
                }

                if (m_LastFirstSpaceOnlyCompany != null)
                {
                    m_LastFirstSpaceOnlyCompany = null;
                }
                if (m_LastName != null)
                {
                    m_LastName = null;
                }

                if (m_LastNameAndFirstName != null)
                {
                    m_LastNameAndFirstName = null;
                }

                if (m_MailingAddress != null)
                {
                    m_MailingAddress = null;
                }

                if (m_MailingAddressCity != null)
                {
                    m_MailingAddressCity = null;
                }

                if (m_MailingAddressCountry != null)
                {
                    m_MailingAddressCountry = null;
                }

                if (m_MailingAddressPostalCode != null)
                {
                    m_MailingAddressPostalCode = null;
                }

                if (m_MailingAddressPostOfficeBox != null)
                {
                    m_MailingAddressPostOfficeBox = null;
                }

                if (m_MailingAddressState != null)
                {
                    m_MailingAddressState = null;
                }

                if (m_MailingAddressStreet != null)
                {
                    m_MailingAddressStreet = null;
                }

                if (m_ManagerName != null)
                {
                    m_ManagerName = null;
                }

                if (m_MiddleName != null)
                {
                    m_MiddleName = null;
                }

                if (m_Mileage != null)
                {
                    m_Mileage = null;
                }

                if (m_MobileTelephoneNumber != null)
                {
                    m_MobileTelephoneNumber = null;
                }
                if (m_NetMeetingAlias != null)
                {
                    m_NetMeetingAlias = null;
                }

                if (m_NetMeetingServer != null)
                {
                    m_NetMeetingServer = null;
                }

                if (m_NickName != null)
                {
                    m_NickName = null;
                }
                if (m_OfficeLocation != null)
                {
                    m_OfficeLocation = null;
                }

                if (m_OrganizationalIDNumber != null)
                {
                    m_OrganizationalIDNumber = null;
                }
                if (m_OtherAddress != null)
                {
                    m_OtherAddress = null;
                }

                if (m_OtherAddressCity != null)
                {
                    m_OtherAddressCity = null;
                }

                if (m_OtherAddressCountry != null)
                {
                    m_OtherAddressCountry = null;
                }

                if (m_OtherAddressPostalCode != null)
                {
                    m_OtherAddressPostalCode = null;
                }

                if (m_OtherAddressPostOfficeBox != null)
                {
                    m_OtherAddressPostOfficeBox = null;
                }

                if (m_OtherAddressState != null)
                {
                    m_OtherAddressState = null;
                }

                if (m_OtherAddressStreet != null)
                {
                    m_OtherAddressStreet = null;
                }

                if (m_OtherFaxNumber != null)
                {
                    m_OtherFaxNumber = null;
                }

                if (m_OtherTelephoneNumber != null)
                {
                    m_OtherTelephoneNumber = null;
                }
                if (m_OutlookVersion != null)
                {
                    m_OutlookVersion = null;
                }

                if (m_PagerNumber != null)
                {
                    m_PagerNumber = null;
                }
                // After this, VCardPath returns null.
                if (m_strPath != null)
                {
                    m_strPath = null;
                }
                if (m_PersonalHomePage != null)
                {
                    m_PersonalHomePage = null;
                }

                if (m_PrimaryTelephoneNumber != null)
                {
                    m_PrimaryTelephoneNumber = null;
                }

                if (m_Profession != null)
                {
                    m_Profession = null;
                }

                if (m_RadioTelephoneNumber != null)
                {
                    m_RadioTelephoneNumber = null;
                }
                if (m_ReceivedByEntryID != null)
                {
                    m_ReceivedByEntryID = null;
                }

                if (m_ReceivedByName != null)
                {
                    m_ReceivedByName = null;
                }

                if (m_ReceivedOnBehalfOfEntryID != null)
                {
                    m_ReceivedOnBehalfOfEntryID = null;
                }

                if (m_ReceivedOnBehalfOfName != null)
                {
                    m_ReceivedOnBehalfOfName = null;
                }
                if (m_ReferredBy != null)
                {
                    m_ReferredBy = null;
                }
                if (m_ReminderSoundFile != null)
                {
                    m_ReminderSoundFile = null;
                }
                if (m_ReplyRecipientNames != null)
                {
                    m_ReplyRecipientNames = null;
                }

                if (m_RTFBody != null)
                {
                    m_RTFBody = null;
                }

                if (m_School != null)
                {
                    m_School = null;
                }
                if (m_SenderEmailAddress != null)
                {
                    m_SenderEmailAddress = null;
                }

                if (m_SenderEmailType != null)
                {
                    m_SenderEmailType = null;
                }

                if (m_SenderEntryID != null)
                {
                    m_SenderEntryID = null;
                }

                if (m_SenderName != null)
                {
                    m_SenderName = null;
                }
                if (m_SentOnBehalfOfEmailAddress != null)
                {
                    m_SentOnBehalfOfEmailAddress = null;
                }

                if (m_SentOnBehalfOfEmailType != null)
                {
                    m_SentOnBehalfOfEmailType = null;
                }

                if (m_SentOnBehalfOfEntryID != null)
                {
                    m_SentOnBehalfOfEntryID = null;
                }

                if (m_SentOnBehalfOfName != null)
                {
                    m_SentOnBehalfOfName = null;
                }
                if (m_Spouse != null)
                {
                    m_Spouse = null;
                }

                if (m_Subject != null)
                {
                    m_Subject = null;
                }
                if (m_Suffix != null)
                {
                    m_Suffix = null;
                }

                if (m_TelexNumber != null)
                {
                    m_TelexNumber = null;
                }

                if (m_Title != null)
                {
                    m_Title = null;
                }

                if (m_To != null)
                {
                    m_To = null;
                }

                if (m_TTYTDDTelephoneNumber != null)
                {
                    m_TTYTDDTelephoneNumber = null;
                }
                if (m_User1 != null)
                {
                    m_User1 = null;
                }

                if (m_User2 != null)
                {
                    m_User2 = null;
                }

                if (m_User3 != null)
                {
                    m_User3 = null;
                }

                if (m_User4 != null)
                {
                    m_User4 = null;
                }

                if (m_UserCertificate != null)
                {
                    m_UserCertificate = null;
                }

                if (m_UserDefined != null)
                {
                    m_UserDefined = null;
                }


                if (m_VotingOptions != null)
                {
                    m_VotingOptions = null;
                }

                if (m_VotingResponse != null)
                {
                    m_VotingResponse = null;
                }

                if (m_WebPage != null)
                {
                    m_WebPage = null;
                }

                if (m_YomiCompanyName != null)
                {
                    m_YomiCompanyName = null;
                }

                if (m_YomiFirstName != null)
                {
                    m_YomiFirstName = null;
                }

                if (m_YomiLastName != null)
                {
                    m_YomiLastName = null;
                }
                if (m_Fax2EmailAddress != null)
                {
                    m_Fax2EmailAddress = null;
                }

                if (m_Fax3EmailAddress != null)
                {
                    m_Fax3EmailAddress = null;
                }

                if (m_Fax1EmailAddress != null)
                {
                    m_Fax1EmailAddress = null;
                }

                if (m_Fax2AddrType != null)
                {
                    m_Fax2AddrType = null;
                }

                if (m_Fax3AddrType != null)
                {
                    m_Fax3AddrType = null;
                }

                if (m_Fax1AddrType != null)
                {
                    m_Fax1AddrType = null;
                }

                if (m_Fax2OriginalDisplayName != null)
                {
                    m_Fax2OriginalDisplayName = null;
                }

                if (m_Fax3OriginalDisplayName != null)
                {
                    m_Fax3OriginalDisplayName = null;
                }

                if (m_Fax1OriginalDisplayName != null)
                {
                    m_Fax1OriginalDisplayName = null;
                }

                if (m_ReferredBy2 != null)
                {
                    m_ReferredBy2 = null;
                }

                if (m_WorkAddressCountryCode != null)
                {
                    m_WorkAddressCountryCode = null;
                }

                if (m_HomeAddressCountryCode != null)
                {
                    m_HomeAddressCountryCode = null;
                }

                if (m_OtherAddressCountryCode != null)
                {
                    m_OtherAddressCountryCode = null;
                }

                if (m_AddressCountryCode != null)
                {
                    m_AddressCountryCode = null;
                }

                if (m_Location != null)
                {
                    m_Location = null;
                }

                if (m_ConfServerNames != null)
                {
                    m_ConfServerNames = null;
                }

                if (m_Custom1 != null)
                {
                    m_Custom1 = null;
                }

                if (m_Custom2 != null)
                {
                    m_Custom2 = null;
                }

                if (m_Custom3 != null)
                {
                    m_Custom3 = null;
                }

                if (m_Custom4 != null)
                {
                    m_Custom4 = null;
                }
                if (m_GoogleTalk != null)
                {
                    m_GoogleTalk = null;
                }
                if (m_AIM != null)
                {
                    m_AIM = null;
                }
                if (m_Yahoo != null)
                {
                    m_Yahoo = null;
                }
                if (m_Skype != null)
                {
                    m_Skype = null;
                }
                if (m_QQ != null)
                {
                    m_QQ = null;
                }
                if (m_MSN != null)
                {
                    m_MSN = null;
                }
                if (m_ICQ != null)
                {
                    m_ICQ = null;
                }
                if (m_JabberID != null)
                {
                    m_JabberID = null;
                }
                if (m_IRCNick != null)
                {
                    m_IRCNick = null;
                }
                if (m_Notes != null)
                {
                    m_Notes = null;
                }
                if (m_SkypeUsername != null)
                {
                    m_SkypeUsername = null;
                }
                if (m_SkypeAuthcertificate != null)
                {
                    m_SkypeAuthcertificate = null;
                }
         
                // As with UserProperties, only this object's reference to the social profile list
                // is dropped; a shared list keeps its items.
                if (m_SocialProfile != null)
                {
                    m_SocialProfile = null;
                }

                if (m_TimeZone != null)
                {
                    m_TimeZone = null;
                }
                if (m_Role != null)
                {
                    m_Role = null;
                }
                if (m_SkypeCity != null)
                {
                    m_SkypeCity = null;
                }
                // A value field cannot hold null, so XREV is reset to DateTime.MinValue, the value
                // it has on a new instance.
                m_REV = DateTime.MinValue;
                if (m_SkypeCountry != null)
                {
                    m_SkypeCountry = null;
                }
                if (m_Kind != null)
                {
                    m_Kind = null;
                }
                if (m_SkypeMood != null)
                {
                    m_SkypeMood = null;
                }
                if (m_Member != null)
                {
                    m_Member = null;
                }
                // The buddy count is reset to 0 for the same reason. Other value fields, such as
                // Importance, the flags, the dates and m_enumContactType, keep their values after
                // Dispose.
                m_SkypeNumberOfBuddies = 0;
                if (m_Fburl != null)
                {
                    m_Fburl = null;
                }
                if (m_SkypeProfile != null)
                {
                    m_SkypeProfile = null;
                }
                if (m_Impp != null)
                {
                    m_Impp = null;
                }
                if (m_SkypeSex != null)
                {
                    m_SkypeSex = null;
                }

                if (m_IPhone != null)
                {
                    m_IPhone = null;
                }

                if (m_MainPhone != null)
                {
                    m_MainPhone = null;
                }

                if (m_MsOlDesign != null)
                {
                    m_MsOlDesign = null;
                }

                if (m_MsPostalAddress != null)
                {
                    m_MsPostalAddress = null;
                }

                if (m_PhotoURL != null)
                {
                    m_PhotoURL = null;
                }

                if (m_UID != null)
                {
                    m_UID = null;
                }
                // The four list references are dropped in the order URLList, EmailList,
                // ContactList, AdresssList. Any clone sharing these lists keeps its own
                // references.
                if (m_URLList != null)
                {
                    m_URLList = null;
                }
                if (m_Emaillist != null)
                {
                    m_Emaillist = null;
                }

                if (m_ContactList != null)
                {
                    m_ContactList = null;
                }
                if (m_Addresslist != null)
                {
                    m_Addresslist = null;
                }
                // The five unprefixed fields behind the X properties and WORKFAX are cleared like
                // the m_ fields.
                if (AssistantNumber != null)
                {
                    AssistantNumber = null;
                }
                if (CompanyNumber != null)
                {
                    CompanyNumber = null;
                }
                if (CallBackNNumber != null)
                {
                    CallBackNNumber = null;
                }
                if (RadioNumber != null)
                {
                    RadioNumber = null;
                }
                if (WorkFax != null)
                {
                    WorkFax = null;
                }
                if (m_Gadugadu != null)
                {
                    m_Gadugadu = null;
                }
                // Last step. After Dispose returns, the object can still be used: getters return
                // null for the cleared fields and setters work as before, since nothing here
                // records that disposal happened.
                if (m_Facebook != null)
                {
                    m_Facebook = null;
                }
                
            }

        }


    }
}
