/*
 * Holds one distribution-list item as a flat set of values on top of GenericMessageItem. Most
 * fields have a public property that reads or writes them with no checks. The exception is
 * MessageClass, which goes straight to the inherited m_IPMClass field. Clone overwrites this
 * instance with the values of another DistListItem, giving the two member lists new ArrayList
 * copies and passing the inherited attachments through CloneAttachments. Dispose runs the base
 * cleanup and then drops this class's string and list references. The constructor only presets
 * Importance to 1, and nothing in this class enforces an order of calls between construction,
 * Clone and Dispose.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
#pragma warning disable 1591 

namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Because of this attribute, a formatter that honours it writes each instance field, including
	/// the ArrayList contents. Any object placed in Members or OneOffMembers must therefore be
	/// serializable too, or serialization fails. The base class must also be serializable for this
	/// to work.
	/// </summary>
	[global::System.Serializable()]
	public class DistListItem : GenericMessageItem
	{
		// Fields
		private DistributionListID m_DistListID;
		private string m_FolderPath;
		/// <summary>
		/// Clone reads this and the previous reserved value through the _Reserved4 and _Reserved5
		/// properties. Nothing in this class gives either value a meaning or range.
		/// </summary>
		private int m__Reserved4;
		private int m__Reserved5;
		private bool m_AlternateRecipientAllowed;
		private bool m_AutoForwarded;
		/// <summary>
		/// To, CC and BCC are each kept as one plain string. This class never splits, parses or
		/// validates them, so whatever format the caller stores is returned unchanged.
		/// </summary>
		private string m_BCC;
		private string m_BillingInformation;
		private string m_Body;
		/// <summary>
		/// Stored independently of Body, HTMLBody and RTFBody. Nothing in this class converts
		/// between the three body fields or checks them against this number, so a caller changing
		/// one body must keep the others in step itself.
		/// </summary>
		private int m_BodyFormat;
		private string m_Categories;
		private string m_CC;
		private int m_CheckSum;
		private string m_Companies;
		private string m_Contacts;
		private string m_ConversationIndex;
		private string m_ConversationTopic;
		/// <summary>
		/// Like every DateTime field here, this holds DateTime.MinValue until something assigns it,
		/// because the constructor does not set it. Code testing whether a time was ever set can
		/// compare against that value.
		/// </summary>
		private DateTime m_CreationTime;
		private DateTime m_DeferredDeliveryTime;
		private bool m_DeleteAfterSubmit;
		private string m_DLName;
		private bool m_DownloadPictures;
		private string m_EntryID;
		private DateTime m_ExpiryTime;
		private int m_Flags;
		private DateTime m_FlagDueBy;
		private int m_FlagIcon;
		private string m_FlagRequest;
		private int m_FlagStatus;
		private bool m_HidePaperClip;
		private string m_HTMLBody;
		/// <summary>
		/// The only field given a non-default starting value: the constructor sets it to 1, while
		/// every other int here starts at 0.
		/// </summary>
		private int m_Importance;
		private int m_InternetCodepage;
		private DateTime m_LastModificationTime;
		/// <summary>
		/// Stored apart from Members. No code in this class recomputes it from Members.Count, so
		/// the count and the list agree only if the code that fills them keeps them in step.
		/// </summary>
		private int m_MemberCount;
		/// <summary>
		/// Untyped list that starts as null. The setter stores the caller's list itself, and only
		/// Clone builds a separate list for this item.
		/// </summary>
		private ArrayList m_Members;
		private string m_MessageClass;
		private string m_Mileage;
		private bool m_Modified;
		private bool m_NoAging;
		/// <summary>
		/// Second untyped member list, handled by the same rules as m_Members: null at first,
		/// shared when assigned, shallow-copied by Clone and dropped by Dispose.
		/// </summary>
		private ArrayList m_OneOffMembers;
		private bool m_OriginatorDeliveryReportRequested;
		private int m_OutlookInternalVersion;
		private string m_OutlookVersion;
		private bool m_ReadReceiptRequested;
		private string m_ReceivedByEntryID;
		private string m_ReceivedByName;
		private string m_ReceivedOnBehalfOfEntryID;
		private string m_ReceivedOnBehalfOfName;
		/// <summary>
		/// Exposed as the ReceivedTime property rather than under a name matching this field. Clone
		/// reads ReceivedTime on the source and writes this field on the target.
		/// </summary>
		private DateTime m_ReceivedDateTime;
		private bool m_RecipientReassignmentProhibited;
		private bool m_ReminderOverrideDefault;
		private bool m_ReminderPlaySound;
		private bool m_ReminderSet;
		private string m_ReminderSoundFile;
		private DateTime m_ReminderTime;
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
		private int m_Size;
		private string m_Subject;
		private bool m_Submitted;
		private string m_To;
		private bool m_UnRead;
		private string m_VotingOptions;
		private string m_VotingResponse;
		private int m_ReminderMinutesBeforeStart;
		private bool m_Private;
		private int m_TaskMode;
		private string m_FileAs;
		private int m_ABPArrayType;
		private bool m_Journal;
		private int m_FileUnderId;
		private string m_IMAddress;
		private string m_ReferredBy;
		private string m_Department;
		private string m_AddressCountryCode;
		private string m_BusinessCity;
		private string m_BusinessCountry;
		private string m_BusinessState;
		private string m_Company;
		private string m_DepartmentName;
		private string m_DisplayNamePrefix;
		private string m_Keyword2;
		private string m_Language;
		private string m_Location;
		private int m_Priority;
		private bool m_ReplyRequested;
		private bool m_ResponseRequested;
		private string m_SubjectPrefix;
		private string m_Title;

		/// <summary>
		/// Plain accessor pair over m_DistListID that accepts any value without checks. Clone does
		/// not read or write this property.
		/// </summary>
		public DistributionListID DistList_ID
		{
			// NoInlining tells the JIT to keep this accessor as its own method instead of copying
			// its body into callers. Each get and set here is therefore a real call, as is each
			// property in this class.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_DistListID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_DistListID = value;
			}
		}

		/// <summary>
		/// Holds a path string exactly as given. Nothing here checks its format or that the path
		/// exists, and Clone does not read it from the source.
		/// </summary>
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

		/// <summary>
		/// Public read and write access to the first reserved int. The setter takes any value,
		/// including negative ones.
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

		/// <summary>
		/// Boolean flags such as this one read false on a new item, because the constructor leaves
		/// them at the default. Setting one has no effect on any other field.
		/// </summary>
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

		/// <summary>
		/// Holds whatever was last assigned. No code here computes it from the other fields, so
		/// changing Body, Subject or any other value leaves it as it was.
		/// </summary>
		public int CheckSum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_CheckSum;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_CheckSum = value;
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
		/// Not stamped automatically on construction. It stays at DateTime.MinValue until assigned,
		/// and Clone copies the source's value instead of taking the current time.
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
		/// Name string for the list. It is copied by Clone and set back to null by Dispose, so
		/// reading it after Dispose gives null.
		/// </summary>
		public string DLName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_DLName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_DLName = value;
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
		/// Clone copies this identifier along with everything else, so after a Clone the source and
		/// the target carry the same EntryID string.
		/// </summary>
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
		/// Raw integer with no bit meanings defined or checked in this class. Any value, including
		/// 0 or negative numbers, is stored as is.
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
		/// Returns 1 on a fresh instance because of the constructor. The setter accepts any int
		/// with no range check, so values outside whatever the caller expects are kept.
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
		/// Not updated by any setter in this class. Changing other properties leaves this time as
		/// it was until a caller assigns it directly.
		/// </summary>
		public DateTime LastModificationTime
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
		/// Example: assigning a Members list holding three entries leaves MemberCount at its
		/// previous value, 0 on a new instance, until it is set separately.
		/// </summary>
		public int MemberCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_MemberCount;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_MemberCount = value;
			}
		}

		/// <summary>
		/// Because the setter keeps the given reference, later Add or Remove calls on the caller's
		/// list show through this item, and the reverse. Reading it on a new or disposed item
		/// returns null.
		/// </summary>
		public ArrayList Members
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_Members;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_Members = value;
			}
		}

		/// <summary>
		/// Reads and writes base.m_IPMClass rather than a field of this class. The value is
		/// therefore the same one that base-class code sees in that field, and Clone copies it
		/// through this property.
		/// </summary>
		public string MessageClass
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.m_IPMClass;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.m_IPMClass = value;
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
		/// Plain flag that no setter in this class raises when a value changes. It only changes
		/// when a caller assigns it or Clone copies it.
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

		/// <summary>
		/// Follows the same sharing rule as Members: the setter keeps the given list, and Clone
		/// replaces it with a shallow copy only when the source has one.
		/// </summary>
		public ArrayList OneOffMembers
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_OneOffMembers;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_OneOffMembers = value;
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

		/// <summary>
		/// Kept as an int, while OutlookVersion is a separate string. Neither value is derived from
		/// the other, so setting one leaves the other alone.
		/// </summary>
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
		/// Backed by m_ReceivedDateTime, and it returns DateTime.MinValue until set.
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
		/// Independent of ReminderTime and ReminderMinutesBeforeStart. Nothing here keeps the three
		/// consistent, so setting this flag does not fill in a time.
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
		/// Not computed from the bodies, attachments or members. It holds whatever int was last
		/// assigned, 0 on a new item.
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

		/// <summary>
		/// Submitted and Sent are separate flags with no link between them in this class, and
		/// SentOn is likewise not set by either.
		/// </summary>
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

		/// <summary>
		/// Any int is accepted, negative values included. The value is not tied to ReminderTime,
		/// which keeps its own DateTime.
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

		public string FileAs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_FileAs;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_FileAs = value;
			}
		}

		public int ABPArrayType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_ABPArrayType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_ABPArrayType = value;
			}
		}

		public bool Journal
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_Journal;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_Journal = value;
			}
		}

		public int FileUnderId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_FileUnderId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_FileUnderId = value;
			}
		}

		public string IMAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_IMAddress;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_IMAddress = value;
			}
		}

		public string ReferredBy
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_ReferredBy;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_ReferredBy = value;
			}
		}

		/// <summary>
		/// Department and DepartmentName are two separate fields. Setting one does not change the
		/// other, and Clone and Dispose handle each on its own.
		/// </summary>
		public string Department
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_Department;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_Department = value;
			}
		}

		public string AddressCountryCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_AddressCountryCode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_AddressCountryCode = value;
			}
		}

		public string BusinessCity
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_BusinessCity;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_BusinessCity = value;
			}
		}

		public string BusinessCountry
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_BusinessCountry;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_BusinessCountry = value;
			}
		}

		public string BusinessState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_BusinessState;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_BusinessState = value;
			}
		}

		/// <summary>
		/// Company and Companies are separate strings with no link between them. Each is copied and
		/// cleared independently.
		/// </summary>
		public string Company
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_Company;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_Company = value;
			}
		}

		public string DepartmentName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_DepartmentName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_DepartmentName = value;
			}
		}

		public string DisplayNamePrefix
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_DisplayNamePrefix;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_DisplayNamePrefix = value;
			}
		}

		public string Keyword2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_Keyword2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_Keyword2 = value;
			}
		}

		public string Language
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_Language;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_Language = value;
			}
		}

		public string Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_Location;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_Location = value;
			}
		}

		/// <summary>
		/// Separate from Importance. Only Importance gets a starting value, so a new item reports
		/// Priority 0 and Importance 1.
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

		/// <summary>
		/// ReplyRequested and ResponseRequested are separate flags. Nothing here ties one to the
		/// other.
		/// </summary>
		public bool ReplyRequested
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_ReplyRequested;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_ReplyRequested = value;
			}
		}

		public bool ResponseRequested
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_ResponseRequested;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_ResponseRequested = value;
			}
		}

		public string SubjectPrefix
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_SubjectPrefix;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_SubjectPrefix = value;
			}
		}

		public string Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.m_Title;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.m_Title = value;
			}
		}

		/// <summary>
		/// Overwrites this instance's values with those of another DistListItem and returns true.
		/// It returns false when source is null. No new object is made: the values of the instance
		/// the call is made on are replaced in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Clone(object source)
		{
			try
			{
				// A direct cast: a null source becomes a null reference, which the check below
				// catches. An object of any other type throws InvalidCastException before any
				// field of this instance is touched.
				DistListItem distListItem = (DistListItem)source;
				if (distListItem == null)
				{
					// Returning here leaves this instance exactly as it was.
					return false;
				}
				// Inherited state is read straight from the source's base field, because this
				// class exposes no property for it.
				this.m_objIPMClassType = distListItem.m_objIPMClassType;
				this.m__Reserved4 = distListItem._Reserved4;
				this.m__Reserved5 = distListItem._Reserved5;
				this.m_AlternateRecipientAllowed = distListItem.AlternateRecipientAllowed;
				// Attachments are replaced only when the source has some. If the source's
				// attachment field is null, this instance keeps whatever attachments it already
				// held.
				if (distListItem.m_Attachments != null)
				{
					// A new Attachment instance is created only to call CloneAttachments, and the
					// call's result becomes this item's attachment collection.
					this.m_Attachments = new Attachment().CloneAttachments(distListItem.m_Attachments);
				}
				// Strings are copied by reference, and since .NET strings are immutable the two
				// items cannot affect each other through them. Ints, booleans and DateTime values
				// are copied outright.
				this.m_AutoForwarded = distListItem.AutoForwarded;
				this.m_BCC = distListItem.BCC;
				this.m_BillingInformation = distListItem.BillingInformation;
				this.m_Body = distListItem.Body;
				this.m_BodyFormat = distListItem.BodyFormat;
				this.m_Categories = distListItem.Categories;
				this.m_CC = distListItem.CC;
				this.m_CheckSum = distListItem.CheckSum;
				this.m_Companies = distListItem.Companies;
				this.m_Contacts = distListItem.Contacts;
				this.m_ConversationIndex = distListItem.ConversationIndex;
				this.m_ConversationTopic = distListItem.ConversationTopic;
				this.m_CreationTime = distListItem.CreationTime;
				this.m_DeferredDeliveryTime = distListItem.DeferredDeliveryTime;
				this.m_DeleteAfterSubmit = distListItem.DeleteAfterSubmit;
				this.m_DLName = distListItem.DLName;
				this.m_DownloadPictures = distListItem.DownloadPictures;
				this.m_EntryID = distListItem.EntryID;
				this.m_ExpiryTime = distListItem.ExpiryTime;
				this.m_Flags = distListItem.Flags;
				this.m_FlagDueBy = distListItem.FlagDueBy;
				this.m_FlagIcon = distListItem.FlagIcon;
				this.m_FlagRequest = distListItem.FlagRequest;
				this.m_FlagStatus = distListItem.FlagStatus;
				this.m_HidePaperClip = distListItem.HidePaperClip;
				this.m_HTMLBody = distListItem.HTMLBody;
				this.m_Importance = distListItem.Importance;
				this.m_InternetCodepage = distListItem.InternetCodepage;
				this.m_LastModificationTime = distListItem.LastModificationTime;
				// Copied as stored, not recomputed from the Members list copied just below.
				this.m_MemberCount = distListItem.MemberCount;
				// When the source's list is null, this branch is skipped and the target keeps the
				// list it already had rather than becoming null.
				if (distListItem.Members != null)
				{
					// ArrayList.Clone makes a new list holding the same element references. Adding
					// or removing members afterwards affects only one item, while changes made
					// inside a shared member object show in both.
					this.m_Members = (ArrayList)distListItem.Members.Clone();
				}
				// Read through the source's MessageClass property, which returns its
				// base.m_IPMClass, and written into the same base field on this side.
				base.m_IPMClass = distListItem.MessageClass;
				this.m_Mileage = distListItem.Mileage;
				this.m_Modified = distListItem.Modified;
				this.m_NoAging = distListItem.NoAging;
				if (distListItem.OneOffMembers != null)
				{
					// Shallow copy as for Members. A null source list leaves this item's current
					// list in place.
					this.m_OneOffMembers = (ArrayList)distListItem.OneOffMembers.Clone();
				}
				this.m_OriginatorDeliveryReportRequested = distListItem.OriginatorDeliveryReportRequested;
				this.m_OutlookInternalVersion = distListItem.OutlookInternalVersion;
				this.m_OutlookVersion = distListItem.OutlookVersion;
				this.m_ReadReceiptRequested = distListItem.ReadReceiptRequested;
				this.m_ReceivedByEntryID = distListItem.ReceivedByEntryID;
				this.m_ReceivedByName = distListItem.ReceivedByName;
				this.m_ReceivedOnBehalfOfEntryID = distListItem.ReceivedOnBehalfOfEntryID;
				this.m_ReceivedOnBehalfOfName = distListItem.ReceivedOnBehalfOfName;
				// The source is read through ReceivedTime, the property name for this same backing
				// field.
				this.m_ReceivedDateTime = distListItem.ReceivedTime;
				this.m_RecipientReassignmentProhibited = distListItem.RecipientReassignmentProhibited;
				this.m_ReminderOverrideDefault = distListItem.ReminderOverrideDefault;
				this.m_ReminderPlaySound = distListItem.ReminderPlaySound;
				this.m_ReminderSet = distListItem.ReminderSet;
				this.m_ReminderSoundFile = distListItem.ReminderSoundFile;
				this.m_ReminderTime = distListItem.ReminderTime;
				this.m_ReplyRecipientNames = distListItem.ReplyRecipientNames;
				this.m_RTFBody = distListItem.RTFBody;
				this.m_SenderEmailAddress = distListItem.SenderEmailAddress;
				this.m_SenderEmailType = distListItem.SenderEmailType;
				this.m_SenderEntryID = distListItem.SenderEntryID;
				this.m_SenderName = distListItem.SenderName;
				this.m_Sensitivity = distListItem.Sensitivity;
				this.m_Sent = distListItem.Sent;
				this.m_SentOn = distListItem.SentOn;
				this.m_SentOnBehalfOfEmailAddress = distListItem.SentOnBehalfOfEmailAddress;
				this.m_SentOnBehalfOfEmailType = distListItem.SentOnBehalfOfEmailType;
				this.m_SentOnBehalfOfEntryID = distListItem.SentOnBehalfOfEntryID;
				this.m_SentOnBehalfOfName = distListItem.SentOnBehalfOfName;
				this.m_Size = distListItem.Size;
				this.m_Subject = distListItem.Subject;
				this.m_Submitted = distListItem.Submitted;
				this.m_To = distListItem.To;
				this.m_UnRead = distListItem.UnRead;
				this.m_VotingOptions = distListItem.VotingOptions;
				this.m_VotingResponse = distListItem.VotingResponse;
				this.m_ReminderMinutesBeforeStart = distListItem.ReminderMinutesBeforeStart;
				this.m_Private = distListItem.Private;
				this.m_TaskMode = distListItem.TaskMode;
				this.m_FileAs = distListItem.FileAs;
				this.m_ABPArrayType = distListItem.ABPArrayType;
				this.m_Journal = distListItem.Journal;
				this.m_FileUnderId = distListItem.FileUnderId;
				this.m_IMAddress = distListItem.IMAddress;
				this.m_ReferredBy = distListItem.ReferredBy;
				this.m_Department = distListItem.Department;
				this.m_AddressCountryCode = distListItem.AddressCountryCode;
				this.m_BusinessCity = distListItem.BusinessCity;
				this.m_BusinessCountry = distListItem.BusinessCountry;
				this.m_BusinessState = distListItem.BusinessState;
				this.m_Company = distListItem.Company;
				this.m_DepartmentName = distListItem.DepartmentName;
				this.m_DisplayNamePrefix = distListItem.DisplayNamePrefix;
				this.m_Keyword2 = distListItem.Keyword2;
				this.m_Language = distListItem.Language;
				this.m_Location = distListItem.Location;
				this.m_Priority = distListItem.Priority;
				this.m_ReplyRequested = distListItem.ReplyRequested;
				this.m_ResponseRequested = distListItem.ResponseRequested;
				this.m_SubjectPrefix = distListItem.SubjectPrefix;
				this.m_Title = distListItem.Title;
				// Reached only when every assignment above succeeded. If an exception is raised
				// partway through, the fields already copied stay overwritten.
				return true;
			}
			catch (Exception ex)
			{
				// Any exception, including the InvalidCastException from the cast, goes on to the
				// caller, and nothing already copied is rolled back.
				throw ex;
			}
		}

		/// <summary>
		/// Releases the references this item holds. The base class cleanup runs first, then the
		/// string and list fields of this class are set to null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// Base cleanup happens before any field of this class is cleared.
			base.Dispose();
			if (this != null)
			{
				// Only reference fields are cleared. Ints, booleans and DateTime values keep their
				// values, so a disposed item still reports them through its properties. No
				// property here checks whether Dispose has run.
				this.m_BCC = null;
				this.m_BillingInformation = null;
				this.m_Body = null;
				this.m_Categories = null;
				this.m_CC = null;
				this.m_Companies = null;
				this.m_Contacts = null;
				this.m_ConversationIndex = null;
				this.m_ConversationTopic = null;
				this.m_DLName = null;
				this.m_EntryID = null;
				this.m_FlagRequest = null;
				this.m_HTMLBody = null;
				// Members and OneOffMembers are dropped, not emptied. The lists themselves stay
				// intact for any other holder, such as a caller that passed one into the setter.
				this.m_Members = null;
				// Clears this class's own m_MessageClass field. The MessageClass property reads
				// base.m_IPMClass, which this line does not touch.
				this.m_MessageClass = null;
				this.m_Mileage = null;
				this.m_OneOffMembers = null;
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
				this.m_Subject = null;
				this.m_To = null;
				this.m_VotingOptions = null;
				this.m_VotingResponse = null;
				this.m_FileAs = null;
				this.m_IMAddress = null;
				this.m_ReferredBy = null;
				this.m_Department = null;
				this.m_AddressCountryCode = null;
				this.m_BusinessCity = null;
				this.m_BusinessCountry = null;
				this.m_BusinessState = null;
				this.m_Company = null;
				this.m_DepartmentName = null;
				this.m_DisplayNamePrefix = null;
				this.m_Keyword2 = null;
				this.m_Language = null;
				this.m_Location = null;
				this.m_SubjectPrefix = null;
				this.m_Title = null;
			}
		}

		/// <summary>
		/// Creates an empty item: after base construction, every field has its type's default
		/// (null, 0, false or DateTime.MinValue) except Importance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DistListItem()
		{
			// Example: new DistListItem().Importance returns 1, while Priority, Sensitivity and
			// MemberCount each return 0.
			this.m_Importance = 1;
		}
	}
}
