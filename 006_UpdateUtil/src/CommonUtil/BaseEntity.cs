namespace CommonUtil
{
	/// <summary>
	/// 实体基类：实体的值保存在EntityCustom中
	/// </summary>
	public abstract class BaseEntity
	{
		public abstract EntityCustom EntityCustom { get; }
	}
}
