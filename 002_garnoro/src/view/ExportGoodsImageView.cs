/*
 * Exports the images of a list of goods into a folder on disk, with a progress bar and status
 * label. The constructor restores the last export folder and image-kind choices from user config,
 * and the export button saves them again. It then starts one background thread that walks either
 * GoodsList or SpyhGoodsList. For each good the thread fetches the good's detail through APIUtil
 * and downloads the chosen image kinds. After each good the thread reports progress through
 * SetThreadValue, which marshals to the UI thread and closes the form once the count reaches the
 * list size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using garnoro.service;
using garnoro.common;
using garnoro.entity;
using System.Threading;
using PDDSDK.Request;
using PDDSDK.Response;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;

namespace garnoro.view
{
    public partial class ExportGoodsImageView : CCWin.Skin_Mac
    {
        /// <summary>
        /// 选中商品
        /// </summary>
        public IList<Good> GoodsList { get; set; }
        /// <summary>
        /// Second source of goods, used only when GoodsList is null or empty; each item must supply
        /// GoodsId, ShopId and GoodsName for the export loop.
        /// </summary>
        public IList<SpyhGood> SpyhGoodsList { get; set; }

        public ExportGoodsImageView()
        {
            InitializeComponent();
            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = CommonData.CaptionBackColorTop;
            // An empty saved path falls back to a fixed default folder on drive D.
            string exportPath = ConfigUtil.GetUserConfig("ExportGoodsPath", "ExportGoodsPath");
            if (string.IsNullOrEmpty(exportPath))
            {
                txtExcelPath.Text = "D:\\拼多多上货大侠商品图片";
            }
            else
            {
                txtExcelPath.Text = exportPath;
            }
            // The stored value is a semicolon-separated list of tokens, as written by
            // btnExport_Click, e.g. "Lunbo;Xiangqing;". Only the carousel and detail choices are
            // restored, so the SKU and one-folder-per-good boxes always start unchecked.
            string exportConfig = ConfigUtil.GetUserConfig("PDDSHDX", "ExportGoods");
            string[] configArray = exportConfig.Split(';');
            // When nothing has been saved yet, both carousel and detail images are checked by
            // default.
            if (string.IsNullOrEmpty(exportConfig))
            {
                ckbLunbo.Checked = true;
                ckbXiangqing.Checked = true;
            }
            // Unknown tokens, and the empty token left after the trailing semicolon, match neither
            // test and are ignored.
            foreach (string str in configArray)
            {
                if (str == "Lunbo")
                {
                    ckbLunbo.Checked = true;
                }
                if (str == "Xiangqing")
                {
                    ckbXiangqing.Checked = true;
                }
            }

        }

        /// <summary>
        /// Signature matching SetThreadValue so the call can be re-posted to the UI thread through
        /// Invoke.
        /// </summary>
        private delegate void CallBack(int currentIndex, string info);
        /// <summary>
        /// Sets the progress bar range, re-invoking itself on the UI thread when called from a
        /// worker thread.
        /// </summary>
        private void SetTotalCount(int totoal)
        {
            if (this.InvokeRequired)
            {
                CallBackReLoadGoods d = new CallBackReLoadGoods(SetTotalCount);
                this.Invoke(d, new object[] { totoal });
                return;
            }
            exportProgressBar.Maximum = totoal;
            exportProgressBar.Minimum = 0;
        }
       
        /// <summary>
        ///  对回调函数进行的封装
        /// </summary>
        /// <param name="currentIndex"></param>
        private void SetThreadValue(int currentIndex, string info)
        {
            // The export loop runs on a background thread, so the call is marshalled synchronously
            // to the UI thread before any control is touched.
            if (this.InvokeRequired)
            {
                CallBack d = new CallBack(SetThreadValue);
                this.Invoke(d, new object[] { currentIndex, info });
                return;
            }
            else
            {
                
                lblMessage.Text = info;
                exportProgressBar.Value = currentIndex;
                // GoodsList takes precedence, matching the choice made in btnExport_Click.
                // Completion is detected when the reported index equals the list size, which only
                // the final report after the last good reaches.
                if (GoodsList != null)
                {
                    if (currentIndex == GoodsList.Count)
                    {
                        lblMessage.Text = "导出完成";
                        MessageBox.Show("导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                }
                else
                {
                    if (SpyhGoodsList != null)
                    {
                        if (currentIndex == SpyhGoodsList.Count)
                        {
                            lblMessage.Text = "导出完成";
                            MessageBox.Show("导出成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.Close();
                        }
                    }
                }
            }
        }
        #region 导出图片
        private void btnSelect_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fbd = new FolderBrowserDialog();
            // On cancel the current path in the text box is kept.
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                txtExcelPath.Text = fbd.SelectedPath;
            }
        }        
        /// <summary>
        /// 导出图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtExcelPath.Text))
            {
                MessageBox.Show("请选择导出的路径！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The folder and checkbox choices are saved before the export starts, so they persist
            // even if the export fails.
            ConfigUtil.SaveUserConfig("ExportGoodsPath", "ExportGoodsPath", txtExcelPath.Text);
            // Each checked kind appends its token plus ';'. With both boxes checked the result is
            // "Lunbo;Xiangqing;"; with neither it is empty, which the constructor treats as "check
            // both".
            string configStr = "";
            if (ckbLunbo.Checked)
            {
                configStr += "Lunbo;";
            }
            if (ckbXiangqing.Checked)
            {
                configStr += "Xiangqing;";
            }
            ConfigUtil.SaveUserConfig("PDDSHDX", "ExportGoods", configStr);
            // The progress range is set here on the UI thread before the worker starts. If both
            // lists are null or empty, no thread is started and only the settings are saved.
            exportProgressBar.Minimum = 0;
            if (GoodsList != null && GoodsList.Count > 0)
            {
                exportProgressBar.Maximum = GoodsList.Count;
                //启动线程
                Thread th = new Thread(StartExportImage);
                // A background thread does not keep the process alive if the form's application
                // exits mid-export.
                th.IsBackground = true;
                th.Start();
            }
            else
            {
                if (SpyhGoodsList != null && SpyhGoodsList.Count > 0)
                {
                    exportProgressBar.Maximum = SpyhGoodsList.Count;
                    //启动线程
                    Thread th = new Thread(SpyhStartExportImage);
                    th.IsBackground = true;
                    th.Start();
                }
            }
        }
        /// <summary>
        /// 导出图片
        /// </summary>
        private void StartExportImage()
        {
            // The whole loop sits inside one try, so an exception on any good stops the remaining
            // goods. Progress then never reaches the list size, and the form stays open.
            try
            {
                int currentCount = 0;
                // The folder is read once at start, so edits to the text box during the export
                // have no effect on this run.
                string exportPath = txtExcelPath.Text;
                foreach (var good in GoodsList)
                {
                    int temp = 0;
                    int temp1 = 0;
                    int temp2 = 0;
                    // Before a good is processed, the bar shows the count of goods already done.
                    // With 3 goods, the first message reports good 1 with 2 remaining.
                    SetThreadValue(currentCount, "正在导出第" + (currentCount + 1) + "条商品的图片,还剩" + (GoodsList.Count - currentCount - 1) + "条商品图片未导出");
                    // The date subfolder is recomputed for every good, so an export that runs past
                    // midnight splits across two date folders.
                    string newFilePath = exportPath + "\\" + DateTime.Now.ToString("yyyyMMdd");//20170815
                    if (!Directory.Exists(newFilePath))
                    {
                        Directory.CreateDirectory(newFilePath);
                    }
                    // A null response or null Response skips all downloads for this good, but the
                    // count below still advances.
                    PddGoodsDetailGetResponse rep = GoodsDetailGet(good.GoodsId, good.ShopId);
                    if(rep != null && rep.Response != null)
                    {
                        // Without the one-folder-per-good option, every image kind of every good
                        // goes straight into the date folder. Files stay distinct only through the
                        // goods id and kind in each file name.
                        string pathhz = newFilePath;
                        
                        if (ckbLunbo.Checked)
                        {
                            // With the option checked, each kind gets its own subfolder under a
                            // folder named after the good.
                            if(ckbSingleFile.Checked)
                            {
                                // GoodsName, with reserved path characters replaced, is used as a
                                // folder name under the date folder.
                                pathhz = newFilePath + "\\" + SafeFolderName(good.GoodsName) + "\\轮播图";
                            }
                            if (!Directory.Exists(pathhz))
                            {
                                Directory.CreateDirectory(pathhz);
                            }
                            foreach (string rimg in rep.Response.carousel_gallery_list)
                            {
                                // The counters restart at zero for each good, so names run 1, 2,
                                // ... per kind. A good with id 123 and two carousel images yields
                                // files ending in 123_轮播图1.jpg and 123_轮播图2.jpg.
                                temp++;
                                ImageUtil.DownLoadPicture(rimg, pathhz + "\\" + good.GoodsId + "_轮播图" + temp + ".jpg", 3000, 5000);
                            }
                        }
                        if (ckbXiangqing.Checked)
                        {
                            if(ckbSingleFile.Checked)
                            {
                                pathhz = newFilePath + "\\" + SafeFolderName(good.GoodsName) + "\\详情图";
                            }
                            if (!Directory.Exists(pathhz))
                            {
                                Directory.CreateDirectory(pathhz);
                            }
                            foreach (string rimg in rep.Response.detail_gallery_list)
                            {
                                temp1++;
                                ImageUtil.DownLoadPicture(rimg, pathhz + "\\" + good.GoodsId + "_详情图" + temp1 + ".jpg", 3000, 5000);
                            }
                        }
                        if (ckbSKU.Checked)
                        {
                            if(ckbSingleFile.Checked)
                            {
                                pathhz = newFilePath + "\\" + SafeFolderName(good.GoodsName) + "\\SKU图";
                            }
                            if (!Directory.Exists(pathhz))
                            {
                                Directory.CreateDirectory(pathhz);
                            }
                            // SKU images come from each SKU's thumb_url rather than from a plain
                            // URL list.
                            foreach (PddGoodResponseSkus rimg in rep.Response.sku_list)
                            {
                                temp2++;
                                ImageUtil.DownLoadPicture(rimg.thumb_url, pathhz + "\\" + good.GoodsId + "_SKU图" + temp2 + ".jpg", 3000, 5000);
                            }
                        }
                    }
                    // After the last good, currentCount equals GoodsList.Count, which makes
                    // SetThreadValue show the completion message and close the form.
                    currentCount++;
                    SetThreadValue(currentCount, "正在导出第" + currentCount + "条商品的图片,还剩" + (GoodsList.Count - currentCount) + "条商品图片未导出");
                }
            }
            catch(Exception er)
            {
                // The error box is shown directly from the worker thread, not through Invoke.
                MessageBox.Show(er.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
        }

        /// <summary>
        /// Same per-good steps as StartExportImage, but iterating SpyhGoodsList; a change to one
        /// loop needs the same change in the other.
        /// </summary>
        private void SpyhStartExportImage()
        {
            try
            {
                int currentCount = 0;
                string exportPath = txtExcelPath.Text;
                foreach (var good in SpyhGoodsList)
                {
                    int temp = 0;
                    int temp1 = 0;
                    int temp2 = 0;
                    SetThreadValue(currentCount, "正在导出第" + (currentCount + 1) + "条商品的图片,还剩" + (SpyhGoodsList.Count - currentCount - 1) + "条商品图片未导出");
                    string newFilePath = exportPath + "\\" + DateTime.Now.ToString("yyyyMMdd");//20170815
                    if (!Directory.Exists(newFilePath))
                    {
                        Directory.CreateDirectory(newFilePath);
                    }
                    PddGoodsDetailGetResponse rep = GoodsDetailGet(good.GoodsId, good.ShopId);
                    if (rep != null && rep.Response != null)
                    {
                        string pathhz = newFilePath;

                        if (ckbLunbo.Checked)
                        {
                            if (ckbSingleFile.Checked)
                            {
                                pathhz = newFilePath + "\\" + SafeFolderName(good.GoodsName) + "\\轮播图";
                            }
                            if (!Directory.Exists(pathhz))
                            {
                                Directory.CreateDirectory(pathhz);
                            }
                            foreach (string rimg in rep.Response.carousel_gallery_list)
                            {
                                temp++;
                                ImageUtil.DownLoadPicture(rimg, pathhz + "\\" + good.GoodsId + "_轮播图" + temp + ".jpg", 3000, 5000);
                            }
                        }
                        if (ckbXiangqing.Checked)
                        {
                            if (ckbSingleFile.Checked)
                            {
                                pathhz = newFilePath + "\\" + SafeFolderName(good.GoodsName) + "\\详情图";
                            }
                            if (!Directory.Exists(pathhz))
                            {
                                Directory.CreateDirectory(pathhz);
                            }
                            foreach (string rimg in rep.Response.detail_gallery_list)
                            {
                                temp1++;
                                ImageUtil.DownLoadPicture(rimg, pathhz + "\\" + good.GoodsId + "_详情图" + temp1 + ".jpg", 3000, 5000);
                            }
                        }
                        if (ckbSKU.Checked)
                        {
                            if (ckbSingleFile.Checked)
                            {
                                pathhz = newFilePath + "\\" + SafeFolderName(good.GoodsName) + "\\SKU图";
                            }
                            if (!Directory.Exists(pathhz))
                            {
                                Directory.CreateDirectory(pathhz);
                            }
                            foreach (PddGoodResponseSkus rimg in rep.Response.sku_list)
                            {
                                temp2++;
                                ImageUtil.DownLoadPicture(rimg.thumb_url, pathhz + "\\" + good.GoodsId + "_SKU图" + temp2 + ".jpg", 3000, 5000);
                            }
                        }
                    }
                    currentCount++;
                    SetThreadValue(currentCount, "正在导出第" + currentCount + "条商品的图片,还剩" + (SpyhGoodsList.Count - currentCount) + "条商品图片未导出");
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// 商品详情
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public PddGoodsDetailGetResponse GoodsDetailGet(string goodsId, int shopid)
        {
            // Only the goods id goes into the request; the shop id tells APIUtil which shop to
            // query.
            PddGoodsDetailGetRequest req = new PddGoodsDetailGetRequest() { goods_id = goodsId };
            PddGoodsDetailGetResponse rep = APIUtil.PddGoodsDetailGet(req, shopid);
            return rep;
        }
        #endregion
        /// <summary>
        /// Signature matching SetTotalCount for marshalling through Invoke.
        /// </summary>
        private delegate void CallBackReLoadGoods(int totoalCount);

        /// <summary>
        /// Replaces each character that Path.GetInvalidFileNameChars lists with '_', so "A:B"
        /// becomes "A_B". A null name is returned unchanged.
        /// </summary>
        private static string SafeFolderName(string name)
        {
            if (name == null)
            {
                return name;
            }
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing does not stop a running export thread.
            this.Close();
        }
    }
}
