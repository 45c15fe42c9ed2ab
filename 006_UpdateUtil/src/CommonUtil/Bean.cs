namespace CommonUtil
{
	/// <summary>
	/// 名称/值项（下拉框数据）
	/// </summary>
	public class Bean
	{
		public Bean()
		{
		}

		public Bean(string name, string value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; set; }

		public string Value { get; set; }

		/// <summary>
		/// 显示文本，同Name
		/// </summary>
		public string Text
		{
			get { return Name; }
		}

		/// <summary>
		/// 下拉框显示的文本
		/// </summary>
		public override string ToString()
		{
			return Name;
		}
	}
}
