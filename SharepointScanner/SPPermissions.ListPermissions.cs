using ISPReader;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SharePoint.Client;
using TORTEZA.SysMessagingItems.Sharepoint;

namespace TORTEZA.SharepointScanner
{
    public partial class SPPermissions
    {
        /// <summary>
        /// The role assignments of a list, folder, document or list item: for each, its roles (with the permission kinds
        /// each holds) and its user, or its group with the group's members.
        /// </summary>
        internal ConcurrentBag<SPRoleDefinations> GetListPermissions(ClientContext p_ClientContext, RoleAssignmentCollection p_RoleAssignments, List p_List, ListItem p_ListItem)
        {
            // Returns null when the role assignments cannot be loaded, and an empty bag when there
            // are none. An assignment that fails is logged and left out.
            ConcurrentBag<SPRoleDefinations> _Permissions = null;
            try
            {
                _Permissions = new ConcurrentBag<SPRoleDefinations>();
                p_ClientContext.Load(p_RoleAssignments);
                p_ClientContext.ExecuteQuery();
                foreach (RoleAssignment _Assignment in p_RoleAssignments)
                {
                    try
                    {
                        if (COMMON.StopProcess) { break; }
                        // Member and bindings need a round trip of their own for each assignment.
                        p_ClientContext.Load(_Assignment, _ra => _ra.Member, _ra => _ra.RoleDefinitionBindings);
                        p_ClientContext.ExecuteQuery();

                        SPRoleDefinations _RoleDefinition = new SPRoleDefinations();
                        _RoleDefinition.m_Roles = new List<SPROle>();
                        foreach (RoleDefinition _Role in _Assignment.RoleDefinitionBindings)
                        {
                            BasePermissions _RolePermissions = _Role.BasePermissions;
                            _RoleDefinition.m_Roles.Add(new SPROle()
                            {
                                m_Name = _Role.Name,
                                m_RoleKind = _Role.RoleTypeKind.ToString(),
                                m_description = _Role.Description,
                                m_PermissionKind = m_PermissionKindValues.Where(_kind => _RolePermissions.Has((PermissionKind)Enum.Parse(typeof(PermissionKind), _kind))).ToList()
                            });
                        }

                        Principal _Member = _Assignment.Member;
                        // Only SharePoint groups are expanded into their members. Any other
                        // principal is listed as a single member through GetSpUser.
                        _RoleDefinition.m_Isgroup = _Member.PrincipalType == Microsoft.SharePoint.Client.Utilities.PrincipalType.SharePointGroup;
                        if (_RoleDefinition.m_Isgroup)
                        {
                            _RoleDefinition.m_SpGroupName = _Member.Title;
                            ConcurrentBag<SPMember> _GroupMembers = GetSPGroupMembers(p_ClientContext, _Member.Title, _Member.Id);
                            _RoleDefinition.m_Members = _GroupMembers == null ? new List<SPMember>() : _GroupMembers.ToList();
                        }
                        else
                        {
                            _RoleDefinition.m_Members = new List<SPMember>() { GetSpUser(p_ClientContext, _Member.LoginName, _Member.Id) };
                        }
                        _Permissions.Add(_RoleDefinition);
                    }
                    catch (Exception ex)
                    {
                        COMMON.ExLogger.LogError(ClassName, "GetListPermissions::foreach", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "GetListPermissions", ex);
                // Marking the network as unavailable stops the list and item loops at their next
                // check.
                if (m_ObjChkConnection.InternetConnectionCheck() == false)
                {
                    COMMON.m_LastErrorCode = LastErrorCode.NetworkNotAvaliable;
                }
                return null;
            }
            return _Permissions;
        }
    }
}
