/*
 * Serializable plain record of a parent link: Id, ETag, Kind, ParentLink, SelfLink and a nullable
 * IsRoot flag, all auto-properties.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [global::System.Serializable]
    public class ParentReference
    {
        public string ETag { get; set; }
        public string Id { get; set; }
        public Nullable<bool> IsRoot { get; set; }
        public string Kind { get; set; }
        public string ParentLink { get; set; }
        public string SelfLink { get; set; }
    }
}
