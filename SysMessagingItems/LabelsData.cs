/*
 * Serializable set of optional label flags for an item; each is nullable, so an unset flag stays
 * distinct from false.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [global::System.Serializable]
    public class LabelsData
    {
        public Nullable<bool> Hidden { get; set; }
        public Nullable<bool> Restricted { get; set; }
        public Nullable<bool> Starred { get; set; }
        public Nullable<bool> Trashed { get; set; }
        public Nullable<bool> Viewed { get; set; }
    }
}
