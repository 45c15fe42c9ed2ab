// Stand-in for the CCWin skin library (CCWin.dll): the skinned form bases Skin_Mac and Skin_Metro
// and CCWin.MessageBoxEx. No registry serves it. The forms are plain WinForms forms that keep the
// caption colours callers set; MessageBoxEx shows the standard message box with the same arguments.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
	/// <summary>Skinned form with a Mac-style caption; here a plain Form.</summary>
	public class Skin_Mac : Form
	{
		public Color CaptionBackColorTop { get; set; }

		public Color CaptionBackColorBottom { get; set; }
	}

	/// <summary>Skinned form with a Metro-style caption; here a plain Form.</summary>
	public class Skin_Metro : Form
	{
		public Color CaptionBackColorTop { get; set; }

		public Color CaptionBackColorBottom { get; set; }
	}

	/// <summary>Skinned message box; shows System.Windows.Forms.MessageBox with the same arguments.</summary>
	public static class MessageBoxEx
	{
		public static DialogResult Show(string text)
		{
			return MessageBox.Show(text);
		}

		public static DialogResult Show(string text, string caption)
		{
			return MessageBox.Show(text, caption);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
		{
			return MessageBox.Show(text, caption, buttons);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(text, caption, buttons, icon);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show(text, caption, buttons, icon, defaultButton);
		}
	}
}
