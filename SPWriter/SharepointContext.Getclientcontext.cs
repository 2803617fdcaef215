using System;
using System.Runtime.CompilerServices;
using Microsoft.SharePoint.Client;

namespace SPWriter
{
    /// <summary>
    /// The other half of SharepointContext: opens a client context on a destination web with the writer's account.
    /// </summary>
    internal partial class SharepointContext
    {
        #region Public Methods
        /// <summary>
        /// Creates a client context for the web at p_url, signed in with CommonClass.UserID and CommonClass.SecurePassword,
        /// and loads the web's Url, Id, ServerRelativeUrl and RoleDefinitions.
        /// </summary>
        /// <param name="p_url">web url</param>
        /// <param name="p_web">returns the loaded web</param>
        /// <returns>the client context, or null when the web cannot be opened</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ClientContext Getclientcontext(string p_url, out Web p_web)
        {
            ClientContext l_ClientContext = null;
            p_web = null;
            try
            {
                l_ClientContext = new ClientContext(p_url);
                l_ClientContext.Credentials = new SharePointOnlineCredentials(CommonClass.UserID, CommonClass.SecurePassword);
                // -1 removes the request timeout, so long requests are not cut off.
                l_ClientContext.RequestTimeout = -1;
                // This handler runs before every request the context sends.
                l_ClientContext.ExecutingWebRequest += new EventHandler<WebRequestEventArgs>(eveExecutingWebRequest);
                p_web = l_ClientContext.Web;
                l_ClientContext.Load(p_web, website => website.Url, website => website.Id,
                    website => website.ServerRelativeUrl, website => website.RoleDefinitions);
                l_ClientContext.ExecuteQuery();
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "Getclientcontext", ex);
                // The shared last-error code is set to disconnected only when the connection check
                // also fails. Other errors leave it unchanged.
                if (!m_ObjChkConnection.InternetConnectionCheck())
                {
                    CommonClass.m_LastErrorCode = LastErrorCode.NetConnectionDisconnected;
                }
                l_ClientContext = null;
                p_web = null;
            }
            return l_ClientContext;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Sets the user agent of outgoing web requests
        /// </summary>
        private void eveExecutingWebRequest(object sender, WebRequestEventArgs e)
        {
            try
            {
                // A failure to set the user agent is only logged, so the request still goes out.
                e.WebRequestExecutor.WebRequest.UserAgent = "ISV|PrinoVex|SharepointReader/1.0";
            }
            catch (Exception ex)
            {
                CommonClass.ExLogger.LogError(ClassName, "eveExecutingWebRequest", ex);
            }
        }
        #endregion
    }
}
