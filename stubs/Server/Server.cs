// Stands in for the outside servers the program calls and that can't be reached here: the PDD
// open-API router (with the maker's eldania.* methods that travel through it), the Douyin,
// Kuaishou and Xiaohongshu open APIs, the maker's user server and the update server.
// One HttpListener on 127.0.0.1; the state lives in a data folder (*.json), loaded at start and
// written back after every call that changes it. Paths:
//   /dy/<api>, /ks/<api>, /xhs/<api>, /user, /update/list, /update/file, /update/files/<name>,
//   /files/<name> (stored uploads), /ip (the caller's address), /help/check, /log/add, the Catalog
//   paths (/catch/, /list/, /search/, /site/, /top, /buy); anything else is the PDD router (routes on the "type" field).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
			string dir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			using (var server = new Server(port, dir))
			{
				server.Start();
				Console.WriteLine("listening on " + server.BaseUrl + ", data in " + Path.GetFullPath(dir));
				var quit = new ManualResetEvent(false);
				Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
				quit.WaitOne();
			}
		}
	}

	/// <summary>An error answer; each API family writes it in its own wire format.</summary>
	public class ApiError : Exception
	{
		public string Code;
		public ApiError(string code, string msg) : base(msg) { Code = code; }
	}

	/// <summary>One request: path, every text field (query, form, JSON or multipart body) and an uploaded file.</summary>
	public class Call
	{
		public string Path;
		public Dictionary<string, string> F = new Dictionary<string, string>();
		public byte[] File;
		public string FileName;

		public string this[string key] => F.TryGetValue(key, out var v) && v != null ? v : null;
		public long Long(string key) => long.TryParse(this[key], out var v) ? v : 0;
		public int Int(string key, int def = 0) => int.TryParse(this[key], out var v) ? v : def;
		public string Need(string key) => !string.IsNullOrEmpty(this[key]) ? this[key] : throw new ApiError("10000", "缺少参数" + key);

		public static Call Read(HttpListenerRequest req)
		{
			var call = new Call { Path = req.Url.AbsolutePath };
			var query = HttpUtility.ParseQueryString(req.Url.Query, Encoding.UTF8);
			foreach (string k in query.AllKeys.Where(k => k != null)) call.F[k] = query[k];
			byte[] body;
			using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); body = ms.ToArray(); }
			string type = req.ContentType ?? "";
			int b = type.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
			if (type.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase) && b > 0)
			{
				call.ReadMultipart(body, type.Substring(b + 9).Split(';')[0].Trim('"'));
				return call;
			}
			string text = Encoding.UTF8.GetString(body).Trim();
			if (text.StartsWith("{"))
			{
				foreach (var p in JObject.Parse(text).Properties())
					call.F[p.Name] = p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.ToString(Formatting.None);
			}
			else if (text.Length > 0)
			{
				// PDDClient posts a url-encoded form under a JSON content type.
				var form = HttpUtility.ParseQueryString(text, Encoding.UTF8);
				foreach (string k in form.AllKeys.Where(k => k != null)) call.F[k] = form[k];
			}
			return call;
		}

		void ReadMultipart(byte[] body, string boundary)
		{
			byte[] mark = Encoding.ASCII.GetBytes("--" + boundary);
			var starts = new List<int>();
			for (int i = 0; i <= body.Length - mark.Length; i++)
			{
				int j = 0;
				while (j < mark.Length && body[i + j] == mark[j]) j++;
				if (j == mark.Length) { starts.Add(i); i += mark.Length - 1; }
			}
			for (int n = 0; n + 1 < starts.Count; n++)
			{
				int from = starts[n] + mark.Length, to = starts[n + 1];
				if (from + 1 < to && body[from] == '\r' && body[from + 1] == '\n') from += 2;
				// A part's content usually ends with CRLF before the next mark; PDDClient's file part doesn't.
				if (to - 2 >= from && body[to - 2] == '\r' && body[to - 1] == '\n') to -= 2;
				int head = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), from, to);
				if (head < 0) continue;
				string headers = Encoding.UTF8.GetString(body, from, head - from);
				string name = Attr(headers, "name"), fileName = Attr(headers, "filename");
				var content = new byte[to - head - 4];
				Array.Copy(body, head + 4, content, 0, content.Length);
				if (fileName != null) { File = content; FileName = fileName; }
				else if (name != null) F[name] = Encoding.UTF8.GetString(content);
			}
		}

		static string Attr(string headers, string attr)
		{
			int i = headers.IndexOf(" " + attr + "=\"", StringComparison.OrdinalIgnoreCase);
			if (i < 0) i = headers.IndexOf(";" + attr + "=\"", StringComparison.OrdinalIgnoreCase);
			if (i < 0) return null;
			i = headers.IndexOf('"', i) + 1;
			return headers.Substring(i, headers.IndexOf('"', i) - i);
		}

		static int IndexOf(byte[] data, byte[] what, int from, int to)
		{
			for (int i = from; i <= to - what.Length; i++)
			{
				int j = 0;
				while (j < what.Length && data[i + j] == what[j]) j++;
				if (j == what.Length) return i;
			}
			return -1;
		}
	}

	/// <summary>The data folder: one JObject per *.json file, written back when marked changed.</summary>
	public class Store
	{
		public readonly string Dir;
		readonly Dictionary<string, JObject> docs = new Dictionary<string, JObject>();
		readonly HashSet<string> dirty = new HashSet<string>();

		public Store(string dir)
		{
			Dir = dir;
			Directory.CreateDirectory(dir);
			foreach (var f in Directory.GetFiles(dir, "*.json"))
				docs[Path.GetFileNameWithoutExtension(f)] = JObject.Parse(System.IO.File.ReadAllText(f, Encoding.UTF8));
		}

		public JObject Doc(string name) => docs.TryGetValue(name, out var d) ? d : (docs[name] = new JObject());

		public JArray List(string doc, string key)
		{
			var d = Doc(doc);
			if (!(d[key] is JArray a)) d[key] = a = new JArray();
			return a;
		}

		public void Changed(string doc) => dirty.Add(doc);

		public long NextId(string doc, string key, long first)
		{
			var seq = Doc(doc)["seq"] as JObject ?? (JObject)(Doc(doc)["seq"] = new JObject());
			long id = Math.Max((long?)seq[key] ?? first, first);
			seq[key] = id + 1;
			Changed(doc);
			return id;
		}

		public void Flush()
		{
			foreach (var name in dirty)
				System.IO.File.WriteAllText(Path.Combine(Dir, name + ".json"), docs[name].ToString(Formatting.Indented), new UTF8Encoding(false));
			dirty.Clear();
		}

		/// <summary>Keeps an uploaded file under files/ and gives the URL it is served back at.</summary>
		public string SaveFile(byte[] data, string ext)
		{
			Directory.CreateDirectory(Path.Combine(Dir, "files"));
			string name = Guid.NewGuid().ToString("N") + ext;
			System.IO.File.WriteAllBytes(Path.Combine(Dir, "files", name), data);
			return Server.Host + "/files/" + name;
		}
	}

	public class Server : IDisposable
	{
		/// <summary>Stored URLs carry this mark; answers replace it with the address asked.</summary>
		public const string Host = "{host}";
		public readonly Store Store;
		public readonly string BaseUrl;
		readonly HttpListener listener = new HttpListener();
		readonly Dictionary<string, Func<Call, JObject>> dy, ks, xhs;
		readonly Shops shops;
		readonly Pdd pdd;
		readonly Catalog catalog;

		public Server(int port, string dataDir)
		{
			Store = new Store(dataDir);
			BaseUrl = "http://127.0.0.1:" + port;
			listener.Prefixes.Add(BaseUrl + "/");
			pdd = new Pdd(Store);
			shops = new Shops(Store);
			catalog = new Catalog(Store);
			dy = shops.DyRoutes();
			ks = shops.KsRoutes();
			xhs = shops.XhsRoutes();
		}

		public void Start()
		{
			listener.Start();
			new Thread(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext ctx;
					try { ctx = listener.GetContext(); } catch { break; }
					ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
				}
			}) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			try { listener.Stop(); listener.Close(); } catch { }
		}

		void Handle(HttpListenerContext ctx)
		{
			string host = ctx.Request.Url.GetLeftPart(UriPartial.Authority);
			byte[] reply;
			string contentType = "application/json; charset=utf-8";
			try
			{
				var call = Call.Read(ctx.Request);
				string p = call.Path;
				if (p.StartsWith("/files/") || p.StartsWith("/update/files/"))
				{
					string file = p.StartsWith("/files/") ? Path.Combine(Store.Dir, "files", Path.GetFileName(p)) : Update.FilePath(Store, Path.GetFileName(p));
					if (file == null || !File.Exists(file)) { ctx.Response.StatusCode = 404; reply = new byte[0]; }
					else reply = File.ReadAllBytes(file);
					contentType = "application/octet-stream";
				}
				else
				{
					string text;
					lock (Store)
					{
						try
						{
							if (p == "/ip") { text = ctx.Request.RemoteEndPoint.Address.ToString(); contentType = "text/plain; charset=utf-8"; }
							else if (Catalog.Serves(p)) text = catalog.Answer(call, ref contentType);
							else if (p.StartsWith("/update/")) { text = Update.Answer(Store, call); contentType = "text/plain; charset=utf-8"; }
							else if (p.StartsWith("/dy/")) text = Shops.Dy(dy, call);
							else if (p.StartsWith("/ks/")) text = Shops.Ks(ks, call);
							else if (p.StartsWith("/xhs")) text = shops.Xhs(xhs, call);
							else if (p.StartsWith("/user")) text = Maker.User(Store, call);
							else if (p == "/help/check" || p == "/log/add") text = Maker.Service(Store, call);
							else text = pdd.Answer(call);
						}
						finally { Store.Flush(); }
					}
					reply = Encoding.UTF8.GetBytes(text.Replace(Host, host));
				}
			}
			catch (HttpError ex)
			{
				ctx.Response.StatusCode = ex.Status;
				reply = Encoding.UTF8.GetBytes(new JObject { ["error"] = ex.Message }.ToString(Formatting.None));
			}
			catch (Exception ex)
			{
				ctx.Response.StatusCode = 500;
				reply = Encoding.UTF8.GetBytes(new JObject { ["error_response"] = new JObject { ["error_code"] = "500", ["error_msg"] = ex.Message } }.ToString(Formatting.None));
			}
			try
			{
				ctx.Response.ContentType = contentType;
				ctx.Response.ContentLength64 = reply.Length;
				ctx.Response.OutputStream.Write(reply, 0, reply.Length);
				ctx.Response.Close();
			}
			catch { }
		}
	}

	static class J
	{
		public static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		public static string Time => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

		/// <summary>A page of a list (page counts from 1).</summary>
		public static JArray Page(IEnumerable<JToken> items, int page, int size)
		{
			if (page < 1) page = 1;
			if (size < 1) size = 100;
			return new JArray(items.Skip((page - 1) * size).Take(size).Select(i => i.DeepClone()));
		}

		public static JToken ParseOr(string text)
		{
			if (string.IsNullOrEmpty(text)) return null;
			text = text.Trim();
			if (text.StartsWith("{") || text.StartsWith("["))
			{
				try { return JToken.Parse(text); } catch (JsonException) { }
			}
			return text;
		}

		public static string S(JToken t) => t == null || t.Type == JTokenType.Null ? null : t.Type == JTokenType.String ? (string)t : t.ToString(Formatting.None);
	}
}
