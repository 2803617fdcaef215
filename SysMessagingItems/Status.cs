/*
 * Five Status values, numbered 0 to 4.
 */
namespace TORTEZA.SysMessagingItems
{
    public enum Status
    {
        /// <summary>
        /// NotStarted is 0, so an unset Status reads as NotStarted.
        /// </summary>
        NotStarted,
        InProgress,
        Completed,
        WaitingForSomeOneElse,
        Deferred
    }
}
