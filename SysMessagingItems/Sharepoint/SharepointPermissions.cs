using System;
using System.Collections.Generic;

namespace TORTEZA.SysMessagingItems.Sharepoint
{
    /// <summary>
    /// A SharePoint user
    /// </summary>
    [Serializable]
    public class SharepointUser
    {
        public string m_EmailID;
    }

    /// <summary>
    /// A member of a permission: a user or a member of a group
    /// </summary>
    [Serializable]
    public class SPMember : SharepointUser
    {
        /// <summary>
        /// Inherits m_EmailID, so a member carries both its email id and its title.
        /// </summary>
        public string m_Title;
    }

    /// <summary>
    /// A role (permission level) of a SharePoint site
    /// </summary>
    [Serializable]
    public class SPROle
    {
        public string m_Name;
        public string m_RoleKind;
        public string m_description;
        public List<string> m_PermissionKind;
    }

    /// <summary>
    /// A role assignment: the roles a user or a group holds on a site, list or item
    /// </summary>
    [Serializable]
    public class SPRoleDefinations
    {
        /// <summary>
        /// The list fields start as null and must be created before roles or members are added.
        /// </summary>
        public List<SPROle> m_Roles;
        public bool m_Isgroup;
        public string m_SpGroupName;
        public List<SPMember> m_Members;
    }
}
