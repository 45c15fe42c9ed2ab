using Newtonsoft.Json;

namespace KSSDK.Common
{
	/// <summary>
	/// Base of every Kuaishou reply. The typed fields come from each subclass; Body keeps the raw
	/// reply text and is set by KSClient after parsing.
	/// </summary>
	public class KSResponse
	{
		[JsonIgnore]
		public string Body { get; set; }
	}
}
