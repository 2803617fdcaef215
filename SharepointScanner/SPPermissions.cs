/*
 * Turns SharePoint users and groups into member records holding an email address and display
 * title, using a CSOM ClientContext passed in by the caller. GetSPGroupMembers loads a group by
 * name, or by ID if the name lookup throws and the ID is positive. It then builds one member per
 * group user, sending users without an email through GetSpUser. Failures are logged, and when the
 * connectivity check also fails, the shared last error code is set and null is returned. The
 * constructor separately collects the names of every PermissionKind enum value.
 */
using ISPReader;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace TORTEZA.SharepointScanner
{
    public partial class SPPermissions
    {
        private string ClassName;
        /// <summary>
        /// Holds PermissionKind member names as strings, in the order Enum.GetValues returns them.
        /// </summary>
        private List<string> m_PermissionKindValues;
        internal CheckConnection m_ObjChkConnection;
        public SPPermissions()
        {
            ClassName = "SPPermissions";
            m_PermissionKindValues = new List<string>();
            m_ObjChkConnection = new CheckConnection();
            // Any failure while filling the list is swallowed, so the list may end up partly
            // filled or empty.
            try
            {
                foreach (var oItem in Enum.GetValues(typeof(Microsoft.SharePoint.Client.PermissionKind)))
                {
                    m_PermissionKindValues.Add(oItem.ToString());
                }
            }
            catch (Exception)
            {
            }
        }

        //This function returns SPMember having Email Address and Display Name for the
        //list of member ID's
        internal SysMessagingItems.Sharepoint.SPMember GetSpUser(Microsoft.SharePoint.Client.ClientContext p_ClientContext, string p_UserName, int p_ID)
        {
            SysMessagingItems.Sharepoint.SPMember _oUser = new SysMessagingItems.Sharepoint.SPMember();
            try
            {
                // Each call runs its own ExecuteQuery, so there is one server round trip for every
                // group user who lacks an email.
                var oUser = p_ClientContext.Web.SiteUsers.GetById(p_ID);
                p_ClientContext.Load(oUser);
                p_ClientContext.ExecuteQuery();
                if (string.IsNullOrEmpty(oUser.Email))
                {
                    // When the profile has no email, email-shaped text is pulled out of the login
                    // name instead; a login name with no such text gives an empty string.
                    var pattern = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*",
                                            RegexOptions.IgnoreCase);
                    var matches = pattern.Matches(oUser.LoginName);
                    var sBuilder = new StringBuilder();
                    foreach (Match match in matches)
                    {
                        sBuilder.AppendLine(match.Value);
                    }
                    // Several matches stay joined by line breaks, because Trim strips only the
                    // leading and trailing whitespace.
                    _oUser.m_EmailID = sBuilder.ToString().Trim();
                }
                else
                {
                    _oUser.m_EmailID = oUser.Email;
                }
                _oUser.m_Title = oUser.Title;
            }
            catch (Exception ex)
            {
                // On failure, the member is still returned, with whichever fields were set before
                // the exception, possibly none.
                COMMON.ExLogger.LogError(ClassName, "GetSpUser", ex);
            }
            return _oUser;
        }

        //This function returns SPMember having Email Address and Display Name for each of the group
        //name
        internal ConcurrentBag<SysMessagingItems.Sharepoint.SPMember> GetSPGroupMembers(Microsoft.SharePoint.Client.ClientContext p_Context, string p_groupname, int p_groupid)
        {
            ConcurrentBag<SysMessagingItems.Sharepoint.SPMember> _liDistributionList = null;
            try
            {
                _liDistributionList = new ConcurrentBag<SysMessagingItems.Sharepoint.SPMember>();
                Microsoft.SharePoint.Client.Group _oSPGroup = null;
                try
                {
                    _oSPGroup = p_Context.Web.SiteGroups.GetByName(p_groupname);
                    // Only Title and Users are loaded here, which is all the member loop reads.
                    p_Context.Load(_oSPGroup, grp => grp.Title, grp => grp.Users);
                    p_Context.ExecuteQuery();
                }
                catch (Exception)
                {
                    // The ID fallback runs only for positive IDs; if it throws too, the outer
                    // catch handles it.
                    if (p_groupid > 0)
                    {
                        _oSPGroup = p_Context.Web.SiteGroups.GetById(p_groupid);
                        p_Context.Load(_oSPGroup, grp => grp.Title, grp => grp.Users, grp => grp.Owner);
                        p_Context.ExecuteQuery();
                    }
                }
                foreach (var item in _oSPGroup.Users)
                {
                    try
                    {
                        SysMessagingItems.Sharepoint.SPMember _Member = null;
                        if (string.IsNullOrEmpty(item.Email))
                        {
                            _Member = GetSpUser(p_Context, item.LoginName, item.Id);
                        }
                        else
                        {
                            _Member = new SysMessagingItems.Sharepoint.SPMember();
                            _Member.m_EmailID = item.Email;
                            _Member.m_Title = item.Title;
                        }

                        // ConcurrentBag does not keep insertion order, so members may come back in
                        // any order.
                        _liDistributionList.Add(_Member);
                    }
                    catch (Exception ex)
                    {
                        COMMON.ExLogger.LogError(ClassName, "GetSPGroupMembers::foreach", ex);
                        // A failing user is skipped unless connectivity is lost, in which case all
                        // members gathered so far are dropped and null is returned.
                        if (m_ObjChkConnection.InternetConnectionCheck() == false)
                        {
                            COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                            return null;
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetSPGroupMembers", ex);
                // When the network check passes, the bag is returned as it stands, which may be
                // empty or partial; null signals only a lost connection.
                if (m_ObjChkConnection.InternetConnectionCheck() == false)
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                    return null;
                }
            }
            return _liDistributionList;
        }

        /// <summary>
        /// A plain holder for a group name, an email and a group flag, with no behaviour of its
        /// own.
        /// </summary>
        internal class UserClass
        {
            internal string m_GroupName;
            internal string m_EmailID;
            internal bool m_IsGroup;
        }
    }
}
