/*
 * Lets the user edit the carousel and detail images of one SpyhGood and returns the edited address
 * lists. When the form loads, LoadData turns the JSON URL arrays on the good into one
 * PicControlNew tile per address in flPanelLunbo and flPanelXiangqing, plus a single tile for the
 * white-background image if the good has one. Each tile's delete, picture-click and arrow events
 * go to shared handlers here, and these handlers find the tile and its panel by walking up from
 * the sender. Adding or replacing an image picks local files and checks the aspect ratio of
 * carousel images. The file is then uploaded through service.UpdatePic with the good's ShopId, and
 * the returned address is shown. On OK, LunboImgUrl and DescImgUrl are rebuilt in panel order, and
 * the dialog closes only if both lists are non-empty.
 */
using garnoro.entity;
using garnoro.service;
using CCWin;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using garnoro.view.ItemControl;
using garnoro.common;
using Newtonsoft.Json;

namespace garnoro.view
{
    /// <summary>
    /// 编辑商品图片
    /// </summary>
    public partial class ItemEditImgView : Skin_Mac
    {
        /// <summary>
        /// The add, replace, delete and move handlers set this to true, and nothing in this class
        /// sets it back to false. LoadNewImg sets it whenever it finishes, whether or not an image
        /// was actually added.
        /// </summary>
        public bool IsChange { get; set; }
        /// <summary>
        /// 轮播图地址
        /// </summary>
        public IList<string> LunboImgUrl { get; set; }

        /// <summary>
        /// 详情图地址
        /// </summary>
        public IList<string> DescImgUrl { get; set; }

        /// <summary>
        /// This is the good being edited. LunboUrls and DecsUrls hold JSON string arrays, WhiteUrl
        /// holds a single address, and ShopId is passed to every upload.
        /// </summary>
        private SpyhGood currGood;

        /// <summary>
        /// UpdatePic is used as follows: a non-empty return is the address to show, while an empty
        /// or null return means failure, with the out message as the reason if there is one.
        /// </summary>
        private readonly ItemImgReplaceOrAddService service = null;
        /// <summary>
        /// Only LoadData uses this, to fill in a good whose carousel or detail URL field is empty.
        /// </summary>
        private readonly OnlineGoodControlNewService onlineGoodControlNewService = null;

        /// <summary>
        /// InitializeComponent has to run before anything else so that the panels exist. No image
        /// data is loaded here; that waits for the Load event.
        /// </summary>
        public ItemEditImgView(SpyhGood good)
        {
            InitializeComponent();
            currGood = good;
            service = new ItemImgReplaceOrAddService();
            onlineGoodControlNewService = new OnlineGoodControlNewService();
            this.Icon = garnoro.common.CommonData.Icon;
            this.CaptionBackColorBottom = garnoro.common.CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = garnoro.common.CommonData.CaptionBackColorTop;
        }

        /// <summary>
        /// 初始化窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemEditImgView_Load(object sender, EventArgs e)
        {
            // Loading runs after the designer controls exist, so the designer's placeholder tiles
            // can be cleared and replaced.
            LoadData();
        }

