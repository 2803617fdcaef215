// Stands in for: Microsoft.SharePoint.Client (CSOM) - the client context, the client objects and the sign-in.
// ExecuteQuery signs in against the store (Store.cs): a site that is not in the store fails as a 404,
// a wrong user or password as a failed sign-in (IdcrlException); queued actions then run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;

namespace Microsoft.SharePoint.Client
{
    public partial class ClientRuntimeContext : IDisposable
    {
        private string m_Url;
        private bool m_SignedIn;
        private bool m_HasLoads;
        /// <summary>Actions run by the next ExecuteQuery (the writer queues its changes here).</summary>
        internal readonly List<Action> m_Pending = new List<Action>();
        private readonly Dictionary<string, SiteFile> m_Sites = new Dictionary<string, SiteFile>(StringComparer.OrdinalIgnoreCase);

        public ClientRuntimeContext(string p_Url)
        {
            m_Url = p_Url.TrimEnd('/');
        }

        public string Url { get { return m_Url; } }
        public ICredentials Credentials { get; set; }
        public int RequestTimeout { get; set; }
        public event EventHandler<WebRequestEventArgs> ExecutingWebRequest;

        public bool HasPendingRequest { get { return m_HasLoads || m_Pending.Count > 0; } }

        /// <summary>
        /// In CSOM, Load queues the named properties and ExecuteQuery fills them in from the
        /// server; this stub ignores the retrieval expressions and only marks that a load is
        /// pending.
        /// </summary>
        public void Load<T>(T p_ClientObject, params Expression<Func<T, object>>[] p_Retrievals) where T : ClientObject
        {
            if (p_ClientObject == null) throw new ArgumentNullException("p_ClientObject");
            m_HasLoads = true;
        }

        /// <summary>
        /// Where CSOM sends the batched requests to the server, this stub creates a request only to
        /// raise ExecutingWebRequest, signs in on the first call alone, and then runs the queued
        /// actions locally in the order they were queued.
        /// </summary>
        public void ExecuteQuery()
        {
            EventHandler<WebRequestEventArgs> l_handler = ExecutingWebRequest;
            if (l_handler != null)
                l_handler(this, new WebRequestEventArgs(new WebRequestExecutor((HttpWebRequest)WebRequest.Create(m_Url))));
            if (!m_SignedIn)
            {
                SignIn();
                m_SignedIn = true;
            }
            m_HasLoads = false;
            List<Action> l_actions;
            lock (m_Pending)
            {
                l_actions = m_Pending.ToList();
                m_Pending.Clear();
            }
            foreach (Action l_action in l_actions) l_action();
        }

        /// <summary>Checks the site and the credentials against the store, as the server does at the first request.</summary>
        private void SignIn()
        {
            if (SPStore.LoadSite(m_Url) == null)
                throw new WebException("The remote server returned an error: (404) Not Found.", WebExceptionStatus.ProtocolError);
            SharePointOnlineCredentials l_cred = Credentials as SharePointOnlineCredentials;
            if (l_cred == null)
                throw new WebException("The remote server returned an error: (403) Forbidden.", WebExceptionStatus.ProtocolError);
            l_cred.GetAuthenticationCookie(new Uri(m_Url));
        }

        /// <summary>The site file of a server-relative site URL, read once per context.</summary>
        internal SiteFile Site(string p_ServerRelativeUrl)
        {
            lock (m_Sites)
            {
                SiteFile l_site;
                if (!m_Sites.TryGetValue(p_ServerRelativeUrl, out l_site))
                {
                    l_site = SPStore.LoadSite(p_ServerRelativeUrl);
                    if (l_site == null) throw new ServerException("The site " + p_ServerRelativeUrl + " does not exist.");
                    m_Sites[p_ServerRelativeUrl] = l_site;
                }
                return l_site;
            }
        }

        /// <summary>The scheme, host and port of the context's URL.</summary>
        internal string Authority { get { return new Uri(m_Url).GetLeftPart(UriPartial.Authority); } }

