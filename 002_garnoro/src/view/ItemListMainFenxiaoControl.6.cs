using System.Windows.Forms;

namespace garnoro.view
{
	public partial class ItemListMainFenxiaoControl : UserControl
	{
	}
}
