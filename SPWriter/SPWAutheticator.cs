/*
 * Authenticates a user against a SharePoint Online site and reports their permission level through
 * the user-management interface. AuthenticateUser calls ValidateCredentials, which builds the
 * ClientContext and Web kept in fields. GetUserPermissionLevel and getUserInfoList run queries on
 * that stored context, so they need a successful authentication on the same instance first.
 * Failures are logged and turned into false or an empty list instead of being thrown.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Authentication;
using TORTEZA.MailExaminerCommon;
using IUserManagement;
using Microsoft.SharePoint.Client;
namespace SPWriter
{
    internal class SPWAutheticator : IUserManagement.IUserManagement
    {
        /// <summary>
        /// Checks internet connectivity before each credential attempt.
        /// </summary>
        WriterCheckConnection m_ObjConnection;
        string ClassName;
        /// <summary>
        /// Both fields are set by each ValidateCredentials attempt and reused by
        /// GetUserPermissionLevel. Until then they are null, so permission checks fall into their
        /// catch and return false.
        /// </summary>
        ClientContext m_ClientContext;
        Web m_Web;
        /// <summary>
        /// Authenticate user with the given credentials
        /// </summary>
        /// <param name="p_objUserInfoParams">user credentials </param>
        /// <returns>isValidUser</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AuthenticateUser(UserInfoParams p_objUserInfoParams)
        {
            bool isValidUser = false;
            // Starts the retry counter at zero so ValidateCredentials can make up to three retries
            // after the first attempt.
            int retryCount = 0;
            try
            {
                isValidUser = ValidateCredentials(p_objUserInfoParams.SiteUrl, p_objUserInfoParams.UserID, p_objUserInfoParams.UserPwd, ref retryCount);
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "AuthenticateUser", ex);
            }
            return isValidUser;
        }
        /// <summary>
        /// Validates the credentials against the SharePoint site
        /// </summary>
        /// <param name="p_SiteURL">Shsrepoint site url</param>
        /// <param name="p_Userid">user id</param>
        /// <param name="p_Password">password</param>
        /// <param name="p_Retrycount">number of retries made</param>
        /// <returns>isValidUser</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ValidateCredentials(string p_SiteURL, string p_Userid, string p_Password, ref int p_Retrycount)
        {
            bool isValidUser = false;
            try
            {
                // With no connection the method returns false at once, without retrying.
                if (m_ObjConnection.InternetConnectionCheck() == false)
                {
                    return false;
                }

                // SharePointOnlineCredentials takes the password as a SecureString, so it is
                // copied in one character at a time.
                SecureString secPassword = new SecureString();
                foreach (char c in p_Password)
                {
                    secPassword.AppendChar(c);
                }

                m_ClientContext = new ClientContext(p_SiteURL);
                m_ClientContext.Credentials = new SharePointOnlineCredentials(p_Userid, secPassword);
                // The handler runs before every request this context sends and stamps a fixed user
                // agent on it. Each attempt creates a new context, so the handler is attached once
                // per context.
                m_ClientContext.ExecutingWebRequest += new EventHandler<WebRequestEventArgs>(eveExecutingWebRequest);
                m_Web = m_ClientContext.Web;
                // Loading the web with its lists forces a real round trip, so an exception from
                // ExecuteQuery is what marks the credentials as bad.
                m_ClientContext.Load(m_Web, website => website.Lists);
                m_ClientContext.ExecuteQuery();
                isValidUser = true;

                CommonClass.ExLogger.LogError("================", "Authenticated", "================");
                CommonClass.ExLogger.LogError("========", p_Userid, "========");
                CommonClass.ExLogger.LogError("========", p_SiteURL, " ========");
                // Fetching the authentication cookie is still inside the try, so if it throws,
                // isValidUser is reset to false and the whole validation is retried.
                SharePointOnlineCredentials creds2 = new SharePointOnlineCredentials(p_Userid, secPassword);
                creds2.GetAuthenticationCookie(new Uri(p_SiteURL));
                CommonClass.ExLogger.LogError("========", p_SiteURL, " AuthenticationCookies========");

            }
            catch (Exception ex)
            {
                isValidUser = false;
                CommonClass.ExLogger.LogError(ClassName, "ValidateCredentials", ex);
                // Retries recurse with the shared counter: starting from 0, attempts run at counts
                // 0, 1, 2 and 3, so at most four attempts are made before false is returned.
                if (p_Retrycount < 3 )
                {
                    p_Retrycount = p_Retrycount + 1;
                    isValidUser = ValidateCredentials(p_SiteURL, p_Userid, p_Password, ref p_Retrycount);
                }
            }
            return isValidUser;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void eveExecutingWebRequest(object sender, WebRequestEventArgs e)
        {
            try
            {
                e.WebRequestExecutor.WebRequest.UserAgent = "ISV|PrinoVex|SharepointReader/1.0";
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "eveExecutingWebRequest", ex);
            }
        }


        /// <summary>
        /// To Verify permission
        /// </summary>
        /// <param name="p_userId"></param>
        /// <param name="p_PermissionKind"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool GetUserPermissionLevel(string p_userId, PermissionKind p_PermissionKind)
        {
            
            bool IsValidUser = false;
            try
            {
                // Builds a permission set holding the one requested flag and asks the server
                // whether the user signed in on m_ClientContext has it; the answer arrives only
                // after ExecuteQuery.
                BasePermissions basePermissionSet = new BasePermissions();
                basePermissionSet.Set(p_PermissionKind);
                ClientResult<bool> Resultuser = m_Web.DoesUserHavePermissions(basePermissionSet);
                m_ClientContext.ExecuteQuery();
               
                if (Resultuser.Value == true)
                {
                    return IsValidUser = true;
                }
                else
                {
                    return IsValidUser = false;
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetUserPermissionLevel", ex);
            }
            return IsValidUser;
        }

        /// <summary>
        /// Get the User list for Login Manager
        /// </summary>
        /// <param name="p_objUserInfoParams"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Collections.Generic.List<IUserManagement.User> getUserInfoList(UserInfoParams p_objUserInfoParams)
        {
            // Returns at most one entry for the given ID. FullMask is tested first and ManageWeb
            // only if that fails; with neither, or on error, the list is empty.
            System.Collections.Generic.List<IUserManagement.User> userList = new System.Collections.Generic.List<IUserManagement.User>();
            try
            {
                IUserManagement.User userObj = new IUserManagement.User();
                userObj.UserEmailID = p_objUserInfoParams.UserID;
                if (GetUserPermissionLevel(p_objUserInfoParams.UserID, PermissionKind.FullMask))
                {
                    userObj.UserPermissionName = "FULLMask";
                    userList.Add(userObj);
                }
                else if (GetUserPermissionLevel(p_objUserInfoParams.UserID, PermissionKind.ManageWeb))
                {
                    userObj.UserPermissionName = "ManageWeb";
                    userList.Add(userObj);
                }
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "getUserInfoList", ex);
            }
            return userList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SPWAutheticator()
        {
            m_ObjConnection = new WriterCheckConnection();
            ClassName = "SPWAutheticator";
        }
    }

}
