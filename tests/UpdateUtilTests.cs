using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using CommonUtil;
using Xunit;

namespace Tests
{
	public class UpdateUtilTests
	{
		private static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		private static string Reply(string size, string data)
		{
			return "$flag\nsuccess\n$size\n" + size + "\n$data\n" + data + "\n";
		}

		// The updater exe, run as 002 starts it ("/c" + program path with spaces as commas) with its
		// shipped config pointed at a local server: it fetches the file list, downloads the one file,
		// checks its MD5, installs it beside the program and records the new version.
		[Fact]
		public void Updater_DownloadsChecksAndInstallsFile()
		{
			string bin = Path.GetDirectoryName(typeof(UpdateUtilTests).Assembly.Location);
			string dir = Path.Combine(Path.GetTempPath(), "upd-" + Guid.NewGuid().ToString("N"));
			string appDir = Path.Combine(dir, "My App");
			Directory.CreateDirectory(appDir);
			foreach (string f in new[] { "UpdateUtil.exe", "CommonUtil.dll", "Newtonsoft.Json.dll" })
			{
				File.Copy(Path.Combine(bin, f), Path.Combine(dir, f));
			}
			int port = FreePort();
			string config = File.ReadAllText(Path.Combine(bin, "UpdateUtil.exe.config")).Replace("127.0.0.1:18080", "127.0.0.1:" + port);
			File.WriteAllText(Path.Combine(dir, "UpdateUtil.exe.config"), config);
			File.WriteAllText(Path.Combine(appDir, "readme.txt"), "old");

			byte[] content = Encoding.UTF8.GetBytes("new version of the file\n");
			string md5;
			using (MD5 m = MD5.Create())
			{
				md5 = BitConverter.ToString(m.ComputeHash(content)).Replace("-", "");
			}
			string list = "<updatefilelist>\n<needUpdate>true</needUpdate>\n<mustUpdate>false</mustUpdate>\n<latestVer>1.01.00</latestVer>\n"
				+ "<file id=\"7\" name=\"readme.txt\" uuidName=\"u7.dat\" path=\"\" version=\"1.01.00\" size=\"" + content.Length
				+ "\" md5=\"" + md5 + "\" needReg=\"0\" />\n</updatefilelist>";
			List<string> requests = new List<string>();

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Thread server = new Thread(() =>
			{
				try
				{
					while (listener.IsListening)
					{
						HttpListenerContext ctx = listener.GetContext();
						string path = ctx.Request.Url.AbsolutePath;
						lock (requests) requests.Add(path + ctx.Request.Url.Query);
						byte[] body;
						if (path == "/update/GetUpdateFileList")
							body = Encoding.UTF8.GetBytes(Reply("1", list));
						else if (path == "/update/GetUpdateFile" && ctx.Request.QueryString["id"] == "7")
							body = Encoding.UTF8.GetBytes(Reply(content.Length.ToString(), "/files/u7.dat"));
						else if (path == "/update/files/u7.dat")
							body = content;
						else
						{
							ctx.Response.StatusCode = 404;
							body = new byte[0];
						}
						ctx.Response.OutputStream.Write(body, 0, body.Length);
						ctx.Response.Close();
					}
				}
				catch (Exception)
				{
				}
			});
			server.IsBackground = true;
			server.Start();
			try
			{
				ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "UpdateUtil.exe") + "\" /c " + Path.Combine(appDir, "My App.exe").Replace(" ", ","));
				psi.UseShellExecute = false;
				using (Process p = Process.Start(psi))
				{
					if (!p.WaitForExit(60000))
					{
						p.Kill();
					}
				}
				string log = File.Exists(Path.Combine(dir, "log.txt")) ? File.ReadAllText(Path.Combine(dir, "log.txt")) : "";
				Assert.True(content.Length == new FileInfo(Path.Combine(appDir, "readme.txt")).Length, log);
				Assert.Equal(content, File.ReadAllBytes(Path.Combine(appDir, "readme.txt")));
				Assert.False(File.Exists(Path.Combine(appDir, "readme.txt.bak")));
				Assert.Empty(Directory.GetFiles(Path.Combine(dir, "temp")));
				Assert.Contains(requests, r => r.StartsWith("/update/GetUpdateFileList?productCode=garnoro&curVersion=1.00.00&seq="));
				Assert.Equal("1.01.00", AppConfig.GetConfigInTime(Path.Combine(dir, "UpdateUtil.exe.config"), "AppConfig", "Basic", "CurVer"));
			}
			finally
			{
				listener.Stop();
				Directory.Delete(dir, true);
			}
		}
	}
}
