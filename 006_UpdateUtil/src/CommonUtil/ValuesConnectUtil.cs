using System.Collections.Generic;
using System.Text;

namespace CommonUtil
{
	public static class ValuesConnectUtil
	{
		/// <summary>
		/// 列表数据根据指定列，按照指定分隔符连接
		/// </summary>
		/// <param name="list">列表</param>
		/// <param name="fieldName">指定列</param>
		/// <param name="connectChar">连接符</param>
		/// <param name="wrapCharType">具体对象的修饰符</param>
		/// <param name="trim">是否去除对象前后的空白</param>
		/// <returns>连接后的字符串</returns>
		public static string ConnectValuesWithChar(IList<EntityCustom> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
		{
			if (list == null) return null;
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < list.Count; i++)
			{
				string value = DataConvert.ToString(list[i][fieldName]);
				if (trim)
				{
					value = value.Trim();
				}
				if (wrapCharType == WrapCharType.LeftRight)
				{
					value = "'" + value + "'";
				}
				if (i > 0)
				{
					sb.Append(connectChar);
				}
				sb.Append(value);
			}
			return sb.ToString();
		}
	}
}
