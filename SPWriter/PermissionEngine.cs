/*
 * Assigns SharePoint permissions to lists, folders and files through the client object model,
 * creating missing role definitions and site groups as needed. Role definitions are cached per web
 * URL by GetWebRoleDefinations, and AssignPermission reads that cache, so that call must come
 * first for the web of the context. GetUsers fills the shared group and user bags that
 * AssignPermission uses to resolve group principals, and it refills them whenever the cached
 * principals come from another client context. User and group names in incoming permissions are
 * translated through CommonClass.UserMappings before they are resolved on the target site.
 * Failures are logged through CommonClass.ExLogger, and the methods return null, false or partial
 * results rather than throwing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Microsoft.SharePoint.Client;
using TORTEZA.SysMessagingItems.Sharepoint;

namespace SPWriter
{
    internal class PermissionEngine
    {
        /// <summary>
        /// Source name passed to every LogError call.
        /// </summary>
        string ClassName;
        /// <summary>
        /// Site groups, plus any non-user principals from SiteUsers, as collected by GetUsers;
        /// AssignPermission looks up mapped group names here without regard to case.
        /// </summary>
        ConcurrentBag<Principal> m_WebGroups;
        /// <summary>
        /// Principals from SiteUsers whose type is User; AssignPermission only reads the first
        /// entry's context to decide whether the bags are still current.
        /// </summary>
        ConcurrentBag<Principal> m_WebUsers;
        /// <summary>
        /// Role definitions keyed by web URL; AssignPermission and AddNewRoletoSite index it
        /// directly, so an entry must exist for the context's web before either runs.
        /// </summary>
        ConcurrentDictionary<string, List<RoleDefinition>> m_WebRoleDefinations;

        /// <summary>
        /// Caches the role definitions of p_web under its URL, once per URL; later calls for a
        /// cached URL return at once. The method does not load p_web.RoleDefinitions or p_web.Url
        /// itself, so the caller must have loaded them, or the enumeration fails and the error is
        /// only logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetWebRoleDefinations(ClientContext p_Context, Web p_web)
        {
            try
            {
                
                if (m_WebRoleDefinations.Keys.Contains(p_web.Url))
                {
                    return;
                }

                List<RoleDefinition> l_definations = new List<RoleDefinition>();

                foreach (RoleDefinition roleDef in p_web.RoleDefinitions)
                {
                    l_definations.Add(roleDef);
                }

                m_WebRoleDefinations.TryAdd(p_web.Url, l_definations);
            }
            catch (Exception exc)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetWebRoleDefinations", exc);
            }
        }

        /// <summary>
        /// Returns true if any cached web holds a role definition with exactly this name. The
        /// search spans every cached URL, not one web. When no name matches, or the lookup fails,
        /// the error is logged and false is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool CheckForRoleDef(string p_RoleName)
        {
            try
            {
                RoleDefinition l_roleDef = (from wrCollection in m_WebRoleDefinations
                                            from roleDef in wrCollection.Value
                                            where roleDef.Name == p_RoleName
                                            select roleDef).First();
                if (l_roleDef != null)
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                CommonClass.ExLogger.LogError(ClassName, "CheckForRoleDef", exc);
            }
            return false;
        }

        /// <summary>
        /// Asks the server for the context web's role definition with this name, filtering on the
        /// server through LoadQuery. Returns null when none matches or the query fails. The cache
        /// is neither read nor updated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RoleDefinition GetRoleFromWeb(ClientContext p_Context, string p_roleName)
        {
            RoleDefinition l_Role = null;
            RoleDefinitionCollection l_RoleDefCollection = null;

            try
            {
                l_RoleDefCollection = p_Context.Web.RoleDefinitions;
                var l_Roles = p_Context.LoadQuery<RoleDefinition>(l_RoleDefCollection.Where(p => p.Name == p_roleName));
                p_Context.ExecuteQuery();
                if (l_Roles.FirstOrDefault() != null)
                    l_Role = l_Roles.FirstOrDefault();
            }
            catch (Exception exc)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetRoleFromWeb", exc);
            }
            return l_Role;
        }


        /// <summary>
        /// Creates a role definition with the given name, description and permissions on the
        /// context web and appends it to that web's cached list. The role is saved by ExecuteQuery
        /// before the cache update. If no cache entry exists for the web URL, that indexer throws
        /// and the error is logged, but the saved role is still returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RoleDefinition AddNewRoletoSite(ClientContext p_Context, string p_roleName, string p_description, BasePermissions p_BasePermission)
        {
            RoleDefinitionCreationInformation l_newRoldef = null;
            RoleDefinition l_NewRole = null;
            try
            {
                RoleDefinitionCollection l_RoleDefCollection = p_Context.Web.RoleDefinitions;
                l_newRoldef = new RoleDefinitionCreationInformation();
                l_newRoldef.Name = p_roleName;
                l_newRoldef.Description = p_description;
                l_newRoldef.BasePermissions = p_BasePermission;

                l_NewRole = l_RoleDefCollection.Add(l_newRoldef);
                p_Context.Load(l_NewRole);
                p_Context.ExecuteQuery();

                m_WebRoleDefinations[p_Context.Web.Url].Add(l_NewRole);

                return l_NewRole;
            }
            catch (Exception exc)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddNewRoletoSite", exc);
            }
            return l_NewRole;
        }


        /// <summary>
        /// Grants each entry of p_Permissions on the most specific target given: the file, else the
        /// folder, else the list. Roles are resolved against the cached definitions for the context
        /// web, and missing ones are created. The principal is then resolved through
        /// CommonClass.UserMappings and bound to the collected roles. Returns true if at least one
        /// assignment was saved. A failure in one permission entry is logged and the loop moves on
        /// to the next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool AssignPermission(ClientContext p_Context, List DestinationList, Folder DestinationFolder, Microsoft.SharePoint.Client.File DestinationFile, ConcurrentBag<SPRoleDefinations> p_Permissions)
        {
            string l_spUserEmail = null;

            string l_grpName = null;


            bool l_isPermissionset = false;

            Principal l_principal = null;
            RoleDefinition l_newRoleDef = null;
            RoleDefinitionBindingCollection rdb = null;
            RoleAssignmentCollection roleAssignmentCollection = null;
            List<RoleDefinition> l_WebRoleDefinitions;

            bool l_canContinue = false;

            try
            {
                // The cached principals are only reused when the first one was loaded through a
                // context with the same TraceCorrelationId. The user bag is checked only when the
                // group bag is empty. In any other case GetUsers reloads both bags through
                // p_Context.
                if (m_WebGroups.Count > 0)
                {
                    if (m_WebGroups.ElementAt(0).Context.TraceCorrelationId == p_Context.TraceCorrelationId)
                    {
                        l_canContinue = true;
                    }
                }
                else if (m_WebUsers.Count > 0)
                {
                    if (m_WebUsers.ElementAt(0).Context.TraceCorrelationId == p_Context.TraceCorrelationId)
                    {
                        l_canContinue = true;
                    }
                }

                if (!l_canContinue)
                {
                    GetUsers(p_Context);
                }

                try
                {
                    // Sends any queued requests before the role work starts; failures here are
                    // ignored.
                    if (p_Context.HasPendingRequest)
                    {
                        p_Context.ExecuteQuery();
                    }
                }
                catch (Exception exc) { }


                if (DestinationList != null)
                {
                    roleAssignmentCollection = DestinationList.RoleAssignments;
                }

                if (DestinationFile != null)
                {
                    roleAssignmentCollection = DestinationFile.ListItemAllFields.RoleAssignments;
                }
                else if (DestinationFolder != null)
                {
                    roleAssignmentCollection = DestinationFolder.ListItemAllFields.RoleAssignments;
                }


                // Throws KeyNotFoundException, caught by the outer handler, if
                // GetWebRoleDefinations was not run for this web, and then nothing is assigned.
                l_WebRoleDefinitions = m_WebRoleDefinations[p_Context.Web.Url];

                foreach (SPRoleDefinations l_permission in p_Permissions)
                {
                    try
                    {

                        bool l_isRoleadded = false;
                        // A new binding collection for each permission entry, so roles are never
                        // carried over from one principal to the next.
                        rdb = new RoleDefinitionBindingCollection(p_Context);
                        foreach (var l_Role in l_permission.m_Roles)
                        {
                            try
                            {
                                // This role is skipped by name, so it is never bound here.
                                if (l_Role.m_Name == "Limited Access")
                                {
                                    continue;
                                }
                                RoleType l_roleType = RoleType.None;
                                // m_RoleKind must parse as a RoleType name; otherwise this role is
                                // skipped without creating it or breaking inheritance.
                                if (Enum.TryParse(l_Role.m_RoleKind, out l_roleType))
                                {
                                    // Built-in roles are matched by type alone, and custom roles
                                    // with RoleType.None must also match by name. For example, a
                                    // kind of Contributor matches any cached definition of that
                                    // type whatever its name, but a kind of None with name
                                    // "Review" needs a definition named "Review".
                                    RoleDefinition l_RoleExists = l_WebRoleDefinitions.Where(rd => rd.RoleTypeKind == l_roleType && (l_roleType != RoleType.None || rd.Name == l_Role.m_Name)).FirstOrDefault();
                                    if (l_RoleExists != null)
                                    {
                                        // The definition is fetched by name or by type through
                                        // p_Context, and that fetched object is bound, not the
                                        // cached one.
                                        l_newRoleDef = l_roleType == RoleType.None ? p_Context.Web.RoleDefinitions.GetByName(l_Role.m_Name) : p_Context.Web.RoleDefinitions.GetByType(l_roleType);
                                        p_Context.Load(l_newRoleDef);
                                        p_Context.ExecuteQuery();
                                        rdb.Add(l_newRoleDef);
                                        l_isRoleadded = true;
                                    }
                                    else
                                    {
                                        // No cached match, so the definition is created from the
                                        // role's permission list and added to the cache, so later
                                        // entries in this call find it.
                                        l_newRoleDef = CreateNewRoleDefination(p_Context, l_Role);
                                        if (l_newRoleDef != null)
                                        {
                                            l_WebRoleDefinitions.Add(l_newRoleDef);
                                            rdb.Add(l_newRoleDef);
                                            l_isRoleadded = true;
                                        }
                                    }

                                    // BreakRoleInheritance(false, false) gives the target unique
                                    // permissions without copying the inherited assignments, and
                                    // leaves child scopes alone. It runs after each parsed role,
                                    // before any assignment is added.
                                    if (DestinationList != null)
                                    {
                                        DestinationList.BreakRoleInheritance(false, false);
                                    }

                                    if (DestinationFile != null)
                                    {
                                        DestinationFile.ListItemAllFields.BreakRoleInheritance(false, false);
                                    }
                                    else if (DestinationFolder != null)
                                    {
                                        DestinationFolder.ListItemAllFields.BreakRoleInheritance(false, false);
                                    }

                                    p_Context.ExecuteQuery();
                                }
                            }
                            catch (Exception exc)
                            {
                                CommonClass.ExLogger.LogError(ClassName, "AssignPermission:: Log 1 :: ", exc);
                            }
                        }

                        // Entries where no role could be bound are skipped, so no principal is
                        // added with an empty binding.
                        if (!l_isRoleadded)
                            continue;
                        l_principal = null;
                        if (!l_permission.m_Isgroup)
                        {
                            // Only the first member's e-mail is used for a user entry; with no
                            // members, First throws and the entry is logged and skipped.
                            l_spUserEmail = l_permission.m_Members.Select(member => member.m_EmailID).First();

                            // Users with no mapping are skipped without logging, and
                            // l_isPermissionset stays unchanged.
                            if (CommonClass.UserMappings.Keys.Contains(l_spUserEmail))
                            {
                                string @User = null;

                                CommonClass.UserMappings.TryGetValue(l_spUserEmail, out @User);
                                // The mapped value is the login resolved on the target site by
                                // EnsureUser.
                                var l_User = p_Context.Web.EnsureUser(@User);
                                roleAssignmentCollection.Add(l_User, rdb);
                                p_Context.ExecuteQuery();
                                l_isPermissionset = true;
                            }
                        }
                        else
                        {
                            if (CommonClass.UserMappings.Keys.Contains(l_permission.m_SpGroupName))
                            {
                                l_grpName = CommonClass.UserMappings[l_permission.m_SpGroupName];
                                // The mapped group must already be in m_WebGroups; if not, First
                                // throws and the entry is logged and skipped.
                                l_principal = m_WebGroups.Where(grp => grp.Title.ToLower() == l_grpName.ToLower()).First();
                                p_Context.Load(l_principal);
                                p_Context.ExecuteQuery();
                                roleAssignmentCollection.Add(l_principal, rdb);
                                p_Context.ExecuteQuery();
                                l_newRoleDef = null;
                                l_isPermissionset = true;
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        CommonClass.ExLogger.LogError(ClassName, "AssignPermission:: Log 2 :: ", exc);
                    }
                }
            }
            catch (Exception exc)
            {
                CommonClass.ExLogger.LogError(ClassName, "AssignPermission", exc);
            }
            return l_isPermissionset;
        }



        /// <summary>
        /// Adds each login in MembersList to the group, sending one request per member, so one bad
        /// login is logged and the rest are still added. Update and a last ExecuteQuery run after
        /// the loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddMemberstoGroup(Group GroupObj, List<string> MembersList, ClientContext ClientContext)
        {
            try
            {
                foreach (string p_member in MembersList)
                {
                    try
                    {
                        GroupObj.Users.AddUser(ClientContext.Web.EnsureUser(p_member));
                        ClientContext.ExecuteQuery();
                    }
                    catch (Exception exc)
                    {
                        CommonClass.ExLogger.LogError(ClassName, "AddMemberstoGroup() :: foreach ", exc);
                    }
                }
                GroupObj.Update();
                ClientContext.ExecuteQuery();
            }
            catch (Exception exc)
            {
                CommonClass.ExLogger.LogError(ClassName, "AddMemberstoGroup", exc);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddPermissionToGroup(Group GroupObj)
        {
        }


        /// <summary>
        /// Creates a site group with this title, owned by the user that AdminUserID resolves to, in
        /// one ExecuteQuery batch. Null comes back only if the failure happens before
        /// SiteGroups.Add; if ExecuteQuery fails, the unsaved group object is still returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Group CreateNewGroup(string GroupTitle, ClientContext ClientContext, string AdminUserID)
        {
            Group NewGrp = null;
            try
            {
                GroupCreationInformation newGroupInfo = new GroupCreationInformation
                {
                    Title = GroupTitle
                };

                var adminUser = ClientContext.Web.EnsureUser(AdminUserID);

                NewGrp = ClientContext.Web.SiteGroups.Add(newGroupInfo);
                NewGrp.Owner = adminUser;
                NewGrp.Update();
                ClientContext.ExecuteQuery();
            }
            catch (Exception exc)
            {
                CommonClass.ExLogger.LogError(ClassName, "CreateNewGroup", exc);
            }
            return NewGrp;
        }


        /// <summary>
        /// Builds and saves a role definition from p_Role's name, description and permission names.
        /// Each name in m_PermissionKind must parse as a PermissionKind; unparseable names are
        /// dropped without logging. For example, names ViewListItems and OpenItems give a role with
        /// just those two permissions. The cache is not updated here; AssignPermission does that.
        /// Returns null if saving fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RoleDefinition CreateNewRoleDefination(ClientContext p_Context, SPROle p_Role)
        {
            RoleDefinition l_NewRole = null;
            RoleDefinitionCreationInformation l_newRoldef = null;
            try
            {
                BasePermissions selectedPermissions = new BasePermissions();
                foreach (var item in p_Role.m_PermissionKind)
                {
                    try
                    {
                        selectedPermissions.Set((PermissionKind)Enum.Parse(typeof(PermissionKind), item));
                    }
                    catch (Exception exce) { }
                }

                l_NewRole = null;
                l_newRoldef = null;

                l_newRoldef = new RoleDefinitionCreationInformation();
                l_newRoldef.BasePermissions = selectedPermissions;
                l_newRoldef.Description = p_Role.m_description;
                l_newRoldef.Name = p_Role.m_Name;

                l_NewRole = p_Context.Web.RoleDefinitions.Add(l_newRoldef);
                p_Context.Load(l_NewRole);
                p_Context.ExecuteQuery();
            }
            catch (Exception exc)
            {
                CommonClass.ExLogger.LogError(ClassName, "CreateNewRoleDefination", exc);
            }

            return l_NewRole;
        }

        /// <summary>
        /// Replaces both principal bags with fresh ones before loading, so a failed load leaves
        /// them empty or partly filled. Returns the titles of site groups and other non-user
        /// principals, and the e-mail addresses of users, in the order they were added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<string> GetUsers(ClientContext f_CContext)
        {
            List<string> f_UserIDlist = new List<string>();
            m_WebGroups = new ConcurrentBag<Principal>();
            m_WebUsers = new ConcurrentBag<Principal>();

            try
            {
                f_CContext.Load(f_CContext.Web.SiteGroups);
                f_CContext.Load(f_CContext.Web.SiteUsers);
                f_CContext.ExecuteQuery();

                // Groups are copied with at most two threads; the list is locked because
                // List<string> is not safe for concurrent adds, while the bag is.
                Parallel.ForEach(f_CContext.Web.SiteGroups, new ParallelOptions() { MaxDegreeOfParallelism = 2 }, f_GroupItem =>
                {
                    lock (f_UserIDlist) f_UserIDlist.Add(f_GroupItem.Title);
                    m_WebGroups.Add(f_GroupItem);
                });

                foreach (User f_UserItem in f_CContext.Web.SiteUsers)
                {
                    // Only principals of type User go to m_WebUsers; users with neither an e-mail
                    // nor an address in their login name are kept in the bag but left out of the
                    // list.
                    if (f_UserItem.PrincipalType == Microsoft.SharePoint.Client.Utilities.PrincipalType.User)
                    {
                        m_WebUsers.Add(f_UserItem);
                        if (!String.IsNullOrEmpty(f_UserItem.Email))
                        {
                            f_UserIDlist.Add(f_UserItem.Email);
                        }
                        else
                        {
                            string l_spUserEmail = null;
                            l_spUserEmail = GetSpUserEmail(f_UserItem);
                            if (!string.IsNullOrEmpty(l_spUserEmail))
                            {
                                f_UserIDlist.Add(l_spUserEmail);
                            }
                        }
                    }
                    else
                    {
                        // A non-user principal whose title is already in the list, such as a group
                        // with that name, is not added a second time.
                        if (f_UserIDlist.Contains(f_UserItem.Title))
                        {
                            continue;
                        }

                        f_UserIDlist.Add(f_UserItem.Title);
                        m_WebGroups.Add(f_UserItem);
                    }
                }
            }
            catch (Exception exc)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetUsers", exc);
            }
            return f_UserIDlist;
        }

        /// <summary>
        /// Returns the user's Email if set; otherwise every e-mail-like substring of LoginName, one
        /// per line and trimmed. A login holding one address yields that address alone, two
        /// addresses yield both separated by a line break, and no match yields an empty string.
        /// Null comes back only when reading the user fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetSpUserEmail(User p_SpUser)
        {
            string l_SpUserEmail = null;
            try
            {
                if (string.IsNullOrEmpty(p_SpUser.Email))
                {
                    System.Text.RegularExpressions.Regex l_emailRegex = new System.Text.RegularExpressions.Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", System.Text.RegularExpressions.RegexOptions.IgnoreCase); //---If emailid not found

                    System.Text.RegularExpressions.MatchCollection l_Matches = l_emailRegex.Matches(p_SpUser.LoginName);
                    StringBuilder l_sb = new StringBuilder();
                    foreach (System.Text.RegularExpressions.Match l_match in l_Matches)
                    {
                        l_sb.AppendLine(l_match.Value);
                    }
                    l_SpUserEmail = l_sb.ToString().Trim();
                }
                else
                {
                    l_SpUserEmail = p_SpUser.Email;
                }
            }
            catch (Exception exc)
            {
                CommonClass.ExLogger.LogError(ClassName, "GetSpUserEmail", exc);
            }
            return l_SpUserEmail;
        }

        /// <summary>
        /// Starts with empty bags and an empty role cache, so AssignPermission calls GetUsers on
        /// its first use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PermissionEngine()
        {
            ClassName = "PermissionEngine";
            m_WebGroups = new ConcurrentBag<Principal>();
            m_WebUsers = new ConcurrentBag<Principal>();
            m_WebRoleDefinations = new ConcurrentDictionary<string, List<RoleDefinition>>();
        }

    }
}
