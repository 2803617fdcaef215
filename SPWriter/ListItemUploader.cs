/*
 * Copies the field values of a source item onto a SharePoint list item through the client object
 * model. The target is either a new item added to the list or an item the caller passes in. Both
 * upload methods walk the item's field dictionary and convert each view field by its type: dates
 * through GetDateTime, numbers, Yes/No booleans, notes with embedded media, anchor-wrapped URLs
 * and HTML-decoded text. Each then sends one Update and ExecuteQuery round trip. Date parsing
 * depends on m_SrcDTFormat and m_DTSeperator being set on the instance first, and LoadList needs
 * m_SPweb. A shared stop flag in CommonClass is checked per field and before the commit, and
 * errors are logged rather than thrown, with the outcome reported through the ref Sucess flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint.Client;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;
using TORTEZA.SysMessagingItems.Sharepoint;
using Logger;

namespace SPWriter
{
    class ListItemUploader
    {
        /// <summary>
        /// Passed as the source name to every LogError call in this class.
        /// </summary>
        string ClassName = "ListItemUploader";
        internal Web m_SPweb;
        /// <summary>
        /// Decides which position of the split date holds the day, the month and the year in
        /// GetDateTime; a value outside the three handled cases leaves the result at DateTime's
        /// default.
        /// </summary>
        internal global::TORTEZA.SysMessagingItems.Sharepoint.SPDateTimeFormat m_SrcDTFormat;
        /// <summary>
        /// Character used to split the date part, e.g. '/' splits "25/12/2020" into three parts.
        /// </summary>
        internal char m_DTSeperator;
        /// <summary>
        /// Upload List Item to SharePoint only not updating any version
        /// </summary>
        internal ListItem uploadonlyVersion(ClientContext p_WriterContext, List p_Splist, SharePointItem p_SpItem, List p_DeafaultDocList, ConcurrentDictionary<string, string> p_ListFields, ref Boolean Sucess, ListItem p_destItem)
        {
            // ItemToCreate is returned even when the commit fails, so callers must check Sucess
            // rather than rely on the return value.
            ListItem ItemToCreate = null;
            SpMediaUpload obj_MediaUpload = null;

            try
            {
                // Reset first so that any exception or stop leaves Sucess false; only the line
                // after the final ExecuteQuery sets it true.
                Sucess = false;
                try
                {
                    // Sends any requests still queued on the shared context by earlier calls
                    // before this item's changes are built; a failure here is ignored and
                    // processing continues.
                    if (p_WriterContext.HasPendingRequest)
                    {
                        p_WriterContext.ExecuteQuery();
                    }
                }
                catch (Exception ex) { }
                obj_MediaUpload = new SpMediaUpload();
                // Values are written onto the caller's item, so no new item is added; the caller
                // supplies it and decides which item is changed.
                ItemToCreate = p_destItem;
                // Each field has its own try, so one bad value is logged and skipped while the
                // remaining fields are still written.
                foreach(var pair in p_SpItem.m_FieldValues)
                {
                    try
                    {
                        string Value=null;
                        // Breaking here leads to the stop check after the loop, which returns null
                        // without sending the update.
                        if (CommonClass.IsStopProcess)
                            break;
                        if (pair.Value != null)
                        {
                            // Only fields flagged as view fields are written; all others are left
                            // as they are on the item.
                            if (pair.Value.m_IsViewField)
                            {
                                var tempField=p_Splist.Fields.Where(x => x.InternalName == pair.Value.m_InternalName ||
                                    x.EntityPropertyName == pair.Value.m_InternalName).FirstOrDefault();
                                p_ListFields.TryGetValue(pair.Value.m_InternalName, out Value);

                                if (pair.Value.m_FieldType == SPItemFieldType.DateTime)
                                {
                                    // A blank or whitespace date clears the target field by
                                    // assigning null instead of leaving its old value.
                                    if (String.IsNullOrEmpty(pair.Value.m_value) || string.IsNullOrWhiteSpace(pair.Value.m_value))
                                    {
                                        ItemToCreate[pair.Value.m_InternalName] = null;
                                    }
                                    else
                                    {
                                        // With DDMMYYYY and '/', "25/12/2020 10:00" becomes 25
                                        // December 2020 at midnight, because GetDateTime drops the
                                        // time part.
                                        DateTime dt = GetDateTime(pair.Value.m_value);
                                        ItemToCreate[pair.Value.m_InternalName] = dt;
                                    }
                                }
                                else if (pair.Value.m_FieldType==SPItemFieldType.Number)
                                {
                                    if (!String.IsNullOrEmpty(pair.Value.m_value))
                                    { ItemToCreate[pair.Value.m_InternalName] = Convert.ToDouble(pair.Value.m_value); }
                                }
                                else if (pair.Value.m_FieldType == SPItemFieldType.Boolean)
                                {
                                    // Only the exact text "Yes" maps to true; anything else,
                                    // including null, "yes" or "True", writes false.
                                    if (pair.Value.m_value == "Yes")
                                        ItemToCreate[pair.Value.m_InternalName] = true;
                                    else
                                        ItemToCreate[pair.Value.m_InternalName] = false;
                                }
                                else if (pair.Value.m_FieldType == SPItemFieldType.Note)
                                {
                                    // When the note carries media, GetNoteFieldMedia rewrites the
                                    // note text against the default document library, and that
                                    // result is written without HTML decoding. The rewritten text
                                    // is also stored back into the source field, so a later upload
                                    // of the same item starts from it.
                                    if (pair.Value.m_ItemMediaDictionary != null && pair.Value.m_ItemMediaDictionary.Count > 0)
                                    {
                                        pair.Value.m_value = obj_MediaUpload.GetNoteFieldMedia(pair.Value.m_value, p_WriterContext, p_DeafaultDocList, pair.Value.m_ItemMediaDictionary);
                                        ItemToCreate[pair.Value.m_InternalName] = (pair.Value.m_value);
                                    }
                                    else if(!String.IsNullOrEmpty(pair.Value.m_value))
                                        ItemToCreate[pair.Value.m_InternalName] = System.Net.WebUtility.HtmlDecode(pair.Value.m_value);
                                }
                                else if (pair.Value.m_InternalName == "LinkTitle")
                                {
                                    // Writes the source Title into Title; if the dictionary has no
                                    // "Title" key the indexer throws, and the per-field catch logs
                                    // it.
                                    if (!String.IsNullOrEmpty(p_SpItem.m_FieldValues["Title"].m_value))
                                        ItemToCreate["Title"] = System.Net.WebUtility.HtmlDecode(p_SpItem.m_FieldValues["Title"].m_value);
                                }
                                else if(!String.IsNullOrEmpty(pair.Value.m_value))
                                {
                                    if (pair.Value.m_FieldType == SPItemFieldType.URL)
                                    {
                                        // Matches the href of an anchor tag quoted with either
                                        // quote mark; group 1 captures the quote and group 2 the
                                        // address up to the same quote.
                                        string pattern = "<a\\s+(?:[^>]*?\\s+)?href=([\"'])(.*?)\\1";
                                        // The decoded raw value is the fallback when no anchor
                                        // matches; the regex runs on the undecoded text, so markup
                                        // escaped as &lt;a does not match.
                                        string ExtractedURL = System.Net.WebUtility.HtmlDecode(pair.Value.m_value);
                                        Match firstMatch = Regex.Match(pair.Value.m_value,pattern, RegexOptions.IgnoreCase);
                                        if (firstMatch != null && firstMatch.Success)
                                        { 
                                            // For <a class="c" href='/pages/a.aspx'>A</a>, group 2
                                            // is /pages/a.aspx.
                                            ExtractedURL = firstMatch.Groups[2].Value;
                                            // Strips any double quotes left at either end of the
                                            // captured address.
                                            ExtractedURL = ExtractedURL.Trim('\"');
                                        }
                                        ItemToCreate[pair.Value.m_InternalName] = ExtractedURL;
                                    }
                                    else
                                        ItemToCreate[pair.Value.m_InternalName] = System.Net.WebUtility.HtmlDecode(pair.Value.m_value);
                                }

                            }
                        }
                    }
                    catch (Exception ex) { CommonClass.ExLogger.LogError(ClassName, "UploadListItem::foreach ", ex); }
                }
                if (CommonClass.IsStopProcess)
                    return null;
                // Update only queues the write; the Load requests Id and Versions so both are
                // filled after the single ExecuteQuery round trip.
                ItemToCreate.Update();
                p_WriterContext.Load(ItemToCreate, li => li.Id, li => li.Versions);
                p_WriterContext.ExecuteQuery();
                // Reached only when the server round trip completed without an exception.
                Sucess = true;
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown; the caller learns of them only through
                // Sucess staying false.
                CommonClass.ExLogger.LogError(ClassName, "UploadListItem", ex);
            }
            finally
            {
                obj_MediaUpload = null;
            }
            return ItemToCreate;
        }
        /// <summary>
        /// Create List item and upload to SharePoint
        /// </summary>
        internal ListItem UploadListItem(ClientContext p_WriterContext, List p_Splist, SharePointItem p_SpItem, List p_DeafaultDocList, ConcurrentDictionary<string, string> p_ListFields, ref Boolean Sucess)
        {
            // As in uploadonlyVersion, the item is returned even when the commit fails, so Sucess
            // is the result to check.
            ListItem ItemToCreate = null;
            SpMediaUpload obj_MediaUpload = null;
            ListItemCreationInformation aListItemCreationInformation = null;
        
            try
            {
                // Stays false on every path except a completed ExecuteQuery at the end.
                Sucess = false;
                try
                {
                    // Flushes requests queued earlier on the shared context; an error here is
                    // ignored.
                    if (p_WriterContext.HasPendingRequest)
                    {
                        p_WriterContext.ExecuteQuery();
                    }
                }
                catch (Exception ex) { }
                obj_MediaUpload = new SpMediaUpload();
                aListItemCreationInformation = new ListItemCreationInformation();
                // AddItem builds the item on the client only; nothing exists on the server until
                // the ExecuteQuery below, so a stop before then leaves no item behind.
                ItemToCreate = p_Splist.AddItem(aListItemCreationInformation);
                // Field conversion follows the same rules as uploadonlyVersion, with one skipped
                // field.
                foreach (var pair in p_SpItem.m_FieldValues)
                {
                    try
                    {
                        string Value = null;
                        if (CommonClass.IsStopProcess)
                            break;
                        if (pair.Value != null)
                        {
                            if (pair.Value.m_IsViewField)
                            {
                                // _DCDateCreated is never written when creating an item, whereas
                                // uploadonlyVersion writes it if it is a view field.
                                if (pair.Value.m_InternalName == "_DCDateCreated")
                                    continue;
                                var tempField = p_Splist.Fields.Where(x => x.InternalName == pair.Value.m_InternalName ||
                                    x.EntityPropertyName == pair.Value.m_InternalName).FirstOrDefault();
                                p_ListFields.TryGetValue(pair.Value.m_InternalName, out Value);

                                if (pair.Value.m_FieldType == SPItemFieldType.DateTime)
                                {
                                    if (String.IsNullOrEmpty(pair.Value.m_value) || string.IsNullOrWhiteSpace(pair.Value.m_value))
                                    {
                                        ItemToCreate[pair.Value.m_InternalName] = null;
                                    }
                                    else
                                    {
                                        DateTime dt = GetDateTime(pair.Value.m_value);
                                        ItemToCreate[pair.Value.m_InternalName] = dt;
                                    }
                                }
                                else if (pair.Value.m_FieldType == SPItemFieldType.Number)
                                {
                                    if (!String.IsNullOrEmpty(pair.Value.m_value))
                                    { ItemToCreate[pair.Value.m_InternalName] = Convert.ToDouble(pair.Value.m_value); }
                                }
                                else if (pair.Value.m_FieldType == SPItemFieldType.Boolean)
                                {
                                    if (pair.Value.m_value == "Yes")
                                        ItemToCreate[pair.Value.m_InternalName] = true;
                                    else
                                        ItemToCreate[pair.Value.m_InternalName] = false;
                                }
                                else if (pair.Value.m_FieldType == SPItemFieldType.Note)
                                {
                                    if (pair.Value.m_ItemMediaDictionary != null && pair.Value.m_ItemMediaDictionary.Count > 0)
                                    {
                                        // Media inside the note is handled by GetNoteFieldMedia
                                        // and the rewritten text replaces the source value as well
                                        // as being written.
                                        pair.Value.m_value = obj_MediaUpload.GetNoteFieldMedia(pair.Value.m_value, p_WriterContext, p_DeafaultDocList, pair.Value.m_ItemMediaDictionary);
                                        ItemToCreate[pair.Value.m_InternalName] = (pair.Value.m_value);
                                    }
                                    else if (!String.IsNullOrEmpty(pair.Value.m_value))
                                        ItemToCreate[pair.Value.m_InternalName] = System.Net.WebUtility.HtmlDecode(pair.Value.m_value);
                                }
                                else if (pair.Value.m_InternalName == "LinkTitle")
                                {
                                    // Throws into the per-field catch if the source item has no
                                    // "Title" entry.
                                    if (!String.IsNullOrEmpty(p_SpItem.m_FieldValues["Title"].m_value))
                                        ItemToCreate["Title"] = System.Net.WebUtility.HtmlDecode(p_SpItem.m_FieldValues["Title"].m_value);
                                }
                                else if (!String.IsNullOrEmpty(pair.Value.m_value))
                                {
                                    if (pair.Value.m_FieldType == SPItemFieldType.URL)
                                    {
                                        string pattern = "<a\\s+(?:[^>]*?\\s+)?href=([\"'])(.*?)\\1";
                                        string ExtractedURL = System.Net.WebUtility.HtmlDecode(pair.Value.m_value);
                                        // Matched against the undecoded value; without a match the
                                        // decoded raw text is written.
                                        Match firstMatch = Regex.Match(pair.Value.m_value, pattern, RegexOptions.IgnoreCase);
                                       
                                        if (firstMatch != null && firstMatch.Success)
                                        {
                                            ExtractedURL = firstMatch.Groups[2].Value;
                                            ExtractedURL = ExtractedURL.Trim('\"');
                                        }
                                        ItemToCreate[pair.Value.m_InternalName] = ExtractedURL;
                                    }
                                    else
                                        ItemToCreate[pair.Value.m_InternalName] = System.Net.WebUtility.HtmlDecode(pair.Value.m_value);
                                }

                            }
                        }
                    }
                    catch (Exception ex) { CommonClass.ExLogger.LogError(ClassName, "UploadListItem::foreach ", ex); }
                }
                // A stop requested during the loop returns null, and the added item is never sent
                // to the server.
                if (CommonClass.IsStopProcess)
                    return null;
                ItemToCreate.Update();
                // Id is only readable on the returned item after this load and the following
                // ExecuteQuery succeed.
                p_WriterContext.Load(ItemToCreate, li => li.Id,li=>li.Versions);
                p_WriterContext.ExecuteQuery();
                Sucess = true;
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "UploadListItem", ex);
            }
            finally
            {
                obj_MediaUpload = null;
                aListItemCreationInformation = null;
            }
            return ItemToCreate;
        }
        /// <summary>
        /// Parses only the date portion of p_Value into midnight of that day. Which parts are year,
        /// month and day depends on m_SrcDTFormat, and m_DTSeperator sets the split. Any failure,
        /// such as too few parts, non-numeric text or an invalid day like 31/02, is logged and
        /// default(DateTime) is returned, which callers then write to the item.
        /// </summary>
        internal DateTime GetDateTime(string p_Value)
        {
            DateTime dt = new DateTime();
            try
            {
                int year = 0, month = 0, day = 0;
                // Keeps the text before the first space, so "25/12/2020 10:00" becomes
                // "25/12/2020".
                p_Value = p_Value.Split(' ')[0];
                switch (m_SrcDTFormat)
                {
                    case global::TORTEZA.SysMessagingItems.Sharepoint.SPDateTimeFormat.DDMMYYYY:
                        String[] arDate = p_Value.Split(m_DTSeperator);
                        year = Convert.ToInt32(arDate[2]);
                        month = Convert.ToInt32(arDate[1]);
                        day = Convert.ToInt32(arDate[0]);
                        dt = new DateTime(year, month, day);
                        break;
                    // "12/25/2020" splits into 12, 25 and 2020, giving month 12 and day 25.
                    case global::TORTEZA.SysMessagingItems.Sharepoint.SPDateTimeFormat.MMDDYYYY:
                        arDate = p_Value.Split(m_DTSeperator);
                        year = Convert.ToInt32(arDate[2]);
                        month = Convert.ToInt32(arDate[0]);
                        day = Convert.ToInt32(arDate[1]);
                        dt = new DateTime(year, month, day);
                        break;
                    // With '-', "2020-12-25" gives year 2020, month 12 and day 25.
                    case global::TORTEZA.SysMessagingItems.Sharepoint.SPDateTimeFormat.YYYYMMDD:
                        arDate = p_Value.Split(m_DTSeperator);
                        year = Convert.ToInt32(arDate[0]);
                        month = Convert.ToInt32(arDate[1]);
                        day= Convert.ToInt32(arDate[2]);
                        dt = new DateTime(year, month, day);
                        break;
                }

            }
            catch (Exception ex) { CommonClass.ExLogger.LogError(ClassName, "GetDateTime", ex); }
            // Still DateTime's default if parsing threw or the format matched no case.
            return dt;

        }

        /// <summary>
        /// Loads the web held in m_SPweb and then p_List, in two separate round trips, so their
        /// properties can be read afterwards. m_SPweb must be set and belong to p_Context. Errors
        /// are logged and not rethrown, so the caller cannot tell whether either load succeeded.
        /// </summary>
        internal void LoadList(ClientContext p_Context, List p_List)
        {
            try
            {
                p_Context.Load(m_SPweb);
                p_Context.ExecuteQuery();
                p_Context.Load(p_List);
                p_Context.ExecuteQuery();
            }
            catch (Exception ex) { CommonClass.ExLogger.LogError(ClassName, "LoadList", ex); }
        }

    }
}
