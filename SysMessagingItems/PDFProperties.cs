/*
 * Holds PDF document metadata on top of the general file metadata inherited from
 * MetaDataProperties, with each value kept in a public field and mirrored by a property. Clone
 * fills this instance from another PDFProperties in three steps: the inherited file values first,
 * then the PDF values, then file attributes, type and archive flag. It returns true when the copy
 * completes and throws when the source is not a PDFProperties.
 */
using System;
using System.Collections.Generic;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Serializable lets instances go through .NET serialization, which stores the fields below
    /// along with the inherited state.
    /// </summary>
    [Serializable]
    public class PDFProperties : MetaDataProperties
    {
        public string title = null;
        public string author = null;
        public string subject = null;
        public string keywords = null;
        public string application = null;
        public string pdfProducer = null;
        public bool fastWebView = false;
        public string pdfVersion = null;
        public string information = null;
        /// <summary>
        /// Both PDF dates start as default(DateTime), which is DateTime.MinValue, until a value is
        /// assigned.
        /// </summary>
        public DateTime pDFCreationDate = default(DateTime);
        public DateTime pDFModificationDate = default(DateTime);
        /// <summary>
        /// Left at 0 when no page count is assigned.
        /// </summary>
        public int pDFPages;

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public string Keywords
        {
            get { return keywords; }
            set { keywords = value; }
        }

        public string Application
        {
            get { return application; }
            set { application = value; }
        }

        public string PdfProducer
        {
            get { return pdfProducer; }
            set { pdfProducer = value; }
        }

        public bool FastWebView
        {
            get { return fastWebView; }
            set { fastWebView = value; }
        }

        public string PdfVersion
        {
            get { return pdfVersion; }
            set { pdfVersion = value; }
        }

        public string Information
        {
            get { return information; }
            set { information = value; }
        }

        public DateTime PDFCreationDate
        {
            get { return pDFCreationDate; }
            set { pDFCreationDate = value; }
        }

        public DateTime PDFModificationDate
        {
            get { return pDFModificationDate; }
            set { pDFModificationDate = value; }
        }

        public int PDFPages
        {
            get { return pDFPages; }
            set { pDFPages = value; }
        }

        /// <summary>
        /// clones the meta data inofrmation
        /// </summary>
        /// <param name="p_MetaDataProperties">metadata objects</param>
        public virtual bool Clone(object p_MetaDataProperties)
        {
            try
            {
                // A null argument also fails this test, so null ends in the same exception as a
                // wrong type. A subclass of PDFProperties passes.
                if (p_MetaDataProperties is PDFProperties)
                {
                    PDFProperties pdfProperties = p_MetaDataProperties as PDFProperties;
                    this.Extension = pdfProperties.Extension;
                    this.FileName = pdfProperties.FileName;
                    this.IsHidden = pdfProperties.IsHidden;
                    this.IsReadOnly = pdfProperties.IsReadOnly;
                    this.LastAccessTimeDate = pdfProperties.LastAccessTimeDate;
                    this.LastModifiedDate = pdfProperties.LastModifiedDate;
                    // When the source has no extra-property dictionary, the target keeps whatever
                    // dictionary it already had rather than clearing it. Otherwise the target gets
                    // a new dictionary with the same entries, so later edits on either side do not
                    // reach the other.
                    if (pdfProperties.m_ExtraProperty != null)
                    {
                        this.m_ExtraProperty = new Dictionary<String, String>(pdfProperties.m_ExtraProperty);
                    }

                    this.Size = pdfProperties.Size;
                    this.Attributes = pdfProperties.Attributes;
                    this.AttchmentType = pdfProperties.AttchmentType;
                    this.CreationDate = pdfProperties.CreationDate;
                    this.Title = pdfProperties.Title;
                    this.Author = pdfProperties.Author;
                    this.Subject = pdfProperties.Subject;
                    this.Keywords = pdfProperties.Keywords;
                    this.Application = pdfProperties.Application;
                    // Reads the source's field directly, which holds the same value the
                    // PdfProducer property returns.
                    this.PdfProducer = pdfProperties.pdfProducer;
                    this.FastWebView = pdfProperties.FastWebView;
                    this.PdfVersion = pdfProperties.PdfVersion;
                    this.Information = pdfProperties.Information;
                    this.PDFCreationDate = pdfProperties.PDFCreationDate;
                    this.PDFModificationDate = pdfProperties.PDFModificationDate;
                    this.PDFPages = pdfProperties.PDFPages;
                    this.FileAttributes = pdfProperties.FileAttributes;
                    this.Type = pdfProperties.Type;
                    this.IsArchive = pdfProperties.IsArchive;
                }
                else
                {
                    // Every call that cannot copy ends here, so callers get an exception rather
                    // than a false result.
                    throw new Exception("metaDataProperties type is not matching.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Reached only after every value is copied, so the method never returns false.
            return true;
        }
    }
}
