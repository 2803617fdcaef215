// Stands in for: the SharePoint server's FrontPage RPC endpoint <site>/_vti_bin/_vti_aut/author.dll, "get document"
// only, as the scanner calls it for documents of 30 MB and more: a POST of the RPC form, signed in with the
// SPOIDCRL cookie; the answer is the RPC packet (HTML) followed by the document's bytes. The documents come from
// the SharePoint stand-in's store (stubs/Microsoft.SharePoint.Client/Store.cs).
// Run: mono SharePointServer.exe <port> [<store root>]   (listens on http://127.0.0.1:<port>/)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.SharePoint.Client;

namespace SharePointServer
{
    public class AuthorDllServer : IDisposable
    {
        private const string ClassName = "AuthorDllServer";
        private const string RpcPath = "/_vti_bin/_vti_aut/author.dll";
        private readonly HttpListener m_Listener = new HttpListener();

        public AuthorDllServer(int p_Port)
        {
            Port = p_Port;
            m_Listener.Prefixes.Add("http://127.0.0.1:" + p_Port + "/");
        }

        public int Port { get; private set; }

        public void Start()
        {
            m_Listener.Start();
            Task.Factory.StartNew(Listen, TaskCreationOptions.LongRunning);
        }

        public void Dispose()
        {
            try { m_Listener.Stop(); m_Listener.Close(); } catch (Exception) { }
        }

        private void Listen()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext l_context;
                try { l_context = m_Listener.GetContext(); }
                catch (Exception) { return; }
                Task.Factory.StartNew(() => Answer(l_context));
            }
        }

        private void Answer(HttpListenerContext p_Context)
        {
            HttpListenerResponse l_response = p_Context.Response;
            try
            {
                string l_path = Uri.UnescapeDataString(p_Context.Request.Url.AbsolutePath);
                if (p_Context.Request.HttpMethod != "POST" || !l_path.EndsWith(RpcPath, StringComparison.OrdinalIgnoreCase))
                {
                    Fail(l_response, 404, "not found");
                    return;
                }
                string l_site = l_path.Substring(0, l_path.Length - RpcPath.Length);
                Cookie l_cookie = p_Context.Request.Cookies["SPOIDCRL"];
                if (l_cookie == null || !SPStore.CheckTicket(l_site, l_cookie.Value))
                {
                    Fail(l_response, 403, "not signed in");
                    return;
                }
                Dictionary<string, string> l_form;
                using (StreamReader l_reader = new StreamReader(p_Context.Request.InputStream, Encoding.UTF8))
                    l_form = ParseForm(l_reader.ReadToEnd());
                string l_method;
                l_form.TryGetValue("method", out l_method);
                // Every method other than get document gets 400 here. The FrontPage RPC endpoint
                // also serves others, such as put document and list documents.
                if (l_method == null || !l_method.StartsWith("get document"))
                {
                    Fail(l_response, 400, "only get document is served");
                    return;
                }
                string l_web = WebUtility.HtmlDecode(l_form["service_name"]).TrimEnd('/');
                string l_document = l_form["document_name"];
                string l_version = l_form.ContainsKey("doc_version") ? l_form["doc_version"] : "";
                if (l_version.StartsWith("V")) l_version = l_version.Substring(1);

                string l_file;
                try { l_file = SPStore.DocumentPath(l_web + "/" + l_document, l_version); }
                catch (ServerException) { Fail(l_response, 404, "document not found"); return; }

                byte[] l_packet = Encoding.UTF8.GetBytes("<html><head><title>vermeer RPC packet</title></head>\n<body>\n<p>method=" + l_method
                    + "\n<p>message=successfully retrieved document '" + WebUtility.HtmlEncode(l_document) + "' from '" + WebUtility.HtmlEncode(l_document) + "'"
                    + "\n<p>document=\n<ul>\n<li>document_name=" + WebUtility.HtmlEncode(l_document) + "\n<li>version=" + l_version + "\n</ul>\n</body>\n</html>\n");
                using (FileStream l_stream = new FileStream(l_file, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    l_response.StatusCode = 200;
                    l_response.ContentType = "application/octet-stream";
                    l_response.ContentLength64 = l_packet.Length + l_stream.Length;
                    //the packet and the first bytes of the document go in one write, as the reader looks for the packet's end in its first read
                    byte[] l_buffer = new byte[1 << 16];
                    int l_first = l_stream.Read(l_buffer, 0, l_buffer.Length - l_packet.Length);
                    byte[] l_start = new byte[l_packet.Length + l_first];
                    Buffer.BlockCopy(l_packet, 0, l_start, 0, l_packet.Length);
                    Buffer.BlockCopy(l_buffer, 0, l_start, l_packet.Length, l_first);
                    l_response.OutputStream.Write(l_start, 0, l_start.Length);
                    l_stream.CopyTo(l_response.OutputStream);
                }
                l_response.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ClassName + ": " + ex.Message);
                try { l_response.Abort(); } catch (Exception) { }
            }
        }

        private static void Fail(HttpListenerResponse p_Response, int p_Status, string p_Message)
        {
            byte[] l_body = Encoding.UTF8.GetBytes(p_Message);
            p_Response.StatusCode = p_Status;
            p_Response.ContentLength64 = l_body.Length;
            p_Response.OutputStream.Write(l_body, 0, l_body.Length);
            p_Response.OutputStream.Close();
        }

        /// <summary>The fields of an application/x-vermeer-urlencoded form ('+' and %XX escapes; "%5f" is '_').</summary>
        private static Dictionary<string, string> ParseForm(string p_Body)
        {
            Dictionary<string, string> l_form = new Dictionary<string, string>();
            foreach (string l_pair in p_Body.Split('&'))
            {
                int l_eq = l_pair.IndexOf('=');
                if (l_eq < 0) continue;
                l_form[Uri.UnescapeDataString(l_pair.Substring(0, l_eq))] = Uri.UnescapeDataString(l_pair.Substring(l_eq + 1).Replace('+', ' '));
            }
            return l_form;
        }
    }

    internal static class Program
    {
        private static int Main(string[] p_args)
        {
            int l_port;
            if (p_args.Length < 1 || !int.TryParse(p_args[0], out l_port))
            {
                Console.WriteLine("usage: SharePointServer <port> [<store root>]");
                return 1;
            }
            if (p_args.Length > 1) SPStore.Root = System.IO.Path.GetFullPath(p_args[1]);
            using (AuthorDllServer l_server = new AuthorDllServer(l_port))
            {
                l_server.Start();
                Console.WriteLine("SharePoint stand-in (author.dll) on http://127.0.0.1:" + l_port + "/ store " + SPStore.Root);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
