namespace TORTEZA.SysMessagingItems
{
    public enum Months
    {
        /// <summary>
        /// January starts at 1 so the values match DateTime.Month, and (Months)date.Month gives the
        /// month directly.
        /// </summary>
        January = 1, February, March, April, May, June, July, August, September, October, November, December
    }

    /// <summary>Days of the week as flags, as a weekly or yearly recurrence names them.</summary>
    [System.Flags]
    public enum WeekDays
    {
        Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64
    }
}
