using System.Collections.Generic;
using TORTEZA.MailExaminerCommon;

namespace IUserManagement
{
    /// <summary>The factory a sign-in plug-in gives its host (the scanner's and the writer's SPAuthenticateFactory).</summary>
    public abstract class IUserManagementFactory
    {
        public abstract IUserManagement CreateInstance(CreateUserManagementParams p_objCreateParams);
    }

    /// <summary>Signs a user in at a site and tells the user's permission level there.</summary>
    public interface IUserManagement
    {
        bool AuthenticateUser(UserInfoParams p_objUserInfoParams);
        List<User> getUserInfoList(UserInfoParams p_objUserInfoParams);
    }

    /// <summary>A user and the permission level the user holds.</summary>
    public class User
    {
        public string UserEmailID;
        public string UserPermissionName;
    }
}
