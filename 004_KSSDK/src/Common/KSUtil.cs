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
			return new DateTimeOffset(time.Value).ToUnixTimeMilliseconds().ToString();
		}
	}
}
