using System;
using TORTEZA.MailExaminerCommon;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// Cloud connection and reading settings added on top of the path fields in CreateParam.
    /// </summary>
    [Serializable]
    public class CreateCloudParams : CreateParam
    {
        public string Password;
        public string HostName;
        public int PortNumber;
        public string ConsumerKey;
        public string ConsumerSecretKey;
        public int PauseReadingCount;
        public int ResumeReadingCount;
        public int UserThreadCount;
        public ExchangeVersion ExchangeVersion;
        public string MailbxNmOrImpersontedMailID;
        public string ServerNameOrIP;
        public bool UseImpersonation;
        public string Domain;
        public string TokenPath;
        public string SamAccountName;
        public byte[] FileData;
        public int ChunkIndex;
        public long OffsetFrom;
        public long OffsetTo;
        public string UniqueDocId;
        /// <summary>
        /// None of these constructors chain to a CreateParam overload, so the base path and user
        /// fields always start null.
        /// </summary>
        public CreateCloudParams() {
            this.Password=string.Empty;
            this.HostName=string.Empty;
            this.ConsumerKey=string.Empty;
            this.ConsumerSecretKey=string.Empty;
        }
        /// <summary>
        /// The four credential strings are set to empty first, then overwritten below; a null
        /// argument makes that field null again.
        /// </summary>
        public CreateCloudParams(string p_Password, string p_HostName, int p_PortNumber) {
            this.Password=string.Empty;
            this.HostName=string.Empty;
            this.ConsumerKey=string.Empty;
            this.ConsumerSecretKey=string.Empty;
            this.Password = p_Password;
            this.HostName = p_HostName;
            this.PortNumber = p_PortNumber;
        }
        public CreateCloudParams(string p_Password, string p_HostName, int p_PortNumber, string p_ConsumerKey, string p_ConsumerSecretKey)
        {
            this.Password=string.Empty;
            this.HostName=string.Empty;
            this.ConsumerKey=string.Empty;
            this.ConsumerSecretKey=string.Empty;

            this.Password = p_Password;
            this.HostName = p_HostName;
            this.PortNumber = p_PortNumber;
            this.ConsumerKey = p_ConsumerKey;
            this.ConsumerSecretKey = p_ConsumerSecretKey;
        }
        /// <summary>
        /// Sets only the reading and thread counts; connection fields keep empty strings or zero.
        /// </summary>
        public CreateCloudParams(int p_PauseReadingCount, int p_ResumeReadingCount, int p_UserThreadCount)
        {
            this.Password=string.Empty;
            this.HostName=string.Empty;
            this.ConsumerKey=string.Empty;
            this.ConsumerSecretKey=string.Empty;
            this.PauseReadingCount = p_PauseReadingCount;
            this.ResumeReadingCount = p_ResumeReadingCount;
            this.UserThreadCount = p_UserThreadCount;
        }

    }

}
