using System;
using System.Runtime.CompilerServices;

namespace garnoro
{
	/// <summary>
	/// 执行结果，如成功、失败 等等
	/// </summary>
	[Serializable]
	public class ResponseResult : BaseResponse
	{
		/// <summary>
		/// Carries a result code and message by way of BaseResponse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResponseResult(int errorCode, string errorMessage)
			: base(errorCode, errorMessage)
		{
		}
	}
}
