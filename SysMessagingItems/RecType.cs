/*
 * Five RecType values, numbered 0 to 4.
 */
namespace TORTEZA.SysMessagingItems
{
    public enum RecType
    {
        /// <summary>
        /// Daily is 0, so an unset RecType reads as Daily.
        /// </summary>
        Daily,
        Weekly,
        Monthly,
        Yearly,
        Custom
    }
}
