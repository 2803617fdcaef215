namespace TORTEZA.SysMessagingItems
{
    /// <summary>Whether an appointment stands alone or belongs to a recurring series.</summary>
    public enum AppoinmentType
    {
        /// <summary>
        /// Value 0, so new AppoinmentType() and any unassigned field of this type mean Single.
        /// </summary>
        Single,
        Occurrence,
        Exception,
        RecurringMaster
    }

    /// <summary>What happens to a recurrence when its item is moved.</summary>
    public enum MoveRecurrence
    {
        None,
        MoveSeries,
        MoveOccurrence
    }
}
