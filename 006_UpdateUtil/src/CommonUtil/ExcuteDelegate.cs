namespace CommonUtil
{
	/// <summary>
	/// ExcuteUseProgessBar执行的方法
	/// </summary>
	public delegate object ExcuteDelegate(params object[] args);
}