        /// <summary>
        /// 加载商品数据
        /// </summary>
        private void LoadData()
        {
            // With no good, the designer's placeholder tiles stay in the panels and the counters
            // keep their designer text of 0.
            if (currGood != null)
            {
                // This runs if either field is empty, and both fields are read again below. Any
                // values this call writes onto currGood are therefore the ones that get displayed.
                if (string.IsNullOrEmpty(currGood.LunboUrls) || string.IsNullOrEmpty(currGood.DecsUrls))
                {
                    onlineGoodControlNewService.UpdateSpyhGood(currGood);
                }

                // The carousel URLs are stored as a JSON array of strings, and each entry becomes
                // one PicControlNew in that order.
                IList<string> lunboUrl = JsonConvert.DeserializeObject<IList<string>>(currGood.LunboUrls ?? "") ?? new List<string>();
                // Clearing removes the designer placeholder tile, so the panel ends up holding
                // exactly one tile per deserialized address. Suspending layout avoids a reflow for
                // every tile added.
                flPanelLunbo.SuspendLayout();
                flPanelLunbo.Controls.Clear();
                foreach (string urlItem in lunboUrl)
                {
                    PicControlNew goodLunboControl = new PicControlNew();
                    goodLunboControl.SetWidth(160);
                    // Carousel tiles loaded here are 160x230, but tiles added later through
                    // LoadNewImg are 160x200 for both kinds.
                    goodLunboControl.SetHeight(230);
                    goodLunboControl.SetLocation(urlItem);
                    goodLunboControl.Tag = "lun";
                    // Both panels use the same four handlers. Each handler works out which panel
                    // it is in from the sender's parent chain, not from a field.
                    goodLunboControl.picDelClicked += new PicControlNew.picDelClickHandle(goodPic_Delete);
                    goodLunboControl.picBoxClicked += new PicControlNew.picBoxClickHandle(pictureBox_Replace);
                    goodLunboControl.btnToLeftClicked += new PicControlNew.btnToLeftClickHandle(btnToLeft);
                    goodLunboControl.btnToRightClicked += new PicControlNew.btnToRightClickHandle(btnToRight);
                    flPanelLunbo.Controls.Add(goodLunboControl);
                }
                flPanelLunbo.ResumeLayout();

                // The second ?? turns a null deserialization result into an empty list, which
                // leaves the panel empty.
                IList<string> xiangqingUrl = JsonConvert.DeserializeObject<IList<string>>(currGood.DecsUrls ?? "") ?? new List<string>();
                flPanelXiangqing.SuspendLayout();
                flPanelXiangqing.Controls.Clear();
                foreach (string urlItem in xiangqingUrl)
                {
                    PicControlNew goodDescControl = new PicControlNew();
                    goodDescControl.SetWidth(160);
                    goodDescControl.SetHeight(200);
                    goodDescControl.SetLocation(urlItem);
                    goodDescControl.Tag = "desc";
                    goodDescControl.picDelClicked += new PicControlNew.picDelClickHandle(goodPic_Delete);
                    goodDescControl.picBoxClicked += new PicControlNew.picBoxClickHandle(pictureBox_Replace);
                    goodDescControl.btnToLeftClicked += new PicControlNew.btnToLeftClickHandle(btnToLeft);
                    goodDescControl.btnToRightClicked += new PicControlNew.btnToRightClickHandle(btnToRight);
                    flPanelXiangqing.Controls.Add(goodDescControl);
                }
                flPanelXiangqing.ResumeLayout();

                // The white-background panel holds at most one tile. btnOk never reads it, and
                // RefreshImgNum does not count it.
                flPWhiteImg.Controls.Clear();

                if (!string.IsNullOrEmpty(currGood.WhiteUrl))
                {
                    PicControlNew goodDescControl = new PicControlNew();
                    goodDescControl.SetWidth(160);
                    goodDescControl.SetHeight(200);
                    goodDescControl.SetLocation(currGood.WhiteUrl);
                    // This tile has the detail tag and the same handlers, so the arrows find no
                    // neighbour in its one-tile panel, and deleting it empties flPWhiteImg.
                    goodDescControl.Tag = "desc";
                    goodDescControl.picDelClicked += new PicControlNew.picDelClickHandle(goodPic_Delete);
                    goodDescControl.picBoxClicked += new PicControlNew.picBoxClickHandle(pictureBox_Replace);
                    goodDescControl.btnToLeftClicked += new PicControlNew.btnToLeftClickHandle(btnToLeft);
                    goodDescControl.btnToRightClicked += new PicControlNew.btnToRightClickHandle(btnToRight);

                    flPWhiteImg.Controls.Add(goodDescControl);
                }
                // The counters are updated only after all three panels are rebuilt.
                RefreshImgNum();
            }
        }

        /// <summary>
        /// 刷新图片数量统计
        /// </summary>
        private void RefreshImgNum()
        {
            // Controls.Count counts every control in the panel, which after LoadData or LoadNewImg
            // means one per tile.
            labelLunBoNum.Text = CommonUtil.DataConvert.ToString(flPanelLunbo.Controls.Count);
            labelDescNum.Text = CommonUtil.DataConvert.ToString(flPanelXiangqing.Controls.Count);
        }

