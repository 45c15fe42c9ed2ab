using garnoro.common;
using garnoro.entity;
using garnoro.service;
using garnoro.view.ItemControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 导入修改SKU商家编码：文本文件每行“商品源链接,规格值(多个用+连接，单规格留空),商家编码”（逗号或Tab分隔），
    /// 按源链接找到本地商品，按规格值找到SKU，改它的商家编码
    /// </summary>
    public class BatchUpdateSkuCode : CCWin.Skin_Mac
    {
        private readonly ItemService itemService = new ItemService();
        private readonly ItemListMainService itemListMainService = new ItemListMainService();
        private Label lblTip;
        private TextBox txtFile;
        private SxkButton btnBrowse;
        private SxkButton btnImport;
        private SxkButton btnClose;

        public BatchUpdateSkuCode()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "文本文件|*.txt;*.csv" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtFile.Text = dialog.FileName;
                }
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show("请选择要导入的文件");
                return;
            }
            int updated = 0;
            foreach (string line in File.ReadAllLines(txtFile.Text, Encoding.UTF8))
            {
                string[] parts = line.Split(new[] { ',', '\t', '，' });
                if (parts.Length < 3 || string.IsNullOrEmpty(parts[0].Trim()))
                {
                    continue;
                }
                CatchInfo info = itemListMainService.GetSourceProductId(parts[0].Trim());
                if (info == null || string.IsNullOrEmpty(info.ProductId))
                {
                    continue;
                }
                foreach (Item item in itemService.GetItemByCatchOnlinekey(info.ProductId) ?? new List<Item>())
                {
                    if (SetSkuCode(item, parts[1].Trim(), parts[2].Trim()))
                    {
                        updated++;
                    }
                }
            }
            MessageBox.Show("导入完成，共修改" + updated + "个SKU的商家编码");
        }

        /// <summary>
        /// The SKU of item whose spec values, joined by '+', are spec (the only SKU when spec is
        /// empty) gets code; false when there is none.
        /// </summary>
        private bool SetSkuCode(Item item, string spec, string code)
        {
            ItemSkuAndProperty skuAndProperty = itemService.GetItemSkuAndProperty(item.Id);
            if (skuAndProperty == null)
            {
                return false;
            }
            IList<ItemPropertyInfo> properties = JsonConvert.DeserializeObject<IList<ItemPropertyInfo>>(skuAndProperty.Properties ?? "") ?? new List<ItemPropertyInfo>();
            IList<ItemSkuInfo> skus = JsonConvert.DeserializeObject<IList<ItemSkuInfo>>(skuAndProperty.Skus ?? "") ?? new List<ItemSkuInfo>();
            ItemSkuInfo target = null;
            if (string.IsNullOrEmpty(spec))
            {
                target = skus.Count == 1 ? skus[0] : null;
            }
            else
            {
                target = skus.FirstOrDefault(s => string.Join("+", (s.Propertyids ?? "").Split(':').Select(i => properties.Where(p => p.Property_index == i).Select(p => p.Property_value).FirstOrDefault())) == spec);
            }
            if (target == null)
            {
                return false;
            }
            target.Out_sku_sn = code;
            skuAndProperty.Skus = JsonConvert.SerializeObject(skus);
            skuAndProperty.Modifytime = DateTime.Now;
            itemService.SaveItemSkuAndProperty(skuAndProperty);
            return true;
        }

        private void InitializeComponent()
        {
            this.lblTip = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new SxkButton();
            this.btnImport = new SxkButton();
            this.btnClose = new SxkButton();
            this.SuspendLayout();
            this.lblTip.Location = new Point(20, 16);
            this.lblTip.Size = new Size(460, 40);
            this.lblTip.Text = "文件每行：商品源链接,规格值(多个用+连接，单规格留空),商家编码";
            this.txtFile.Location = new Point(20, 60);
            this.txtFile.Size = new Size(360, 23);
            this.btnBrowse.Location = new Point(390, 58);
            this.btnBrowse.Size = new Size(90, 28);
            this.btnBrowse.Text = "选择文件";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnImport.Location = new Point(300, 100);
            this.btnImport.Size = new Size(80, 28);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.btnClose.Location = new Point(400, 100);
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.Text = "关闭";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.ClientSize = new Size(500, 142);
            this.Controls.AddRange(new Control[] { lblTip, txtFile, btnBrowse, btnImport, btnClose });
            this.CancelButton = this.btnClose;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "BatchUpdateSkuCode";
            this.Text = "导入修改SKU商家编码";
            this.ResumeLayout(false);
        }
    }
}
