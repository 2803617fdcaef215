using System;
using System.Collections;
using System.Data;


namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// Adds download filters, throttling and folder selection to ScanParams; demolimit, set in the
    /// last constructor, is inherited.
    /// </summary>
    [Serializable]
    public class DownloadParams : ScanParams
    {
        public long Throttlingkbps;
        public float ThrottlingPercentage;
        public bool DownloadOnlyHeaders;
        /// <summary>
        /// Every constructor sets both dates to empty first; the later overloads then store the
        /// arguments as given, null included.
        /// </summary>
        public string FromFilterDate;
        public string ToFilterDate;
        public bool IsUseTimeSloatThrottleList;
        public ThrottleOptions[] ThrottleValueList;
        public bool IsDeleteTheServerMails;
        /// <summary>
        /// IsDownloadAll_MAIL starts true in every constructor here; IsIncludeFolders and the other
        /// flags start false.
        /// </summary>
        public bool IsDownloadAll_MAIL;
        public bool IsIncludeFolders;
        public ArrayList UserList;
        public string Domain;
        public DocumentFormat DocumentFormat;
        public ArrayList IncludeFoldrList;
        public long StartOffset;
        public long EndOffset;
        public bool ReadSharedFolder;
        public bool ReadMetaData;
        public bool ReadPermissions;
        public bool IncrementalReading;
        public DataTable MigratedItemsTable;
        public POCParam POCParamObject;
        public DownloadParams()
        {
            this.FromFilterDate = string.Empty;
            this.ToFilterDate = string.Empty;
            this.IsDownloadAll_MAIL = true;
            this.Domain = string.Empty;
        }
        /// <summary>
        /// p_ThrottlingBPS is stored into Throttlingkbps unchanged; no unit conversion happens
        /// here.
        /// </summary>
        public DownloadParams(long p_ThrottlingBPS, float p_ThrottlingPercentage, bool p_DownloadOnlyHeaders):base()
        {
            this.FromFilterDate = string.Empty;
            this.ToFilterDate = string.Empty;
            this.IsDownloadAll_MAIL = true;
            this.Domain = string.Empty;
            this.Throttlingkbps = p_ThrottlingBPS;
            this.ThrottlingPercentage = p_ThrottlingPercentage;
            this.DownloadOnlyHeaders = p_DownloadOnlyHeaders;
        }

        public DownloadParams(long p_ThrottlingBPS, float p_ThrottlingPercentage, bool p_DownloadOnlyHeaders,string p_FromFilterDate,string p_ToFilterDate):base()
        {
            this.FromFilterDate = string.Empty;
            this.ToFilterDate = string.Empty;
            this.IsDownloadAll_MAIL = true;
            this.Domain = string.Empty;
            this.Throttlingkbps = p_ThrottlingBPS;
            this.ThrottlingPercentage = p_ThrottlingPercentage;
            this.DownloadOnlyHeaders = p_DownloadOnlyHeaders;
            this.FromFilterDate = p_FromFilterDate;
            this.ToFilterDate = p_ToFilterDate;
        }

        /// <summary>
        /// Without an explicit base() call the parameterless base constructor still runs, so this
        /// behaves like the two overloads above.
        /// </summary>
        public DownloadParams(long p_ThrottlingBPS, float p_ThrottlingPercentage, bool p_DownloadOnlyHeaders, string p_FromFilterDate, string p_ToFilterDate, System.Collections.ArrayList p_UserList, DocumentFormat p_DocFormat, ItemDownloadlimit p_demolimit)
        {
            this.FromFilterDate = string.Empty;
            this.ToFilterDate = string.Empty;
            this.IsDownloadAll_MAIL = true;
            this.Domain = string.Empty;
            this.Throttlingkbps = p_ThrottlingBPS;
            this.ThrottlingPercentage = p_ThrottlingPercentage;
            this.DownloadOnlyHeaders = p_DownloadOnlyHeaders;
            this.FromFilterDate = p_FromFilterDate;
            this.ToFilterDate = p_ToFilterDate;
            this.UserList = p_UserList;
            this.DocumentFormat = p_DocFormat;
            this.demolimit = p_demolimit;
        }
    }

    /// <summary>
    /// Pairs a start and end time with throttling values.
    /// </summary>
    [Serializable]
    public class ThrottleOptions
    {
        public DateTime StartTime;
        public DateTime EndTime;
        public long Throttlingkbps;
        public float ThrottlingPercentage;
    }
    [Serializable]
    public class DocumentFormat
    {
        public string DefaultFormat;
        public string PresentationFormat;
        public string PDFFormat;
        public string DrawingFormat;
        public string SpreadsheetFormat;
        public string DocFormat;
    }

    /// <summary>
    /// Per-type item counts held by demolimit; every count starts at zero.
    /// </summary>
    [Serializable]
    public class ItemDownloadlimit
    {
        public int Maildemolimit;
        public int Contactdemolimit;
        public int Docdemolimit;
        public int Calendardemolimit;
        public int Taskdemolimit;
        public int Journaldemolimit;
        public int Perfolderdemolimit;
    }


}