        /// <summary>
        /// 通用版添加图片方法
        /// </summary>
        /// <param name="addType">添加类型 轮播:0 详情:1</param>
        /// <param name="selectType">0:单选1:多选</param>
        private void LoadNewImg(int addType, int selectType)
        {
            // Collects one line per rejected file, so a batch shows all of its failures in a
            // single message box after the loop.
            string errormsg = "";
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "所有图片类型|*.jpeg;*.jpg;*.png;|jpg(*.jpg)|*.jpg|png(*.png)|*.png|jpeg(*.jpeg)|*.jpeg";
            // Only selectType 1 turns on multi-select; any other value gives single-file
            // selection.
            openDialog.Multiselect = (1 == selectType) ? true : false;

            // Cancelling skips the loop, but the counters are still refreshed and IsChange is
            // still set below.
            if (openDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && openDialog.FileNames.Length > 0)
            {
                foreach (string filename in openDialog.FileNames)
                {
                    string filepath = "";
                    if (System.IO.File.Exists(filename))
                    {
                        if (addType == 0) //如果是轮播图 审核宽高1:1或3:4
                        {
                            // If GetImg returns null, the ratio check is skipped and the file
                            // still goes on to the upload.
                            Image img = ImageUtil.GetImg(filename);
                            if (img != null)
                            {
                                // Examples: 800x800 passes because the sides are equal. 600x800
                                // gives exactly 0.75 and passes. 800x600 gives about 1.33 and is
                                // rejected. 601x800 is also rejected, because the comparison is
                                // exact.
                                if (img.Width != img.Height && ((double)img.Width / img.Height) != 0.75)
                                {
                                    errormsg += filename + "：添加失败，轮播图宽高比例必须为1:1或3:4\r\n";
                                    // The image is disposed before the upload and before moving
                                    // on, so the file is not held open while it is uploaded.
                                    img.Dispose();
                                    img = null;
                                    continue;
                                }
                                else
                                {
                                    img.Dispose();
                                    img = null;
                                }
                            }
                        }
                        filepath = filename;
                        string msg = "";
                        // The returned address replaces the local path, so the tile shows the
                        // uploaded copy and not the file on disk.
                        filepath = service.UpdatePic(filepath, currGood.ShopId, out msg);
                        if (string.IsNullOrEmpty(filepath))
                        {
                            errormsg += filename + "：" + (string.IsNullOrEmpty(msg) ? "添加失败" : msg) + "\r\n";
                            continue;
                        }
                    }

                    // New tiles are 160x200 whatever their kind, unlike carousel tiles built in
                    // LoadData.
                    PicControlNew goodControl = new PicControlNew();
                    goodControl.SetWidth(160);
                    goodControl.SetHeight(200);
                    goodControl.SetLocation(filepath);
                    goodControl.Tag = addType == 0 ? "lun" : "desc"; //轮播图

                    goodControl.picDelClicked += new PicControlNew.picDelClickHandle(goodPic_Delete);
                    goodControl.picBoxClicked += new PicControlNew.picBoxClickHandle(pictureBox_Replace);
                    goodControl.btnToLeftClicked += new PicControlNew.btnToLeftClickHandle(btnToLeft);
                    goodControl.btnToRightClicked += new PicControlNew.btnToRightClickHandle(btnToRight);

                    // Only addType 0 or 1 places the tile. With any other value the tile is built
                    // and wired but never added, and the four buttons here only pass 0 or 1.
                    switch (addType)
                    {
                        case 0: //轮播
                            goodControl.Tag = "lun";
                            flPanelLunbo.Controls.Add(goodControl);
                            break;
                        case 1: //详情
                            goodControl.Tag = "desc";
                            flPanelXiangqing.Controls.Add(goodControl);
                            break;
                        default: //其他
                            continue;
                    }
                }
            }
            if (!string.IsNullOrEmpty(errormsg))
            {
                MessageBox.Show(errormsg);
            }
            // This refresh runs once per call, after every selected file has been handled.
            RefreshImgNum(); 
            IsChange = true;
        }

        /// <summary>
        /// 图片右移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToRight(object sender, EventArgs e)
        {
            // The sender is the arrow button inside the PicControlNew. Moving swaps only the image
            // addresses with the next PicControlNew, while the controls themselves stay in place. On
            // the last item nothing changes, but IsChange is already set.
            System.Windows.Forms.Button picBox = sender as System.Windows.Forms.Button;
            if (picBox == null) return;
            var picBoxP = picBox.Parent as PicControlNew;
            if (picBoxP == null) return;
            IsChange = true;
            var img = picBoxP.GetImg();
            var flp = picBoxP.Parent as FlowLayoutPanel;
            if (flp == null) return;
            bool CurFlag = false;
            // Controls are enumerated in display order, so the first tile after the clicked one is
            // its right-hand neighbour.
            foreach (var ctrl in flp.Controls)
            {
                var pic = ctrl as PicControlNew;
                if (pic == null) continue;
                if (pic == picBoxP)
                {
                    CurFlag = true;
                    continue;
                }
                // Example: with tiles A, B and C, moving B right swaps the addresses of B and C,
                // so the panel reads A, C, B.
                if (CurFlag)
                {
                    var imgCurrent = pic.GetImg();
                    pic.SetLocation(picBoxP.GetImg());
                    picBoxP.SetLocation(imgCurrent);
                    break;
                }
            }
        }

        /// <summary>
        /// 图片左移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnToLeft(object sender, EventArgs e)
        {
            // Works like the right move in reverse: the image address is swapped with the previous
            // PicControlNew. On the first item nothing happens.
            System.Windows.Forms.Button picBox = sender as System.Windows.Forms.Button;
            if (picBox == null) return;
            var picBoxP = picBox.Parent as PicControlNew;
            if (picBoxP == null) return;
            IsChange = true;
            var img = picBoxP.GetImg();
            var flp = picBoxP.Parent as FlowLayoutPanel;
            if (flp == null) return;
            // Holds the last tile seen before the clicked one. Example: moving B left in A, B, C
            // gives B, A, C.
            PicControlNew previousCtrl = null;
            foreach (var ctrl in flp.Controls)
            {
                var pic = ctrl as PicControlNew;
                if (pic == null) continue;
                if (pic == picBoxP)
                {
                    if (previousCtrl != null)
                    {
                        var imgCurrent = pic.GetImg();
                        pic.SetLocation(previousCtrl.GetImg());
                        previousCtrl.SetLocation(imgCurrent);
                    }
                    // The loop stops at the clicked tile whether or not a swap happened.
                    break;
                }
                previousCtrl = pic;
            }
        }

