// Stands in for: Microsoft.SharePoint.Client (CSOM) - a site (Web), its sub-sites and regional settings,
// read from the site file of the store (Store.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    public partial class Web : SecurableObject
    {
        internal readonly string m_Rel;

        internal Web(ClientRuntimeContext p_Context, string p_ServerRelativeUrl) : base(p_Context)
        {
            m_Rel = p_ServerRelativeUrl;
        }

        /// <summary>
        /// Every property here is computed from the store as soon as it is read, with no Load or
        /// ExecuteQuery, unlike CSOM, where reading a property that was not loaded and fetched
        /// throws PropertyOrFieldNotInitializedException.
        /// </summary>
        internal SiteFile Site { get { return m_Context.Site(m_Rel); } }
        internal XElement Element { get { return Site.Root; } }

        internal override SiteFile SecuritySite { get { return Site; } }
        internal override XElement SecurityElement { get { return Element; } }
        internal override SecurableObject SecurityParent
        {
            get { SiteFile l_parent = Site.Parent; return l_parent == null ? null : new Web(m_Context, l_parent.ServerRelativeUrl); }
        }

        public string ServerRelativeUrl { get { return m_Rel; } }
        public string Url { get { return m_Context.Authority + (m_Rel == "/" ? "" : m_Rel); } }
        public Guid Id
        {
            get { string l_id = SiteFile.Attr(Element, "Id", null); return l_id == null ? SPStore.IdOf("web:" + m_Rel) : new Guid(l_id); }
        }
        public string Title { get { return SiteFile.Attr(Element, "Title", Path.GetFileName(m_Rel)); } }
        public string Description { get { return SiteFile.Attr(Element, "Description", ""); } }
        public string WebTemplate { get { return SiteFile.Attr(Element, "WebTemplate", "STS"); } }
        public uint Language { get { return uint.Parse(SiteFile.Attr(Element, "Language", "1033"), CultureInfo.InvariantCulture); } }
        public DateTime Created { get { return SiteFile.Date(Element, "Created", System.IO.File.GetLastWriteTimeUtc(Site.XmlPath)); } }

        public ListCollection Lists
        {
            get { return new ListCollection(m_Context, Element.Elements("List").Select(l => new List(this, l))); }
        }

        public WebCollection Webs
        {
            get
            {
                string l_base = m_Rel == "/" ? "" : m_Rel;
                return new WebCollection(m_Context, Element.Elements("Web")
                    .Select(w => l_base + "/" + SiteFile.Attr(w, "Name", ""))
                    .Where(rel => SPStore.LoadSite(rel) != null)
                    .Select(rel => new Web(m_Context, rel)));
            }
        }

        /// <summary>The site columns: none in the store.</summary>
        public FieldCollection Fields { get { return new FieldCollection(m_Context, new Field[0]); } }

        public RegionalSettings RegionalSettings { get { return new RegionalSettings(m_Context, Element.Element("RegionalSettings")); } }
        public GroupCollection SiteGroups { get { return new GroupCollection(m_Context, Site); } }
        public UserCollection SiteUsers { get { return new UserCollection(m_Context, Site, Site.Inherited("User")); } }
        public RoleDefinitionCollection RoleDefinitions { get { return new RoleDefinitionCollection(m_Context, RoleDefinition.Of(Site)); } }

        /// <summary>Whether the signed-in user holds every permission asked for on this site (directly or through a group).</summary>
        public ClientResult<bool> DoesUserHavePermissions(BasePermissions p_Permissions)
        {
            XElement l_user = Site.FindUser(m_Context.UserLogin);
            BasePermissions l_held = new BasePermissions();
            if (l_user != null)
            {
                int l_userId = int.Parse(l_user.Attribute("Id").Value, CultureInfo.InvariantCulture);
                foreach (RoleAssignment l_assignment in RoleAssignments)
                {
                    Principal l_member = l_assignment.Member;
                    bool l_applies = l_member != null && (l_member.Id == l_userId || (l_member is Group && ((Group)l_member).Users.Any(u => u.Id == l_userId)));
                    if (!l_applies) continue;
                    foreach (RoleDefinition l_def in l_assignment.RoleDefinitionBindings)
                        foreach (PermissionKind l_kind in l_def.BasePermissions.m_Kinds) l_held.Set(l_kind);
                }
            }
            // The result holds its value as soon as this returns, whereas in CSOM a ClientResult's
            // Value is filled only after ExecuteQuery runs the request.
            return new ClientResult<bool>(p_Permissions.m_Kinds.All(l_held.Has));
        }

        public File GetFileByServerRelativeUrl(string p_ServerRelativeUrl)
        {
            return new File(m_Context, SPStore.ServerRelative(p_ServerRelativeUrl), null);
        }

        /// <summary>The folder of an id in one of this site's lists (a list's root folder included).</summary>
        public Folder GetFolderById(Guid p_Id)
        {
            foreach (List l_list in Lists)
            {
                Folder l_found = FindFolder(l_list.RootFolder, p_Id);
                if (l_found != null) return l_found;
            }
            // The error is thrown at the call itself, whereas CSOM queues the request and raises
            // ServerException only when ExecuteQuery runs.
            throw new ServerException("File Not Found.");
        }

        private static Folder FindFolder(Folder p_Folder, Guid p_Id)
        {
            if (p_Folder.UniqueId == p_Id) return p_Folder;
            foreach (Folder l_sub in p_Folder.Folders)
            {
                Folder l_found = FindFolder(l_sub, p_Id);
                if (l_found != null) return l_found;
            }
            return null;
        }
    }

    public partial class WebCollection : ClientObjectCollection<Web>
    {
        internal WebCollection(ClientRuntimeContext p_Context, IEnumerable<Web> p_Webs) : base(p_Context, p_Webs) { }
    }

    public partial class RegionalSettings : ClientObject
    {
        internal XElement m_Element;

        internal RegionalSettings(ClientRuntimeContext p_Context, XElement p_Element) : base(p_Context) { m_Element = p_Element; }

        /// <summary>0 = month/day/year, 1 = day/month/year, 2 = year/month/day.</summary>
        public short DateFormat { get { return short.Parse(SiteFile.Attr(m_Element, "DateFormat", "0"), CultureInfo.InvariantCulture); } }
        public string DateSeparator { get { return SiteFile.Attr(m_Element, "DateSeparator", "/"); } }
        public TimeZone TimeZone { get { return new TimeZone(m_Context, m_Element); } }
    }

    public partial class TimeZone : ClientObject
    {
        internal XElement m_Element;

        internal TimeZone(ClientRuntimeContext p_Context, XElement p_Element) : base(p_Context) { m_Element = p_Element; }

        public int Id { get { return int.Parse(SiteFile.Attr(m_Element, "TimeZoneId", "2"), CultureInfo.InvariantCulture); } }
        public string Description { get { return SiteFile.Attr(m_Element, "TimeZone", "(UTC) Coordinated Universal Time"); } }

        /// <summary>Bias as Windows gives it: minutes UTC - local ("(UTC+01:00) ..." gives -60) unless the store says otherwise.</summary>
        public TimeZoneInformation Information
        {
            get
            {
                string l_bias = SiteFile.Attr(m_Element, "Bias", null);
                if (l_bias == null)
                {
                    Match l_match = Regex.Match(Description, @"UTC([+-])(\d\d):(\d\d)");
                    int l_minutes = l_match.Success ? int.Parse(l_match.Groups[2].Value) * 60 + int.Parse(l_match.Groups[3].Value) : 0;
                    return new TimeZoneInformation { Bias = l_match.Success && l_match.Groups[1].Value == "+" ? -l_minutes : l_minutes };
                }
                return new TimeZoneInformation { Bias = int.Parse(l_bias, CultureInfo.InvariantCulture) };
            }
        }
    }

    public partial class TimeZoneInformation
    {
        public int Bias { get; internal set; }
    }
}
