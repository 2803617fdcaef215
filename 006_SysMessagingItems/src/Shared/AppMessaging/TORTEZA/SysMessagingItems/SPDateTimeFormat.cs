using System;

namespace TORTEZA.SysMessagingItems.Sharepoint
{
    [Serializable]
    public enum SPDateTimeFormat
    {
        MMDDYY,DDMMYY,YYMMDD
    }
}