        /// <summary>
        /// 图片替换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox_Replace(object sender, EventArgs e)
        {
            // The sender is the PictureBox, so its Tag, not the PicControlNew's Tag, decides whether
            // the carousel check runs. This dialog's filter allows more types than the add dialog
            // does.
            System.Windows.Forms.PictureBox picBox = sender as System.Windows.Forms.PictureBox;
            if (picBox == null) return;

            // Only one file can be picked here, because Multiselect is left at its default.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (System.IO.File.Exists(openFileDialog.FileName))
                {
                    string filepath = openFileDialog.FileName;

                    if (CommonUtil.DataConvert.ToString(picBox.Tag) == "lun") //如果是轮播图 审核宽高1:1或3:4
                    {
                        Image img = ImageUtil.GetImg(filepath);
                        if (img != null)
                        {
                            // Same ratio rule as in LoadNewImg. A rejected file stops the
                            // replacement before any upload, and the tile keeps its old image.
                            if (img.Width != img.Height && ((double)img.Width / img.Height) != 0.75)
                            {
                                string errormsg = filepath + "：替换失败，轮播图宽高比例必须为1:1或3:4\r\n";
                                img.Dispose();
                                img = null;
                                MessageBox.Show(errormsg);
                                return;
                            }
                            else
                            {
                                img.Dispose();
                                img = null;
                            }
                        }
                    }

                    string msg = "";
                    // The shop id comes from the good passed to the constructor, as it does for
                    // added images.
                    filepath = service.UpdatePic(filepath, currGood.ShopId, out msg);
                    if (string.IsNullOrEmpty(filepath))
                    {
                        MessageBox.Show("替换失败" + (string.IsNullOrEmpty(msg) ? "" : "，" + msg));
                        return;
                    }

                    // The uploaded address is set directly on the clicked PictureBox, so the tile
                    // keeps its place in the panel.
                    picBox.ImageLocation = filepath;
                    IsChange = true;
                }
            }
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void goodPic_Delete(object sender, EventArgs e)
        {
            System.Windows.Forms.PictureBox picBox = sender as System.Windows.Forms.PictureBox;
            if (picBox == null) return;

            // The PictureBox's parent is the PicControlNew, and its parent is the flow panel, so this
            // removes the whole tile.
            picBox.Parent.Parent.Controls.Remove(picBox.Parent);
            // Deleting changes the tile count, so the red counter is refreshed straight away.
            RefreshImgNum();
            IsChange = true;
        }

        /// <summary>
        /// 批量添加轮播图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddMoreLunbo_Click(object sender, EventArgs e)
        {
            // Carousel images, several files at once.
            LoadNewImg(0, 1);
        }

        /// <summary>
        /// 添加轮播图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddLunbo_Click(object sender, EventArgs e)
        {
            // Carousel images, one file.
            LoadNewImg(0, 0);
        }

        /// <summary>
        /// 批量添加详情图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddMoreXiangqing_Click(object sender, EventArgs e)
        {
            // Detail images, several files at once.
            LoadNewImg(1, 1);
        }

        /// <summary>
        /// 添加详情图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddXiangqing_Click(object sender, EventArgs e)
        {
            // Detail images, one file.
            LoadNewImg(1, 0);
        }
        
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The result lists are rebuilt in panel order, which is the order the images are
            // returned in. The cast assumes that every control in these panels is a PicControlNew.
            LunboImgUrl = new List<string>();
            foreach (var ctrl in flPanelLunbo.Controls)
            {
                var goodLunboControl = ctrl as PicControlNew;
                LunboImgUrl.Add(goodLunboControl.GetImg());
            }
            DescImgUrl = new List<string>();
            foreach (var ctrl in flPanelXiangqing.Controls)
            {
                var goodXiangqingControl = ctrl as PicControlNew;
                DescImgUrl.Add(goodXiangqingControl.GetImg());
            }
            // Example: if every carousel tile has been deleted, the message is shown and the form
            // stays open. LunboImgUrl and DescImgUrl still keep the lists just built.
            if (LunboImgUrl.Count <= 0 || DescImgUrl.Count <= 0)
            {
                MessageBox.Show("轮播图或者详情图不能空！");
                return;
            }
            // Setting DialogResult on a modal form closes it, and the caller sees OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The lists from any earlier failed OK attempt are left as they were.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
