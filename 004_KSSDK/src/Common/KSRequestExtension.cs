namespace KSSDK.Common
{
	/// <summary>
	/// Transport modes (the value of GetOrPost) shared by the store.* requests.
	/// </summary>
	public static class KSRequestExtension
	{
		public static string GetDefaultRequestMode<T>(this IKSRequest<T> request) where T : KSResponse
		{
			return "POST";
		}

		/// <summary>
		/// Paging by cursor only reads, so it is sent as a query.
		/// </summary>
		public static string GetCursorRequestMode<T>(this IKSRequest<T> request) where T : KSResponse
		{
			return "GET";
		}
	}
}