        /// <summary>The login of the signed-in user.</summary>
        internal string UserLogin
        {
            get { SharePointOnlineCredentials l_cred = Credentials as SharePointOnlineCredentials; return l_cred == null ? null : l_cred.UserName; }
        }

        public void Dispose()
        {
        }
    }

    public partial class ClientContext : ClientRuntimeContext
    {
        private Web m_Web;

        public ClientContext(string p_WebFullUrl) : base(p_WebFullUrl)
        {
        }

        public Web Web
        {
            get { return m_Web ?? (m_Web = new Web(this, SPStore.ServerRelative(Url))); }
        }
    }

    public partial class ClientObject
    {
        internal ClientRuntimeContext m_Context;

        public ClientObject()
        {
        }

        internal ClientObject(ClientRuntimeContext p_Context)
        {
            m_Context = p_Context;
            // CSOM leaves ServerObjectIsNull null until the object has been retrieved; this stub
            // sets it to false for every object created with a context.
            ServerObjectIsNull = false;
        }

        public ClientRuntimeContext Context { get { return m_Context; } }
        public bool? ServerObjectIsNull { get; internal set; }
    }

    public partial class ClientObjectCollection<T> : ClientObject, IEnumerable<T>
    {
        internal List<T> m_Items;

        internal ClientObjectCollection(ClientRuntimeContext p_Context, IEnumerable<T> p_Items) : base(p_Context)
        {
            m_Items = p_Items.ToList();
        }

        public int Count { get { return m_Items.Count; } }
        public T this[int p_Index] { get { return m_Items[p_Index]; } }

        public IEnumerator<T> GetEnumerator() { return m_Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Items.GetEnumerator(); }
    }

    public partial class ClientResult<T>
    {
        public ClientResult() { }
        internal ClientResult(T p_Value) { Value = p_Value; }
        public T Value { get; internal set; }
    }

    public partial class WebRequestEventArgs : EventArgs
    {
        public WebRequestEventArgs(WebRequestExecutor p_Executor) { WebRequestExecutor = p_Executor; }
        public WebRequestExecutor WebRequestExecutor { get; private set; }
    }

    public partial class WebRequestExecutor
    {
        public WebRequestExecutor(HttpWebRequest p_Request) { WebRequest = p_Request; }
        public HttpWebRequest WebRequest { get; private set; }
    }

    /// <summary>The sign-in: the store holds each user's password.</summary>
    public partial class SharePointOnlineCredentials : ICredentials
    {
        public SharePointOnlineCredentials(string p_Username, SecureString p_Password)
        {
            if (string.IsNullOrEmpty(p_Username)) throw new ArgumentNullException("p_Username");
            UserName = p_Username;
            IntPtr l_ptr = Marshal.SecureStringToGlobalAllocUnicode(p_Password);
            try { Password = Marshal.PtrToStringUni(l_ptr); }
            finally { Marshal.ZeroFreeGlobalAllocUnicode(l_ptr); }
        }

        public string UserName { get; private set; }
        internal string Password { get; private set; }

        public NetworkCredential GetCredential(Uri p_Uri, string p_AuthType)
        {
            return new NetworkCredential(UserName, Password);
        }

        /// <summary>Signs in at the site of the URL; returns "SPOIDCRL=&lt;ticket&gt;".</summary>
        public string GetAuthenticationCookie(Uri p_Url)
        {
            SiteFile l_site = SPStore.FindSite(p_Url.AbsoluteUri);
            string l_ticket = SPStore.Ticket(UserName, Password);
            if (l_site == null || !SPStore.CheckTicket(p_Url.AbsoluteUri, l_ticket))
                throw new IdcrlException("The sign-in name or password does not match one in the Microsoft account system.");
            return "SPOIDCRL=" + l_ticket;
        }
    }

    public partial class IdcrlException : Exception
    {
        public IdcrlException(string p_Message) : base(p_Message) { }
    }

    public partial class ServerException : Exception
    {
        public ServerException(string p_Message) : base(p_Message) { }
    }
}
