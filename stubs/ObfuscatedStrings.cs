// Stand-in for the obfuscator's string tables that the SDK files call
// (Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS, i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T, StringTable.Get).
// The real classes decode strings that the code hides from a reader. This stand-in decodes nothing:
// every lookup returns null, so the requests and code paths that read such a string cannot work (README lists them).

namespace Jb7v7LVMw3G4eUGhbI
{
	public static class e8wEl7Uib414wF3Cwj
	{
		public static string JQPKxAbtTS(int index) => null;
	}
}

namespace i6fGGru264tNxfOi35
{
	public static class VY7avSQbi8lPaaxRRT
	{
		public static string zXtF3qnzdj96T(int index) => null;

		public static void zXtF3qnzdj96T() { }
	}
}

public static class StringTable
{
	public static string Get(int index) => null;
}
