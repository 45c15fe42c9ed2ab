using System;
using garnoro.service;

namespace garnoro
{
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			new ProgramService().Init(args);
		}
	}
}
