using System;

namespace CommonUtil
{
	/// <summary>
	/// 共用的随机数
	/// </summary>
	public static class SxkRandom
	{
		private static readonly Random random = new Random();

		public static int Next(int max)
		{
			lock (random)
			{
				return random.Next(max);
			}
		}

		public static int Next(int min, int max)
		{
			lock (random)
			{
				return random.Next(min, max);
			}
		}
	}
}
