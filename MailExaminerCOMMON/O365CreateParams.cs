using System.Collections.Generic;

namespace TORTEZA.MailExaminerCommon
{
    public class O365CreateParams:CreateCloudParams
    {
        public string o365AdminID;
        public string O365AdminPassword;
        public bool userImpersonation;
        public long DownloadDataChunkSize;
        public long UploadDataChunkSize;
        public List<string> o365UserList;
        public O365CreateParams() {
            this.userImpersonation = true;
        }
        /// <summary>
        /// userImpersonation is set true and then overwritten by the argument, so the true default
        /// applies only to the parameterless constructor.
        /// </summary>
        public O365CreateParams(string p_AdminID, string p_AdminPassword, bool puserImpersonation, List<string> po365UserList)
        {
            this.userImpersonation= true;
            this.o365AdminID = p_AdminID;
            this.O365AdminPassword = p_AdminPassword;
            this.userImpersonation = puserImpersonation;
            this.o365UserList = po365UserList;
        }
    }
}
