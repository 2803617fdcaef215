using System;
using Microsoft.SharePoint.Client;

namespace TORTEZA.SharepointScanner
{
    partial class SPFieldsClass
    {
        /// <summary>Loads what the readers use of a list: its properties, root folder, fields and role assignments.</summary>
        internal void LoadList(ClientContext p_Context, List p_List)
        {
            try
            {
                // All these properties come back in one round trip; a failure is only logged, so
                // callers cannot assume any of them loaded.
                p_Context.Load(p_List, _list => _list.Id, _list => _list.Title, _list => _list.BaseTemplate, _list => _list.RootFolder,
                    _list => _list.Fields, _list => _list.RoleAssignments, _list => _list.ItemCount, _list => _list.Created);
                p_Context.ExecuteQuery();
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "LoadList", ex);
            }
        }
    }
}
