using System;
using System.Collections.Generic;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Office document properties on top of the base file metadata. Every property is plain storage
    /// with no validation, so each value is exactly what a caller set.
    /// </summary>
    [Serializable]
    public class OfficeMetaData : MetaDataProperties
    {
        private string title;
        private string author;
        private string subject;
        private string application;
        private string keywords;
        private string lastAuthor;
        private string categories;
        private string comments;
        private string lastSavedBy;
        private string revisionNumber;
        private string versionNumber;
        private string programName;
        private string company;
        private string manager;
        /// <summary>
        /// Creation and last-saved times are kept as strings and are never parsed here, unlike
        /// LastPrinted.
        /// </summary>
        private string contentCreated;
        private string dateLastSaved;
        /// <summary>
        /// Holds DateTime.MinValue until assigned.
        /// </summary>
        private DateTime lastPrinted = default(DateTime);
        private int totalEditingTime;
        private string contentStatus;
        private string contentType;
        /// <summary>
        /// The counts default to 0, so a 0 cannot be told apart from a count that was never set.
        /// </summary>
        private int pages;
        private int wordCount;
        private int characterCount;
        private int characterCountWithSpaces;
        private int byteCount;
        private int lineCount;
        private int paragraphCount;
        private int slideCount;
        private int noteCount;
        private int hiddenSlideCount;
        private int multimediaClipCount;
        private string template;
        private string scale;
        /// <summary>
        /// Both flags are false until assigned.
        /// </summary>
        private bool linksDirty;
        private string language;
        private string presentationFormat;
        private bool isShared;

        /// <summary>
        /// Gets or sets the Title value.
        /// </summary>
        public string Title
        {
            get => title;
            set => title = value;
        }

        /// <summary>
        /// Gets or sets the Author value.
        /// </summary>
        public string Author
        {
            get => author;
            set => author = value;
        }

        /// <summary>
        /// Gets or sets the Subject value.
        /// </summary>
        public string Subject
        {
            get => subject;
            set => subject = value;
        }

        /// <summary>
        /// Gets or sets the Application value.
        /// </summary>
        public string Application
        {
            get => application;
            set => application = value;
        }

        /// <summary>
        /// Gets or sets the Keywords value.
        /// </summary>
        public string Keywords
        {
            get => keywords;
            set => keywords = value;
        }

        /// <summary>
        /// Gets or sets the Last Author value.
        /// </summary>
        public string LastAuthor
        {
            get => lastAuthor;
            set => lastAuthor = value;
        }

        /// <summary>
        /// Gets or sets the Categories value.
        /// </summary>
        public string Categories
        {
            get => categories;
            set => categories = value;
        }

        /// <summary>
        /// Gets or sets the Comments value.
        /// </summary>
        public string Comments
        {
            get => comments;
            set => comments = value;
        }

        /// <summary>
        /// Gets or sets the Last Saved By value.
        /// </summary>
        public string LastSavedBy
        {
            get => lastSavedBy;
            set => lastSavedBy = value;
        }

        /// <summary>
        /// Gets or sets the Revision Number value.
        /// </summary>
        public string RevisionNumber
        {
            get => revisionNumber;
            set => revisionNumber = value;
        }

        /// <summary>
        /// Gets or sets the Version Number value.
        /// </summary>
        public string VersionNumber
        {
            get => versionNumber;
            set => versionNumber = value;
        }

        /// <summary>
        /// Gets or sets the Program Name value.
        /// </summary>
        public string ProgramName
        {
            get => programName;
            set => programName = value;
        }

        /// <summary>
        /// Gets or sets the Company value.
        /// </summary>
        public string Company
        {
            get => company;
            set => company = value;
        }

        /// <summary>
        /// Gets or sets the Manager value.
        /// </summary>
        public string Manager
        {
            get => manager;
            set => manager = value;
        }

        /// <summary>
        /// Gets or sets the Content Created value.
        /// </summary>
        public string ContentCreated
        {
            get => contentCreated;
            set => contentCreated = value;
        }

        /// <summary>
        /// Gets or sets the Date Last Saved value.
        /// </summary>
        public string DateLastSaved
        {
            get => dateLastSaved;
            set => dateLastSaved = value;
        }

        /// <summary>
        /// Gets or sets the Last Printed value.
        /// </summary>
        public DateTime LastPrinted
        {
            get => lastPrinted;
            set => lastPrinted = value;
        }

        /// <summary>
        /// Gets or sets the Total Editing Time value.
        /// </summary>
        public int TotalEditingTime
        {
            get => totalEditingTime;
            set => totalEditingTime = value;
        }

        /// <summary>
        /// Gets or sets the Content Status value.
        /// </summary>
        public string ContentStatus
        {
            get => contentStatus;
            set => contentStatus = value;
        }

        /// <summary>
        /// Gets or sets the Content Type value.
        /// </summary>
        public string ContentType
        {
            get => contentType;
            set => contentType = value;
        }

        /// <summary>
        /// Gets or sets the Pages value.
        /// </summary>
        public int Pages
        {
            get => pages;
            set => pages = value;
        }

        /// <summary>
        /// Gets or sets the Word Count value.
        /// </summary>
        public int WordCount
        {
            get => wordCount;
            set => wordCount = value;
        }

        /// <summary>
        /// Gets or sets the Character Count value.
        /// </summary>
        public int CharacterCount
        {
            get => characterCount;
            set => characterCount = value;
        }

        /// <summary>
        /// Gets or sets the Character Count with spaces value.
        /// </summary>
        public int CharacterCountwithSpaces
        {
            get => characterCountWithSpaces;
            set => characterCountWithSpaces = value;
        }

        /// <summary>
        /// Gets or sets the Byte Count value.
        /// </summary>
        public int ByteCount
        {
            get => byteCount;
            set => byteCount = value;
        }

        /// <summary>
        /// Gets or sets the Line Count value.
        /// </summary>
        public int LineCount
        {
            get => lineCount;
            set => lineCount = value;
        }

        /// <summary>
        /// Gets or sets the Paragraph Count value.
        /// </summary>
        public int ParagraphCount
        {
            get => paragraphCount;
            set => paragraphCount = value;
        }

        /// <summary>
        /// Gets or sets the slide count value.
        /// </summary>
        public int SlideCount
        {
            get => slideCount;
            set => slideCount = value;
        }

        /// <summary>
        /// Gets or sets the Note Count value.
        /// </summary>
        public int NoteCount
        {
            get => noteCount;
            set => noteCount = value;
        }

        /// <summary>
        /// Gets or sets the hidden slide count value.
        /// </summary>
        public int HiddenSlideCount
        {
            get => hiddenSlideCount;
            set => hiddenSlideCount = value;
        }

        /// <summary>
        /// Gets or sets the Multimedia Clip Count value.
        /// </summary>
        public int MultimediaClipCount
        {
            get => multimediaClipCount;
            set => multimediaClipCount = value;
        }

        /// <summary>
        /// Gets or sets the Template value.
        /// </summary>
        public string Template
        {
            get => template;
            set => template = value;
        }

        /// <summary>
        /// Gets or sets the Scale value.
        /// </summary>
        public string Scale
        {
            get => scale;
            set => scale = value;
        }

        /// <summary>
        /// Gets or sets the Links Dirty value.
        /// </summary>
        public bool LinksDirty
        {
            get => linksDirty;
            set => linksDirty = value;
        }

        /// <summary>
        /// Gets or sets the Language value.
        /// </summary>
        public string Langauge
        {
            get => language;
            set => language = value;
        }

        /// <summary>
        /// Gets or sets the Presentation Format value.
        /// </summary>
        public string PresnetaionFormat
        {
            get => presentationFormat;
            set => presentationFormat = value;
        }

        /// <summary>
        /// Gets or sets the Is shared value.
        /// </summary>
        public bool IsShared
        {
            get => isShared;
            set => isShared = value;
        }

        /// <summary>
        /// clones the meta data inofrmation
        /// </summary>
        /// <param name="p_MetaDataProperties">metadata objects</param>
        public virtual bool Clone(object p_MetaDataProperties)
        {
            // The source must be an OfficeMetaData or a subclass of it. A plain MetaDataProperties
            // or null throws. Returns true or throws, never false. Base properties are written
            // through base, then the Office ones.
            try
            {
                if (p_MetaDataProperties is OfficeMetaData)
                {
                    OfficeMetaData officeMetaData = p_MetaDataProperties as OfficeMetaData;
                    base.Extension = officeMetaData.Extension;
                    base.FileName = officeMetaData.FileName;
                    base.IsHidden = officeMetaData.IsHidden;
                    base.IsReadOnly = officeMetaData.IsReadOnly;
                    base.LastAccessTimeDate = officeMetaData.LastAccessTimeDate;
                    base.LastModifiedDate = officeMetaData.LastModifiedDate;
                    // A null source dictionary leaves this instance's dictionary as it was.
                    // Otherwise a fresh copy replaces it.
                    if (officeMetaData.m_ExtraProperty != null)
                    {
                        base.m_ExtraProperty = new Dictionary<string, string>(officeMetaData.m_ExtraProperty);
                    }

                    base.Size = officeMetaData.Size;
                    base.Attributes = officeMetaData.Attributes;
                    base.AttchmentType = officeMetaData.AttchmentType;
                    base.CreationDate = officeMetaData.CreationDate;
                    Title = officeMetaData.Title;
                    Author = officeMetaData.Author;
                    Subject = officeMetaData.Subject;
                    Application = officeMetaData.Application;
                    Keywords = officeMetaData.Keywords;
                    LastAuthor = officeMetaData.LastAuthor;
                    Categories = officeMetaData.Categories;
                    Comments = officeMetaData.Comments;
                    LastSavedBy = officeMetaData.LastSavedBy;
                    RevisionNumber = officeMetaData.RevisionNumber;
                    VersionNumber = officeMetaData.VersionNumber;
                    ProgramName = officeMetaData.ProgramName;
                    Company = officeMetaData.Company;
                    Manager = officeMetaData.Manager;
                    ContentCreated = officeMetaData.ContentCreated;
                    DateLastSaved = officeMetaData.DateLastSaved;
                    // When the source never set LastPrinted, DateTime.MinValue is copied.
                    LastPrinted = officeMetaData.LastPrinted;
                    TotalEditingTime = officeMetaData.TotalEditingTime;
                    ContentStatus = officeMetaData.ContentStatus;
                    ContentType = officeMetaData.ContentType;
                    Pages = officeMetaData.Pages;
                    WordCount = officeMetaData.WordCount;
                    CharacterCount = officeMetaData.CharacterCount;
                    CharacterCountwithSpaces = officeMetaData.CharacterCountwithSpaces;
                    ByteCount = officeMetaData.ByteCount;
                    LineCount = officeMetaData.LineCount;
                    ParagraphCount = officeMetaData.ParagraphCount;
                    SlideCount = officeMetaData.SlideCount;
                    NoteCount = officeMetaData.NoteCount;
                    HiddenSlideCount = officeMetaData.HiddenSlideCount;
                    MultimediaClipCount = officeMetaData.MultimediaClipCount;
                    Template = officeMetaData.Template;
                    Scale = officeMetaData.Scale;
                    LinksDirty = officeMetaData.LinksDirty;
                    Langauge = officeMetaData.Langauge;
                    PresnetaionFormat = officeMetaData.PresnetaionFormat;
                    IsShared = officeMetaData.IsShared;
                    // These base properties come after the Office ones. The order has no effect
                    // because every setter only stores its value.
                    base.FileAttributes = officeMetaData.FileAttributes;
                    base.Type = officeMetaData.Type;
                    base.IsArchive = officeMetaData.IsArchive;
                }
                else
                {
                    // Thrown inside the try, so the catch below passes on this same exception.
                    throw new Exception("metaDataProperties type is not matching.");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }
    }
}
