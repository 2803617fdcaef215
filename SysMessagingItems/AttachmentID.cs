/*
 * Identifies an attachment by pairing the identifier of the item that owns it with the
 * attachment's own key and the owner's item class, and turns that triple into one
 * underscore-separated string and back again. The constructors pick the concrete identifier type
 * from the item class, so the type field and the runtime type of the item identifier must agree,
 * because the string-building methods cast on that agreement. GetUniqueID appends the class's
 * integer value and the attachment key to the owner's own unique string, and GetAttachmentIDObject
 * cuts the last two parts off to rebuild the object. The _old pair writes and reads a shorter form
 * without the class number and recovers the class from the folder type instead.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// For binary serialization every object reached from the fields, including the owning item
    /// identifier, must also be serializable.
    /// </summary>
    [Serializable]
    public class AttachmentID
    {
        /// <summary>
        /// ItemID of the type of object this attachment belongs to
        /// </summary>
        public GenericItemID m_objItemID;

        /// <summary>
        /// Attachment of the attachment object
        /// </summary>
        public string m_strAttachmentID;

        /// <summary>
        /// Type of the item this attachment belongs to
        /// </summary>
        public IPMClassType m_objItemType;

        /// <summary>
        /// Empty constructor
        /// </summary>
        public AttachmentID()
        {
            // Defaults the owner class to NOTE while the item identifier and attachment key stay
            // null; GetAttachmentIDObject keeps this default when a class number matches no case.
            m_objItemType = IPMClassType.NOTE;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public AttachmentID(AttachmentID p_objAttachmentID)
        {
            // The NOTE seed is overwritten a few lines down by the source's class, so the copy
            // always ends with the source's item type.
            m_objItemType = IPMClassType.NOTE;
            // Get the Message Object ID
            if (p_objAttachmentID.m_objItemID != null)
            {
                m_objItemID = p_objAttachmentID.m_objItemID;
            }

            // Attachment ID
            this.m_strAttachmentID = p_objAttachmentID.m_strAttachmentID;

            // Set attachment type
            this.m_objItemType = p_objAttachmentID.m_objItemType;
        }

        /// <summary>
        /// Constructor to initiate attachment ID
        /// </summary>
        public AttachmentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strMailID, string p_strAttachmentID)
        {
            // This overload always treats the owner as a mail item: the class stays NOTE and the
            // MailID is built with FolderType.NOTE passed explicitly.
            m_objItemType = IPMClassType.NOTE;
            m_objItemID = new MailID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID, FolderType.NOTE);
            this.m_strAttachmentID = p_strAttachmentID;
        }

        /// <summary>
        /// Constructor to initiate attachment ID
        /// </summary>
        public AttachmentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strMailID, string p_strAttachmentID, IPMClassType p_objMsgType)
        {
            // The NOTE seed is replaced by p_objMsgType after the switch whatever its value, so
            // the default never survives this constructor.
            m_objItemType = IPMClassType.NOTE;
            // Chooses the concrete identifier for the owner's class; a class with no case leaves
            // m_objItemID null while m_objItemType still records it, and GetUniqueID then returns
            // an empty string for it.
            switch (p_objMsgType)
            {
                case IPMClassType.NOTE:
                    m_objItemID = new MailID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID);
                    break;
                case IPMClassType.CONTACT:
                    m_objItemID = new ContactID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID);
                    break;
                case IPMClassType.APPOINTMENT:
                    m_objItemID = new AppointmentID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID);
                    break;
                case IPMClassType.JOURNAL:
                    m_objItemID = new JournalID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID);
                    break;
                case IPMClassType.STICKYNOTE:
                    m_objItemID = new NoteID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID);
                    break;
                case IPMClassType.TASK:
                    m_objItemID = new TaskID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID);
                    break;
                case IPMClassType.DISTRIBUTIONLIST:
                    m_objItemID = new DistributionListID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID);
                    break;
                // MEETING shares AppointmentID with APPOINTMENT; only m_objItemType tells them
                // apart, and GetUniqueID writes that class number so the parser can restore
                // MEETING.
                case IPMClassType.MEETING:
                    m_objItemID = new AppointmentID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID);
                    break;
            }

            this.m_objItemType = p_objMsgType;
            this.m_strAttachmentID = p_strAttachmentID;
        }

        /// <summary>
        /// Constructor to initiate attachment ID
        /// </summary>
        public AttachmentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strMailID, string p_strAttachmentID, IPMClassType p_objMsgType, FolderType p_objFolderType)
        {
            m_objItemType = IPMClassType.NOTE;
            // Same class-to-identifier mapping as the overload above, except each identifier also
            // receives p_objFolderType rather than being built from the four strings alone.
            switch (p_objMsgType)
            {
                case IPMClassType.NOTE:
                    m_objItemID = new MailID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID, p_objFolderType);
                    break;
                case IPMClassType.CONTACT:
                    m_objItemID = new ContactID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID, p_objFolderType);
                    break;
                case IPMClassType.APPOINTMENT:
                    m_objItemID = new AppointmentID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID, p_objFolderType);
                    break;
                case IPMClassType.JOURNAL:
                    m_objItemID = new JournalID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID, p_objFolderType);
                    break;
                case IPMClassType.STICKYNOTE:
                    m_objItemID = new NoteID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID, p_objFolderType);
                    break;
                case IPMClassType.TASK:
                    m_objItemID = new TaskID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID, p_objFolderType);
                    break;
                case IPMClassType.DISTRIBUTIONLIST:
                    m_objItemID = new DistributionListID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID, p_objFolderType);
                    break;
                case IPMClassType.MEETING:
                    m_objItemID = new AppointmentID(p_strReaderID, p_strMailboxID, p_strFolderID, p_strMailID, p_objFolderType);
                    break;
            }

            this.m_objItemType = p_objMsgType;
            this.m_strAttachmentID = p_strAttachmentID;
        }

        /// <summary>
        /// Get unique id of this item
        /// </summary>
        /// <returns>The unique id of the item</returns>
        public string GetUniqueID()
        {
            // Stays empty when m_objItemType has no case below, so callers get an empty string
            // rather than an exception for such classes.
            string strUniqueID = string.Empty;
            // Each case casts m_objItemID to the identifier type the constructors pair with that
            // class; an identifier of another type throws InvalidCastException, and a null
            // identifier throws NullReferenceException at the GetUniqueID call.
            switch (m_objItemType)
            {
                case IPMClassType.NOTE:
                    // Because the left operand is already a string, the separator char and the
                    // class's integer are appended as text, not added as numbers. For an owner
                    // string of five parts such as p1_p2_p3_p4_p5, class value n and key k, the
                    // result is p1_p2_p3_p4_p5_n_k, the seven-part form GetAttachmentIDObject
                    // expects.
                    strUniqueID = ((MailID)this.m_objItemID).GetUniqueID() + '_' + (int)m_objItemType + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.CONTACT:
                    strUniqueID = ((ContactID)this.m_objItemID).GetUniqueID() + '_' + (int)m_objItemType + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.APPOINTMENT:
                // APPOINTMENT and MEETING both hold an AppointmentID; the class number written
                // after it keeps them apart.
                case IPMClassType.MEETING:
                    strUniqueID = ((AppointmentID)this.m_objItemID).GetUniqueID() + '_' + (int)m_objItemType + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.JOURNAL:
                    strUniqueID = ((JournalID)this.m_objItemID).GetUniqueID() + '_' + (int)m_objItemType + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.STICKYNOTE:
                    strUniqueID = ((NoteID)this.m_objItemID).GetUniqueID() + '_' + (int)m_objItemType + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.TASK:
                    strUniqueID = ((TaskID)this.m_objItemID).GetUniqueID() + '_' + (int)m_objItemType + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.DISTRIBUTIONLIST:
                    strUniqueID = ((DistributionListID)this.m_objItemID).GetUniqueID() + '_' + (int)m_objItemType + '_' + m_strAttachmentID;
                    break;
            }

            return strUniqueID;
        }

        /// <summary>
        /// GetAttachmentIDObject: Get the attachment ID object from a uniqueID
        /// </summary>
        /// <param name="p_strUniqueID">Unique string ID of the attachment ID object</param>
        /// <returns>The attachment ID object</returns>
        public static AttachmentID GetAttachmentIDObject(string p_strUniqueID)
        {
            // Stays null, and is returned as null, when the input has no underscore or does not
            // split into exactly seven parts.
            AttachmentID objAttachmentID = null;
            char cSeparator = '_';
            string strItemID = string.Empty;
            string strItemIDAndType = null;

            // A null p_strUniqueID throws NullReferenceException here rather than returning null.
            if (p_strUniqueID.Contains(cSeparator.ToString()))
            {
                string[] strValues = p_strUniqueID.Split(cSeparator);
                // Seven parts means the owner's unique string contributed five, so an underscore
                // inside the attachment key, or an owner string with another number of parts,
                // makes the input rejected.
                if (strValues.Length == 7)
                {
                    // type of the item the attachment belongs to
                    var strMsgType = strValues[(strValues.Length - 2)];

                    // Starts from the default constructor, so an unrecognised class number leaves
                    // the type at NOTE and the item identifier null, yet the attachment key is
                    // still filled in below.
                    objAttachmentID = new AttachmentID();
                    // Strips the attachment key: for p1_p2_p3_p4_p5_n_k this yields
                    // p1_p2_p3_p4_p5_n, and the next line strips the class number to leave
                    // p1_p2_p3_p4_p5 as the owner's string.
                    strItemIDAndType = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(cSeparator));
                    strItemID = strItemIDAndType.Substring(0, strItemIDAndType.LastIndexOf(cSeparator));

                    // strItemID is a prefix of strItemIDAndType, so its last underscore index is
                    // valid in both; cutting there gives p1_p2_p3_p4 in the example, which is
                    // parsed as a folder identifier.
                    FolderID objFolderID = FolderID.GetFolderObject(strItemIDAndType.Substring(0, strItemID.LastIndexOf(cSeparator)));
                    // Convert.ToInt32 throws FormatException when the class part is not numeric,
                    // so such input fails here rather than returning null.
                    switch (Convert.ToInt32(strMsgType))
                    {
                        case (int)IPMClassType.NOTE:
                            objAttachmentID.m_objItemID = MailID.GetMailIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.NOTE;
                            break;

                        case (int)IPMClassType.CONTACT:
                            objAttachmentID.m_objItemID = ContactID.GetContactIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.CONTACT;
                            break;

                        case (int)IPMClassType.APPOINTMENT:
                            objAttachmentID.m_objItemID = AppointmentID.GetAppointmentIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.APPOINTMENT;
                            break;

                        // MEETING is parsed with the appointment parser and then marked MEETING,
                        // restoring the distinction the constructors keep only in m_objItemType.
                        case (int)IPMClassType.MEETING:
                            objAttachmentID.m_objItemID = AppointmentID.GetAppointmentIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.MEETING;
                            break;

                        case (int)IPMClassType.JOURNAL:
                            objAttachmentID.m_objItemID = JournalID.GetJournalIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.JOURNAL;
                            break;

                        case (int)IPMClassType.STICKYNOTE:
                            objAttachmentID.m_objItemID = NoteID.GetNoteIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.STICKYNOTE;
                            break;

                        case (int)IPMClassType.TASK:
                            objAttachmentID.m_objItemID = TaskID.GetTaskIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.TASK;
                            break;

                        case (int)IPMClassType.DISTRIBUTIONLIST:
                            objAttachmentID.m_objItemID = DistributionListID.GetDistributionIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.DISTRIBUTIONLIST;
                            break;
                    }

                    // The last part is the attachment key, k in the example; it is set even when
                    // the class switch matched nothing.
                    objAttachmentID.m_strAttachmentID = strValues[strValues.Length - 1];
                }
            }

            return objAttachmentID;
        }

        /// <summary>
        /// Get unique id of this item
        /// </summary>
        /// <returns>The unique id of the item</returns>
        public string GetUniqueID_old()
        {
            // Builds the older six-part form, owner string plus attachment key with no class
            // number, so a reader must recover the class another way; GetAttachmentIDObject_old
            // does so through the folder type. Classes without a case yield an empty string.
            string strUniqueID = string.Empty;
            switch (m_objItemType)
            {
                case IPMClassType.NOTE:
                    strUniqueID = ((MailID)this.m_objItemID).GetUniqueID() + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.CONTACT:
                    strUniqueID = ((ContactID)this.m_objItemID).GetUniqueID() + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.APPOINTMENT:
                    strUniqueID = ((AppointmentID)this.m_objItemID).GetUniqueID() + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.JOURNAL:
                    strUniqueID = ((JournalID)this.m_objItemID).GetUniqueID() + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.STICKYNOTE:
                    strUniqueID = ((NoteID)this.m_objItemID).GetUniqueID() + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.TASK:
                    strUniqueID = ((TaskID)this.m_objItemID).GetUniqueID() + '_' + m_strAttachmentID;
                    break;

                case IPMClassType.DISTRIBUTIONLIST:
                    strUniqueID = ((DistributionListID)this.m_objItemID).GetUniqueID() + '_' + m_strAttachmentID;
                    break;
            }

            return strUniqueID;
        }

        /// <summary>
        /// GetAttachmentIDObject: Get the attachment ID object from a uniqueID
        /// </summary>
        /// <param name="p_strUniqueID">Unique string ID of the attachment ID object</param>
        /// <returns>The attachment ID object</returns>
        public static AttachmentID GetAttachmentIDObject_old(string p_strUniqueID)
        {
            // Returns null unless the input contains an underscore and splits into exactly six
            // parts.
            AttachmentID objAttachmentID = null;
            char cSeparator = '_';
            string strItemID = string.Empty;
            if (p_strUniqueID.Contains(cSeparator.ToString()))
            {
                string[] strValues = p_strUniqueID.Split(cSeparator);
                if (strValues.Length == 6)
                {
                    objAttachmentID = new AttachmentID();
                    // Here strItemID keeps the owner's whole string, p1_p2_p3_p4_p5 for input
                    // p1_p2_p3_p4_p5_k, and dropping its last part gives the folder string
                    // p1_p2_p3_p4.
                    strItemID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(cSeparator));
                    FolderID objFolderID = FolderID.GetFolderObject(strItemID.Substring(0, strItemID.LastIndexOf(cSeparator)));
                    // The folder's type, compared against FolderType values as integers, chooses
                    // the owner's class, so this path depends on each folder type matching its
                    // item class; a folder type with no case leaves the NOTE default and a null
                    // item identifier.
                    switch (objFolderID.m_FolderType)
                    {
                        case (int)FolderType.NOTE:
                            objAttachmentID.m_objItemID = MailID.GetMailIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.NOTE;
                            break;

                        case (int)FolderType.CONTACT:
                            objAttachmentID.m_objItemID = ContactID.GetContactIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.CONTACT;
                            break;

                        case (int)FolderType.APPOINTMENT:
                            objAttachmentID.m_objItemID = AppointmentID.GetAppointmentIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.APPOINTMENT;
                            break;

                        case (int)FolderType.JOURNAL:
                            objAttachmentID.m_objItemID = JournalID.GetJournalIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.JOURNAL;
                            break;

                        case (int)FolderType.STICKYNOTE:
                            objAttachmentID.m_objItemID = NoteID.GetNoteIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.STICKYNOTE;
                            break;

                        case (int)FolderType.TASK:
                            objAttachmentID.m_objItemID = TaskID.GetTaskIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.TASK;
                            break;

                        case (int)FolderType.DISTRIBUTIONLIST:
                            objAttachmentID.m_objItemID = DistributionListID.GetDistributionIDObject(strItemID);
                            objAttachmentID.m_objItemType = IPMClassType.DISTRIBUTIONLIST;
                            break;
                    }

                    // The attachment key is the sixth and last part, set whether or not a case
                    // matched.
                    objAttachmentID.m_strAttachmentID = strValues[strValues.Length - 1];
                }
            }

            return objAttachmentID;
        }
    }
}
