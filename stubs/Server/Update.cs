// Stands in for the update server the updater reads (006 DownloadUpdateInfo / DownloadFile):
//   GET /update/GetUpdateFileList?productCode=&curVersion=&seq=  -> "$flag/success/$size/$data" + the list XML
//   GET /update/GetUpdateFile?id=&seq=                           -> the same frame + the file's relative URL
//   GET /update/files/<uuidName>                                 -> the file
//   /update/api/GetUpgradeInfo.ashx?productCode=&curVersion=     -> the program's own upgrade check (JSON)
// Data: update.json ({"products": {code: {latestVer, mustUpdate, latestVersionDesc, files:[{id, name,
// path, version, needReg}]}}}); the files themselves lie in update/ beside it.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security;
using System.Text;
using Newtonsoft.Json.Linq;

namespace StubServer
{
	static class Update
	{
		static string Frame(string data) => "$flag\nsuccess\n$size\n" + Encoding.UTF8.GetByteCount(data) + "\n$data\n" + data + "\n";

		static string Fail(string msg) => "$flag\nfail\n$msg\n" + msg + "\n";

		static Version Ver(string v) => Version.TryParse(v, out var r) ? r : new Version(0, 0);

		static string UuidName(JToken f) => (string)f["id"] + "_" + (string)f["version"] + "_" + (string)f["name"];

		public static string FilePath(Store store, string uuidName)
		{
			var f = Files(store).FirstOrDefault(x => UuidName(x) == uuidName);
			return f == null ? null : Path.Combine(store.Dir, "update", (string)f["name"]);
		}

		static System.Collections.Generic.IEnumerable<JToken> Files(Store store) => (store.Doc("update")["products"] as JObject ?? new JObject()).Properties().SelectMany(p => p.Value["files"] ?? new JArray());

		public static string Answer(Store store, Call c)
		{
			if (c.Path.EndsWith("/GetUpdateFileList"))
			{
				var product = store.Doc("update")["products"]?[c["productCode"] ?? ""];
				if (product == null) return Fail("未知的产品:" + c["productCode"]);
				var cur = Ver(c["curVersion"]);
				var files = (product["files"] ?? new JArray()).Where(f => Ver((string)f["version"]) > cur).ToList();
				var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><updatefilelist>");
				xml.Append("<needUpdate>" + (files.Count > 0 ? "true" : "false") + "</needUpdate>");
				xml.Append("<mustUpdate>" + ((bool?)product["mustUpdate"] == true && files.Count > 0 ? "true" : "false") + "</mustUpdate>");
				xml.Append("<latestVer>" + SecurityElement.Escape((string)product["latestVer"]) + "</latestVer>");
				xml.Append("<latestVersionDesc>" + SecurityElement.Escape((string)product["latestVersionDesc"] ?? "") + "</latestVersionDesc>");
				foreach (var f in files)
				{
					byte[] data = File.ReadAllBytes(Path.Combine(store.Dir, "update", (string)f["name"]));
					string md5;
					using (var h = MD5.Create()) md5 = string.Concat(h.ComputeHash(data).Select(b => b.ToString("X2")));
					xml.AppendFormat("<file id=\"{0}\" name=\"{1}\" uuidName=\"{2}\" path=\"{3}\" version=\"{4}\" size=\"{5}\" md5=\"{6}\" needReg=\"{7}\" />",
						(string)f["id"], SecurityElement.Escape((string)f["name"]), SecurityElement.Escape(UuidName(f)), SecurityElement.Escape((string)f["path"] ?? ""), (string)f["version"], data.Length, md5, (string)f["needReg"] ?? "0");
				}
				// One line: the updater copies lines up to the one holding </updatefilelist>. MD5 in upper-case hex, as MD5Crypt gives.
				return Frame(xml.Append("</updatefilelist>").ToString());
			}
			if (c.Path.EndsWith("/GetUpgradeInfo.ashx"))
			{
				var product = store.Doc("update")["products"]?[c["productCode"] ?? ""];
				if (product == null) return new JObject { ["ErrorCode"] = "1", ["IsError"] = true, ["ErrorMessage"] = "未知的产品:" + c["productCode"] }.ToString();
				bool need = Ver((string)product["latestVer"]) > Ver(c["curVersion"]);
				return new JObject { ["ErrorCode"] = "0", ["IsError"] = false, ["NeedUpdate"] = need, ["MustUpdate"] = need && (bool?)product["mustUpdate"] == true, ["LatestVer"] = product["latestVer"], ["StartupPath"] = c["startupPath"], ["UpgradeFileInfoList"] = new JArray() }.ToString();
			}
			if (c.Path.EndsWith("/GetUpdateFile"))
			{
				var f = Files(store).FirstOrDefault(x => (string)x["id"] == c["id"]);
				if (f == null) return Fail("文件不存在:" + c["id"]);
				return Frame("files/" + UuidName(f));
			}
			return Fail("未知的请求:" + c.Path);
		}
	}
}
