// Stands in for: Microsoft.SharePoint.Client (CSOM) - what the writer (SPWriter) writes of permissions: role definitions,
// role assignments (on the site, a list, an item, a document or folder: Document Path="..." in its list), broken
// inheritance, groups and their members, in the site file of the store (Store.cs) at ExecuteQuery.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    public class RoleDefinitionCreationInformation
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public BasePermissions BasePermissions { get; set; }
        public int Order { get; set; }
    }

    public class GroupCreationInformation
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }

    public abstract partial class SecurableObject
    {
        /// <summary>This object's element in a site file (created for a document or folder when asked), or null.</summary>
        internal abstract XElement WriteTarget(SiteFile p_Site, bool p_Create);

        /// <summary>Gives the object permissions of its own, a copy of its parent's when p_CopyRoleAssignments.</summary>
        public void BreakRoleInheritance(bool p_CopyRoleAssignments, bool p_ClearSubscopes)
        {
            // p_ClearSubscopes is ignored in this stub. In CSOM, true also resets child objects
            // that have permissions of their own, so they inherit from this one again.
            List<XElement> l_inherited = p_CopyRoleAssignments && !HasUniqueRoleAssignments
                ? RoleAssignments.Select(a => new XElement(a.m_Element)).ToList() : new List<XElement>();
            m_Context.Queue(() => StoreWrite.Site(SecuritySite, (s, fresh) =>
            {
                XElement l_target = WriteTarget(s, true);
                if (l_target != null && !l_target.Elements("RoleAssignment").Any())
                    l_target.Add(l_inherited.Select(a => new XElement(a)));
            }));
        }
    }

    public partial class Web
    {
        internal override XElement WriteTarget(SiteFile p_Site, bool p_Create) { return p_Site.Root; }
    }

    public partial class List
    {
        internal override XElement WriteTarget(SiteFile p_Site, bool p_Create) { return p_Site.FindList(Id); }
    }

    public partial class ListItem
    {
        internal override XElement WriteTarget(SiteFile p_Site, bool p_Create)
        {
            XElement l_list = p_Site.FindList(m_List.Id);
            if (l_list == null) return null;
            if (m_Element != null)
            {
                int l_id = Id;
                return l_list.Elements("Item").FirstOrDefault(i => (int?)i.Attribute("Id") == l_id);
            }
            return DocumentElement(l_list, p_Create);
        }
    }

    public partial class RoleAssignmentCollection
    {
        /// <summary>The object whose RoleAssignments this is (its own or, while it inherits, its parent's).</summary>
        internal SecurableObject m_Owner;

        /// <summary>Binds the roles to a user or group on the owner object (merged with what the principal holds there).</summary>
        public RoleAssignment Add(Principal p_Principal, RoleDefinitionBindingCollection p_Bindings)
        {
            if (m_Owner == null) throw new ServerException("The role assignments belong to no object.");
            SecurableObject l_owner = m_Owner;
            List<string> l_roles = p_Bindings.Select(d => d.Name).ToList();
            string l_principal = p_Principal.Id.ToString(CultureInfo.InvariantCulture);
            XElement l_assignment = new XElement("RoleAssignment", new XAttribute("Principal", l_principal), new XAttribute("Roles", string.Join(",", l_roles)));
            m_Context.Queue(() =>
            {
                if (l_roles.Count == 0) throw new ServerException("The role assignment has no role definition.");
                StoreWrite.Site(l_owner.SecuritySite, (s, fresh) =>
                {
                    XElement l_target = l_owner.WriteTarget(s, true);
                    if (l_target == null) return;
                    XElement l_existing = l_target.Elements("RoleAssignment").FirstOrDefault(a => (string)a.Attribute("Principal") == l_principal);
                    if (l_existing == null) { l_target.Add(new XElement(l_assignment)); return; }
                    List<string> l_all = SiteFile.Attr(l_existing, "Roles", "").Split(',').Select(r => r.Trim()).Where(r => r.Length > 0).Union(l_roles).ToList();
                    l_existing.SetAttributeValue("Roles", string.Join(",", l_all));
                });
            });
            return new RoleAssignment(m_Context, l_owner.SecuritySite, l_assignment);
        }
    }

    public partial class RoleDefinitionBindingCollection
    {
        public RoleDefinitionBindingCollection(ClientRuntimeContext p_Context) : base(p_Context, new RoleDefinition[0])
        {
        }

        public void Add(RoleDefinition p_Definition)
        {
            m_Items.Add(p_Definition);
        }
    }

    public partial class RoleDefinitionCollection
    {
        public RoleDefinition GetByType(RoleType p_Type)
        {
            RoleDefinition l_def = m_Items.FirstOrDefault(d => d.RoleTypeKind == p_Type);
            // An unknown type throws here, at the call. In CSOM the call is only queued, and the
            // error comes at ExecuteQuery. GetByName below does the same.
            if (l_def == null) throw new ServerException("Cannot find a role definition of the type " + p_Type + ".");
            return l_def;
        }

        public RoleDefinition GetByName(string p_Name)
        {
            RoleDefinition l_def = m_Items.FirstOrDefault(d => string.Equals(d.Name, p_Name, StringComparison.OrdinalIgnoreCase));
            if (l_def == null) throw new ServerException("Cannot find a role definition named " + p_Name + ".");
            return l_def;
        }

        /// <summary>Adds a permission level to the context's site (which then keeps the standard ones in its file too).</summary>
        public RoleDefinition Add(RoleDefinitionCreationInformation p_Info)
        {
            Web l_web = ((ClientContext)m_Context).Web;
            BasePermissions l_perms = p_Info.BasePermissions ?? new BasePermissions();
            XElement l_def = new XElement("RoleDefinition", new XAttribute("Name", p_Info.Name), new XAttribute("RoleType", RoleType.None.ToString()),
                new XAttribute("Description", p_Info.Description ?? ""), new XAttribute("Permissions", string.Join(" ", l_perms.m_Kinds.Select(k => k.ToString()))));
            m_Context.Queue(() => StoreWrite.Site(l_web.Site, (s, fresh) =>
            {
                List<XElement> l_defs = RoleDefinition.Of(s);
                if (l_defs.Any(d => string.Equals(SiteFile.Attr(d, "Name", ""), p_Info.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    if (fresh) throw new ServerException("The permission level " + p_Info.Name + " already exists.");
                    return;
                }
                if (!s.Root.Elements("RoleDefinition").Any()) s.Root.Add(l_defs.Select(d => new XElement(d)));
                s.Root.Add(fresh ? new XElement(l_def) : l_def);
            }));
            return new RoleDefinition(m_Context, l_def);
        }
    }

    public partial class GroupCollection
    {
        /// <summary>Adds a group to the context's site.</summary>
        public Group Add(GroupCreationInformation p_Info)
        {
            Web l_web = ((ClientContext)m_Context).Web;
            XElement l_group = new XElement("Group", new XAttribute("Title", p_Info.Title));
            m_Context.Queue(() =>
            {
                int l_id = 0;
                StoreWrite.Site(l_web.Site, (s, fresh) =>
                {
                    if (fresh)
                    {
                        if (s.Inherited("Group").Any(g => string.Equals(SiteFile.Attr(g, "Title", ""), p_Info.Title, StringComparison.OrdinalIgnoreCase)))
                            throw new ServerException("The specified name is already in use.");
                        l_id = StoreWrite.NextId(s.Inherited("User").Concat(s.Inherited("Group")));
                    }
                    XElement l_target = fresh ? new XElement(l_group) : l_group;
                    l_target.SetAttributeValue("Id", l_id);
                    s.Root.Add(l_target);
                });
            });
            return new Group(m_Context, l_web.Site, l_group);
        }
    }

    public partial class Group
    {
        internal void SetOwner(Principal p_Owner)
        {
            m_Element.SetAttributeValue("Owner", p_Owner.Id.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>Writes the group's title, owner and members.</summary>
        public void Update()
        {
            XElement l_group = m_Element;
            m_Context.Queue(() => StoreWrite.Site(m_Site, (s, fresh) =>
            {
                int? l_id = (int?)l_group.Attribute("Id");
                XElement l_target = s.Root.Elements("Group").FirstOrDefault(g => (int?)g.Attribute("Id") == l_id);
                if (l_target == null || l_target == l_group) return;
                foreach (string l_name in new[] { "Title", "Owner", "Members" })
                    if (l_group.Attribute(l_name) != null) l_target.SetAttributeValue(l_name, l_group.Attribute(l_name).Value);
            }));
        }
    }

    public partial class UserCollection
    {
        /// <summary>The group whose Users this is.</summary>
        internal Group m_Group;

        /// <summary>Adds a user to the group (written by the group's Update).</summary>
        public User AddUser(User p_User)
        {
            if (m_Group == null) throw new ServerException("Users can only be added to a group.");
            // The member is written only when the group's Update runs. In CSOM, AddUser adds the
            // user to the group by itself at ExecuteQuery.
            List<string> l_members = SiteFile.Attr(m_Group.m_Element, "Members", "").Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            string l_id = p_User.Id.ToString(CultureInfo.InvariantCulture);
            if (!l_members.Contains(l_id)) l_members.Add(l_id);
            m_Group.m_Element.SetAttributeValue("Members", string.Join(" ", l_members));
            m_Items.Add(p_User);
            return p_User;
        }
    }
}
