/*
 * Moves SharePoint item versions to a destination site. It loads the source list, file or item for
 * a version, writes a version's field values onto a destination list item, and reports each write
 * attempt through eveUploadInfo. A worker thread, started in the constructor, takes entries off
 * m_VersionsQueue, and EnqueData puts them on. That thread runs until CommonClass.IsStopProcess is
 * set. Most methods catch their own exceptions and log them, or in one case drop them silently, so
 * callers learn of a failure only through return values, ref flags or the reported info object.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using TORTEZA.SysMessagingItems.Sharepoint;
using TORTEZA.Writer.SysWriterCommon;
using ISPWriter;
using Microsoft.SharePoint.Client;


namespace SPWriter
{
    internal partial class VersionEngine
    {
        #region Events

        /// <summary>
        /// Raised once for each UploadVersion call that gets past the incremental check, carrying
        /// the source URL and ID, the version ID, the template type and the write result.
        /// </summary>
        internal event OnSPInformation eveUploadInfo;

        #endregion

        #region Variables

        private string ClassName;
        /// <summary>
        /// Every entry is an object[5] ordered as list ID, item ID, web URL, SharepointFileVersion
        /// and field dictionary. EnqueData writes entries in that order and StartDeque casts them
        /// back by the same indexes.
        /// </summary>
        internal ConcurrentQueue<object[]> m_VersionsQueue;
        internal ClientContext m_ObjCContext;
        /// <summary>
        /// These two fields drive GetDateTime: m_SrcDTFormat picks the order of the day, month and
        /// year parts, and m_DTSeperator is the character that splits them.
        /// </summary>
        private char m_DTSeperator;
        private SPDateTimeFormat m_SrcDTFormat;

        internal MigrationOption m_MigrationOption;

        #endregion
        #region Constructor
        /// <summary>
        /// 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal VersionEngine()
        {
            ClassName = "VersionEngine";
            m_VersionsQueue = new ConcurrentQueue<object[]>();
            // Each VersionEngine starts its own consumer thread running StartDeque. The thread is
            // not marked as background, so it keeps the process alive until
            // CommonClass.IsStopProcess becomes true.
            Thread td = new Thread(new ThreadStart(StartDeque));
            td.Start();
        }
        #endregion
        /// <summary>
        /// Loads the source list and either the file (for document templates) or the list item,
        /// using the ref arguments both as input and as output. It reuses p_Context when it can,
        /// and all the loads are sent in one ExecuteQuery round trip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetVersionContext(string p_ListID, string p_ItemID, String p_webUrl, ref List p_LIst, ref ListItem p_Item,
            ref Microsoft.SharePoint.Client.File p_FileItem, ref ClientContext p_Context, SPTemplateType p_VersionTemplate)
        {
            Web objWeb = null;
            SharepointContext m_SPContext = null;


            try
            {
                // A new context is built when none is supplied, or when the file or list passed in
                // came from a different context, which is detected by comparing TraceCorrelationId
                // values. This keeps every object loaded below on a single context.
                if (p_Context == null || (p_FileItem != null && p_FileItem.Context.TraceCorrelationId != p_Context.TraceCorrelationId)
                    || (p_LIst != null && p_LIst.Context.TraceCorrelationId != p_Context.TraceCorrelationId))
                {
                    m_SPContext = new SharepointContext();
                    p_Context = m_SPContext.Getclientcontext(p_webUrl, out objWeb);
                }
                // Getclientcontext supplies the Web through its out parameter. When the existing
                // context is reused, the Web comes from that context instead.
                if (objWeb == null)
                {
                    objWeb = p_Context.Web;
                }
                // p_ListID must be a GUID string. Otherwise Guid.Parse throws, the error is logged
                // and the remaining ref arguments are left unchanged.
                p_LIst = objWeb.Lists.GetById(Guid.Parse(p_ListID));
                p_Context.Load(p_LIst);
                if (p_VersionTemplate == SPTemplateType.Document)
                {
                    // For documents the item ID is treated as the file's unique ID (a GUID), not
                    // as the list item's numeric ID, and p_Item is left untouched.
                    p_FileItem = p_Context.Web.GetFileById(Guid.Parse(p_ItemID));

                    // Loads in one request the file, its list item, that item's folder together
                    // with the folder's parent, files and subfolders, the file's paths and name,
                    // and its version history.
                    p_Context.Load(p_FileItem,
                        file => file.ListItemAllFields,
                        file => file.ListItemAllFields.Folder,
                        file => file.ListItemAllFields.Folder.ServerRelativePath,
                        file => file.ListItemAllFields.Folder.ParentFolder,
                        file => file.ListItemAllFields.Folder.Files,
                        file => file.ListItemAllFields.Folder.Folders,
                        file => file.ServerRelativePath,
                        file => file.ServerRelativeUrl,
                        file => file.Name,
                        file => file.Versions);
                }
                else
                {
                    // For non-document templates p_ItemID is passed as a string item ID, and
                    // p_FileItem keeps whatever it held before.
                    p_Item = p_LIst.GetItemById(p_ItemID);
                    p_Context.Load(p_Item);
                }

                // Nothing is fetched until this call, so the properties of p_LIst, p_FileItem and
                // p_Item can only be read once it succeeds.
                p_Context.ExecuteQuery();
            }
            catch (Exception TaskEx)
            {
                // If a step fails, the ref arguments keep whatever was assigned before the
                // failure, which can include a new context and list objects that were never
                // loaded.
                CommonClass.ExLogger.LogError(ClassName, "GetVersionContext", TaskEx);
            }
        }


        /// <summary>
        /// Packs one version request into a queue entry. Before adding it, the caller blocks until
        /// the worker thread has emptied the queue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EnqueData(string p_ListId, string p_ItemID, string p_webUrl,
            SharepointFileVersion p_spVersion, ConcurrentDictionary<string, string> p_Fields)
        {
            try
            {
                object[] m_Values = new object[5] { p_ListId, p_ItemID, p_webUrl, p_spVersion, p_Fields };

                // Checks once a second, so each call can stall its caller for as long as the
                // consumer thread takes to take the previous entry off the queue.
                while (m_VersionsQueue.Count > 0)
                {
                    Thread.Sleep(1000);
                }
                m_VersionsQueue.Enqueue(m_Values);
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "EnqueData", e);
            }
        }

        /// <summary>
        /// Worker loop that polls m_VersionsQueue every 100 ms and takes off one entry per pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StartDeque()
        {
            bool m_IsStop = true;
            try
            {
                while (m_IsStop)
                {
                    try
                    { 
                        // Checked once per pass, and this break is the only way out of the loop,
                        // because m_IsStop is never set to false.
                        if (CommonClass.IsStopProcess)
                        {
                            break;
                        }
                        Thread.Sleep(100);
                        if (m_VersionsQueue.Count > 0)
                        {
                            object[] m_Values = null;
                            // TryDequeue returns false when another consumer has already emptied
                            // the queue, and in that case the pass simply ends.
                            if (m_VersionsQueue.TryDequeue(out m_Values))
                            {
                                // The casts match the order used in EnqueData. An entry built in
                                // any other order would throw InvalidCastException, which the
                                // inner catch logs before the loop goes on.
                                string m_ListId = (string)m_Values[0];
                                string m_ItemID = (string)m_Values[1];
                                string m_webUrl = (string)m_Values[2];
                                SharepointFileVersion m_spVersion = (SharepointFileVersion)m_Values[3];
                                ConcurrentDictionary<string, string> m_Fields = (ConcurrentDictionary<string, string>)m_Values[4];
                            }
                        }
                    } catch(Exception ex)
                    {
                        // Catching inside the loop means one bad entry is logged and polling
                        // carries on, instead of the worker thread ending.
                        CommonClass.ExLogger.LogError(ClassName, "StartDeque::While loop", ex);
                    }
                }
            }
            catch (Exception e)
            {
                CommonClass.ExLogger.LogError(ClassName, "StartDeque", e);
            }
        }

        /// <summary>
        /// Writes one version onto the destination item and then reports the outcome. In an
        /// incremental run with a non-zero m_flag, versions already listed in m_DestItemVersions
        /// are skipped completely, with no write and no report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UploadVersion(ClientContext p_CCOntext, ListItem p_ListItem, SharePointItem p_Version,
            ConcurrentDictionary<string, string> p_Fields, List p_DestList, Microsoft.SharePoint.Client.File p_DestFile, List p_DefaultDocList, int m_flag, ConcurrentDictionary<string, string> m_DestItemVersions)
        {
            try
            {
                bool m_IsSucess = false;
                // The skip check applies only when both conditions hold. If either is false, the
                // version is always written.
                if (CommonClass.IsIncremental && m_flag != 0)
                {
                    // Keys are version IDs in string form. For example, if the keys are "512" and
                    // "1024" and the incoming version ID is 1024, nothing happens. For ID 1536 the
                    // version is written and then reported.
                    if (!m_DestItemVersions.Keys.Contains(p_Version.m_Version.m_FileVersionId.ToString()))
                    {
                        // Only GenericList templates are written here. For any other template
                        // m_IsSucess stays false, and the report still goes out with
                        // m_IsWriteSucess set to false.
                        switch (p_Version.m_TemplateType)
                        {
                            case SPTemplateType.GenericList:
                                {
                                    AddListVersion(p_CCOntext, p_Version, p_Fields, p_ListItem, ref m_IsSucess, p_DestList, p_DefaultDocList);
                                }
                                break;
                        }

                        // Marks the report as destination-side (m_IsSourceInfo false) with the
                        // read counted as successful. The destination item and list IDs are filled
                        // in only when those objects were supplied.
                        SPInfoClass objTempinfo = new SPInfoClass();
                        objTempinfo.m_IsVersionData = p_Version.m_IsVersionData;
                        objTempinfo.m_IsWriteSucess = m_IsSucess;
                        objTempinfo.m_SourceUrl = p_Version.m_UrlPath;
                        objTempinfo.m_SrcID = p_Version.m_ListItemID;
                        objTempinfo.m_VersionID = p_Version.m_Version.m_FileVersionId;
                        objTempinfo.m_TemplateType = (int)p_Version.m_TemplateType;
                        objTempinfo.m_SrcParentUrl = p_Version.m_ParentUrl;
                        objTempinfo.m_IsSourceInfo = false;
                        objTempinfo.m_IsReadSucess = true;
                        if (p_ListItem != null)
                        {
                            objTempinfo.m_DestUniqueID = p_ListItem.Id.ToString();
                        }
                        if (p_DestList != null)
                        {
                            objTempinfo.m_DestParentID = p_DestList.Id.ToString();
                        }

                        // Invoking the event with no subscriber throws, and the outer catch then
                        // logs the exception.
                        eveUploadInfo(objTempinfo);
                    }
                }
                else
                {
                    // Same write and report as above, except that here p_Version.m_Version may be
                    // null, in which case the version ID in the report is left unset.
                    switch (p_Version.m_TemplateType)
                    {
                        case SPTemplateType.GenericList:
                            {
                                AddListVersion(p_CCOntext, p_Version, p_Fields, p_ListItem, ref m_IsSucess, p_DestList, p_DefaultDocList);
                            }
                            break;
                    }

                    SPInfoClass objTempinfo = new SPInfoClass();
                    objTempinfo.m_IsVersionData = p_Version.m_IsVersionData;
                    objTempinfo.m_IsWriteSucess = m_IsSucess;
                    objTempinfo.m_SourceUrl = p_Version.m_UrlPath;
                    objTempinfo.m_SrcID = p_Version.m_ListItemID;

                    if (p_Version.m_Version != null)
                    {
                        objTempinfo.m_VersionID = p_Version.m_Version.m_FileVersionId;
                    }
                    objTempinfo.m_TemplateType = (int)p_Version.m_TemplateType;
                    objTempinfo.m_SrcParentUrl = p_Version.m_ParentUrl;
                    objTempinfo.m_IsSourceInfo = false;
                    objTempinfo.m_IsReadSucess = true;
                    if (p_ListItem != null)
                    {
                        objTempinfo.m_DestUniqueID = p_ListItem.Id.ToString();
                    }
                    if (p_DestList != null)
                    {
                        objTempinfo.m_DestParentID = p_DestList.Id.ToString();
                    }

                    eveUploadInfo(objTempinfo);
                }
            }
            catch (Exception TaskEx)
            {
                CommonClass.ExLogger.LogError(ClassName, "UploadVersion", TaskEx);
            }
        }

        /// <summary>
        /// Maps a version's view fields onto p_ListItem the same way AddListVersion does, but it
        /// commits after each mapped field instead of once at the end. It returns the item ID after
        /// a commit, or null if no field was committed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string AddListVersionOnly(ClientContext p_WriterContext, SharePointItem p_Version,
            ConcurrentDictionary<string, string> p_ListFields, ListItem p_ListItem, ref bool Sucess, List p_DestList, List p_DefaultDocList, ListItemVersion f_version)
        {
            string m_ItemID = null;
            try
            {

                SpMediaUpload mediaUpload = new SpMediaUpload();

                Sucess = false;

                // Only fields flagged as view fields are copied, and every other source field is
                // ignored.
                foreach (KeyValuePair<string, SPListFields> keyval in p_Version.m_FieldValues.Where(keyval => keyval.Value.m_IsViewField))
                {
                    try
                    {
                        string m_TargetFieldName = null;
                        // Matches on internal name by walking p_DestList.Fields, so the
                        // destination list's field collection must already be loaded on the
                        // context.
                        foreach (Field fld in p_DestList.Fields)
                        {
                            if (fld.InternalName == keyval.Value.m_InternalName)
                            {
                                m_TargetFieldName = fld.InternalName;
                                break;
                            }
                        }
                        // Fields with no match in the destination list are skipped, and so is ID,
                        // because the server assigns it.
                        if (m_TargetFieldName == null || m_TargetFieldName == "ID")
                        {
                            continue;
                        }

                        // Blank or whitespace dates clear the field. Any other value goes through
                        // GetDateTime, which returns DateTime.MinValue when it cannot parse the
                        // text.
                        if (keyval.Value.m_FieldType == SPItemFieldType.DateTime)
                        {
                            if (string.IsNullOrEmpty(keyval.Value.m_value) || string.IsNullOrWhiteSpace(keyval.Value.m_value))
                            {
                                p_ListItem[m_TargetFieldName] = null;
                            }
                            else
                            {
                                DateTime m_TempDT = GetDateTime(keyval.Value.m_value);
                                p_ListItem[m_TargetFieldName] = m_TempDT;
                            }
                        }
                        else if (keyval.Value.m_FieldType == SPItemFieldType.Note)
                        {
                            // GetNoteFieldMedia processes the rich-text value using
                            // p_DefaultDocList and the item's media dictionary. Its result also
                            // replaces the source value, so the version object is changed in
                            // place.
                            keyval.Value.m_value = mediaUpload.GetNoteFieldMedia(keyval.Value.m_value, p_WriterContext, p_DefaultDocList, keyval.Value.m_ItemMediaDictionary);
                            p_ListItem[m_TargetFieldName] = keyval.Value.m_value;
                        }
                        else if (keyval.Value.m_FieldType == SPItemFieldType.Currency)
                        {
                            p_ListItem[m_TargetFieldName] = Convert.ToDouble(keyval.Value.m_value);
                        }
                        else if (keyval.Value.m_FieldType == SPItemFieldType.Boolean)
                        {
                            // Only the exact text "Yes" maps to true, so "yes", "True" or an empty
                            // value all become false.
                            if (keyval.Value.m_value == "Yes")
                            {
                                p_ListItem[m_TargetFieldName] = true;
                            }
                            else
                            {
                                p_ListItem[m_TargetFieldName] = false;
                            }
                        }
                        else if (m_TargetFieldName == "LinkTitle")
                        {
                            // LinkTitle is not written itself. The source's Title value is copied
                            // to Title instead, and this throws if the source has no Title entry;
                            // that error is logged and the loop moves to the next field.
                            if (!string.IsNullOrEmpty(p_Version.m_FieldValues["Title"].m_value))
                            {
                                p_ListItem["Title"] = WebUtility.HtmlDecode(p_Version.m_FieldValues["Title"].m_value);
                            }
                        }
                        else if (!string.IsNullOrEmpty(keyval.Value.m_value))
                        {
                            // Text fields are HTML-decoded before they are set. An empty source
                            // value leaves the destination field as it is rather than clearing it.
                            p_ListItem[m_TargetFieldName] = WebUtility.HtmlDecode(keyval.Value.m_value);
                        }
                    }
                    catch (Exception TaskEx)
                    {
                        // A conversion failure affects only this field, and the remaining fields
                        // are still processed.
                        CommonClass.ExLogger.LogError(ClassName, "AddListVersion::foreach ", TaskEx);
                    }

                    // Runs inside the loop, so each mapped field costs a server round trip. Fields
                    // skipped by continue do not trigger one. A failure here goes to the outer
                    // catch and stops the whole method.
                    p_ListItem.Update();
                    p_WriterContext.Load(p_ListItem);
                    p_WriterContext.ExecuteQuery();
                    Sucess = true;
                    // return the SP item if for updating reference.
                    m_ItemID = p_ListItem.Id.ToString();
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddListVersion", ex);
            }
            return m_ItemID;
        }

        /// <summary>
        /// Maps a version's view fields onto p_ListItem (see AddListVersionOnly for the per-type
        /// rules) and then commits all of them in a single round trip. On success it sets Sucess to
        /// true and returns the item's ID as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string AddListVersion(ClientContext p_WriterContext, SharePointItem p_Version,
            ConcurrentDictionary<string, string> p_ListFields, ListItem p_ListItem, ref bool Sucess, List p_DestList, List p_DefaultDocList)
        {
            string m_ItemID = null;
            try
            {

                SpMediaUpload mediaUpload = new SpMediaUpload();

                Sucess = false;

                foreach (KeyValuePair<string, SPListFields> keyval in p_Version.m_FieldValues.Where(keyval => keyval.Value.m_IsViewField))
                {
                    try
                    {
                        string m_TargetFieldName = null;
                        foreach (Field fld in p_DestList.Fields)
                        {
                            if (fld.InternalName == keyval.Value.m_InternalName)
                            {
                                m_TargetFieldName = fld.InternalName;
                                break;
                            }
                        }
                        if (m_TargetFieldName == null || m_TargetFieldName == "ID")
                        {
                            continue;
                        }

                        if (keyval.Value.m_FieldType == SPItemFieldType.DateTime)
                        {
                            if (string.IsNullOrEmpty(keyval.Value.m_value) || string.IsNullOrWhiteSpace(keyval.Value.m_value))
                            {
                                p_ListItem[m_TargetFieldName] = null;
                            }
                            else
                            {
                                DateTime m_TempDT = GetDateTime(keyval.Value.m_value);
                                p_ListItem[m_TargetFieldName] = m_TempDT;
                            }
                        }
                        else if (keyval.Value.m_FieldType == SPItemFieldType.Note)
                        {
                            keyval.Value.m_value = mediaUpload.GetNoteFieldMedia(keyval.Value.m_value, p_WriterContext, p_DefaultDocList, keyval.Value.m_ItemMediaDictionary);
                            p_ListItem[m_TargetFieldName] = keyval.Value.m_value;
                        }
                        else if (keyval.Value.m_FieldType == SPItemFieldType.Currency)
                        {
                            p_ListItem[m_TargetFieldName] = Convert.ToDouble(keyval.Value.m_value);
                        }
                        else if (keyval.Value.m_FieldType == SPItemFieldType.Boolean)
                        {
                            if (keyval.Value.m_value == "Yes")
                            {
                                p_ListItem[m_TargetFieldName] = true;
                            }
                            else
                            {
                                p_ListItem[m_TargetFieldName] = false;
                            }
                        }
                        else if (m_TargetFieldName == "LinkTitle")
                        {
                            if (!string.IsNullOrEmpty(p_Version.m_FieldValues["Title"].m_value))
                            {
                                p_ListItem["Title"] = WebUtility.HtmlDecode(p_Version.m_FieldValues["Title"].m_value);
                            }
                        }
                        else if (!string.IsNullOrEmpty(keyval.Value.m_value))
                        {
                            p_ListItem[m_TargetFieldName] = WebUtility.HtmlDecode(keyval.Value.m_value);
                        }
                    }
                    catch (Exception TaskEx)
                    {
                        CommonClass.ExLogger.LogError(ClassName, "AddListVersion::foreach ", TaskEx);
                    }
                }

                // A single commit after the loop, so the changes of every field that mapped are
                // saved together, even if some fields failed and were logged.
                p_ListItem.Update();
                p_WriterContext.Load(p_ListItem);
                p_WriterContext.ExecuteQuery();
                Sucess = true;
                // return the SP item if for updating reference.
                m_ItemID = p_ListItem.Id.ToString();
            }
            catch (Exception ex)
            {
                // If the commit fails, Sucess stays false and the method returns null.
                CommonClass.ExLogger.LogError(ClassName, "AddListVersion", ex);
            }
            return m_ItemID;
        }

        /// <summary>
        /// Parses a date using the configured part order and separator, and ignores any time after
        /// the first space. For example, with MM_DD_YYYY and '/', "03/15/2021 10:30 AM" becomes
        /// "03/15/2021" and then 15 March 2021 at midnight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DateTime GetDateTime(String p_Value)
        {
            DateTime m_ReqDT = new DateTime();
            try
            {
                int m_Year = 0, m_Month = 0, m_Day = 0;
                // Keeps only the date part, so the time of day is always lost.
                p_Value = p_Value.Split(' ')[0];
                // If m_SrcDTFormat matches none of these cases, no branch runs and the default
                // value is returned.
                switch (m_SrcDTFormat)
                {
                    case SPDateTimeFormat.MM_DD_YYYY:
                        {
                            string[] m_Spliter = p_Value.Split(m_DTSeperator);
                            m_Year = Convert.ToInt32(m_Spliter[2]);
                            m_Month = Convert.ToInt32(m_Spliter[0]);
                            m_Day = Convert.ToInt32(m_Spliter[1]);
                            m_ReqDT = new DateTime(m_Year, m_Month, m_Day);
                        }
                        break;
                    case SPDateTimeFormat.DD_MM_YYYY:
                        {
                            string[] m_Spliter = p_Value.Split(m_DTSeperator);
                            m_Year = Convert.ToInt32(m_Spliter[2]);
                            m_Month = Convert.ToInt32(m_Spliter[1]);
                            m_Day = Convert.ToInt32(m_Spliter[0]);
                            m_ReqDT = new DateTime(m_Year, m_Month, m_Day);
                        }
                        break;
                    case SPDateTimeFormat.YYYY_MM_DD:
                        {
                            string[] m_Spliter = p_Value.Split(m_DTSeperator);
                            m_Year = Convert.ToInt32(m_Spliter[0]);
                            m_Month = Convert.ToInt32(m_Spliter[1]);
                            m_Day = Convert.ToInt32(m_Spliter[2]);
                            m_ReqDT = new DateTime(m_Year, m_Month, m_Day);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // A missing part, non-numeric text or an impossible date (such as month 13) ends
                // up here, and the method returns DateTime.MinValue (1 January 0001), not an
                // error.
                CommonClass.ExLogger.LogError(ClassName, "GetDateTime", ex);
            }
            return m_ReqDT;
        }

        /// <summary>
        /// Checks out p_File and uploads a new copy to the same server-relative URL in p_Folder,
        /// overwriting the existing file. Every failure is caught and dropped without logging, so
        /// callers get no sign that anything went wrong.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UploadDocumentFileVersion(ClientContext p_CCOntext, ListItem p_ListItem, SharepointFileVersion p_Version,
            ConcurrentDictionary<string, string> p_Fields, Microsoft.SharePoint.Client.File p_File, Folder p_Folder)
        {
            try
            {
                FileCreationInformation newFile = new FileCreationInformation();

                // Overwrite lets Files.Add replace the existing file at that URL instead of
                // failing.
                newFile.Overwrite = true;

                try
                {
                    // The checkout is sent to the server before the upload is queued, so the
                    // upload runs against a checked-out file.
                    p_File.CheckOut();
                    p_CCOntext.ExecuteQuery();
                    p_CCOntext.ExecuteQuery();
                    // The stream is positioned at its start and used as the upload body, and it is
                    // disposed after the upload request has run.
                    using (MemoryStream ms = new MemoryStream())
                    {
                        ms.Seek(0, SeekOrigin.Begin);
                        newFile.ContentStream = ms;
                        newFile.Url = p_File.ServerRelativeUrl;

                        // Files.Add only queues the upload. Nothing reaches the server until the
                        // ExecuteQuery below it.
                        Microsoft.SharePoint.Client.File uploadFile = p_Folder.Files.Add(newFile);
                        try
                        {
                            p_CCOntext.Load(uploadFile);
                            p_CCOntext.ExecuteQuery();
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
