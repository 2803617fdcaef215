/*
 * Serializable plain record describing a user: display name, email address, ETag, Kind,
 * PermissionId, PictureURL and a nullable flag marking the authenticated user.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [global::System.Serializable]
    public class User
    {
        public string DisplayName { get; set; }
        public string EmailAddress { get; set; }
        public string ETag { get; set; }
        public Nullable<bool> IsAuthenticatedUser { get; set; }
        public string Kind { get; set; }
        public string PermissionId { get; set; }
        public string PictureURL { get; set; }
    }
}
