/*
 * Three priorities, ordered by value from Low to High.
 */
namespace TORTEZA.SysMessagingItems
{
    public enum TaskPriority
    {
        /// <summary>
        /// Low is -1, so Normal is 0 and is the default, and High is 1.
        /// </summary>
        Low=-1,Normal,High
    }
}
