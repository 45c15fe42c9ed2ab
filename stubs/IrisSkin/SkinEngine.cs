// Stand-in for Sunisoft.IrisSkin (IrisSkin4.dll), the WinForms skinning engine. It is not served
// by any registry. This engine keeps the skin file it is given and leaves the windows in their
// standard look.
namespace Sunisoft.IrisSkin
{
	public class SkinEngine
	{
		/// <summary>Path of the .ssk skin file in use.</summary>
		public string SkinFile { get; set; }
	}
}
