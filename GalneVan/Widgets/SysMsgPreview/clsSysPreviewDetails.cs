/*
 * Data holder for a message preview: sent-on text, subject, recipients, sender, CC, the body as
 * plain, RTF and HTML strings, an HTML body byte array and a list of attachments. Each string
 * property reads and writes its own private field, and all of them start as null. The byte array
 * and the attachment list are public fields that callers set directly. The constructor only sets
 * the byte array to null and leaves Attachments null until it is assigned.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GalneVan.Widgets.SysMsgPreview
{
    public class SysPreviewDetails
    {
        private string m_strSentOn;
        private string m_strSubject;
        private string m_strTo;
        private string m_strFrom;
        private string m_strCc;
        private string m_strBody;
        private string m_strRtfBody;
        private string m_strHtmlBody;
        public byte[] m_byteArrHtmlBody;
        /// <summary>
        /// The constructor does not create this list, so any code that reads it must handle null.
        /// </summary>
        public List<AttachmentData> Attachments;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SysPreviewDetails()
        {
            m_byteArrHtmlBody = null;
        }

        public string SentOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strSentOn; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null assignment is ignored and the earlier value stays, so once a property is
                // set it can't be cleared back to null, while an empty string is stored as given.
                // Every string setter in this class follows the same rule.
                if (value != null) m_strSentOn = value;
            }
        }

        public string Subject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strSubject; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != null) m_strSubject = value;
            }
        }

        public string To
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strTo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != null) m_strTo = value;
            }
        }

        public string From
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strFrom; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != null) m_strFrom = value;
            }
        }

        public string CC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strCc; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != null) m_strCc = value;
            }
        }

        public string Body
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strBody; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != null) m_strBody = value;
            }
        }

        public string RTFBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strRtfBody; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != null) m_strRtfBody = value;
            }
        }

        public string HTMLBody
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_strHtmlBody; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != null) m_strHtmlBody = value;
            }
        }

        /// <summary>
        /// Holds one attachment: its file name, its content as bytes, a content id and a hidden
        /// flag. All are public fields, and the empty constructor leaves them at their defaults
        /// (null and false).
        /// </summary>
        public class AttachmentData
        {
            public string FileName;
            public byte[] AsArray;
            public string ContentId;
            public bool Hidden;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public AttachmentData()
            {
            }
        }
    }
}
