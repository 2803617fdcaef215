namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Kind of a folder, kept as an int in FolderID.m_FolderType and written into the unique ID strings.
    /// The upper-case names are the item-class spellings of the same kinds.
    /// </summary>
    public enum FolderType
    {
        /// <summary>
        /// These numbers are parsed back from stored unique IDs, so renumbering breaks existing
        /// IDs. 7 and 9 are unused.
        /// </summary>
        None = 0,
        Mail = 1,
        Calender = 2,
        Contact = 3,
        Tasks = 4,
        Journal = 5,
        Notes = 6,
        DistributionList = 8,
        Document = 10,
        ftDeclined = 20,
        ftQueued = 21,
        ftRefused = 22,
        ftMarked = 23,
        ftAccepted = 24,
        ftPrinted = 25,
        ftForwarded = 26,
        ftAmended = 27,

        /// <summary>
        /// Aliases share their target's number, so ToString on such a value can give either name.
        /// </summary>
        NOTE = Mail,
        E_MAILBOX_FOLDER = Mail,
        APPOINTMENT = Calender,
        IPF_APPOINTMENT = Calender,
        CONTACT = Contact,
        IPF_CONTACT = Contact,
        TASK = Tasks,
        JOURNAL = Journal,
        STICKYNOTE = Notes,
        Note = Notes,
        DISTRIBUTIONLIST = DistributionList
    }
}
