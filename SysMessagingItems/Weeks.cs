/*
 * Five Weeks values, numbered 1 to 5.
 */
namespace TORTEZA.SysMessagingItems
{
    public enum Weeks
    {
        /// <summary>
        /// Fifth follows as 5; zero, the default, matches no member.
        /// </summary>
        First=1,Second=2,Third=3,Fourth=4,Fifth
    }
}
