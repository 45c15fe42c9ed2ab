/*
 * Loads the saved fission settings into the form's controls on construction and lets the user
 * choose custom first main images and custom titles. Images are uploaded one by one to the
 * Pinduoduo picture upload API, and only the returned URLs are kept. On OK the inputs are checked,
 * a new ItemFissionSetting is built from the controls, kept in the ItemFissionSetting property and
 * saved as JSON under the "ItemFissionSetting" config key before the dialog closes. The radio
 * CheckedChanged handlers keep the links and option panels enabled or visible to match the chosen
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CCWin;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.entity;
using garnoro.service;

namespace garnoro.view
{
    public partial class ItemFissionSettingView : Skin_Mac
    {
        /// <summary>
        /// Holds the URLs returned by the upload API, not local file paths; it is filled only by
        /// linkChoiceZhutu_LinkClicked.
        /// </summary>
        public List<string> ImgPath { get; set; }
        /// <summary>
        /// Filled only when TitleListView closes with OK.
        /// </summary>
        public List<string> TitleList { get; set; }
        /// <summary>
        /// Null until OK succeeds; the caller reads it after the dialog returns DialogResult.OK.
        /// </summary>
        public ItemFissionSetting ItemFissionSetting { get; set; }
        /// <summary>
        /// Shop id sent with each picture upload request.
        /// </summary>
        public int _shopId;

        /// <summary>
        /// 拼多多商品裂变整体设置窗口
        /// </summary>
        public ItemFissionSettingView(int shopId)
        {
            // Must run before DataConvertToInterface, which writes into the controls created here.
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            DataConvertToInterface();
            // Assigned after the controls are filled, which is harmless because loading never
            // reads it; it is first used by an upload click.
            _shopId = shopId;
        }

        private void DataConvertToInterface()
        {
            // Copies the stored settings into the controls.
            ItemFissionSetting itemFissionSetting = ItemFissionSettingUtil.GetItemFissionSetting();
            this.txbFissionNum.Text = CommonUtil.DataConvert.ToString(itemFissionSetting.FissionNum);
            this.ckbLunboRandom.Checked = CommonUtil.DataConvert.ToBoolean(itemFissionSetting.IsLunboRandom);

            this.ckbShuffleGoodsName.Checked = CommonUtil.DataConvert.ToBoolean(itemFissionSetting.ShuffleGoodsName);
            this.ckb4To1lunbo.Checked = CommonUtil.DataConvert.ToBoolean( itemFissionSetting.Lunbo4To1);
            this.ckb4To1SKU.Checked = CommonUtil.DataConvert.ToBoolean(itemFissionSetting.SKU4To1);
            this.txbStartTitle.Text = itemFissionSetting.TitleStart;
            this.txbEndTitle.Text = itemFissionSetting.TitleEnd;

            // Main image and title always start in "unchanged" mode whatever was saved; checking
            // these radios fires their CheckedChanged handlers, which disable the custom links.
            this.rdbOldZhutu.Checked = true;
            this.rdbOldTitle.Checked = true;
            // SpecType 0 keeps SKU text unchanged and leaves the prefix and suffix boxes empty;
            // any other value selects prefix/suffix mode and fills both boxes.
            if (itemFissionSetting.SpecType == 0)
            {
                this.rdbOldSpec.Checked = true;
            }
            else
            {
                this.rdbChangeSpec.Checked = true;
                this.txbStartSpec.Text = itemFissionSetting.SpecStart;
                this.txbEndSpec.Text = itemFissionSetting.SpecEnd;
            }
        }
        
        /// <summary>
        /// Locks the main image and title choices at their current state for callers that fission
        /// several goods at once; call it after construction.
        /// </summary>
        public void isMultiple()
        {
            this.rdbOldZhutu.Enabled = false;
            this.rdbCustomZhutu.Enabled = false;
            this.linkChoiceZhutu.Enabled = false;
            this.linkShowZhutu.Enabled = false;
            this.rdbOldTitle.Enabled = false;
            this.rdbCustomTitle.Enabled = false;
            this.linkShowTitle.Enabled = false;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 裂变整体设置 - 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //数据校验
            if (CommonUtil.DataConvert.ToInt(txbFissionNum.Text) <= 0 || CommonUtil.DataConvert.ToInt(txbFissionNum.Text) > 10)
            {
                // The count must be 1 to 10 inclusive, so "0" and "11" both stop here before
                // anything is built or saved.
                MessageBox.Show("裂变数量需要在1~10之间");
                return;
            }
            if (rdbCustomZhutu.Checked)
            {
                // Custom mode needs at least one uploaded image URL; choosing the radio alone is
                // not enough.
                if (this.ImgPath == null || this.ImgPath.Count == 0)
                {
                    MessageBox.Show("请设置自定义首张主图");
                    return;
                }
            }
            if (rdbCustomTitle.Checked)
            {
                if (this.TitleList == null || this.TitleList.Count == 0)
                {
                    MessageBox.Show("请设置自定义标题");
                    return;
                }
            }

            //转换数据
            ItemFissionSetting itemFissionSetting = new ItemFissionSetting();
            itemFissionSetting.FissionNum = CommonUtil.DataConvert.ToInt(this.txbFissionNum.Text);
            itemFissionSetting.IsLunboRandom = this.ckbLunboRandom.Checked;

            if (this.rdbOldTitle.Checked == true)
            {
                // TitleType 0 means unchanged and carries no list; 1 carries the edited TitleList.
                itemFissionSetting.TitleType = 0;
            }
            else
            {
                itemFissionSetting.TitleType = 1;
                itemFissionSetting.TitleList = this.TitleList;

            }

            if (this.rdbOldZhutu.Checked)
            {
                itemFissionSetting.LunboType = 0;
            }
            else
            {
                // LunboType 1 carries the uploaded URLs; CustomLunboType then records whether they
                // are added before the first main image (0) or replace it (1).
                itemFissionSetting.LunboType = 1;
                itemFissionSetting.LunboList = this.ImgPath;

                if (rdbAddFirstZhutu.Checked)
                {
                    itemFissionSetting.CustomLunboType = 0;
                }
                else
                {
                    itemFissionSetting.CustomLunboType = 1;
                }
            }

            if (this.rdbOldSpec.Checked == true)
            {
                // The SKU prefix and suffix are stored only in change mode, matching how
                // DataConvertToInterface reads them back.
                itemFissionSetting.SpecType = 0;
            }
            else
            {
                itemFissionSetting.SpecType = 1;
                itemFissionSetting.SpecStart = this.txbStartSpec.Text;
                itemFissionSetting.SpecEnd = this.txbEndSpec.Text;
            }

            itemFissionSetting.ShuffleGoodsName = this.ckbShuffleGoodsName.Checked;
            itemFissionSetting.Lunbo4To1 = this.ckb4To1lunbo.Checked;
            itemFissionSetting.SKU4To1 = this.ckb4To1SKU.Checked;
            // Title prefix and suffix are saved in either title mode.
            itemFissionSetting.TitleStart = this.txbStartTitle.Text;
            itemFissionSetting.TitleEnd = this.txbEndTitle.Text;
            // Saved even when the custom image panel is hidden, so a box left checked earlier
            // still counts.
            itemFissionSetting.IsReplaceXiangqing = this.ckbReplaceXiangqing.Checked;
            //保存为全局
            this.ItemFissionSetting = itemFissionSetting;

            //保存设置
            ConfigUtil.SaveBigDataConfig("ItemFissionSetting", JsonConvert.SerializeObject(itemFissionSetting));

            // Reached only after the settings are saved, so callers seeing OK can rely on
            // ItemFissionSetting being set.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 自选上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkChoiceZhutu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Cleared before the dialog opens, so cancelling it or failing midway discards earlier
            // uploads; after a failure only the images before it remain.
            this.ImgPath = new List<string>();
            //选择文件.
            OpenFileDialog file = new OpenFileDialog();
            file.Multiselect = true;
            file.Filter = "所有图片类型|*.bmp;*.jpeg;*.jpg;*.png;" + "|jpg(*.jpg)|*.jpg" + "|png(*.png)|*.png";
            if (file.ShowDialog() == DialogResult.OK)
            {
                //选择回来的文件存在
                if (file.FileNames != null && file.FileNames.Length > 0)
                {
                    // One-based position of the file in the selection, used in messages; it also
                    // counts files that no longer exist.
                    int index = 0;
                    foreach (var filename in file.FileNames)
                    {
                        index++;
                        if (System.IO.File.Exists(filename))
                        {
                            Bitmap m = new Bitmap(filename);
                            // Accepts square or 3:4 width to height. 750x1000 gives 750*4 = 3000
                            // and 1000*3 = 3000, so it passes; 800x600 fails both tests and stops
                            // the loop.
                            if (m.Width != m.Height && m.Width * 4 != m.Height * 3)
                            {
                                MessageBox.Show("第" + index + "张图片请选择图片宽高为1：1或者3：4的图片");
                                return;
                            }

                            string path = filename;
                            // The file is sent as a base64 data URI labelled as JPEG whatever its
                            // real format.
                            PDDSDK.Response.pddGoodsPictureUploadResponse response = APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest()
                            {
                                image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(path)
                            }, this._shopId);
                            // An upload counts as successful only when a non-empty URL comes back;
                            // otherwise the loop stops at that image.
                            if (response != null && response.UploadResult != null && string.IsNullOrEmpty(response.UploadResult.url) == false)
                            {
                                ImgPath.Add(response.UploadResult.url);
                            }
                            else
                            {
                                MessageBox.Show("第" + index + "张图片使用失败");
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 查看主图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkShowZhutu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only warns when nothing is uploaded yet; with images present the click does nothing.
            if (this.ImgPath == null || this.ImgPath.Count <= 0)
            {
                MessageBox.Show("尚未设置首张主图，请先设置");
                return;
            }
        }

        /// <summary>
        /// 修改标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkShowTitle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The current list is handed over and InitTitleList is called before showing, so the
            // editor opens with earlier edits; any result other than OK leaves TitleList as it
            // was.
            TitleListView titleListView = new TitleListView(false);
            titleListView.TitleList = this.TitleList;
            titleListView.InitTitleList();
            if (titleListView.ShowDialog() == DialogResult.OK)
            {
                this.TitleList = titleListView.TitleList;
            }
        }

        /// <summary>
        /// 标题不变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbOldTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Both title handlers test rdbCustomTitle, so whichever radio fires, the link ends up
            // enabled only in custom mode.
            if (this.rdbCustomTitle.Checked)
            {
                this.linkShowTitle.Enabled = true;
            }
            else
            {
                this.linkShowTitle.Enabled = false;
            }
        }
        /// <summary>
        /// 自定义标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbCustomTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbCustomTitle.Checked)
            {
                this.linkShowTitle.Enabled = true;
            }
            else
            {
                this.linkShowTitle.Enabled = false;
            }
        }

        /// <summary>
        /// 商品主图不变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbOldZhutu_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule as the custom handler, but the option panels are shown or hidden only
            // there.
            if (this.rdbCustomZhutu.Checked)
            {
                this.linkChoiceZhutu.Enabled = true;
                this.linkShowZhutu.Enabled = true;
            }
            else
            {
                this.linkChoiceZhutu.Enabled = false;
                this.linkShowZhutu.Enabled = false;
            }
        }

        /// <summary>
        /// 自定义商品主图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbCustomZhutu_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbCustomZhutu.Checked)
            {
                this.linkChoiceZhutu.Enabled = true;
                this.linkShowZhutu.Enabled = true;
                // Shows the add-or-replace choice and the detail image checkbox only while custom
                // images are selected.
                panelCustomZhutuType.Visible = true;
                panelCustomZhutuType1.Visible = true;
            }
            else
            {
                this.linkChoiceZhutu.Enabled = false;
                this.linkShowZhutu.Enabled = false;
                panelCustomZhutuType.Visible = false;
                panelCustomZhutuType1.Visible = false;
            }
        }

        private void btnKaquan_Click(object sender, EventArgs e)
        {
            // Opens the card coupon attribute dialog modally; its result is not used here.
            KaquanView view = new KaquanView();
            view.ShowDialog();
        }

        private void ckbReplaceXiangqing_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbReplaceXiangqing.Checked)
            {
                // Declining unchecks the box, which raises this handler again with Checked false,
                // so the question is not asked twice.
                if (MessageBox.Show("勾选后详情图将会仅使用自定义图片，是否继续", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    ckbReplaceXiangqing.Checked = false;
                }
            }
        }
    }
}
