/*
 * Three RecSubType values, numbered 0 to 2.
 */
namespace TORTEZA.SysMessagingItems
{
    public enum RecSubType
    {
        /// <summary>
        /// Zero, so an unset RecSubType reads as None.
        /// </summary>
        None=0,
        Absolute,
        Relative
    }
}
