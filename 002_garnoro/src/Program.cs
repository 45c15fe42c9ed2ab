using System;
using garnoro.service;

namespace garnoro
{
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			// Under Mono, the first HttpUtility.UrlEncode that escapes a value loads System.Web's encoder settings and
			// the program's own config sections are lost after it; the default encoder needs no settings.
			System.Web.Util.HttpEncoder.Current = System.Web.Util.HttpEncoder.Default;
			new ProgramService().Init(args);
		}
	}
}
