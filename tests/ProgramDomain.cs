using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Tests
{
	// Runs a test's side in an AppDomain of the program whose settings point the PDD routers at routerUrl
	// and the database at a fresh SQLite file, as the program reads them (AppConfig sections). settings
	// adds the Basic or Server section a test's jobs read. unload false leaves the domain loaded: under
	// Mono, unloading a domain whose WinForms and socket threads have run can leave the process's I/O
	// threads unable to serve the next domain's requests.
	internal static class ProgramDomain
	{
		/// <summary>The local replacement server on a free port of 127.0.0.1 over the data folder, started.</summary>
		public static StubServer.Server StartServer(string dataDir)
		{
			var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			probe.Start();
			int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			var server = new StubServer.Server(port, dataDir);
			server.Start();
			return server;
		}

		/// <summary>The server's sample data, stubs/Server/data, found above the test's folder.</summary>
		public static string SampleData
		{
			get
			{
				string root = new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory }
					.SelectMany(d => { var l = new List<string>(); for (var i = new DirectoryInfo(d); i != null; i = i.Parent) l.Add(i.FullName); return l; })
					.First(d => Directory.Exists(Path.Combine(d, "stubs", "Server", "data")));
				return Path.Combine(root, "stubs", "Server", "data");
			}
		}

		/// <summary>The local replacement server started over a copy of its whole sample data in dataDir.</summary>
		public static StubServer.Server StartServerOnSample(string dataDir)
		{
			Copy(SampleData, dataDir);
			return StartServer(dataDir);
		}

		static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
			foreach (var d in Directory.GetDirectories(from)) Copy(d, Path.Combine(to, Path.GetFileName(d)));
		}

		public static T Run<TSide, T>(string routerUrl, Func<TSide, T> body, string settings = "", bool unload = true) where TSide : MarshalByRefObject
		{
			string dir = Path.Combine(Path.GetTempPath(), "program-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string config = Path.Combine(dir, "garnoro.exe.config");
			File.WriteAllText(config, @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <sectionGroup name=""AppConfig"">
      <section name=""Conn"" type=""System.Configuration.NameValueSectionHandler"" />
      <section name=""SQLiteConn"" type=""System.Configuration.NameValueSectionHandler"" />
      <section name=""OpenApi"" type=""System.Configuration.NameValueSectionHandler"" />
      <section name=""Basic"" type=""System.Configuration.NameValueSectionHandler"" />
      <section name=""Server"" type=""System.Configuration.NameValueSectionHandler"" />
    </sectionGroup>
  </configSections>
  <AppConfig>
    <Conn><add key=""ConnType"" value=""SQLite"" /></Conn>
    <SQLiteConn>
      <add key=""Path"" value=""" + Path.Combine(dir, "garnoro.db") + @""" />
      <add key=""IsFullPath"" value=""true"" />
    </SQLiteConn>
    <OpenApi>
      <add key=""ApiPddUrl"" value=""" + routerUrl + @""" />
      <add key=""ApiUrl"" value=""" + routerUrl + @""" />
      <add key=""ClientId"" value=""cid-local"" />
      <add key=""ClientSecret"" value=""secret-local"" />
    </OpenApi>
" + settings + @"
  </AppConfig>
</configuration>");
			var setup = new AppDomainSetup
			{
				ApplicationBase = Path.GetDirectoryName(typeof(ProgramDomain).Assembly.Location),
				ConfigurationFile = config
			};
			AppDomain domain = AppDomain.CreateDomain("program-" + Guid.NewGuid().ToString("N"), null, setup);
			try
			{
				var side = (TSide)domain.CreateInstanceAndUnwrap(typeof(TSide).Assembly.FullName, typeof(TSide).FullName);
				return body(side);
			}
			finally
			{
				if (unload) AppDomain.Unload(domain);
				try { Directory.Delete(dir, true); } catch (IOException) { }
			}
		}
	}
}
