using System.Drawing;

namespace CommonUtil
{
	/// <summary>
	/// 带图片的名称/值项
	/// </summary>
	public class BeanWithImg
	{
		public string Name { get; set; }

		public string Value { get; set; }

		public Image Img { get; set; }
	}
}
