// Stands in for: Microsoft.SharePoint.Client (CSOM) - what the writer (SPWriter) writes of lists: new lists and libraries,
// fields, list items with their values (an older version kept per update when the list keeps versions) and their
// attachments, all written to the store (Store.cs) at ExecuteQuery.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    public class ListItemCreationInformation
    {
        public string LeafName { get; set; }
        public string FolderUrl { get; set; }
    }

    public class AttachmentCreationInformation
    {
        public string FileName { get; set; }
        public Stream ContentStream { get; set; }
    }

    public partial class ListCollection
    {
        internal const string TitleTaken = "A list, survey, discussion board, or document library with the specified title already exists in this Web site.  Please choose another title.";

        public List GetByTitle(string p_Title)
        {
            List l_list = m_Items.FirstOrDefault(l => string.Equals(l.Title, p_Title, StringComparison.OrdinalIgnoreCase));
            // This throws at the call, where CSOM fails only at ExecuteQuery. GetItemById does the
            // same.
            if (l_list == null) throw new ServerException("List '" + p_Title + "' does not exist.");
            return l_list;
        }

        /// <summary>A new list (Template 100) or library in the context's site, with its folder; a taken title fails.</summary>
        public List Add(ListCreationInformation p_Info)
        {
            Web l_web = ((ClientContext)m_Context).Web;
            // The Url of the creation information is ignored here, while CSOM uses it for the
            // list's folder.
            XElement l_element = new XElement("List", new XAttribute("Id", Guid.NewGuid()), new XAttribute("Title", p_Info.Title),
                new XAttribute("Template", p_Info.TemplateType.ToString(CultureInfo.InvariantCulture)));
            if (!string.IsNullOrEmpty(p_Info.Description)) l_element.SetAttributeValue("Description", p_Info.Description);
            List l_list = new List(l_web, l_element);
            m_Context.Queue(() =>
            {
                StoreWrite.Site(l_web.Site, (s, fresh) =>
                {
                    if (!fresh) { if (s.FindList(l_list.Id) == null) s.Root.Add(l_element); return; }
                    if (s.Root.Elements("List").Any(l => string.Equals((string)l.Attribute("Title"), p_Info.Title, StringComparison.OrdinalIgnoreCase)))
                        throw new ServerException(TitleTaken);
                    s.Root.Add(new XElement(l_element));
                });
                Directory.CreateDirectory(SPStore.LocalPath(l_list.RootFolderUrl));
            });
            return l_list;
        }
    }

    public partial class List
    {
        /// <summary>The list as its schema (the attributes of its element).</summary>
        public string SchemaXml { get { return new XElement(m_Element.Name, m_Element.Attributes()).ToString(); } }

        internal void SetFlag(string p_Name, bool p_Value)
        {
            m_Element.SetAttributeValue(p_Name, p_Value ? "true" : "false");
        }

        /// <summary>Writes the list's settings (title, versioning) to the store.</summary>
        public void Update()
        {
            m_Context.Queue(() => StoreWrite.Site(Site, (s, fresh) =>
            {
                XElement l_list = s.FindList(Id);
                if (l_list == null || l_list == m_Element) return;
                // Only these four settings are written. CSOM sends every property set on the list.
                foreach (string l_name in new[] { "Title", "Description", "Versioning", "MinorVersions" })
                    if (m_Element.Attribute(l_name) != null) l_list.SetAttributeValue(l_name, m_Element.Attribute(l_name).Value);
            }));
        }

        public ListItem GetItemById(string p_Id)
        {
            return GetItemById(int.Parse(p_Id, CultureInfo.InvariantCulture));
        }

        public ListItem GetItemById(int p_Id)
        {
            XElement l_item = m_Element.Elements("Item").FirstOrDefault(i => (int?)i.Attribute("Id") == p_Id);
            if (l_item == null) throw new ServerException("Item does not exist. It may have been deleted by another user.");
            return new ListItem(this, l_item, null, false);
        }

        /// <summary>A new item; it is written with its values by Update and ExecuteQuery.</summary>
        public ListItem AddItem(ListItemCreationInformation p_Info)
        {
            // LeafName and FolderUrl are ignored, so no folder is kept for the item. CSOM creates
            // it in FolderUrl.
            ListItem l_item = new ListItem(this, new XElement("Item"), null, false);
            l_item.m_IsNew = true;
            return l_item;
        }
    }

    public partial class FieldCollection
    {
        /// <summary>
        /// Adds a field to the list of this collection from its schema (Name or StaticName, DisplayName, Type);
        /// a type SharePoint does not know is taken as Text.
        /// </summary>
        public Field AddFieldAsXml(string p_SchemaXml, bool p_AddToDefaultView, AddFieldOptions p_Options)
        {
            List l_list = m_Items.Count == 0 ? null : m_Items[0].m_List;
            if (l_list == null) throw new ServerException("Fields can only be added to a list.");
            XElement l_schema = XElement.Parse(p_SchemaXml);
            string l_name = (string)l_schema.Attribute("Name") ?? (string)l_schema.Attribute("StaticName") ?? (string)l_schema.Attribute("DisplayName");
            FieldType l_type;
            // p_Options is ignored here. CSOM applies the AddFieldOptions flags, such as adding
            // the field to the default content type.
            if (!Enum.TryParse((string)l_schema.Attribute("Type") ?? "Text", out l_type) || l_type == FieldType.Invalid) l_type = FieldType.Text;
            XElement l_field = new XElement("Field", new XAttribute("Name", l_name), new XAttribute("Type", l_type.ToString()),
                new XAttribute("Title", (string)l_schema.Attribute("DisplayName") ?? l_name));
            if (!p_AddToDefaultView) l_field.SetAttributeValue("View", "false");
            m_Context.Queue(() => StoreWrite.Site(l_list.Site, (s, fresh) =>
            {
                XElement l_target = s.FindList(l_list.Id);
                if (l_target == null) return;
                if (l_target.Elements("Field").Any(f => (string)f.Attribute("Name") == l_name))
                {
                    if (fresh) throw new ServerException("A duplicate field name \"" + l_name + "\" was found.");
                    return;
                }
                l_target.Add(fresh ? new XElement(l_field) : l_field);
            }));
            return new Field(l_list, l_field, false);
        }
    }

    public partial class ListItem
    {
        internal bool m_IsNew;
        internal readonly Dictionary<string, object> m_Changes = new Dictionary<string, object>();

        /// <summary>Sets a value for the next Update.</summary>
        internal void SetFieldValue(string p_FieldName, object p_Value)
        {
            m_Changes[p_FieldName] = p_Value;
        }

        /// <summary>A value as the store keeps it: dates ISO, yes/no as 1/0, numbers invariant.</summary>
        internal static string StoreText(object p_Value)
        {
            if (p_Value is DateTime) return ((DateTime)p_Value).ToString("s", CultureInfo.InvariantCulture);
            if (p_Value is bool) return (bool)p_Value ? "1" : "0";
            if (p_Value is IFormattable) return ((IFormattable)p_Value).ToString(null, CultureInfo.InvariantCulture);
            return p_Value.ToString();
        }

        /// <summary>
        /// Writes the item's new values: a new item gets the next id; an existing one in a list that keeps versions
        /// first keeps its values as an older version. A value of a field the list lacks fails as on the server.
        /// (Documents and folders keep no values in the store.)
        /// </summary>
        public void Update()
        {
            if (m_Element == null) return;
            Dictionary<string, object> l_changes = new Dictionary<string, object>(m_Changes);
            m_Changes.Clear();
            bool l_isNew = m_IsNew;
            m_IsNew = false;
            m_Context.Queue(() =>
            {
                List<string> l_fields = m_List.Fields.Select(f => f.InternalName).ToList();
                string l_missing = l_changes.Keys.FirstOrDefault(k => !l_fields.Contains(k));
                if (l_missing != null) throw new ServerException("Column '" + l_missing + "' does not exist. It may have been deleted by another user.");
                int l_id = l_isNew ? 0 : Id;
                string l_now = DateTime.Now.ToString("s", CultureInfo.InvariantCulture);
                StoreWrite.Site(m_List.Site, (s, fresh) =>
                {
                    XElement l_list = s.FindList(m_List.Id);
                    if (l_list == null) return;
                    XElement l_target;
                    if (l_isNew)
                    {
                        if (fresh) l_id = StoreWrite.NextId(l_list.Elements("Item"));
                        l_target = fresh ? new XElement("Item") : m_Element;
                        l_target.SetAttributeValue("Id", l_id);
                        l_target.SetAttributeValue("Created", l_now);
                        l_list.Add(l_target);
                    }
                    else
                    {
                        l_target = l_list.Elements("Item").FirstOrDefault(i => (int?)i.Attribute("Id") == l_id);
                        if (l_target == null) return;
                        if (SiteFile.Flag(l_list, "Versioning", false))
                        {
                            int l_count = l_target.Elements("Version").Count();
                            XElement l_version = new XElement("Version", new XAttribute("Label", (l_count + 1).ToString(CultureInfo.InvariantCulture) + ".0"),
                                new XAttribute("Modified", SiteFile.Attr(l_target, "Modified", SiteFile.Attr(l_target, "Created", l_now))),
                                l_target.Elements("Value").Select(v => new XElement(v)));
                            if (l_count == 0) l_target.AddFirst(l_version); else l_target.Elements("Version").Last().AddAfterSelf(l_version);
                        }
                    }
                    foreach (KeyValuePair<string, object> l_change in l_changes)
                    {
                        l_target.Elements("Value").Where(v => (string)v.Attribute("Field") == l_change.Key).Remove();
                        if (l_change.Value != null)
                            l_target.Add(new XElement("Value", new XAttribute("Field", l_change.Key), StoreText(l_change.Value)));
                    }
                    l_target.SetAttributeValue("Modified", l_now);
                });
                m_Element.SetAttributeValue("Id", l_id);
            });
        }

        /// <summary>The element holding a document's or folder's own permissions (Document Path="..." in its list), or null.</summary>
        internal XElement DocumentSecurity()
        {
            if (m_Rel == null) return null;
            return DocumentElement(m_List.m_Element, false);
        }

        /// <summary>A document's or folder's element in a list element: the list itself for the root folder.</summary>
        internal XElement DocumentElement(XElement p_List, bool p_Create)
        {
            string l_root = m_List.RootFolderUrl;
            if (string.Equals(m_Rel, l_root, StringComparison.OrdinalIgnoreCase)) return p_List;
            string l_path = m_Rel.Substring(l_root.Length + 1);
            XElement l_doc = p_List.Elements("Document").FirstOrDefault(d => (string)d.Attribute("Path") == l_path);
            if (l_doc == null && p_Create)
            {
                l_doc = new XElement("Document", new XAttribute("Path", l_path));
                p_List.Add(l_doc);
            }
            return l_doc;
        }
    }

    public partial class AttachmentCollection
    {
        internal ListItem m_Item;

        /// <summary>Adds an attachment to the item: Lists/&lt;list&gt;/Attachments/&lt;item id&gt;/&lt;file name&gt;.</summary>
        public Attachment Add(AttachmentCreationInformation p_Info)
        {
            if (m_Item == null || m_Item.m_Element == null) throw new ServerException("Attachments can only be added to list items.");
            byte[] l_data = ReadAll(p_Info.ContentStream);
            string l_rel = m_Item.m_List.RootFolderUrl + "/Attachments/" + m_Item.Id.ToString(CultureInfo.InvariantCulture) + "/" + p_Info.FileName;
            m_Context.Queue(() =>
            {
                string l_local = SPStore.LocalPath(l_rel);
                if (System.IO.File.Exists(l_local)) throw new ServerException("The specified name is already in use.");
                Directory.CreateDirectory(Path.GetDirectoryName(l_local));
                System.IO.File.WriteAllBytes(l_local, l_data);
            });
            return new Attachment(m_Context, l_rel);
        }

        internal static byte[] ReadAll(Stream p_Stream)
        {
            if (p_Stream == null) return new byte[0];
            using (MemoryStream l_copy = new MemoryStream())
            {
                p_Stream.CopyTo(l_copy);
                return l_copy.ToArray();
            }
        }
    }
}
