using System;
using garnoro.Upgrade;
using System.Runtime.CompilerServices;

namespace garnoro
{
	/// <summary>
	/// 执行结果，如成功、失败 等等
	/// </summary>
	[Serializable]
	public class ResponseResult : BaseResponseForSop
	{
		/// <summary>
		/// Carries a result code and message by way of BaseResponseForSop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResponseResult(int errorCode, string errorMessage)
			: base(errorCode, errorMessage)
		{
		}
	}
}
