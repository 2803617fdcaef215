/*
 * Builds a per-list description of SharePoint fields and fills it with one item's values,
 * downloading images embedded in rich-text fields to a temporary folder. GetListFields loads the
 * list's fields and its default view, returning a dictionary keyed by internal name.
 * ReadItemFieldValue then writes values into those same entries, so the dictionary must come from
 * GetListFields for the item's list. Rich-text values go through GetNoteFieldMedia, which finds
 * image tags by regular expression, resolves each source with GetImageSource and stores local
 * copies through GetMediaSource. CheckValidDateRange is a standalone date filter with an optional
 * minute offset.
 */
using ISPReader;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems.Sharepoint;
using Microsoft.SharePoint.Client;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace TORTEZA.SharepointScanner
{
    partial class SPFieldsClass
    {
        string ClassName;
        /// <summary>
        /// Consulted only after a failure, to tell a lost connection apart from other errors.
        /// </summary>
        internal CheckConnection m_ObjChkConnection;
        public SPFieldsClass()
        {
            ClassName = "SPFieldsClass";
            m_ObjChkConnection = new CheckConnection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ConcurrentDictionary<string, SPListFields> GetListFields(ClientContext p_context, List p_List)
        {
            ConcurrentDictionary<string, SPListFields> f_listFields = null;
            FieldCollection fieldCollection = null;
            List<string> f_ViewFieldNames = new List<string>();
            ViewFieldCollection f_Viewfield = null;
            Task<ViewFieldCollection> collectViewField = null;
            try
            {
                // Other scan types skip the whole block and get null back.
                if (COMMON.ScanType == ScanType.Contact || COMMON.ScanType == ScanType.Item)
                {
                    // The default view's fields are fetched on a separate task, but it is waited
                    // on at once, so the method still runs in sequence up to the field load.
                    collectViewField = Task.Factory.StartNew<ViewFieldCollection>(() => GetViewfieldCollection(p_context, p_List));
                    collectViewField.Wait();
                    f_Viewfield = collectViewField.Result;
                    f_listFields = new ConcurrentDictionary<string, SPListFields>();
                    fieldCollection = p_List.Fields;
                    p_context.Load(fieldCollection);
                    p_context.ExecuteQuery();
                    // Fields are converted in parallel. The dictionary is concurrent, and the
                    // plain list of view field names is guarded by a lock because List is not
                    // thread-safe.
                    Parallel.ForEach(fieldCollection, _field =>
                    {
                        SPListFields sPListFields = new SPListFields();
                        // A field counts as shown in the default view when the view lists either
                        // its entity property name or its internal name. When no view field
                        // collection came back, no field is marked.
                        if (f_Viewfield != null && f_Viewfield.Where(x => x == _field.EntityPropertyName || x == _field.InternalName).FirstOrDefault() != null)
                        {
                            sPListFields.m_IsViewField = true;
                            lock (f_ViewFieldNames)
                            {
                                f_ViewFieldNames.Add(_field.InternalName);
                            }
                        }
                        sPListFields.m_displayTitle = _field.Title;
                        // When the SharePoint type name has no counterpart in SPItemFieldType,
                        // TryParse leaves the enum's default value and its result is not checked.
                        Enum.TryParse<SPItemFieldType>(_field.FieldTypeKind.ToString(), out sPListFields.m_FieldType);
                        sPListFields.m_autoIndexed = _field.AutoIndexed;
                        sPListFields.m_CanBeDeleted = _field.CanBeDeleted;
                        sPListFields.m_ComponentId = _field.ClientSideComponentId;
                        sPListFields.m_ComponentProperties = _field.ClientSideComponentProperties;
                        sPListFields.m_CustomFormatter = _field.CustomFormatter;
                        sPListFields.m_DefaultFormula = _field.DefaultFormula;
                        sPListFields.m_DefaultValue = _field.DefaultValue;
                        sPListFields.m_Description = _field.Description;
                        sPListFields.m_Direction = _field.Direction;
                        sPListFields.m_EnforceUniqueValues = _field.EnforceUniqueValues;
                        sPListFields.m_EntityPropertyName = _field.EntityPropertyName;
                        sPListFields.m_Filterable = _field.Filterable;
                        sPListFields.m_FromBaseType = _field.FromBaseType;
                        sPListFields.m_Group = _field.Group;
                        sPListFields.m_Hidden = _field.Hidden;
                        sPListFields.m_Id = _field.Id;
                        sPListFields.m_Indexed = _field.Indexed;
                        sPListFields.m_InternalName = _field.InternalName;
                        sPListFields.m_PinnedToFiltersPane = _field.PinnedToFiltersPane;
                        sPListFields.m_ReadOnlyField = _field.ReadOnlyField;
                        sPListFields.m_Required = _field.Required;
                        sPListFields.m_Scope = _field.Scope;
                        sPListFields.m_SchemaXml = _field.SchemaXml;
                        sPListFields.m_Sealed = _field.Sealed;
                        sPListFields.m_ValidationFormula = _field.ValidationFormula;
                        // Entries are keyed by internal name. If two fields shared one, TryAdd
                        // keeps whichever thread added it first.
                        f_listFields.TryAdd(_field.InternalName, sPListFields);

                    });
                }

            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetListFields", ex);

                // Only a lost connection turns into null plus the NetworkNotAvaliable code. Other
                // failures return whatever dictionary existed at that point, which may be null or
                // partly filled.
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    return null;
                }
               
            }
            return f_listFields;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ViewFieldCollection GetViewfieldCollection(ClientContext p_Context, List p_List)
        {
            ViewFieldCollection viewFields = null;
            try
            {

                // If loading fails, the error is logged and the unloaded collection is returned,
                // or null if the failure came before this assignment.
                viewFields = p_List.DefaultView.ViewFields;
                p_Context.Load(viewFields);
                p_Context.ExecuteQuery();

            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetViewfieldCollection", ex);
            }

            return viewFields;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadItemFieldValue(ClientContext p_ClientContext, ListItem p_tempItem, ref ConcurrentDictionary<string, SPListFields> p_listFields)
        {
            try
            {
                // HTML values are preferred so rich text keeps its markup and image tags. Text
                // values are used only when the HTML set is empty.
                if (p_tempItem.FieldValuesAsHtml.FieldValues.Count > 0)
                {
                    foreach (KeyValuePair<string, string> keyValuePair in p_tempItem.FieldValuesAsHtml.FieldValues)
                    {
                        // Each field has its own try, so one bad value does not stop the rest from
                        // being read.
                        try
                        {
                           
                            // Only fields already in the dictionary get values. The entries are
                            // changed in place, and the dictionary itself is never replaced
                            // despite the ref parameter.
                            if (p_listFields.Keys.Contains(keyValuePair.Key))
                            {
                                switch (p_listFields[keyValuePair.Key].m_FieldType)
                                {
                                    case SPItemFieldType.Note:
                                        // Images are downloaded before the raw HTML is stored. The
                                        // media map stays null when the note holds no image tags.
                                        p_listFields[keyValuePair.Key].m_ItemMediaDictionary = this.GetNoteFieldMedia(keyValuePair.Value, p_ClientContext);
                                        p_listFields[keyValuePair.Key].m_value = keyValuePair.Value;
                                        break;
                                    case SPItemFieldType.User:
                                        // User fields store the identifier pulled from the HTML
                                        // and fall back to the plain-text value when none is
                                        // found.
                                        p_listFields[keyValuePair.Key].m_value = GetUserIdValue(keyValuePair.Value);
                                        if (p_listFields[keyValuePair.Key].m_value == null)
                                        {
                                            p_listFields[keyValuePair.Key].m_value = p_tempItem.FieldValuesAsText.FieldValues[keyValuePair.Key];
                                        }
                                        break;
                                    default:
                                        p_listFields[keyValuePair.Key].m_value = keyValuePair.Value;
                                        break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            COMMON.ExLogger.LogError(ClassName, "ReadItemFieldValue::foreach", ex);
                        }
                    }
                }
                else
                {
                    // This fallback loop has no per-field try, so one failure ends it and is
                    // logged by the outer catch.
                    foreach (KeyValuePair<string, string> keyValuePair in p_tempItem.FieldValuesAsText.FieldValues)
                    {
                        if (p_listFields.Keys.Contains(keyValuePair.Key))
                        {
                            p_listFields[keyValuePair.Key].m_value = keyValuePair.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "ReadItemFieldValue", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetUserIdValue(string p_Value)
        {
            string ID = null;
            try
            {

                // Walks each match of the shared image pattern, looks inside it for the SIP
                // pattern and keeps the first single-quoted piece of that result. For example, a
                // SIP match of x='abc' yields 'abc' from the quote pattern and abc after trimming.
                // The loop stops at the first non-empty identifier.
                foreach (Match match in Regex.Matches(p_Value, COMMON.ImgRegx, RegexOptions.IgnoreCase))
                {
                    try


                    {
                        ID = Regex.Match(match.Value, COMMON.SipRegx, RegexOptions.IgnoreCase).Value;
                        if (!string.IsNullOrEmpty(ID))
                        {
                            ID = Regex.Match(ID, @"'(.*?)'", RegexOptions.IgnoreCase).Value;
                            ID = ID.Trim('\'');
                            break;

                        }

                    }
                    catch (Exception ex)
                    {
                        COMMON.ExLogger.LogError(ClassName, "GetUserIdValue::foreach", ex);
                    }
                } 
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetUserIdValue", ex);
            }
            // An empty identifier is returned as null so the caller can fall back to the text
            // value.
            return string.IsNullOrEmpty(ID) ? null : ID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ConcurrentDictionary<string, string> GetNoteFieldMedia(string value, ClientContext p_clientContext)
        {
            ConcurrentDictionary<string, string> f_ItemMedia = null;
            try
            {

                // Returns null for a null value or when no image tag matches. Otherwise it returns
                // a map from source address to local file path.
                if (value != null)
                {
                    MatchCollection f_Matches = System.Text.RegularExpressions.Regex.Matches(value, COMMON.ImgRegx, RegexOptions.IgnoreCase);


                    if (f_Matches.Count > 0)
                    {
                        object lockObj = new object();
                        Parallel.ForEach(f_Matches.Cast<Match>(), f_match =>
                         {
                             string src = null;
                             bool isIMGwebAddress = false;
                             // A failure for one image is dropped without logging, so a missing
                             // entry is the only sign that the image was not saved.
                             try
                             {
                                 src = this.GetImageSource(f_match.Value, ref isIMGwebAddress);
                                 // The lock covers both creating the map and the download, so
                                 // images are fetched one at a time even though the matches are
                                 // walked in parallel.
                                 lock (lockObj)
                                 {
                                     if (f_ItemMedia == null)
                                     {
                                         f_ItemMedia = new ConcurrentDictionary<string, string>();
                                     }
                                     this.GetMediaSource(f_ItemMedia, src, isIMGwebAddress, p_clientContext);
                                 }

                             }
                             catch (Exception)
                             {
                             }

                         });
                    }
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetNoteFieldMedia", ex);
            }
            return f_ItemMedia;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ConcurrentDictionary<string, string> GetMediaSource(ConcurrentDictionary<string, string> f_ItemMedia, string f_sourceUrl, bool f_IsWebAddress, ClientContext p_clientContext)
        {
            string f_filePath = null;
            // A source already in the map is not fetched again, so a repeated image within one
            // note produces a single file.
            if (!f_ItemMedia.Keys.Contains(f_sourceUrl))
            {
                // Non-web sources are treated as server-relative paths and read through the client
                // context. A failed read still stores the source, with a null path.
                if (!f_IsWebAddress)
                {
                    f_filePath = SaveMediaByRelativeUrl(p_clientContext, f_sourceUrl);
                    f_ItemMedia.TryAdd(f_sourceUrl, f_filePath);


                }
                else
                {
                    // Only this web branch creates the temp folder. The relative branch relies on
                    // it already existing.
                    if (!System.IO.Directory.Exists(COMMON.TempFolder))
                    {
                        System.IO.Directory.CreateDirectory(COMMON.TempFolder);
                    }

                    using (WebClient web = new WebClient())
                    {
                        // Each download gets a fresh GUID file name, so images with the same name
                        // do not overwrite each other.
                        f_filePath = COMMON.TempFolder + @"\" + Guid.NewGuid();
                        web.DownloadFile(new Uri(f_sourceUrl), f_filePath);
                        f_ItemMedia.TryAdd(f_sourceUrl, f_filePath);
                    }
                }
            }
            // The saved path is used as a search pattern in the system temp folder, and the first
            // matching file is deleted.
            var filesFolder = Directory.GetFiles(Path.GetTempPath(), f_filePath);
            if (filesFolder.Length > 0)
            {
                System.IO.File.Delete(filesFolder[0]);
            }

            return f_ItemMedia;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        string SaveMediaByRelativeUrl(ClientContext p_clientContext, string f_relativeURL)
        {
            string f_finalFilePath = null;
            try
            {
                // OpenBinaryDirect streams the file straight from the server. Any failure,
                // including a missing temp folder, makes the method return null rather than throw.
                using (FileInformation fileInfo = Microsoft.SharePoint.Client.File.OpenBinaryDirect(p_clientContext, f_relativeURL))
                {
                    using (var p_Stream = fileInfo.Stream)
                    {
                        f_finalFilePath = COMMON.TempFolder + @"\" + Guid.NewGuid();
                        var fileStream = System.IO.File.Create(f_finalFilePath);
                        p_Stream.CopyTo(fileStream);
                        fileStream.Flush();
                        fileStream.Close();
                    }

                }
            }
            catch (Exception)
            {
                f_finalFilePath = null;

            }
            return f_finalFilePath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetImageSource(string p_ImgTag, ref bool p_IsWebAddress)
        {
            string imgSrc = null;
            try
            {
                // This is reset first so a tag without a usable source reports a non-web address.
                p_IsWebAddress = false;
                Match match = Regex.Match(p_ImgTag, COMMON.ImgSrc, RegexOptions.IgnoreCase);

                if (match != null && match.Value != null && match.Value != "")
                {
                    imgSrc = match.Value;
                    imgSrc = imgSrc.Substring(imgSrc.IndexOf('=') + 1, imgSrc.Length - imgSrc.IndexOf('=') - 1);
                    imgSrc = imgSrc.Trim('\"');

                    if (Regex.IsMatch(imgSrc, COMMON.UrlRegx))
                    {
                        p_IsWebAddress = true;
                        bool bProtocol = false;
                        if (imgSrc.StartsWith("https"))
                        {
                            bProtocol = true;

                        }
                        else
                        {
                            bProtocol = false;
                        }
                        imgSrc = imgSrc.Substring(imgSrc.IndexOf("//") + 2, imgSrc.Length - imgSrc.IndexOf("//") - 2);
                        if (bProtocol)
                        {
                            imgSrc = "https://" + imgSrc;
                        }
                        else
                        {
                            imgSrc = "http://" + imgSrc;
                        }


                    }

                }


            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetImageSource", ex);
            }
            return imgSrc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CheckValidDateRange(DateTime p_SrcDateTime, DateTime p_FromDate, DateTime p_ToDate, int p_TimeBias)
        {
            bool IsValidDate = false;
            try
            {

                // Accepts the date as stored or, failing that, shifted by p_TimeBias minutes, with
                // both bounds inclusive. For example, with a range of 10:30 to 11:00, a source of
                // 10:00 fails the first test, but a bias of 45 makes it 10:45, which passes.
                if (p_SrcDateTime >= p_FromDate && p_SrcDateTime <= p_ToDate)
                {

                    return IsValidDate = true;
                }

                DateTime shiftedDate = p_SrcDateTime.AddMinutes(p_TimeBias);
                if (shiftedDate >= p_FromDate && shiftedDate <= p_ToDate)
                {
                    return IsValidDate = true;
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "CheckValidDateRange", ex);
            }
            return IsValidDate;
        }
    }
}
