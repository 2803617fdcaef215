using System;

namespace TORTEZA.SysMessagingItems.Sharepoint
{
    [Serializable]
    public enum SPDateTimeFormat
    {
        /// <summary>
        /// The values are 0, 1 and 2. The aliases below share them, so a switch may name only one
        /// of each pair, and ToString may give either name.
        /// </summary>
        MMDDYY,DDMMYY,YYMMDD,
        // the writer's names of the same orders
        MM_DD_YYYY = MMDDYY, DD_MM_YYYY = DDMMYY, YYYY_MM_DD = YYMMDD,
        MMDDYYYY = MMDDYY, DDMMYYYY = DDMMYY, YYYYMMDD = YYMMDD
    }
}
