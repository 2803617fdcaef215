/*
 * Checks SharePoint credentials and reports whether the signed-in user has full or web-management
 * permission on a site. AuthenticateUser wraps ValidateCredentials. That method first confirms an
 * internet connection, then builds a client context with online credentials and loads the site's
 * lists to prove the sign-in works. It keeps the context and web in fields. getUserInfoList later
 * reuses that stored web through GetUserPermissionLevel, so it only yields results after a
 * successful authentication on the same instance. Every public path catches and logs exceptions,
 * turning failures into false or an empty list.
 */
using TORTEZA.MailExaminerCommon;
using IUserManagement;
using Microsoft.SharePoint.Client;
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security;

namespace TORTEZA.SharepointScanner
{
    public class SPAuthenticator : IUserManagement.IUserManagement
    {
        CheckConnection m_ObjConnection;
        /// <summary>
        /// Context and web are replaced on each ValidateCredentials call that gets past the
        /// connection check, and GetUserPermissionLevel reads them. Before that they are null, so
        /// permission checks throw, log and return false.
        /// </summary>
        ClientContext m_ClientContext;
        Web m_Web;
        string ClassName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SPAuthenticator()
        {
            m_ObjConnection = new CheckConnection();
            ClassName = "SPAuthenticator";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AuthenticateUser(UserInfoParams p_objUserInfoParams)
        {
            bool authenticated = false;
            try
            {
                // Any exception here, including one from a null parameter object, is logged and
                // reported as not authenticated.
                authenticated = ValidateCredentials(p_objUserInfoParams.SiteUrl, p_objUserInfoParams.UserID, p_objUserInfoParams.UserPwd);
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "AuthenticateUser", ex);
            }
            return authenticated;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ValidateCredentials(string p_SiteURL, string p_Userid, string p_Password)
        {
            bool authenticationStatus = false;
            try
            {
                // Returning here leaves the stored context untouched, so an earlier successful
                // context stays in place.
                if (!m_ObjConnection.InternetConnectionCheck())
                {
                    return false;
                }
                SecureString passWord = new SecureString();
                // SharePointOnlineCredentials takes the password as a SecureString, so the string
                // is copied into one character by character.
                foreach (var c in p_Password) passWord.AppendChar(c);
                m_ClientContext = new ClientContext(p_SiteURL);
                m_ClientContext.Credentials = new SharePointOnlineCredentials(p_Userid, passWord);

                // The handler is attached before ExecuteQuery so the request that tests the
                // credentials already carries the custom user agent.
                m_ClientContext.ExecutingWebRequest += new EventHandler<WebRequestEventArgs>(eveExecutingWebRequest);
                m_Web = m_ClientContext.Web;
                m_ClientContext.Load(m_Web, website => website.Lists);
                // This round trip is the actual credential test. A bad user, password or URL
                // throws here and lands in the catch, leaving the status false.
                m_ClientContext.ExecuteQuery();
                authenticationStatus = true;
                COMMON.ExLogger.LogError("================", "Authenticated", "================");
                COMMON.ExLogger.LogError("========", p_Userid, "========");
                COMMON.ExLogger.LogError("========", p_SiteURL, " ========");


                // A second credentials object asks for an authentication cookie for the site. If
                // that throws, the catch resets the status to false even though the query above
                // succeeded.
                SharePointOnlineCredentials credentials = new SharePointOnlineCredentials(p_Userid, passWord);
                credentials.GetAuthenticationCookie(new Uri(p_SiteURL));
                COMMON.ExLogger.LogError("========", p_Userid, " AuthenticationCookies========");
            }
            catch (Exception ex)
            {
                authenticationStatus = false;
                COMMON.ExLogger.LogError(ClassName, "ValidateCredentials", ex);
            }

            return authenticationStatus;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        void eveExecutingWebRequest(object sender, WebRequestEventArgs e)
        {
            try
            {
                // Runs for each outgoing request of the context. A failure to set the header is
                // only logged, so the request still goes ahead.
                e.WebRequestExecutor.WebRequest.UserAgent = "ISV|PrinoVex|SharepointReader/1.0";
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "eveExecutingWebRequest", ex);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool GetUserPermissionLevel(string p_userId, PermissionKind p_PermissionKind)
        {
            bool status = false;
            try
            {
                BasePermissions permissionLevel = new BasePermissions();
                permissionLevel.Set(p_PermissionKind);
                ClientResult<bool> rs = m_Web.DoesUserHavePermissions(permissionLevel);
                // The ClientResult has no value until ExecuteQuery runs, and the check applies to
                // the identity held by the stored context.
                m_ClientContext.ExecuteQuery();
                if (rs.Value == true)
                {
                    return status = true;
                }
                else
                {
                    return status = false;
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetUserPermissionLevel", ex);
            }
            return status;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<IUserManagement.User> getUserInfoList(UserInfoParams p_objUserInfoParams)
        {

            List<IUserManagement.User> p_UserInfo = new List<IUserManagement.User>();
            try
            {

                IUserManagement.User userInfo = new IUserManagement.User();
                userInfo.UserEmailID = p_objUserInfoParams.UserID;
                // FullMask is tested first and ManageWeb only if that fails. The list therefore
                // holds at most one entry with the higher matching level, and stays empty when
                // neither applies or authentication never succeeded.
                if (this.GetUserPermissionLevel(p_objUserInfoParams.UserID, PermissionKind.FullMask))
                {
                    userInfo.UserPermissionName = "FULLMask";
                    p_UserInfo.Add(userInfo);
                }
                else if (this.GetUserPermissionLevel(p_objUserInfoParams.UserID, PermissionKind.ManageWeb))
                {
                    userInfo.UserPermissionName = "ManageWeb";
                    p_UserInfo.Add(userInfo);
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "getUserInfoList", ex);
            }
            return p_UserInfo;
        }


    }
}
