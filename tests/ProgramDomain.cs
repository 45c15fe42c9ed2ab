using System;
using System.IO;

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
