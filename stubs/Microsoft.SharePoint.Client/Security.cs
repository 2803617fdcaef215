// Stands in for: Microsoft.SharePoint.Client (CSOM) - users, groups, role definitions, role assignments and permissions,
// read from the site file of the store (Store.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    /// <summary>
    /// Gives the security objects of the client library over the elements of a site file.
    /// Principals, role definitions and role assignments each wrap one element and read its
    /// attributes each time a property is read. Groups and assignments find their principals by id
    /// through the site, and objects without assignments of their own take their parent's.
    /// </summary>
    public enum PermissionKind
    {
        EmptyMask = 0, ViewListItems = 1, AddListItems = 2, EditListItems = 3, DeleteListItems = 4, ApproveItems = 5,
        OpenItems = 6, ViewVersions = 7, DeleteVersions = 8, CancelCheckout = 9, ManagePersonalViews = 10, ManageLists = 12,
        ViewFormPages = 13, AnonymousSearchAccessList = 14, Open = 17, ViewPages = 18, AddAndCustomizePages = 19,
        ApplyThemeAndBorder = 20, ApplyStyleSheets = 21, ViewUsageData = 22, CreateSSCSite = 23, ManageSubwebs = 24,
        CreateGroups = 25, ManagePermissions = 26, BrowseDirectories = 27, BrowseUserInfo = 28, AddDelPrivateWebParts = 29,
        UpdatePersonalWebParts = 30, ManageWeb = 31, AnonymousSearchAccessWebLists = 32, UseClientIntegration = 37,
        UseRemoteAPIs = 38, ManageAlerts = 39, CreateAlerts = 40, EditMyUserInfo = 41, EnumeratePermissions = 63, FullMask = 65
    }

    public enum RoleType
    {
        None, Guest, Reader, Contributor, WebDesigner, Administrator, Editor
    }

    public partial class BasePermissions
    {
        internal readonly HashSet<PermissionKind> m_Kinds = new HashSet<PermissionKind>();

        public void Set(PermissionKind p_Kind) { m_Kinds.Add(p_Kind); }

        public bool Has(PermissionKind p_Kind)
        {
            return p_Kind == PermissionKind.EmptyMask || m_Kinds.Contains(PermissionKind.FullMask) || m_Kinds.Contains(p_Kind);
        }
    }

    public partial class Principal : ClientObject
    {
        internal XElement m_Element;

        internal Principal(ClientRuntimeContext p_Context, XElement p_Element) : base(p_Context)
        {
            m_Element = p_Element;
        }

        /// <summary>
        /// Properties here read the element directly. No Load or ExecuteQuery is needed, unlike the
        /// library, which throws PropertyOrFieldNotInitializedException for a property not loaded.
        /// </summary>
        public int Id { get { return int.Parse(m_Element.Attribute("Id").Value, CultureInfo.InvariantCulture); } }
        public string Title { get { return SiteFile.Attr(m_Element, "Title", SiteFile.Attr(m_Element, "Login", "")); } }
        public virtual string LoginName { get { return SiteFile.Attr(m_Element, "Login", ""); } }
        public Utilities.PrincipalType PrincipalType
        {
            get { return m_Element.Name.LocalName == "Group" ? Utilities.PrincipalType.SharePointGroup : Utilities.PrincipalType.User; }
        }

        /// <summary>The user or group element as a client object.</summary>
        internal static Principal Of(ClientRuntimeContext p_Context, SiteFile p_Site, XElement p_Element)
        {
            if (p_Element == null) return null;
            return p_Element.Name.LocalName == "Group" ? (Principal)new Group(p_Context, p_Site, p_Element) : new User(p_Context, p_Element);
        }
    }

    public partial class User : Principal
    {
        internal User(ClientRuntimeContext p_Context, XElement p_Element) : base(p_Context, p_Element) { }

        public string Email { get { return SiteFile.Attr(m_Element, "Email", ""); } }
    }

    public partial class Group : Principal
    {
        internal SiteFile m_Site;

        internal Group(ClientRuntimeContext p_Context, SiteFile p_Site, XElement p_Element) : base(p_Context, p_Element)
        {
            m_Site = p_Site;
        }

        public override string LoginName { get { return Title; } }

        public UserCollection Users
        {
            get
            {
                return new UserCollection(m_Context, m_Site, SiteFile.Attr(m_Element, "Members", "")
                    .Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(id => m_Site.FindPrincipal(int.Parse(id, CultureInfo.InvariantCulture))).Where(u => u != null && u.Name.LocalName == "User")) { m_Group = this };
            }
        }

        public Principal Owner
        {
            get
            {
                string l_owner = SiteFile.Attr(m_Element, "Owner", null);
                return l_owner == null ? null : Principal.Of(m_Context, m_Site, m_Site.FindPrincipal(int.Parse(l_owner, CultureInfo.InvariantCulture)));
            }
            set { SetOwner(value); }
        }
    }

    public partial class UserCollection : ClientObjectCollection<User>
    {
        internal UserCollection(ClientRuntimeContext p_Context, SiteFile p_Site, IEnumerable<XElement> p_Users)
            : base(p_Context, p_Users.Select(u => new User(p_Context, u)))
        {
        }

        public User GetById(int p_Id)
        {
            User l_user = m_Items.FirstOrDefault(u => u.Id == p_Id);
            // An unknown id throws at once here. The library instead returns an object and reports
            // the error only at ExecuteQuery. The same holds for both lookups of GroupCollection.
            if (l_user == null) throw new ServerException("User cannot be found.");
            return l_user;
        }
    }

    public partial class GroupCollection : ClientObjectCollection<Group>
    {
        internal GroupCollection(ClientRuntimeContext p_Context, SiteFile p_Site)
            : base(p_Context, p_Site.Inherited("Group").Select(g => new Group(p_Context, p_Site, g)))
        {
        }

        public Group GetByName(string p_Name)
        {
            Group l_group = m_Items.FirstOrDefault(g => string.Equals(g.Title, p_Name, StringComparison.OrdinalIgnoreCase));
            if (l_group == null) throw new ServerException("Group cannot be found.");
            return l_group;
        }

        public Group GetById(int p_Id)
        {
            Group l_group = m_Items.FirstOrDefault(g => g.Id == p_Id);
            if (l_group == null) throw new ServerException("Group cannot be found.");
            return l_group;
        }
    }

    public partial class RoleDefinition : ClientObject
    {
        internal XElement m_Element;

        internal RoleDefinition(ClientRuntimeContext p_Context, XElement p_Element) : base(p_Context)
        {
            m_Element = p_Element;
        }

        public string Name { get { return SiteFile.Attr(m_Element, "Name", ""); } }
        public string Description { get { return SiteFile.Attr(m_Element, "Description", ""); } }

        public RoleType RoleTypeKind
        {
            get { RoleType l_type; return Enum.TryParse(SiteFile.Attr(m_Element, "RoleType", "None"), out l_type) ? l_type : RoleType.None; }
        }

        public BasePermissions BasePermissions
        {
            get
            {
                BasePermissions l_perms = new BasePermissions();
                foreach (string l_name in SiteFile.Attr(m_Element, "Permissions", "").Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    l_perms.Set((PermissionKind)Enum.Parse(typeof(PermissionKind), l_name));
                return l_perms;
            }
        }

        /// <summary>The role definitions of a site: its own (or its parent's), else SharePoint's standard ones.</summary>
        internal static List<XElement> Of(SiteFile p_Site)
        {
            List<XElement> l_defs = p_Site.Inherited("RoleDefinition").ToList();
            if (l_defs.Count > 0) return l_defs;
            const string l_read = "ViewListItems OpenItems ViewVersions ViewFormPages Open ViewPages BrowseUserInfo UseClientIntegration UseRemoteAPIs CreateAlerts";
            const string l_edit = l_read + " AddListItems EditListItems DeleteListItems DeleteVersions BrowseDirectories EditMyUserInfo ManagePersonalViews UpdatePersonalWebParts AddDelPrivateWebParts";
            return new List<XElement>
            {
                Standard("Full Control", RoleType.Administrator, "Has full control.", "FullMask"),
                Standard("Design", RoleType.WebDesigner, "Can view, add, update, delete, approve, and customize.", l_edit + " ApproveItems ManageLists AddAndCustomizePages ApplyThemeAndBorder ApplyStyleSheets CancelCheckout"),
                Standard("Edit", RoleType.Editor, "Can add, edit and delete lists; can view, add, update and delete list items and documents.", l_edit + " ManageLists"),
                Standard("Contribute", RoleType.Contributor, "Can view, add, update, and delete list items and documents.", l_edit),
                Standard("Read", RoleType.Reader, "Can view pages and list items and download documents.", l_read)
            };
        }

        private static XElement Standard(string p_Name, RoleType p_Type, string p_Description, string p_Permissions)
        {
            return new XElement("RoleDefinition", new XAttribute("Name", p_Name), new XAttribute("RoleType", p_Type.ToString()),
                new XAttribute("Description", p_Description), new XAttribute("Permissions", p_Permissions));
        }
    }

    public partial class RoleDefinitionCollection : ClientObjectCollection<RoleDefinition>
    {
        internal RoleDefinitionCollection(ClientRuntimeContext p_Context, IEnumerable<XElement> p_Definitions)
            : base(p_Context, p_Definitions.Select(d => new RoleDefinition(p_Context, d)))
        {
        }
    }

    public partial class RoleDefinitionBindingCollection : ClientObjectCollection<RoleDefinition>
    {
        internal RoleDefinitionBindingCollection(ClientRuntimeContext p_Context, IEnumerable<RoleDefinition> p_Definitions)
            : base(p_Context, p_Definitions)
        {
        }
    }

    public partial class RoleAssignment : ClientObject
    {
        internal SiteFile m_Site;
        internal XElement m_Element;

        internal RoleAssignment(ClientRuntimeContext p_Context, SiteFile p_Site, XElement p_Element) : base(p_Context)
        {
            m_Site = p_Site;
            m_Element = p_Element;
        }

        public int PrincipalId { get { return int.Parse(m_Element.Attribute("Principal").Value, CultureInfo.InvariantCulture); } }
        public Principal Member { get { return Principal.Of(m_Context, m_Site, m_Site.FindPrincipal(PrincipalId)); } }

        public RoleDefinitionBindingCollection RoleDefinitionBindings
        {
            get
            {
                List<string> l_names = SiteFile.Attr(m_Element, "Roles", "").Split(',').Select(n => n.Trim()).ToList();
                return new RoleDefinitionBindingCollection(m_Context, RoleDefinition.Of(m_Site)
                    .Where(d => l_names.Contains(SiteFile.Attr(d, "Name", ""))).Select(d => new RoleDefinition(m_Context, d)));
            }
        }
    }

    public partial class RoleAssignmentCollection : ClientObjectCollection<RoleAssignment>
    {
        internal RoleAssignmentCollection(ClientRuntimeContext p_Context, SiteFile p_Site, IEnumerable<XElement> p_Assignments)
            : base(p_Context, p_Assignments.Select(a => new RoleAssignment(p_Context, p_Site, a)))
        {
        }
    }

    /// <summary>An object with role assignments of its own or inherited from its parent.</summary>
    public abstract partial class SecurableObject : ClientObject
    {
        internal SecurableObject(ClientRuntimeContext p_Context) : base(p_Context) { }

        internal abstract SiteFile SecuritySite { get; }
        /// <summary>The element holding this object's own RoleAssignment elements.</summary>
        internal abstract XElement SecurityElement { get; }
        /// <summary>The object it inherits from, or null.</summary>
        internal abstract SecurableObject SecurityParent { get; }

        /// <summary>
        /// An object counts as unique here only while it holds RoleAssignment elements. In
        /// SharePoint, broken inheritance stays even with no assignments, and a root web always has
        /// unique assignments.
        /// </summary>
        public bool HasUniqueRoleAssignments
        {
            get { return SecurityElement != null && SecurityElement.Elements("RoleAssignment").Any(); }
        }

        public RoleAssignmentCollection RoleAssignments
        {
            get
            {
                if (HasUniqueRoleAssignments || SecurityParent == null)
                    return new RoleAssignmentCollection(m_Context, SecuritySite, SecurityElement == null ? new XElement[0] : SecurityElement.Elements("RoleAssignment")) { m_Owner = this };
                RoleAssignmentCollection l_inherited = SecurityParent.RoleAssignments;
                l_inherited.m_Owner = this;
                return l_inherited;
            }
        }
    }
}

namespace Microsoft.SharePoint.Client.Utilities
{
    [Flags]
    public enum PrincipalType
    {
        None = 0, User = 1, DistributionList = 2, SecurityGroup = 4, SharePointGroup = 8, All = 15
    }

    public static partial class HttpUtility
    {
        public static string HtmlEncode(string p_Value) { return System.Net.WebUtility.HtmlEncode(p_Value); }
    }
}
