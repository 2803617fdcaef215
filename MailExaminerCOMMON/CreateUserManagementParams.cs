using System;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// Carries no data; it is passed as is to SPAuthenticateFactory.CreateInstance.
    /// </summary>
    public class CreateUserManagementParams
    {
        public CreateUserManagementParams() { }
    }
}

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>The site and the account a user-management plug-in signs in with.</summary>
    [Serializable]
    public class UserInfoParams
    {
        public string SiteUrl;
        public string UserID;
        public string UserPwd;

        public UserInfoParams() { }
    }
}
