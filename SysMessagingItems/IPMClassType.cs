namespace TORTEZA.SysMessagingItems
{
    /// <summary>Outlook item class; its int is written into attachment IDs, so the numbers stay as they are.</summary>
    public enum IPMClassType
    {
        /// <summary>
        /// The numbers differ from the same names in FolderType: CONTACT is 1 here and 3 there.
        /// </summary>
        NOTE = 0,
        CONTACT = 1,
        APPOINTMENT = 2,
        JOURNAL = 3,
        STICKYNOTE = 4,
        TASK = 5,
        DISTRIBUTIONLIST = 6,
        MEETING = 7
    }
}
