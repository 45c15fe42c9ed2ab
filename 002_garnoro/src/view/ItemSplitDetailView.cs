/*
 * Lets the user define a product split from a goods detail response: title, which specs to keep,
 * and the carousel and detail image galleries. InitView fills the controls either from a saved
 * ItemSplitEditEntity or from the raw response, and wires each picture tile to the delete, replace
 * and move handlers. btnOK_Click reads the controls back in their control order into a new
 * ItemSplitEditEntity and closes with OK. ShopId is set by InitView and used by the image upload,
 * so InitView must run before the user replaces a picture.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using PDDSDK.Response;
using garnoro.view.ItemControl;
using garnoro.entity;
using garnoro.common;
using garnoro.service;
using PDDSDK.Request;

namespace garnoro.view
{
    public partial class ItemSplitDetailView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Backing field for the result. Only btnOK_Click assigns it, through the property, so it
        /// stays null until OK is clicked. The InitView parameter of the same name shadows it, and
        /// InitView never writes it.
        /// </summary>
        private ItemSplitEditEntity itemSplitEditEntity;

        /// <summary>
        /// 拆分出来的商品
        /// </summary>
        public ItemSplitEditEntity ItemSplitEditEntity { get => itemSplitEditEntity; set => itemSplitEditEntity = value; }
        /// <summary>
        /// Store id passed to InitView and sent with each picture upload. It is 0 until InitView is
        /// called.
        /// </summary>
        private int ShopId;

        public ItemSplitDetailView()
        {
            // Builds the designer controls. The style lines below need the form to exist, so they
            // must come after this call.
            InitializeComponent();
            // Applies the shared icon and caption gradient colors so this window matches the rest
            // of the program.
            this.Icon = garnoro.common.CommonData.Icon;
            this.CaptionBackColorBottom = garnoro.common.CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = garnoro.common.CommonData.CaptionBackColorTop;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="pddGoodsDetailGetResponse"></param>
        /// <param name="specnameAndSpecDic"></param>
        public void InitView(PddGoodsDetailGetResponse pddGoodsDetailGetResponse, Dictionary<string, List<PddGoodResponseSpec>> specnameAndSpecDic, int shopId,  ItemSplitEditEntity itemSplitEditEntity = null)
        {
            // Stored before the null check, so the shop id is kept even when the response is null
            // and nothing else is filled in.
            ShopId = shopId;
            // With a null response or a null Response body, no control is touched and the designer
            // placeholder tiles and spec control stay on screen.
            if (pddGoodsDetailGetResponse != null && pddGoodsDetailGetResponse.Response != null)
            {
                txbGoodsname.Text = pddGoodsDetailGetResponse.Response.goods_name;
                // A saved entity overrides the title from the response. This lets a split that was
                // edited earlier reopen with its own name.
                if (itemSplitEditEntity != null)
                {
                    txbGoodsname.Text = itemSplitEditEntity.GoodsName;
                }
                if (specnameAndSpecDic != null)
                {
                    // Removes the designer placeholder spec control, then adds one
                    // SpecSplitControl for each key, in the dictionary's enumeration order.
                    flpSpec.SuspendLayout();
                    flpSpec.Controls.Clear();
                    foreach (var specname in specnameAndSpecDic.Keys)
                    {
                        SpecSplitControl specSplitControl = new SpecSplitControl();
                        specSplitControl.SetSpecName(specname);
                        // On a first edit the delete list is null. On a re-edit it is the
                        // DeleSpecList saved by btnOK_Click, so the control can restore the
                        // earlier choices.
                        specSplitControl.SetSpecDetail(specnameAndSpecDic[specname], itemSplitEditEntity == null? null: itemSplitEditEntity.DeleSpecList);
                        flpSpec.Controls.Add(specSplitControl);
                    }
                    flpSpec.ResumeLayout();
                }
                // A saved entity takes precedence for both galleries, and the return below skips
                // the response galleries entirely. An empty ZhutuList or XiangqingList therefore
                // leaves that gallery empty.
                if (itemSplitEditEntity != null)
                {
                    flPanelLunbo.SuspendLayout();
                    flPanelLunbo.Controls.Clear();
                    foreach (var zhutu in itemSplitEditEntity.ZhutuList)
                    {
                        PicControlNew pic = new PicControlNew();
                        // Every tile is 160 by 200. The four handlers are shared by both galleries
                        // and find their gallery through Parent, so one handler set serves either
                        // panel.
                        pic.SetWidth(160);
                        pic.SetHeight(200);
                        pic.SetLocation(zhutu);
                        pic.picDelClicked += new PicControlNew.picDelClickHandle(this.picDisClicked);
                        pic.picBoxClicked += this.picDisReplaceClicked;
                        pic.btnToLeftClicked += this.ToLeftClicked;
                        pic.btnToRightClicked += this.ToRightClicked;
                        flPanelLunbo.Controls.Add(pic);
                    }
                    flPanelLunbo.ResumeLayout();

                    flPanelXiangqing.SuspendLayout();
                    flPanelXiangqing.Controls.Clear();
                    foreach (var xiangqing in itemSplitEditEntity.XiangqingList)
                    {
                        PicControlNew pic = new PicControlNew();
                        pic.SetWidth(160);
                        pic.SetHeight(200);
                        pic.SetLocation(xiangqing);
                        pic.picDelClicked += new PicControlNew.picDelClickHandle(this.picDisClicked);
                        pic.picBoxClicked += this.picDisReplaceClicked;
                        pic.btnToLeftClicked += this.ToLeftClicked;
                        pic.btnToRightClicked += this.ToRightClicked;
                        flPanelXiangqing.Controls.Add(pic);
                    }
                    flPanelXiangqing.ResumeLayout();

                    return;
                }
                // When carousel_gallery_list is null, this gallery is not cleared and keeps its
                // designer tile.
                if (pddGoodsDetailGetResponse.Response != null && pddGoodsDetailGetResponse.Response.carousel_gallery_list != null)
                {
                    flPanelLunbo.SuspendLayout();
                    flPanelLunbo.Controls.Clear();
                    foreach (var lunbo in pddGoodsDetailGetResponse.Response.carousel_gallery_list)
                    {
                        PicControlNew pic = new PicControlNew();
                        pic.SetWidth(160);
                        pic.SetHeight(200);
                        pic.SetLocation(lunbo);
                        pic.picDelClicked += new PicControlNew.picDelClickHandle(this.picDisClicked);
                        pic.picBoxClicked += this.picDisReplaceClicked;
                        pic.btnToLeftClicked += this.ToLeftClicked;
                        pic.btnToRightClicked += this.ToRightClicked;
                        flPanelLunbo.Controls.Add(pic);
                    }
                    flPanelLunbo.ResumeLayout();
                    
                }
                // Handled the same way as the carousel: when detail_gallery_list is null, the
                // designer tile stays.
                if (pddGoodsDetailGetResponse.Response != null && pddGoodsDetailGetResponse.Response.detail_gallery_list != null)
                {
                    flPanelXiangqing.SuspendLayout();
                    flPanelXiangqing.Controls.Clear();
                    foreach (var xiangqing in pddGoodsDetailGetResponse.Response.detail_gallery_list)
                    {
                        PicControlNew pic = new PicControlNew();
                        pic.SetWidth(160);
                        pic.SetHeight(200);
                        pic.SetLocation(xiangqing);
                        pic.picDelClicked += new PicControlNew.picDelClickHandle(this.picDisClicked);
                        pic.picBoxClicked += this.picDisReplaceClicked;
                        pic.btnToLeftClicked += this.ToLeftClicked;
                        pic.btnToRightClicked += this.ToRightClicked;
                        flPanelXiangqing.Controls.Add(pic);
                    }
                    flPanelXiangqing.ResumeLayout();
                    
                }
            }
        }

       

        /// <summary>
        /// 向右点击处理
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void ToRightClicked(object sender, EventArgs e)
        {
            // The sender is the move button inside a PicControlNew. Any other sender, or a tile
            // outside a FlowLayoutPanel, is ignored.
            Button btn = sender as Button;
            if (btn == null) return;
            PicControlNew picc = btn.Parent as PicControlNew;
            if (picc == null) return;
            string fromImg = picc.GetImg();
            FlowLayoutPanel fl = picc.Parent as FlowLayoutPanel;
            if (fl == null) return;
            bool isEqu = false;
            foreach (var item in fl.Controls)
            {
                PicControlNew tempPic = item as PicControlNew;
                if (tempPic != null)
                {
                    if (tempPic == picc)
                    {
                        isEqu = true;
                    }
                    else if (isEqu)
                    {
                        // Only the image locations of the two tiles are swapped; the controls keep
                        // their places in the panel. The first PicControlNew after the clicked one is
                        // the target. On the last tile no later one exists, so nothing changes.
                        fromImg = tempPic.GetImg();
                        tempPic.SetLocation(picc.GetImg());
                        picc.SetLocation(fromImg);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 向左点击处理
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void ToLeftClicked(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn == null) return;
            PicControlNew picc = btn.Parent as PicControlNew;
            if (picc == null) return;
            string fromImg = picc.GetImg();
            FlowLayoutPanel fl = picc.Parent as FlowLayoutPanel;
            if (fl == null) return;
            PicControlNew toPic = null;
            foreach (var item in fl.Controls)
            {
                PicControlNew tempPic = item as PicControlNew;
                if (tempPic != null)
                {
                    if(tempPic == picc)
                    {
                        if(toPic != null)
                        {
                            // The swap happens only when the clicked tile is reached. Later tiles
                            // only overwrite toPic, and nothing reads it after that.
                            fromImg = tempPic.GetImg();
                            tempPic.SetLocation(toPic.GetImg());
                            toPic.SetLocation(fromImg);
                        }
                    }
                    else
                    {
                        // Remembers the nearest PicControlNew before the clicked one. On the first
                        // tile it is still null when the match is reached, so nothing moves. For
                        // tiles A, B, C, clicking C swaps the images of B and C.
                        toPic = tempPic;
                    }
                }
            }
        }

        /// <summary>
        /// 图片替换
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void picDisReplaceClicked(object sender, EventArgs e)
        {
            // The sender is the tile's inner PictureBox, so only that box's ImageLocation is
            // changed.
            PictureBox pic = sender as PictureBox;
            if (pic != null)
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Filter = "所有图片类型|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff|jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
                if (open.ShowDialog() == DialogResult.OK)
                {
                    // If the dialog is cancelled or the chosen file no longer exists, the method
                    // does nothing.
                    if (File.Exists(open.FileName))
                    {
                        string path = open.FileName;
                        // The file is Base64-encoded and sent with a jpeg data-URI prefix whatever
                        // its real type. The upload runs synchronously under ShopId, so the window
                        // waits until it returns.
                        pddGoodsPictureUploadResponse response = APIUtil.pddGoodsPictureUpload(new pddGoodsPictureUploadRequest() { image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(path) }, ShopId);
                        if (response != null && response.UploadResult !=null && !string.IsNullOrEmpty(response.UploadResult.url))
                        {
                            // The PictureBox now shows the URL returned by the upload, not the
                            // local path.
                            pic.ImageLocation = response.UploadResult.url;
                        }
                        else
                        {
                            // Shown when the response is null or carries no URL. The old image
                            // stays.
                            MessageBox.Show("替换失败");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 图片删除
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void picDisClicked(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            if (pic != null)
            {
                // The PictureBox sits directly inside a PicControlNew, which sits inside a
                // FlowLayoutPanel. Removing the grandparent's child therefore takes the whole
                // picture tile out of its gallery. btnOK_Click reads the galleries in control
                // order, so the image is gone from the result.
                pic.Parent.Parent.Controls.Remove(pic.Parent);
            }
        }

        /// <summary>
        /// 确定操作
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new entity is built on every click, so the entity given to InitView is never
            // changed in place.
            ItemSplitEditEntity itemSplitEditEntity = new ItemSplitEditEntity();
            itemSplitEditEntity.GoodsName = txbGoodsname.Text;
            IList<PddGoodResponseSpec> skupList = new List<PddGoodResponseSpec>();
            IList<PddGoodResponseSpec> deleSkupList = new List<PddGoodResponseSpec>();
            foreach (var item in flpSpec.Controls)
            {
                SpecSplitControl specSplit = item as SpecSplitControl;
                if (specSplit != null)
                {
                    IList<PddGoodResponseSpec> temp = new List<PddGoodResponseSpec>();
                    IList<PddGoodResponseSpec> deletemp = new List<PddGoodResponseSpec>();
                    // The returned list goes to SpecList and the out list to DeleSpecList. The
                    // empty lists assigned just above are replaced by this call.
                    temp = specSplit.GetCheckedPddGoodResponseSpecs(out deletemp);
                    if (temp != null && temp.Count > 0)
                    {
                        foreach (var item2 in temp)
                        {
                            skupList.Add(item2);
                        }
                    }
                    if (deletemp != null && deletemp.Count>0)
                    {
                        foreach (var item2 in deletemp)
                        {
                            deleSkupList.Add(item2);
                        }
                    }
                }
            }
            // Specs from all spec controls are merged into one flat list, in control order.
            itemSplitEditEntity.SpecList = skupList;
            itemSplitEditEntity.DeleSpecList = deleSkupList;
            itemSplitEditEntity.ZhutuList = new List<string>();
            // Control order is the on-screen order. Move buttons swap image locations rather than
            // controls, so the list follows what the user sees.
            foreach (var item in flPanelLunbo.Controls)
            {
                PicControlNew picc = item as PicControlNew;
                if (picc != null)
                {
                    itemSplitEditEntity.ZhutuList.Add(picc.GetImg());
                }
            }
            itemSplitEditEntity.XiangqingList = new List<string>();
            foreach (var item in flPanelXiangqing.Controls)
            {
                PicControlNew picc = item as PicControlNew;
                if (picc != null)
                {
                    itemSplitEditEntity.XiangqingList.Add(picc.GetImg());
                }
            }
            // Published before DialogResult is set, so the caller can read the property once
            // ShowDialog returns OK.
            this.ItemSplitEditEntity = itemSplitEditEntity;
            // On a modal form, setting DialogResult closes the window.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private void btnCance_Click(object sender, EventArgs e)
        {
            // Closes the form without touching ItemSplitEditEntity, which keeps its earlier value
            // or null.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
