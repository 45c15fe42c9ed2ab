/*
 * Handlers for the item list control's buttons and inputs. Most open a modal view, and some then
 * refresh the grid, fill the URL box or save user settings. Quick review works on the checked
 * items from GetSelectedItems and refreshes those rows afterwards. Image search picks a shop, then
 * writes the returned links into the URL box, whose change handler recounts them.
 */
using CommonUtil;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace garnoro.view
{
    public partial class ItemListMainControl : UserControl
    {
        private void QuickReadButton_Click(object sender,EventArgs e) {
            IList<Item> item= GetSelectedItems();
            // Stops with a message when nothing is checked, so the review view is never opened
            // with an empty list.
            if (item == null||item.Count==0) {
                MessageBox.Show("请先勾选需要审核的商品");
                return;
            }
            QuickReadView view=new QuickReadView();
            view.InitView(item);
            view.ShowDialog();
            // Runs only after the modal dialog closes, whatever its result, so the rows show any
            // changes made in it.
            RefreshDataGridView(item);
        }

        private void AgreementCheckBox_CheckedChanged(object sender,EventArgs e) {
            if ((sender as CheckBox).Checked) {
                // The agreement dialog is shown only while the saved flag is not true, so once it
                // is accepted, later checks skip it.
                if (!DataConvert.ToBoolean(ConfigUtil.GetUserConfig("AppConfig", "xieyi")))
                {
                    ImportantView view=new ImportantView();
                    // Cancelling unchecks the box, which raises this handler again through its
                    // unchecked branch and saves "false".
                    if (view.ShowDialog() == DialogResult.OK)
                    {
                        ConfigUtil.SaveUserConfig("AppConfig", "xieyi", "true");
                    }
                    else {
                        (sender as CheckBox).Checked = false;
                    }
                }
            }
            else
            {
                ConfigUtil.SaveUserConfig("AppConfig", "xieyi", "false");
            }

        }

        private void SearchByImageButton_Click(object sender,EventArgs e) {
            IList<Shop> shops= ShopService.GetShopBySysid((int)SysidEnum.拼多多);
            Shop shop = null;
            // Takes the first shop whose expiry time from the API is later than now. If none
            // qualifies, shop stays null and the view is still opened with it.
            foreach (var item in shops)
            {
                PDDSDK.Request.EldaniaShGetVessionRequest req = new PDDSDK.Request.EldaniaShGetVessionRequest();
                req.mallid = DataConvert.ToLong(item.ShopCode);
                var res = APIUtil.EldaniaShGetVession(req);
                if (DataConvert.ToDateTime(res.ExpiresTime)>DateTime.Now)
                {
                    shop = item;
                    break;
                }
            }
            UrlSearchByImgView urlSearchByImgView = new UrlSearchByImgView(shop);
            if (urlSearchByImgView.ShowDialog()== DialogResult.OK)
            {
                // Setting the text raises UrlTextBox_TextChanged, which updates the link count.
                txbUrl.Text = urlSearchByImgView.Urls;              
            }
        }

        private void UrlTextBox_TextChanged(object sender,EventArgs e) {
            string urls= txbUrl.Text.Trim();
            // When the trimmed text is empty, the label is left as it was.
            if (!string.IsNullOrEmpty(urls))
            {
                var list = ItemListMainService.GetUrlList(urls);
                if (list != null && list.Count > 0)
                {
                    // Blank entries are dropped before counting; three parsed entries with one
                    // empty show 2.
                    list = list.Where(f => !string.IsNullOrEmpty(f)).ToList();
                    if (list != null && list.Count > 0)
                    {
                        lblUrlCount.Text = "当前复制的链接数量：" + list.Count + "条";
                    }
                    else
                    {
                        lblUrlCount.Text = "当前复制的链接数量：0条";
                    }
                }
                else
                {
                    lblUrlCount.Text = "当前复制的链接数量：0条";
                }
            }
        }

        private void UploadNotToMore_Click(object sender,EventArgs e) {
            // The chosen upload mode is saved before the upload starts.
            ConfigUtil.SaveUserConfig("ItemUpload", "UploadType", "NotToMore");
            ExcuteUpload(false, false, null, true);
        }

        private void VideoLogButton_Click(object sender,EventArgs e) 
        {
            VideoLogView view=new VideoLogView();
            view.ShowDialog();
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
