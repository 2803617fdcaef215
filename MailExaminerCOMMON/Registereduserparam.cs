using System;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// One registered user entry; its dates and status are kept as strings.
    /// </summary>
    [Serializable]
    public class Registereduserparam
    {
        public string Reg_EmailID;
        public string Reg_StartDate;
        public string Reg_ReplaceDate;
        public string Reg_Status;
        public string Reg_ReplaceID;
        public UserStatus UserStatus;
    }
}
