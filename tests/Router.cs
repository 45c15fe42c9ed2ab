using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace Tests
{
	// A PDD router on 127.0.0.1 (free port) under path: it answers each API type with its reply in
	// replies, else with reply, and keeps the fields (form body and query) and path of every request.
	// Under a test path, as app.config has it, PDDClient asks no platform for the time.
	sealed class Router : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly List<NameValueCollection> forms = new List<NameValueCollection>();
		public readonly string Url;
		public string Path;

		public Router(string reply, IDictionary<string, string> replies = null, string path = "test/gateway.do")
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Url = "http://127.0.0.1:" + port + "/" + path;
			Task.Run(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext ctx;
					try { ctx = listener.GetContext(); } catch (Exception) { break; }
					NameValueCollection form;
					using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
					{
						form = HttpUtility.ParseQueryString(reader.ReadToEnd(), Encoding.UTF8);
						form.Add(HttpUtility.ParseQueryString(ctx.Request.Url.Query, Encoding.UTF8));
					}
					Path = ctx.Request.Url.AbsolutePath;
					lock (forms) forms.Add(form);
					string answer;
					byte[] data = Encoding.UTF8.GetBytes(replies != null && replies.TryGetValue(form["type"] ?? "", out answer) ? answer : reply);
					ctx.Response.ContentType = "application/json;charset=utf-8";
					ctx.Response.OutputStream.Write(data, 0, data.Length);
					ctx.Response.Close();
				}
			});
		}

		// The fields of every request so far, in order.
		public NameValueCollection[] Sent()
		{
			lock (forms) return forms.ToArray();
		}

		// The fields of the last request for one API.
		public NameValueCollection Sent(string api)
		{
			return Sent().LastOrDefault(f => f["type"] == api) ?? new NameValueCollection();
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
