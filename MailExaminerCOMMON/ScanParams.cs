using System;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// Base of the download parameters: the demo limits a reader keeps to when the licence is not valid.
    /// </summary>
    [Serializable]
    public class ScanParams
    {
        public ItemDownloadlimit demolimit;
        /// <summary>How the reader scans and where it keeps what it reads (a SharePoint scan copies them into its COMMON).</summary>
        public ScanType ScanType;
        /// <summary>
        /// An unset field defaults to 0, which is FastScanMode, not InMemory.
        /// </summary>
        public Mode ScanMode;
        /// <summary>Which date FromFilterDate/ToFilterDate apply to: an ISPReader.FilterDateType value (0 = none).</summary>
        public int DateFilterType;

        public ScanParams()
        {
        }
    }

    /// <summary>Base of the cloud get parameters.</summary>
    [Serializable]
    public class GetParams
    {
        public GetParams()
        {
        }
    }

    /// <summary>Proof-of-concept settings handed with the download parameters.</summary>
    [Serializable]
    public class POCParam
    {
        public POCParam()
        {
        }
    }

    /// <summary>Parameters a reader is created from when it is restored from a saved state.</summary>
    [Serializable]
    public class DeSerialiseParams
    {
        public DeSerialiseParams()
        {
        }
    }
}
