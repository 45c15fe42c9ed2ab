// Stand-in for CefSharp (the Chromium embedding library): only CefSharp.Cef.Shutdown, which the
// program calls once its message loop ends. No browser engine is loaded here, so shutting down
// has nothing to release.
namespace CefSharp
{
	public static class Cef
	{
		public static void Shutdown()
		{
		}
	}
}
