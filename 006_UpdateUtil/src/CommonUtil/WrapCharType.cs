namespace CommonUtil
{
	/// <summary>
	/// 连接值时每个值的修饰符
	/// </summary>
	public enum WrapCharType
	{
		/// <summary>
		/// 不修饰
		/// </summary>
		None = 0,

		/// <summary>
		/// 左右各加单引号
		/// </summary>
		LeftRight = 1
	}
}
