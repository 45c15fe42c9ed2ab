using System;

namespace KSSDK.Common
{
	public static class KSUtil
	{
		/// <summary>
		/// Unix time in milliseconds of a local time, as digits.
		/// </summary>
		public static string GetTimeStamp(DateTime? time)
		{
			return ((long)(time.Value.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();
		}
	}
}
