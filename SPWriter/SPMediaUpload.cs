/*
 * Uploads media files into a SharePoint document library, rewrites HTML image tags in note-field
 * text to point at the uploaded copies, and maps the list fields shown in the default view.
 * GetNoteFieldMedia drives the media path. For each image tag it calls GetImageSource to pull out
 * the src value and looks that value up in the caller's dictionary of local file paths. It then
 * passes the path to UploadItemMediaFiles, which picks a free name and adds the file. Each working
 * method catches its own exceptions, logs them under ClassName and returns null or a partial
 * result instead of throwing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.SharePoint.Client;
using System.Runtime.CompilerServices;

namespace SPWriter
{
    //Media class
    class SpMediaUpload
    {
        #region "GetListFields"
        /// <summary>
        /// Source tag passed to the logger with each error; it is assigned in the constructor.
        /// </summary>
        string ClassName;
        /// <summary>
        /// To get List field set of SharePoint List by InternalName
        /// </summary>
        /// <param name="p_context"></param>
        /// <param name="p_List"></param>
        /// <returns>ConcurrentDictionary</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ConcurrentDictionary<string, string> GetListFields(ClientContext p_context, List p_List)
        {
            // Returns a map from internal name to display title for each list field whose
            // EntityPropertyName or InternalName is among the default view's field names. The
            // result is null if an error occurs before the map is created; otherwise it holds
            // whatever was added, and a field whose check throws is logged and skipped.
            ConcurrentDictionary<string, string> listFields = null;
            ViewFieldCollection f_Viewfield = null;
            Task<ViewFieldCollection> t_Viewfield = null;
            try
            {

                // The view-field query runs on a separate task but is waited on at once, so the
                // call stays synchronous and the view names are loaded before the loop reads them.
                t_Viewfield = Task.Factory.StartNew(() => GetViewfieldCollection(p_context, p_List));
                t_Viewfield.Wait();
                f_Viewfield = t_Viewfield.Result;
                listFields = new ConcurrentDictionary<string, string>();
                ParallelOptions parallelOptions = new ParallelOptions();
                // Up to four fields are checked at a time, and the concurrent dictionary keeps the
                // parallel TryAdd calls consistent; a repeated internal name keeps whichever title
                // was added first.
                parallelOptions.MaxDegreeOfParallelism = 4;

                Parallel.ForEach(p_List.Fields, parallelOptions, _field =>
                {
                    try
                    {
                        // Example: if the view lists Title and Modified, only fields whose entity
                        // or internal name equals one of those two strings are kept.
                        if (f_Viewfield.Where(x => (x == _field.EntityPropertyName || x == _field.InternalName)).FirstOrDefault() != null)
                        {
                            listFields.TryAdd(_field.InternalName, _field.Title);
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonClass.ExLogger.LogError(ClassName, "GetListFields::Inside Foreach ", ex);
                    }
                }
                );
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetListFields", ex);
            }
            return listFields;
        }

        /// <summary>
        /// To get FieldCollection of any list
        /// </summary>
        /// <param name="p_Context"></param>
        /// <param name="p_List"></param>
        /// <returns>ViewFieldCollection</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ViewFieldCollection GetViewfieldCollection(ClientContext p_Context, List p_List)
        {
            ViewFieldCollection viewFieldCollection = null;
            try
            {
                // Only the default view's field names are fetched, in one round trip. On failure
                // the error is logged and whatever was assigned before it is returned, which may
                // be an unloaded collection or null.
                viewFieldCollection = p_List.DefaultView.ViewFields;
                p_Context.Load(viewFieldCollection);
                p_Context.ExecuteQuery();
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetViewfieldCollection", ex);
            }
            return viewFieldCollection;
        }
        #endregion
        /// <summary>
        /// initialize the SPMEdiaUpload variables
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpMediaUpload()
        {

            ClassName = "SpMediaUpload";
        }

        /// <summary>
        /// To upload a media file into the document library, renaming it when a file of that name exists
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Microsoft.SharePoint.Client.File UploadItemMediaFiles(List p_DefaultDocLib, ClientContext p_WriterContext, string p_FileName, string p_TempFilePath, byte[] p_FileBytes)
        {
            // Returns the uploaded file, or null when p_TempFilePath is null or an error reaches
            // the outer handler. p_TempFilePath must be non-null even when p_FileBytes supplies
            // the content, because it gates the whole upload.
            Microsoft.SharePoint.Client.File MediaFile = null;
            try
            {
                bool flag = true;
                if (p_TempFilePath != null)
                {
                    byte[] FilesByte;
                    FileCreationInformation newFile = new FileCreationInformation();
                    // Bytes passed in take priority; the temporary file is read from disk only
                    // when none are given.
                    if (p_FileBytes == null)
                    {
                        FilesByte = System.IO.File.ReadAllBytes(p_TempFilePath);
                    }
                    else
                    {
                        FilesByte = p_FileBytes;
                    }
                    // The stream backs newFile.ContentStream and must stay open until the
                    // ExecuteQuery below sends the upload, so the add happens inside this using
                    // block.
                    using (System.IO.MemoryStream msUploadFile = new System.IO.MemoryStream(FilesByte))
                    {
                        int duplicateCounter = 0;
                        string fileURL = "";
                        newFile.ContentStream = msUploadFile;
                        string strFileName = p_FileName;
                        // fileURL is the server-relative path used for existence checks.
                        // newFile.Url starts as an absolute URL built from the web URL and the
                        // root folder name, and is replaced only when a numbered name is needed.
                        fileURL = p_DefaultDocLib.RootFolder.ServerRelativeUrl + "/" + strFileName;
                        newFile.Url = p_WriterContext.Web.Url + "/" + p_DefaultDocLib.RootFolder.Name + "/" + strFileName;
                        //Check Is ImageExist
                        try
                        {
                            // Any exception from this lookup, including the server error for a
                            // missing file, is taken to mean no file has this name, so the
                            // original name is kept.
                            MediaFile = p_WriterContext.Web.GetFileByUrl(fileURL);
                            p_WriterContext.Load(MediaFile);
                            p_WriterContext.ExecuteQuery();
                        }
                        catch (Exception)
                        {
                            MediaFile = null;
                        }
                        if (MediaFile != null)
                        {
                            MediaFile = null;
                            string fileExtension = System.IO.Path.GetExtension(strFileName);
                            strFileName = System.IO.Path.GetFileNameWithoutExtension(strFileName);
                            // flag never changes, so the loop ends only when a lookup raises
                            // ServerException, read as the numbered name being free, or when
                            // another exception escapes to the outer handler. Example: if
                            // photo.png and photo_1.png exist but photo_2.png does not, the upload
                            // uses photo_2.png.
                            while (flag)
                            {
                                try
                                {
                                    duplicateCounter = duplicateCounter + 1;
                                    fileURL = p_DefaultDocLib.RootFolder.ServerRelativeUrl + "/" + strFileName + "_" + duplicateCounter + fileExtension;
                                    var f_exisingFile = p_DefaultDocLib.RootFolder.Files.GetByUrl(fileURL);
                                    p_WriterContext.Load(f_exisingFile);
                                    p_WriterContext.ExecuteQuery();
                                }
                                catch (ServerException)
                                {
                                    newFile.Url = fileURL;
                                    break;
                                }
                            }
                        }
                        // Adding the file, updating the library and loading both objects go in one
                        // batch, so MediaFile's properties such as ServerRelativeUrl and Name are
                        // filled in for the caller.
                        MediaFile = p_DefaultDocLib.RootFolder.Files.Add(newFile);
                        p_DefaultDocLib.Update();
                        p_WriterContext.Load(MediaFile);
                        p_WriterContext.Load(p_DefaultDocLib);
                        p_WriterContext.ExecuteQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "UploadItemMediaFiles", ex);
            }
            return MediaFile;
        }

        /// <summary>
        /// to construct the NoteField value with uploaded File Path.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="p_Context"></param>
        /// <param name="p_DefaultDocList"></param>
        /// <param name="p_ItemMediaDictionary"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetNoteFieldMedia(string value, ClientContext p_Context, List p_DefaultDocList, ConcurrentDictionary<string, string> p_ItemMediaDictionary)
        {
            // Returns value with each recognised image tag repointed to an uploaded copy, and null
            // input gives null. A tag whose source is not a key in p_ItemMediaDictionary, or whose
            // upload fails, is logged and left as it was.
            string middleconstructedNoteFieldValue = null;
            try
            {
                if (value != null)
                {

                    MatchCollection matchcollection = Regex.Matches(value, CommonClass.ImgRegx, RegexOptions.IgnoreCase);
                    if (matchcollection.Count > 0)
                    {
                        foreach (Match match in matchcollection)
                        {
                            string imageSource = null;
                            string mappingimagePath = null;
                            bool IsWebMedia = false;
                            try
                            {
                                imageSource = GetImageSource(match.Value, ref IsWebMedia);
                                string name = Path.GetFileName(imageSource);
                                // The indexer throws for a missing key, which the per-tag catch
                                // turns into a skipped tag; a key mapped to null also leaves the
                                // tag unchanged.
                                mappingimagePath = p_ItemMediaDictionary[imageSource];
                                if (mappingimagePath != null)
                                {
                                    // Only the file-name part of the source is used as the upload
                                    // name, so sources in different folders that share a name rely
                                    // on the renaming in UploadItemMediaFiles.
                                    Microsoft.SharePoint.Client.File uploadedMedia = UploadItemMediaFiles(p_DefaultDocList, p_Context, name, mappingimagePath, null);
                                    string relativeUrl = uploadedMedia.ServerRelativeUrl;
                                    // Example: for <img src="a/b.png" alt="x"> uploaded as
                                    // /sites/s/Lib/b_1.png, the tag becomes <img
                                    // src="/sites/s/Lib/b_1.png" alt="b_1.png">. string.Replace
                                    // swaps every identical copy of the tag in value at once.
                                    relativeUrl = match.Value.Replace(imageSource, relativeUrl);
                                    relativeUrl = Regex.Replace(relativeUrl, "alt\\s*=\\s*\"(.*?)\"", "alt=\"" + uploadedMedia.Name + "\"");
                                    value = value.Replace(match.Value, relativeUrl);
                                }
                            }
                            catch (Exception ex)
                            {
                                CommonClass.ExLogger.LogError(ClassName, "GetNoteFieldMedia::foreach", ex);
                            }
                        }
                    }
                }
                middleconstructedNoteFieldValue = value;
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetNoteFieldMedia", ex);
            }
            return middleconstructedNoteFieldValue;
        }

        /// <summary>
        /// To get HTML source file address from Image Tag
        /// </summary>
        /// <param name="p_ImgTag"></param>
        /// <param name="p_IsWebAddress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetImageSource(string p_ImgTag, ref bool p_IsWebAddress)
        {
            // Extracts the src value from one tag using CommonClass.ImgSrc and returns null when
            // nothing matches. p_IsWebAddress is reset to false first and set to true only when
            // the value matches CommonClass.UrlRegx.
            string ImgSourceAddress = null;
            try
            {
                p_IsWebAddress = false;
                Match imgSrcSearch = Regex.Match(p_ImgTag, CommonClass.ImgSrc, RegexOptions.IgnoreCase);
                // Regex.Match does not return null, so an empty Value is the real no-match test.
                if ((imgSrcSearch != null) && (imgSrcSearch.Value != null) && (imgSrcSearch.Value != ""))
                {
                    ImgSourceAddress = imgSrcSearch.Value;
                    // Everything after the first '=' is kept and surrounding double quotes are
                    // trimmed, so src="img/a.png" becomes img/a.png.
                    ImgSourceAddress = ImgSourceAddress.Substring(ImgSourceAddress.IndexOf('=') + 1, ImgSourceAddress.Length - ImgSourceAddress.IndexOf('=') - 1);
                    ImgSourceAddress = ImgSourceAddress.Trim(new char[] { '\"' });
                    if (Regex.IsMatch(ImgSourceAddress, CommonClass.UrlRegx))
                    {
                        p_IsWebAddress = true;
                        bool l_IsHttps = ImgSourceAddress.StartsWith("https");
                        ImgSourceAddress = ImgSourceAddress.Substring(ImgSourceAddress.IndexOf("//") + 2, ImgSourceAddress.Length - ImgSourceAddress.IndexOf("//") - 2);
                        if (l_IsHttps)
                        {
                            ImgSourceAddress = "https://" + ImgSourceAddress;
                        }
                        else
                        {
                            ImgSourceAddress = "http://" + ImgSourceAddress;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetImageSource", ex);
            }
            return ImgSourceAddress;
        }
    }
}
