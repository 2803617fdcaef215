/*
 * Holds the SharePoint connection class, whose constructor creates the WriterCheckConnection it
 * exposes, and ListMetaInfo, a plain record of one target folder or list that ResumeOperation
 * fills from the server during resume.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Security;
using System.Web;
using TORTEZA.SysMessagingItems.Sharepoint;
using Microsoft.SharePoint.Client;
using Folder = Microsoft.SharePoint.Client.Folder;
using List = Microsoft.SharePoint.Client.List;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace SPWriter
{
    /// <summary>
    ///  This class contains the methods, objects and variables handling Sharepoint 
    ///  connection and client context
    /// </summary>
    internal partial class SharepointContext
    {
        private string ClassName;
        internal WriterCheckConnection m_ObjChkConnection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SharepointContext()
        {
            this.ClassName = "SharepointContext";
            m_ObjChkConnection = new WriterCheckConnection();
        }
    }

    /// <summary>
    /// ListMetaInfo
    /// </summary>
    internal class ListMetaInfo
    {
        internal SPTemplateType m_TemplateType;
        /// <summary>
        /// Stays null for FileDocument entries; filled only for list entries.
        /// </summary>
        internal ConcurrentDictionary<string, string> m_listFields;
        /// <summary>
        /// For FileDocument entries this holds the folder's UniqueId rather than a list ID.
        /// </summary>
        internal string m_ListID;
        internal string m_Title;
        internal string m_WebUrl;
        internal string m_StrWebDocLibId;
    }
}
