// Stands in for: Microsoft.SharePoint.Client (CSOM) - lists, libraries, fields, views, list items with their
// values, versions and attachments, read from the site file of the store (Store.cs) and the library folders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    public enum FieldType
    {
        Invalid, Integer, Text, Note, DateTime, Counter, Choice, Lookup, Boolean, Number, Currency, URL, Computed,
        Threading, Guid, MultiChoice, GridChoice, Calculated, File, Attachments, User, Recurrence, CrossProjectLink,
        ModStat, Error, ContentTypeId, PageSeparator, ThreadIndex, WorkflowStatus, AllDayEvent, WorkflowEventType,
        Geolocation, OutcomeChoice, Location, Thumbnail, MaxItems
    }

    public partial class List : SecurableObject
    {
        internal readonly Web m_Web;
        internal readonly XElement m_Element;

        internal List(Web p_Web, XElement p_Element) : base(p_Web.Context)
        {
            m_Web = p_Web;
            m_Element = p_Element;
        }

        internal SiteFile Site { get { return m_Web.Site; } }
        internal string RootFolderUrl { get { return Site.ListFolderUrl(m_Element); } }
        internal override SiteFile SecuritySite { get { return Site; } }
        internal override XElement SecurityElement { get { return m_Element; } }
        internal override SecurableObject SecurityParent { get { return m_Web; } }

        public Guid Id { get { return Site.ListId(m_Element); } }
        public string Title { get { return SiteFile.Attr(m_Element, "Title", ""); } }
        public int BaseTemplate { get { return int.Parse(SiteFile.Attr(m_Element, "Template", "100"), CultureInfo.InvariantCulture); } }
        public string Description { get { return SiteFile.Attr(m_Element, "Description", ""); } }
        public DateTime Created { get { return SiteFile.Date(m_Element, "Created", m_Web.Created); } }
        public bool EnableAttachments { get { return SiteFile.Flag(m_Element, "Attachments", BaseTemplate == (int)ListTemplateType.GenericList); } }
        public bool EnableFolderCreation { get { return SiteFile.Flag(m_Element, "Folders", BaseTemplate != (int)ListTemplateType.GenericList); } }
        public bool EnableMinorVersions { get { return SiteFile.Flag(m_Element, "MinorVersions", false); } set { SetFlag("MinorVersions", value); } }
        public bool EnableVersioning { get { return SiteFile.Flag(m_Element, "Versioning", false); } set { SetFlag("Versioning", value); } }
        public bool ForceCheckout { get { return SiteFile.Flag(m_Element, "ForceCheckout", false); } }
        public bool Hidden { get { return SiteFile.Flag(m_Element, "Hidden", false); } }
        public bool MultipleDataList { get { return false; } }
        public bool NoCrawl { get { return SiteFile.Flag(m_Element, "NoCrawl", false); } }
        public bool OnQuickLaunch { get { return SiteFile.Flag(m_Element, "OnQuickLaunch", true); } }
        /// <summary>
        /// Fixed at 1 here. SharePoint reports the list's setting, which can also be 2.
        /// </summary>
        public int ReadSecurity { get { return 1; } }
        public int WriteSecurity { get { return 1; } }
        public int MajorVersionLimit { get { return int.Parse(SiteFile.Attr(m_Element, "MajorVersionLimit", "500"), CultureInfo.InvariantCulture); } }
        public int MajorWithMinorVersionsLimit { get { return 0; } }
        public string ValidationFormula { get { return SiteFile.Attr(m_Element, "ValidationFormula", ""); } }
        public string ValidationMessage { get { return SiteFile.Attr(m_Element, "ValidationMessage", ""); } }
        public ListDataSource DataSource { get { return null; } }

        public Folder RootFolder { get { return new Folder(m_Context, RootFolderUrl, this); } }
        public int ItemCount { get { return AllItems().Count; } }

        public DateTime LastItemModifiedDate
        {
            get
            {
                List<DateTime> l_dates = AllItems().Select(i => i.Modified).ToList();
                return l_dates.Count == 0 ? Created : l_dates.Max();
            }
        }

        /// <summary>The declared fields, then the ones every list has.</summary>
        public FieldCollection Fields
        {
            get
            {
                List<Field> l_fields = m_Element.Elements("Field").Select(f => new Field(this, f, false)).ToList();
                var l_builtIn = new List<string[]> { new[] { "Title", "Text" }, new[] { "ID", "Counter" }, new[] { "Created", "DateTime" }, new[] { "Modified", "DateTime" },
                    new[] { "Author", "User" }, new[] { "Editor", "User" }, new[] { "GUID", "Guid" } };
                if (BaseTemplate == (int)ListTemplateType.GenericList) l_builtIn.Add(new[] { "Attachments", "Attachments" });
                foreach (string[] l_pair in l_builtIn.Where(p => !l_fields.Any(f => f.InternalName == p[0])))
                    l_fields.Add(new Field(this, new XElement("Field", new XAttribute("Name", l_pair[0]), new XAttribute("Type", l_pair[1])), true));
                return new FieldCollection(m_Context, l_fields);
            }
        }

        public View DefaultView { get { return new View(this); } }

        /// <summary>
        /// The query is ignored: every item is returned whatever the ViewXml says. CSOM filters,
        /// sorts and limits by it.
        /// </summary>
        public ListItemCollection GetItems(CamlQuery p_Query)
        {
            return new ListItemCollection(m_Context, AllItems());
        }

        public ListItem GetItemByUniqueId(Guid p_UniqueId)
        {
            ListItem l_item = AllItems().FirstOrDefault(i => i.UniqueId == p_UniqueId);
            if (l_item == null) throw new ServerException("Item does not exist. It may have been deleted by another user.");
            return l_item;
        }

        /// <summary>A list's items; a library's documents and folders, all levels.</summary>
        internal List<ListItem> AllItems()
        {
            if (BaseTemplate == (int)ListTemplateType.GenericList)
                return m_Element.Elements("Item").Select(i => new ListItem(this, i, null, false)).ToList();
            List<ListItem> l_items = new List<ListItem>();
            AddFolderItems(RootFolder, l_items);
            return l_items;
        }

        private void AddFolderItems(Folder p_Folder, List<ListItem> p_Items)
        {
            foreach (File l_file in p_Folder.Files) p_Items.Add(new ListItem(this, null, l_file.ServerRelativeUrl, false));
            foreach (Folder l_sub in p_Folder.Folders)
            {
                p_Items.Add(new ListItem(this, null, l_sub.ServerRelativeUrl, true));
                AddFolderItems(l_sub, p_Items);
            }
        }

        /// <summary>A value as the regional settings show a date and time.</summary>
        internal string FormatDate(DateTime p_Date)
        {
            RegionalSettings l_regional = m_Web.RegionalSettings;
            string l_sep = l_regional.DateSeparator;
            string l_date = l_regional.DateFormat == 1 ? "d" + l_sep + "M" + l_sep + "yyyy" : l_regional.DateFormat == 2 ? "yyyy" + l_sep + "M" + l_sep + "d" : "M" + l_sep + "d" + l_sep + "yyyy";
            return p_Date.ToString(l_date + " HH:mm", CultureInfo.InvariantCulture);
        }
    }

    public partial class ListCollection : ClientObjectCollection<List>
    {
        internal ListCollection(ClientRuntimeContext p_Context, IEnumerable<List> p_Lists) : base(p_Context, p_Lists) { }

        public List GetById(Guid p_Id)
        {
            List l_list = m_Items.FirstOrDefault(l => l.Id == p_Id);
            if (l_list == null) throw new ServerException("List does not exist.");
            return l_list;
        }
    }

    public partial class ListDataSource : ClientObject
    {
        public Dictionary<string, string> Properties { get; internal set; }
    }

    public partial class View : ClientObject
    {
        internal readonly List m_List;

        internal View(List p_List) : base(p_List.Context) { m_List = p_List; }

        /// <summary>
        /// Always &lt;root folder&gt;/AllItems.aspx. SharePoint puts a library's default view under
        /// its Forms folder.
        /// </summary>
        public string ServerRelativeUrl { get { return m_List.RootFolderUrl + "/AllItems.aspx"; } }

        /// <summary>The declared fields whose View attribute is not false.</summary>
        public ViewFieldCollection ViewFields
        {
            get { return new ViewFieldCollection(m_Context, m_List.Fields.Where(f => !f.m_BuiltIn && SiteFile.Flag(f.m_Element, "View", true)).Select(f => f.InternalName)); }
        }
    }

    public partial class ViewFieldCollection : ClientObjectCollection<string>
    {
        internal ViewFieldCollection(ClientRuntimeContext p_Context, IEnumerable<string> p_Names) : base(p_Context, p_Names) { }
    }

    public partial class Field : ClientObject
    {
        internal readonly List m_List;
        internal readonly XElement m_Element;
        internal readonly bool m_BuiltIn;

        internal Field(List p_List, XElement p_Element, bool p_BuiltIn) : base(p_List.Context)
        {
            m_List = p_List;
            m_Element = p_Element;
            m_BuiltIn = p_BuiltIn;
        }

        private string FieldAttr(string p_Name, string p_Default) { return SiteFile.Attr(m_Element, p_Name, p_Default); }
        private bool FieldFlag(string p_Name, bool p_Default) { return SiteFile.Flag(m_Element, p_Name, p_Default); }

        public string InternalName { get { return FieldAttr("Name", ""); } }
        public string EntityPropertyName { get { return InternalName; } }
        public string StaticName { get { return InternalName; } }
        public string Title { get { return FieldAttr("Title", InternalName); } }
        public FieldType FieldTypeKind { get { return (FieldType)Enum.Parse(typeof(FieldType), FieldAttr("Type", "Text")); } }
        public string TypeAsString { get { return FieldTypeKind.ToString(); } }
        /// <summary>
        /// Derived from the list id and the name. A real field has its own GUID, which is the same
        /// in every list that uses it.
        /// </summary>
        public Guid Id { get { return SPStore.IdOf("field:" + m_List.Id + "/" + InternalName); } }
        public bool AutoIndexed { get { return false; } }
        public bool CanBeDeleted { get { return !m_BuiltIn; } }
        public Guid ClientSideComponentId { get { return Guid.Empty; } }
        public string ClientSideComponentProperties { get { return null; } }
        public string CustomFormatter { get { return null; } }
        public string DefaultFormula { get { return null; } }
        public string DefaultValue { get { return FieldAttr("Default", null); } }
        public string Description { get { return FieldAttr("Description", ""); } }
        public string Direction { get { return "none"; } }
        public bool EnforceUniqueValues { get { return false; } }
        public bool Filterable { get { return true; } }
        public bool FromBaseType { get { return m_BuiltIn; } }
        public string Group { get { return m_BuiltIn ? "_Hidden" : "Custom Columns"; } }
        public bool Hidden { get { return FieldFlag("Hidden", false); } }
        public bool Indexed { get { return false; } }
        public bool PinnedToFiltersPane { get { return false; } }
        public bool ReadOnlyField { get { return m_BuiltIn && InternalName != "Title"; } }
        public bool Required { get { return FieldFlag("Required", InternalName == "Title"); } }
        public string Scope { get { return m_List.RootFolderUrl; } }
        public bool Sealed { get { return m_BuiltIn; } }
        public string ValidationFormula { get { return null; } }
        /// <summary>
        /// Only the type, display, internal and static names are written. SharePoint's schema also
        /// carries the ID and other attributes.
        /// </summary>
        public string SchemaXml
        {
            get { return new XElement("Field", new XAttribute("Type", FieldTypeKind), new XAttribute("DisplayName", Title), new XAttribute("Name", InternalName), new XAttribute("StaticName", InternalName)).ToString(); }
        }
    }

    public partial class FieldCollection : ClientObjectCollection<Field>
    {
        internal FieldCollection(ClientRuntimeContext p_Context, IEnumerable<Field> p_Fields) : base(p_Context, p_Fields) { }
    }

    public partial class CamlQuery
    {
        public string ViewXml { get; set; }
        public static CamlQuery CreateAllItemsQuery() { return new CamlQuery { ViewXml = "<View Scope=\"RecursiveAll\"></View>" }; }
    }

    public partial class ContentType : ClientObject
    {
        internal ContentType(ClientRuntimeContext p_Context, string p_Name) : base(p_Context) { Name = p_Name; }
        public string Name { get; private set; }
    }

    public partial class FieldStringValues : ClientObject
    {
        internal FieldStringValues(ClientRuntimeContext p_Context, Dictionary<string, string> p_Values) : base(p_Context) { FieldValues = p_Values; }
        public Dictionary<string, string> FieldValues { get; private set; }
    }

    /// <summary>A list item: an Item element of a list, or a document or folder of a library.</summary>
    public partial class ListItem : SecurableObject
    {
        internal readonly List m_List;
        internal readonly XElement m_Element;
        internal readonly string m_Rel;
        internal readonly bool m_IsFolder;

        internal ListItem(List p_List, XElement p_Element, string p_ServerRelativeUrl, bool p_IsFolder) : base(p_List.Context)
        {
            m_List = p_List;
            m_Element = p_Element;
            m_Rel = p_ServerRelativeUrl;
            m_IsFolder = p_IsFolder;
        }

        internal override SiteFile SecuritySite { get { return m_List.Site; } }
        internal override XElement SecurityElement { get { return m_Element ?? DocumentSecurity(); } }
        internal override SecurableObject SecurityParent { get { return m_List; } }

        public List ParentList { get { return m_List; } }
        public int Id
        {
            // A document's or folder's id is a hash of its URL, kept positive, not a number the
            // list hands out in order. Moving the file changes its id.
            get { return m_Element != null ? int.Parse(m_Element.Attribute("Id").Value, CultureInfo.InvariantCulture) : BitConverter.ToInt32(SPStore.IdOf(m_Rel).ToByteArray(), 0) & 0x7fffffff; }
        }
        internal Guid UniqueId { get { return m_Element != null ? SPStore.IdOf("item:" + m_List.Id + "/" + Id) : SPStore.IdOf(m_Rel); } }
        internal DateTime Modified
        {
            get
            {
                if (m_Element != null) return SiteFile.Date(m_Element, "Modified", SiteFile.Date(m_Element, "Created", m_List.Created));
                return m_IsFolder ? Directory.GetLastWriteTimeUtc(SPStore.LocalPath(m_Rel)) : System.IO.File.GetLastWriteTimeUtc(SPStore.LocalPath(m_Rel));
            }
        }
        internal DateTime Created
        {
            get { return m_Element != null ? SiteFile.Date(m_Element, "Created", Modified) : m_IsFolder ? Modified : File.TimeCreated; }
        }

        public string DisplayName
        {
            get { return m_Element != null ? Raw("Title", m_Element) ?? Id.ToString(CultureInfo.InvariantCulture) : m_Rel.Substring(m_Rel.LastIndexOf('/') + 1); }
        }
        public ContentType ContentType { get { return new ContentType(m_Context, m_Element != null ? "Item" : m_IsFolder ? "Folder" : "Document"); } }
        public Folder Folder { get { return m_IsFolder ? new Folder(m_Context, m_Rel, m_List) : null; } }
        public File File { get { return m_Element == null && !m_IsFolder ? new File(m_Context, m_Rel, m_List) : null; } }

        public object this[string p_FieldName]
        {
            get { object l_value; return FieldValues.TryGetValue(p_FieldName, out l_value) ? l_value : null; }
            set { SetFieldValue(p_FieldName, value); }
        }

        /// <summary>The values as stored (text; dates as ISO text).</summary>
        public Dictionary<string, object> FieldValues
        {
            get { return Values(m_Element).ToDictionary(p => p.Key, p => (object)p.Value); }
        }

        public FieldStringValues FieldValuesAsText
        {
            get { return new FieldStringValues(m_Context, ShownValues(m_Element, false)); }
        }

        public FieldStringValues FieldValuesAsHtml
        {
            get { return new FieldStringValues(m_Context, ShownValues(m_Element, true)); }
        }

        public AttachmentCollection AttachmentFiles
        {
            get
            {
                string l_rel = m_List.RootFolderUrl + "/Attachments/" + Id.ToString(CultureInfo.InvariantCulture);
                string l_dir = SPStore.LocalPath(l_rel);
                IEnumerable<string> l_files = m_Element != null && Directory.Exists(l_dir) ? Directory.GetFiles(l_dir).OrderBy(f => f, StringComparer.Ordinal) : Enumerable.Empty<string>();
                return new AttachmentCollection(m_Context, l_files.Select(f => new Attachment(m_Context, l_rel + "/" + Path.GetFileName(f)))) { m_Item = this };
            }
        }

        /// <summary>The older versions (Version elements), then the current one.</summary>
        public ListItemVersionCollection Versions
        {
            get
            {
                List<ListItemVersion> l_versions = new List<ListItemVersion>();
                if (m_Element != null)
                {
                    foreach (XElement l_version in m_Element.Elements("Version"))
                        l_versions.Add(new ListItemVersion(this, l_version, SiteFile.Attr(l_version, "Label", "1.0"), false));
                    l_versions.Add(new ListItemVersion(this, m_Element, (l_versions.Count + 1).ToString(CultureInfo.InvariantCulture) + ".0", true));
                }
                return new ListItemVersionCollection(m_Context, l_versions);
            }
        }

        private static string Raw(string p_Field, XElement p_Values)
        {
            XElement l_value = p_Values.Elements("Value").FirstOrDefault(v => (string)v.Attribute("Field") == p_Field);
            return l_value == null ? null : l_value.Value;
        }

        /// <summary>The stored values of an item (or version) element, with the values every item has.</summary>
        internal Dictionary<string, string> Values(XElement p_Values)
        {
            Dictionary<string, string> l_values = new Dictionary<string, string>();
            if (p_Values != null)
                foreach (XElement l_value in p_Values.Elements("Value")) l_values[(string)l_value.Attribute("Field")] = l_value.Value;
            else
            {
                l_values["FileLeafRef"] = m_Rel.Substring(m_Rel.LastIndexOf('/') + 1);
                l_values["FileRef"] = m_Rel;
                l_values["FileDirRef"] = m_Rel.Substring(0, m_Rel.LastIndexOf('/'));
                l_values["Title"] = "";
            }
            l_values["ID"] = Id.ToString(CultureInfo.InvariantCulture);
            l_values["GUID"] = UniqueId.ToString();
            DateTime l_modified = p_Values != null && p_Values != m_Element ? SiteFile.Date(p_Values, "Modified", Modified) : Modified;
            l_values["Created"] = Created.ToString("s", CultureInfo.InvariantCulture);
            l_values["Modified"] = l_modified.ToString("s", CultureInfo.InvariantCulture);
            string l_author = SiteFile.Attr(m_Element, "Author", null);
            if (l_author == null) { User l_owner = File.Owner(m_Context, m_List.Site); l_author = l_owner == null ? "" : l_owner.Id.ToString(CultureInfo.InvariantCulture); }
            l_values["Author"] = l_author;
            l_values["Editor"] = SiteFile.Attr(p_Values, "Editor", l_author);
            if (m_List.BaseTemplate == (int)ListTemplateType.GenericList) l_values["Attachments"] = AttachmentFiles.Count > 0 ? "1" : "0";
            return l_values;
        }

        /// <summary>The values as SharePoint shows them, as text or as HTML, by field type.</summary>
        internal Dictionary<string, string> ShownValues(XElement p_Values, bool p_Html)
        {
            Dictionary<string, string> l_raw = Values(p_Values);
            Dictionary<string, string> l_shown = new Dictionary<string, string>();
            foreach (Field l_field in m_List.Fields)
            {
                string l_value;
                if (!l_raw.TryGetValue(l_field.InternalName, out l_value)) continue;
                l_shown[l_field.InternalName] = Show(l_field.FieldTypeKind, l_value, p_Html);
            }
            foreach (var l_pair in l_raw.Where(p => !l_shown.ContainsKey(p.Key))) l_shown[l_pair.Key] = p_Html ? WebUtility.HtmlEncode(l_pair.Value) : l_pair.Value;
            return l_shown;
        }

        private string Show(FieldType p_Type, string p_Value, bool p_Html)
        {
            switch (p_Type)
            {
                case FieldType.DateTime:
                    return string.IsNullOrEmpty(p_Value) ? "" : m_List.FormatDate(DateTime.Parse(p_Value, CultureInfo.InvariantCulture));
                case FieldType.Boolean:
                case FieldType.AllDayEvent:
                case FieldType.Attachments:
                    return p_Value == "1" || string.Equals(p_Value, "true", StringComparison.OrdinalIgnoreCase) ? "Yes" : "No";
                case FieldType.Note:
                    return p_Html ? p_Value : WebUtility.HtmlDecode(Regex.Replace(p_Value, "<[^>]*>", ""));
                case FieldType.User:
                    XElement l_user = null;
                    int l_id;
                    l_user = int.TryParse(p_Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out l_id) ? m_List.Site.FindPrincipal(l_id) : m_List.Site.FindUser(p_Value);
                    if (l_user == null) return p_Html ? WebUtility.HtmlEncode(p_Value) : p_Value;
                    string l_title = SiteFile.Attr(l_user, "Title", SiteFile.Attr(l_user, "Login", ""));
                    if (!p_Html) return l_title;
                    return "<span class=\"ms-imnSpan\"><img sip='" + WebUtility.HtmlEncode(SiteFile.Attr(l_user, "Email", "")) + "' src=\"/_layouts/15/images/spimn.png\" alt=\"\" />"
                        + WebUtility.HtmlEncode(l_title) + "</span>";
                default:
                    return p_Html ? WebUtility.HtmlEncode(p_Value) : p_Value;
            }
        }
    }

    public partial class ListItemCollection : ClientObjectCollection<ListItem>
    {
        internal ListItemCollection(ClientRuntimeContext p_Context, IEnumerable<ListItem> p_Items) : base(p_Context, p_Items) { }
    }

    /// <summary>A version of a list item: a Version element, or the item itself for the current one.</summary>
    public partial class ListItemVersion : ClientObject
    {
        internal readonly ListItem m_Item;
        internal readonly XElement m_Values;

        internal ListItemVersion(ListItem p_Item, XElement p_Values, string p_Label, bool p_IsCurrent) : base(p_Item.Context)
        {
            m_Item = p_Item;
            m_Values = p_Values;
            VersionLabel = p_Label;
            IsCurrentVersion = p_IsCurrent;
        }

        public string VersionLabel { get; private set; }
        public int VersionId { get { return SPStore.ParseLabel(VersionLabel); } }
        public bool IsCurrentVersion { get; private set; }
        public DateTime Created { get { return SiteFile.Date(m_Values, "Modified", m_Item.Modified); } }
        /// <summary>
        /// These are the shown text values, not the typed values CSOM gives for a version.
        /// </summary>
        public Dictionary<string, object> FieldValues
        {
            get { return m_Item.ShownValues(m_Values, false).ToDictionary(p => p.Key, p => (object)p.Value); }
        }
    }

    public partial class ListItemVersionCollection : ClientObjectCollection<ListItemVersion>
    {
        internal ListItemVersionCollection(ClientRuntimeContext p_Context, IEnumerable<ListItemVersion> p_Versions) : base(p_Context, p_Versions) { }
    }

    public partial class Attachment : ClientObject
    {
        internal Attachment(ClientRuntimeContext p_Context, string p_ServerRelativeUrl) : base(p_Context) { ServerRelativeUrl = p_ServerRelativeUrl; }

        public string ServerRelativeUrl { get; private set; }
        public string FileName { get { return ServerRelativeUrl.Substring(ServerRelativeUrl.LastIndexOf('/') + 1); } }
    }

    public partial class AttachmentCollection : ClientObjectCollection<Attachment>
    {
        internal AttachmentCollection(ClientRuntimeContext p_Context, IEnumerable<Attachment> p_Attachments) : base(p_Context, p_Attachments) { }
    }
}
