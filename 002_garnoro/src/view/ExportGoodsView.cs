using garnoro.entity;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// Exports the selected online goods to a CSV file the user picks.
    /// </summary>
    public class ExportGoodsView
    {
        public void showView(IList<SpyhGood> goods)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = "CSV文件|*.csv", FileName = "商品导出.csv" };
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            StringBuilder sb = new StringBuilder("商品ID,商品名称,商品编码,库存,团购价,单买价,上下架,创建时间,主图\r\n");
            foreach (SpyhGood good in goods)
            {
                sb.AppendLine(string.Join(",", Csv(good.GoodsId), Csv(good.GoodsName), Csv(good.GoodsCode), Csv(good.GoodsQuantity), Csv(good.MultiPrice),
                    Csv(good.SinglePrice), good.IsOnsale == 0 ? "下架中" : "上架中", good.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"), Csv(good.MainUrl)));
            }
            File.WriteAllText(dialog.FileName, sb.ToString(), new UTF8Encoding(true));
            MessageBox.Show("导出成功！");
        }

        internal static string Csv(string value)
        {
            return "\"" + (value ?? "").Replace("\"", "\"\"") + "\"";
        }
    }
}
