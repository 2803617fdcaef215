using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Security;
using System.Web;
using TORTEZA.MailExaminerCommon.BusinessLogic;
using TORTEZA.SysMessagingItems.Common;
using TORTEZA.SysMessagingItems.Exchange;
using TORTEZA.SysMessagingItems.Sharepoint;
using TORTEZA.UserManagement;
using Microsoft.SharePoint.Client;
using SysWriterCommon;
using Tracer = TransporterCommon.Exceptions.Tracer;
using TransporterCommon;
using TransporterCommon.Common;
using TransporterCommon.SPWriter;
using TransporterCommon.Transcript;
using TransporterCommon.Writer.EDiscovery;
using Folder = Microsoft.SharePoint.Client.Folder;
using List = Microsoft.SharePoint.Client.List;
using System.Data.SqlClient;
using Files = TORTEZA.SysMessagingItems.Common.Files;
using TransporterCommon.Common.WriterHelper;
using TransporterCommon.SPWriter.WriterHelper;
using System.Runtime.CompilerServices;

namespace SPWriter
{
    /// <summary>
    ///  This class contains the methods, objects and variables handling Sharepoint 
    ///  connection and client context
    /// </summary>
    internal class SharepointContext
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
        internal ConcurrentDictionary<string, string> m_listFields;
        internal string m_ListID;
        internal string m_Title;
        internal string m_WebUrl;
        internal string m_StrWebDocLibId;
    }
}
