using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using Microsoft.SharePoint.Client;
using ISPWriter;
using TORTEZA.Writer.SysWriterCommon;
using SP = TORTEZA.SysMessagingItems.Sharepoint;

namespace SPWriter
{
    /// <summary>
    /// Creates the destination of a source list: a folder (inside the destination library, or the root folder of the
    /// library of the same title) for a document library, a list with the source's view fields for any other list.
    /// </summary>
    internal class ListUploader
    {
        #region Events
        /// <summary>
        /// Raised with the source url path and the new list url, only when the list had to take a
        /// numbered title.
        /// </summary>
        internal event OnNameChange eveNameChange;
        #endregion

        #region Variables
        private string ClassName;
        #endregion

        #region Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ListUploader()
        {
            ClassName = "ListUploader";
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates the destination list or folder of a source list
        /// </summary>
        /// <param name="p_SpList">source list</param>
        /// <param name="p_DestList">returns the created list (lists only)</param>
        /// <param name="p_DestFolder">returns the created folder (libraries only)</param>
        /// <param name="p_SiteUrl">destination site url</param>
        /// <param name="p_IsCreated">returns whether the destination was made</param>
        /// <param name="p_IsSucess">returns whether the destination can be written</param>
        /// <param name="p_Context">returns the client context the destination is loaded in</param>
        /// <param name="p_ParentID">destination folder (or list) id a library's folder goes into; null for the site</param>
        /// <param name="p_Option">migration option</param>
        /// <param name="p_DestTemplate">DocLibrary when p_ParentID is a list id, otherwise a folder id</param>
        /// <returns>the destination web</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Web CreateList(SP.SharepointList p_SpList, out List p_DestList, out Folder p_DestFolder, string p_SiteUrl,
            out bool p_IsCreated, out bool p_IsSucess, out ClientContext p_Context, string p_ParentID, MigrationOption p_Option, SP.SPTemplateType p_DestTemplate)
        {
            Web l_Web = null;
            p_DestList = null;
            p_DestFolder = null;
            p_IsCreated = false;
            p_IsSucess = false;
            p_Context = null;
            try
            {
                SharepointContext l_SPContext = new SharepointContext();
                p_Context = l_SPContext.Getclientcontext(p_SiteUrl, out l_Web);
                // On a stop or with no context, every out value is still false or null.
                if (p_Context == null || CommonClass.IsStopProcess)
                {
                    return l_Web;
                }
                // The title is preferred, and the display name is used only when the title is
                // null.
                string l_Title = p_SpList.m_Title ?? p_SpList.m_DisplayName;
                if (p_SpList.ListTemplateType == SP.SPTemplateType.DocumentLibrary || p_SpList.ListTemplateType == SP.SPTemplateType.DocLibrary)
                {
                    p_DestFolder = CreateFolder(p_Context, l_Web, l_Title, p_ParentID, p_DestTemplate);
                    // Created and writable mean the same thing here. An exception before this line
                    // leaves both false.
                    p_IsCreated = p_IsSucess = p_DestFolder != null;
                }
                else
                {
                    p_DestList = CreateGenericList(p_Context, l_Web, p_SpList, l_Title);
                    p_IsCreated = p_IsSucess = p_DestList != null;
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "CreateList", ex);
            }
            return l_Web;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// A library's destination: a folder of its name inside the destination, or without one the root folder
        /// of the site's library of the same title (made when missing)
        /// </summary>
        private Folder CreateFolder(ClientContext p_Context, Web p_Web, string p_Title, string p_ParentID, SP.SPTemplateType p_DestTemplate)
        {
            Folder l_Folder = null;
            if (!string.IsNullOrEmpty(p_ParentID))
            {
                // p_ParentID must be a Guid, or Guid.Parse throws and CreateList fails. A
                // DocLibrary template means the id is a list's, so its root folder is used.
                Folder l_Parent = p_DestTemplate == SP.SPTemplateType.DocLibrary
                    ? p_Web.Lists.GetById(Guid.Parse(p_ParentID)).RootFolder
                    : p_Web.GetFolderById(Guid.Parse(p_ParentID));
                // The parent's server-relative url has to be loaded first, because the new
                // folder's url is built from it.
                p_Context.Load(l_Parent, f => f.ServerRelativeUrl);
                p_Context.ExecuteQuery();
                l_Folder = l_Parent.Folders.Add(l_Parent.ServerRelativeUrl + "/" + p_Title);
            }
            else
            {
                ListCollection l_Lists = p_Web.Lists;
                p_Context.Load(l_Lists);
                p_Context.ExecuteQuery();
                // An exact, case-sensitive title match among document libraries only. A list of
                // another type with the same title is not reused.
                List l_Library = l_Lists.Where(l => l.Title == p_Title && l.BaseTemplate == (int)ListTemplateType.DocumentLibrary).FirstOrDefault();
                if (l_Library == null)
                {
                    ListCreationInformation l_Info = new ListCreationInformation();
                    l_Info.Title = p_Title;
                    l_Info.TemplateType = (int)ListTemplateType.DocumentLibrary;
                    // The new library is only queued. It is created by the ExecuteQuery below, in
                    // the same batch as the versioning change and the folder load.
                    l_Library = p_Web.Lists.Add(l_Info);
                }
                // Versioning is only ever turned on here, never off.
                if (CommonClass.IsVersions)
                {
                    l_Library.EnableVersioning = true;
                    l_Library.Update();
                }
                l_Folder = l_Library.RootFolder;
            }
            p_Context.Load(l_Folder, f => f.ServerRelativeUrl, f => f.UniqueId, f => f.Name, f => f.Files);
            p_Context.ExecuteQuery();
            return l_Folder;
        }

        /// <summary>
        /// A list's destination: a new generic list of its title (renamed title_N when the title is taken),
        /// with the source's view fields the new list lacks
        /// </summary>
        private List CreateGenericList(ClientContext p_Context, Web p_Web, SP.SharepointList p_SpList, string p_Title)
        {
            List l_List = null;
            string l_Title = p_Title;
            int l_Counter = 0;
            // Tries p_Title, then p_Title_1, p_Title_2 and so on. Only a server error whose
            // message contains ServeErrorMSG retries; any other exception leaves the loop and
            // fails CreateList.
            while (l_List == null)
            {
                try
                {
                    ListCreationInformation l_Info = new ListCreationInformation();
                    l_Info.Title = l_Title;
                    l_Info.Description = p_SpList.m_Description;
                    l_Info.TemplateType = (int)ListTemplateType.GenericList;
                    l_List = p_Web.Lists.Add(l_Info);
                    l_List.EnableVersioning = CommonClass.IsVersions;
                    l_List.Update();
                    // Each attempt is its own round trip, so a clash is caught before the next
                    // title is tried.
                    p_Context.ExecuteQuery();
                }
                catch (ServerException ex) when (ex.Message.IndexOf(CommonClass.ServeErrorMSG, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    l_List = null;
                    l_Title = p_Title + "_" + (++l_Counter);
                }
            }
            // The new url is built from the title, not read back from the server.
            if (l_Title != p_Title && eveNameChange != null)
            {
                eveNameChange(p_SpList.m_UrlPath, p_Web.Url + "/Lists/" + l_Title);
            }
            if (p_SpList.m_ListFields != null)
            {
                p_Context.Load(l_List.Fields);
                p_Context.ExecuteQuery();
                // Only view fields that have an internal name are added. Names the new list
                // already has, built-in ones included, are skipped.
                foreach (SP.SPListFields l_Field in p_SpList.m_ListFields.Values.Where(f => f.m_IsViewField && !string.IsNullOrEmpty(f.m_InternalName)))
                {
                    if (l_List.Fields.Any(f => f.InternalName == l_Field.m_InternalName))
                    {
                        continue;
                    }
                    // Type is the enum member's name, so those names have to match SharePoint
                    // field type names. Names are XML-escaped, the display name falls back to the
                    // internal name, and Note fields are rich text.
                    string l_SchemaXml = string.Format("<Field Type=\"{0}\" Name=\"{1}\" StaticName=\"{1}\" DisplayName=\"{2}\"{3} />",
                        l_Field.m_FieldType, SecurityElement.Escape(l_Field.m_InternalName),
                        SecurityElement.Escape(l_Field.m_displayTitle ?? l_Field.m_InternalName),
                        l_Field.m_FieldType == SP.SPItemFieldType.Note ? " RichText=\"TRUE\"" : "");
                    l_List.Fields.AddFieldAsXml(l_SchemaXml, true, AddFieldOptions.AddFieldInternalNameHint);
                }
                // All new fields go in one round trip. One rejected schema fails the batch, and
                // CreateList then returns no list.
                p_Context.ExecuteQuery();
            }
            // Loads what callers read from the destination list.
            p_Context.Load(l_List, l => l.Title, l => l.BaseTemplate, l => l.Id, l => l.Fields, l => l.DefaultView, l => l.RootFolder);
            p_Context.ExecuteQuery();
            return l_List;
        }
        #endregion
    }
}
