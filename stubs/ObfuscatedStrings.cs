// Stand-in for the obfuscator's string tables that the SDK files call
// (Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS, i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT.zXtF3qnzdj96T, StringTable.Get,
// and in 004_KSSDK e3mdq7NfUxIp2baMJi.CZplD4jGWryWHW658F.ogaIlot8DF, A9KTaCnYW8d0xTQ1fT.Yi3thJyXLrn3OfJJUt.dTIljW6zP3TXG).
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

namespace e3mdq7NfUxIp2baMJi
{
	public static class CZplD4jGWryWHW658F
	{
		public static string ogaIlot8DF(int index) => null;
	}
}

namespace A9KTaCnYW8d0xTQ1fT
{
	public static class Yi3thJyXLrn3OfJJUt
	{
		public static void dTIljW6zP3TXG() { }
	}
}

public static class StringTable
{
	public static string Get(int index) => null;
}
