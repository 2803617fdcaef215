/*
 * A plain serializable record of one distribution-list member, with every field stored as a
 * string.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class DistListEntry
    {
        public string Name;
        public string flags;
        public string Type;
        public string EmailID;
        public string EntryID;
        public DistListEntry()
        {
        }
    }
}
