/*
 * Uploads one attachment to a SharePoint list item through the client object model. The bytes come
 * from in-memory data when present, otherwise from an existing temporary file. The add is queued
 * on the item and then sent with ExecuteQuery. Any error is logged and reported as a false return,
 * not thrown.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using TORTEZA.SysMessagingItems.Sharepoint;
using Microsoft.SharePoint.Client;
using File = System.IO.File;

namespace SPWriter
{
    internal class AttachmentEngine
    {
        private readonly string ClassName = "AttachmentEngine";

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool UploadAttchment(ClientContext f_CContext, SPItemAttachment p_SpAttachment, ListItem f_destItem)
        {
            var ret = false;
            try
            {
                var attachmentInfo = new AttachmentCreationInformation();
                attachmentInfo.FileName = p_SpAttachment.m_FileName;
                // In-memory data wins over the temp file; when neither is available, ContentStream
                // is left unset.
                if (p_SpAttachment.m_AttachData != null)
                    attachmentInfo.ContentStream = new MemoryStream(p_SpAttachment.m_AttachData);
                else if (p_SpAttachment.m_tempFilePath != null && File.Exists(p_SpAttachment.m_tempFilePath))
                    attachmentInfo.ContentStream =
                        new MemoryStream(File.ReadAllBytes(p_SpAttachment.m_tempFilePath));
                var attachmentField = f_destItem.AttachmentFiles.Add(attachmentInfo);
                f_CContext.Load(attachmentField);
                // Nothing reaches the server until this round trip, so add errors surface here and
                // are logged by the catch.
                f_CContext.ExecuteQuery();
                ret = true;
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "UploadAttchment", ex);
            }
            return ret;
        }
    }
}
