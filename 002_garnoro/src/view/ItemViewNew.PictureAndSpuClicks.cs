/*
 * Event handlers for an item-editing form. They bulk-set the SKU grid's shelf flag, show live GBK
 * byte counters for the title and description, and add or upload picture tiles. They also rebuild
 * the spec filter list, run a standard-product (SPU) lookup and copy its properties into property
 * controls, check group prices against original price plus post fee, and upload single images for
 * the device picture and the package title. Every upload goes through
 * APIUtil.pddGoodsPictureUpload with a base64 data URI and a shop id, and only a URL returned in
 * the response is kept. State is shared through the Item entity and form controls such as dgvSku,
 * flpProperty and the picture flow panels.
 */
namespace garnoro.view
{
    using CCWin;
    using HtmlAgilityPack;
    using garnoro.common;
    using garnoro.entity;
    using garnoro.service;
    using garnoro.view.ItemControl;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class ItemViewNew : Skin_Mac
    {
        /// <summary>
        /// Sets the "是否上架" cell of every row in dgvSku to true. The cast assumes each element of
        /// Rows is a DataGridViewRow, and a grid without a column of that name throws at the cell
        /// indexer.
        /// </summary>
        private void SelectAllOnShelfClick(object sender, EventArgs e)
        {
            foreach (object current_loopVariable0 in this.dgvSku.Rows)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)current_loopVariable0;
                dataGridViewRow.Cells["是否上架"].Value = true;
            }
        }
        /// <summary>
        /// Does the same as SelectAllOnShelfClick but writes false to the "是否上架" cell of every row,
        /// with the same column-name requirement.
        /// </summary>
        private void DeselectAllOnShelfClick(object sender, EventArgs e)
        {
            foreach (object current_loopVariable0 in this.dgvSku.Rows)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)current_loopVariable0;
                dataGridViewRow.Cells["是否上架"].Value = false;
            }
        }
        /// <summary>
        /// Shows the title counter as "&lt;bytes&gt;/60", counting GBK bytes rather than
        /// characters. A Chinese character adds 2 and an ASCII letter adds 1, so "ab中" shows
        /// "4/60". The label only reports the count and nothing here stops text beyond 60.
        /// </summary>
        private void TitleTextChanged(object sender, EventArgs e)
        {
            string text = this.GetGbkByteCount(this.txbItemName.Text).ToString() + "/60";
            this.lblGoodsNameNum.Text = text;
        }
        /// <summary>
        /// Works like the title counter but with a 500 limit. The GBK count is computed inline
        /// instead of through GetGbkByteCount, and the two give the same number for the same text.
        /// </summary>
        private void DescriptionTextChanged(object sender, EventArgs e)
        {
            string text = Encoding.GetEncoding("GBK").GetByteCount(this.txbItemDesc.Text).ToString() + "/500";
            this.lblGoodsDescNum.Text = text;
        }
        /// <summary>
        /// Returns the GBK byte length of the text. Encoding.GetEncoding("GBK") throws if the
        /// runtime has no GBK encoding registered, and GetByteCount throws on null text.
        /// </summary>
        private int GetGbkByteCount(string text)
        {
            int byteCount = Encoding.GetEncoding("GBK").GetByteCount(text);
            return byteCount;
        }
        /// <summary>
        /// Returns true only for the full-width punctuation characters listed: sentence marks,
        /// full-width brackets and curly quotes. ASCII punctuation such as ',' or '?' returns
        /// false. The two branches together act as one OR over both character sets.
        /// </summary>
        public static bool isChineseSign(char ch)
        {
            if (((ch == '。' || ch == '？') || ((ch == '！' || ch == '，') || ch == '、')) || (((ch == '【' || ch == '】') || ch == '；') || ch == '：'))
            {
                return true;
            }
            else if (((((ch == '「' || ch == '」') || (ch == '‘' || ch == '’')) || ((ch == '“' || ch == '”') || (ch == '（' || ch == '）'))) || (ch == '〔' || ch == '〕')) || ((ch == '『' || ch == '』')))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Appends a blank 160x200 picture tile with an empty location to the detail panel. It gets
        /// the same delete, view and move-left/right handlers as uploaded tiles, so a blank slot
        /// can be deleted and reordered like any other.
        /// </summary>
        private void AddDetailPictureClick(object sender, EventArgs e)
        {
            PicControlNew picControl = new PicControlNew();
            picControl.SetWidth(160);
            picControl.SetHeight(200);
            picControl.SetLocation("");
            picControl.picDelClicked += new PicControlNew.picDelClickHandle(this.gota_Click);
            picControl.picBoxClicked += new PicControlNew.picBoxClickHandle(this.picShow_DoubleClick);
            picControl.btnToLeftClicked += new PicControlNew.btnToLeftClickHandle(this.btnUp_Click);
            picControl.btnToRightClicked += new PicControlNew.btnToRightClickHandle(this.btnDown_Click);
            this.flPanelXiangqing.Controls.Add(picControl);
        }
        /// <summary>
        /// Rebuilds cmbSetSku's item panel. A fixed first entry "全部规格" with value "0" comes first,
        /// followed by one entry per checked value of each SpecControl in flpSpec, in control order
        /// and then checked order. Each entry uses the control name as Value and the text from
        /// GetValueByControlName as Name. Children that are not SpecControl are skipped.
        /// </summary>
        private void RefreshSpecFilter()
        {
            List<CommonUtil.Bean> list = new List<CommonUtil.Bean>();
            CommonUtil.Bean bean = new CommonUtil.Bean();
            bean.Name = "全部规格";
            bean.Value = "0";
            list.Add(bean);
            foreach (object current_loopVariable0 in this.flpSpec.Controls)
            {
                Control control = (Control)current_loopVariable0;
                SpecControl specControl = control as SpecControl;
                if (specControl != null)
                {
                    List<string> checkedValueList = specControl.GetCheckedValueList();
                    Dictionary<string, string> dictionary = new Dictionary<string, string>();
                    foreach (string current_loopVariable1 in checkedValueList)
                    {
                        dictionary[current_loopVariable1] = this.GetValueByControlName(current_loopVariable1);
                        CommonUtil.Bean bean2 = new CommonUtil.Bean();
                        bean2.Name = this.GetValueByControlName(current_loopVariable1);
                        bean2.Value = current_loopVariable1;
                        list.Add(bean2);
                    }
                }
            }
            // DrawPanel receives the full new list, so values that were checked before but are now
            // unchecked drop out of the filter.
            this.cmbSetSku.DrawPanel(list);
        }
        /// <summary>
        /// Reloads the freight template choices through SetYunfeiTemplete.
        /// </summary>
        private void ReloadClick(object sender, EventArgs e)
        {
            this.SetYunfeiTemplete();
        }
        /// <summary>
        /// Copies the current cmbSetSku items into a list and lets SelectSpecView offer them. On OK
        /// with a non-empty ResultValue it appends a Bean built from ResultName and ResultValue,
        /// redraws the panel and selects the new entry. Cancel or an empty value leaves the combo
        /// unchanged.
        /// </summary>
        private void AddSpecFilterClick(object sender, EventArgs e)
        {
            ComboBox.ObjectCollection items = this.cmbSetSku.Items;
            IList<CommonUtil.Bean> list = new List<CommonUtil.Bean>();
            for (int i = 0; i < items.Count; i++)
            {
                // The as cast gives null for any item that is not a CommonUtil.Bean, and that null
                // is still added to the list passed to the dialog.
                CommonUtil.Bean bean = items[i] as CommonUtil.Bean;
                list.Add(bean);
            }
            SelectSpecView selectSpecView = new SelectSpecView();
            selectSpecView.InitPanel(list);
            DialogResult dialogResult = selectSpecView.ShowDialog();
            if (dialogResult == DialogResult.OK && !string.IsNullOrEmpty(selectSpecView.ResultValue))
            {
                CommonUtil.Bean bean2 = new CommonUtil.Bean();
                bean2.Name = selectSpecView.ResultName;
                bean2.Value = selectSpecView.ResultValue;
                list.Add(bean2);
                this.cmbSetSku.DrawPanel(list);
                this.cmbSetSku.SelectedItem = bean2;
                this.cmbSetSku.SelectedItem = bean2;
            }
        }
        /// <summary>
        /// Looks for a text property control that has a value and whose name or alias contains
        /// "批准文号", and uses that value as the search text, falling back to the item title. It opens
        /// SPUCheckView with the category id, the shop id and that text. On OK, the response goes
        /// down one of two paths depending on the dialog's isOnlyUserSpu flag.
        /// </summary>
        private void SpuCheckClick(object sender, EventArgs e)
        {
            string catId = this.Item.CatId;
            // The shop id comes from the selected value of cmbShop, converted to int by
            // DataConvert.ToInt.
            int value = CommonUtil.DataConvert.ToInt(this.cmbShop.SelectedValue);
            string text = "";
            if (this.flpProperty.Controls != null)
            {
                foreach (Control current_loopVariable0 in this.flpProperty.Controls)
                {
                    // Matches on the full type-name string, so a subclass of textPropertyControl
                    // would not match. The as cast below is then a second guard.
                    if (current_loopVariable0.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                    {
                        textPropertyControl textPropertyControl = current_loopVariable0 as textPropertyControl;
                        if (textPropertyControl != null && textPropertyControl.Property != null && !string.IsNullOrEmpty(textPropertyControl.GetValue()))
                        {
                            if (textPropertyControl.Property.name_alias.IndexOf("批准文号") >= 0 || textPropertyControl.Property.name.IndexOf("批准文号") >= 0)
                            {
                                text = textPropertyControl.GetValue();
                                // Stops at the first match, so if several controls carry that
                                // name, the earliest one in the panel supplies the text.
                                break;
                            }
                        }
                    }
                }
            }
            // An empty text here means no matching control had a value, so the item title becomes
            // the search key.
            if (string.IsNullOrEmpty(text))
            {
                text = this.txbItemName.Text;
            }
            SPUCheckView sPUCheckView = new SPUCheckView(catId, value, text);
            DialogResult dialogResult = sPUCheckView.ShowDialog();
            // OK without isOnlyUserSpu clears any stored SPU binding (IsSpu 0, empty SpuDetail).
            // It then rebuilds the property section for the category through
            // Details_InitializeSPUSKU and showData, so fresh controls exist before the block
            // below fills them.
            if (dialogResult == DialogResult.OK && !sPUCheckView.isOnlyUserSpu)
            {
                this.Item.IsSpu = 0;
                this.Item.SpuDetail = "";
                this.Details_InitializeSPUSKU(this.Item.CatId);
                this.showData();
            }
            // Runs independently of the block above and needs both the response and its
            // spu_get_response to be non-null. The order matters: in the non-SPU path it fills the
            // controls the block above has just rebuilt.
            if (dialogResult == DialogResult.OK && sPUCheckView.PddGoodsSpuGetResponse != null && sPUCheckView.PddGoodsSpuGetResponse.spu_get_response != null)
            {
                // Only-SPU mode sets IsSpu to 1 and stores the whole response as JSON in
                // SpuDetail. It replaces every property control with one label: a "标品属性:" heading,
                // then one "pname:value" line per bind_prop, then per key_prop. For example, two
                // bind props and one key prop give a heading plus three lines.
                if (sPUCheckView.isOnlyUserSpu)
                {
                    this.Item.IsSpu = 1;
                    this.Item.SpuDetail = Newtonsoft.Json.JsonConvert.SerializeObject(sPUCheckView.PddGoodsSpuGetResponse);
                    this.flpProperty.Controls.Clear();
                    Label label = new Label();
                    label.AutoSize = true;
                    string text2 = "";
                    text2 += "标品属性:";
                    text2 += Environment.NewLine;
                    // bind_prop and key_prop are enumerated without null checks, so a null list in
                    // the response throws here.
                    foreach (PDDSDK.Response.bind_prop current_loopVariable1 in sPUCheckView.PddGoodsSpuGetResponse.spu_get_response.bind_prop)
                    {
                        text2 = text2 + current_loopVariable1.pname + ":" + current_loopVariable1.value;
                        text2 += Environment.NewLine;
                    }
                    foreach (PDDSDK.Response.key_prop current_loopVariable2 in sPUCheckView.PddGoodsSpuGetResponse.spu_get_response.key_prop)
                    {
                        text2 = text2 + current_loopVariable2.pname + ":" + current_loopVariable2.value;
                        text2 += Environment.NewLine;
                    }
                    label.Text = text2;
                    this.flpProperty.Controls.Add(label);
                }
                else
                {
                    // Otherwise each bound property is matched to a property control by ref_pid.
                    // Text and date controls receive the text value, and text controls also get
                    // the unit when one is present. Combo and checkbox controls receive the vid.
                    // The inner break stops at the first control with that ref_pid, so each
                    // property fills at most one control, and a property with no matching control
                    // is ignored.
                    foreach (PDDSDK.Response.bind_prop current_loopVariable3 in sPUCheckView.PddGoodsSpuGetResponse.spu_get_response.bind_prop)
                    {
                        foreach (Control current_loopVariable4 in this.flpProperty.Controls)
                        {
                            if (current_loopVariable4.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                            {
                                textPropertyControl textPropertyControl2 = current_loopVariable4 as textPropertyControl;
                                if (textPropertyControl2 != null && textPropertyControl2.Property != null && textPropertyControl2.Property.ref_pid == current_loopVariable3.ref_pid)
                                {
                                    textPropertyControl2.SetPropertyValue(current_loopVariable3.value);
                                    if (!string.IsNullOrEmpty(current_loopVariable3.value_unit))
                                    {
                                        textPropertyControl2.SetUnit(current_loopVariable3.value_unit);
                                    }
                                    break;
                                }
                                // Once this control's type has matched but its ref_pid has not,
                                // continue skips the remaining type tests and moves on to the next
                                // control.
                                continue;
                            }
                            if (current_loopVariable4.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                            {
                                dateTimePropertyControl dateTimePropertyControl = current_loopVariable4 as dateTimePropertyControl;
                                if (dateTimePropertyControl != null && dateTimePropertyControl.Property != null && dateTimePropertyControl.Property.ref_pid == current_loopVariable3.ref_pid)
                                {
                                    dateTimePropertyControl.SetPropertyValue(current_loopVariable3.value);
                                    break;
                                }
                                continue;
                            }
                            if (current_loopVariable4.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                            {
                                cmbPropertyControl cmbPropertyControl = current_loopVariable4 as cmbPropertyControl;
                                if (cmbPropertyControl != null && cmbPropertyControl.Property != null && cmbPropertyControl.Property.ref_pid == current_loopVariable3.ref_pid)
                                {
                                    cmbPropertyControl.SetPropertyValue(current_loopVariable3.vid);
                                    break;
                                }
                                continue;
                            }
                            if (current_loopVariable4.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
                            {
                                ckbPropertyControl ckbPropertyControl = current_loopVariable4 as ckbPropertyControl;
                                if (ckbPropertyControl != null && ckbPropertyControl.Property != null && ckbPropertyControl.Property.ref_pid == current_loopVariable3.ref_pid)
                                {
                                    ckbPropertyControl.SetPropertyValue(current_loopVariable3.vid);
                                    break;
                                }
                            }
                        }
                    }
                    // The same matching pass, run for key_prop after bind_prop. If both lists
                    // share a ref_pid, the key_prop value is written last and is the one that
                    // stays.
                    foreach (PDDSDK.Response.key_prop current_loopVariable5 in sPUCheckView.PddGoodsSpuGetResponse.spu_get_response.key_prop)
                    {
                        foreach (Control current_loopVariable6 in this.flpProperty.Controls)
                        {
                            if (current_loopVariable6.GetType().ToString() == "garnoro.view.ItemControl.textPropertyControl")
                            {
                                textPropertyControl textPropertyControl3 = current_loopVariable6 as textPropertyControl;
                                if (textPropertyControl3 != null && textPropertyControl3.Property != null && textPropertyControl3.Property.ref_pid == current_loopVariable5.ref_pid)
                                {
                                    textPropertyControl3.SetPropertyValue(current_loopVariable5.value);
                                    if (!string.IsNullOrEmpty(current_loopVariable5.value_unit))
                                    {
                                        textPropertyControl3.SetUnit(current_loopVariable5.value_unit);
                                    }
                                    break;
                                }
                                continue;
                            }
                            if (current_loopVariable6.GetType().ToString() == "garnoro.view.ItemControl.dateTimePropertyControl")
                            {
                                dateTimePropertyControl dateTimePropertyControl2 = current_loopVariable6 as dateTimePropertyControl;
                                if (dateTimePropertyControl2 != null && dateTimePropertyControl2.Property != null && dateTimePropertyControl2.Property.ref_pid == current_loopVariable5.ref_pid)
                                {
                                    dateTimePropertyControl2.SetPropertyValue(current_loopVariable5.value);
                                    break;
                                }
                                continue;
                            }
                            if (current_loopVariable6.GetType().ToString() == "garnoro.view.ItemControl.cmbPropertyControl")
                            {
                                cmbPropertyControl cmbPropertyControl2 = current_loopVariable6 as cmbPropertyControl;
                                if (cmbPropertyControl2 != null && cmbPropertyControl2.Property != null && cmbPropertyControl2.Property.ref_pid == current_loopVariable5.ref_pid)
                                {
                                    cmbPropertyControl2.SetPropertyValue(current_loopVariable5.vid);
                                    break;
                                }
                                continue;
                            }
                            if (current_loopVariable6.GetType().ToString() == "garnoro.view.ItemControl.ckbPropertyControl")
                            {
                                ckbPropertyControl ckbPropertyControl2 = current_loopVariable6 as ckbPropertyControl;
                                if (ckbPropertyControl2 != null && ckbPropertyControl2.Property != null && ckbPropertyControl2.Property.ref_pid == current_loopVariable5.ref_pid)
                                {
                                    ckbPropertyControl2.SetPropertyValue(current_loopVariable5.vid);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Lets the user pick several jpg, gif or png files and uploads each one for the shop
        /// selected in cmbShop. Each successful upload adds a 160x200 tile pointing at the returned
        /// URL to the main picture panel flPanelLunbo. A path that no longer exists skips the
        /// upload and still gets a tile with no location set.
        /// </summary>
        private void UploadMainPicturesClick(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
            openFileDialog.Multiselect = true;
            DialogResult dialogResult = openFileDialog.ShowDialog();
            // Continues only on OK with at least one file chosen. Otherwise the panel is left as
            // it was.
            if (dialogResult == DialogResult.OK && openFileDialog.FileNames.Length != 0)
            {
                string[] fileNames = openFileDialog.FileNames;
                for (int i = 0; i < fileNames.Length; i++)
                {
                    string text = fileNames[i];
                    PicControlNew picControl = new PicControlNew();
                    picControl.SetWidth(160);
                    picControl.SetHeight(200);
                    if (File.Exists(text))
                    {
                        string filePath = text;
                        string imgUrl = null;
                        // The image is sent as a base64 data URI from ImageUtil.ImgToBase64String.
                        // The call is made inline in the click handler, so the form waits for each
                        // upload before the next file starts.
                        PDDSDK.Response.pddGoodsPictureUploadResponse requestResult = APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest
                        {
                            image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(filePath)
                        }, CommonUtil.DataConvert.ToInt(cmbShop.SelectedValue));
                        // Success needs a response, an UploadResult and a non-empty url. Anything
                        // else writes a log line and continues to the next file without adding a
                        // tile.
                        if (requestResult != null && requestResult.UploadResult != null && !string.IsNullOrEmpty(requestResult.UploadResult.url))
                        {
                            imgUrl = requestResult.UploadResult.url;
                        }
                        else
                        {
                            CommonUtil.Log.WriteLog("替换失败");
                            continue;
                        }
                        // The tile points at the returned remote URL, not the local file path.
                        picControl.SetLocation(imgUrl);
                    }
                    picControl.picDelClicked += new PicControlNew.picDelClickHandle(this.gota_Click);
                    picControl.picBoxClicked += new PicControlNew.picBoxClickHandle(this.picShow_DoubleClick);
                    picControl.btnToLeftClicked += new PicControlNew.btnToLeftClickHandle(this.btnUp_Click);
                    picControl.btnToRightClicked += new PicControlNew.btnToRightClickHandle(this.btnDown_Click);
                    this.flPanelLunbo.Controls.Add(picControl);
                }
            }
        }
        /// <summary>
        /// Follows the same flow as UploadMainPicturesClick, but the tiles go to the detail panel
        /// flPanelXiangqing, beside any blank tiles from AddDetailPictureClick.
        /// </summary>
        private void UploadDetailPicturesClick(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
            openFileDialog.Multiselect = true;
            DialogResult dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK && openFileDialog.FileNames.Length != 0)
            {
                string[] fileNames = openFileDialog.FileNames;
                for (int i = 0; i < fileNames.Length; i++)
                {
                    string text = fileNames[i];
                    PicControlNew picControl = new PicControlNew();
                    picControl.SetWidth(160);
                    picControl.SetHeight(200);
                    if (File.Exists(text))
                    {
                        string filePath = text;
                        string imgUrl = null;
                        PDDSDK.Response.pddGoodsPictureUploadResponse requestResult = APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest
                        {
                            image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(filePath)
                        }, CommonUtil.DataConvert.ToInt(cmbShop.SelectedValue));
                        if (requestResult != null && requestResult.UploadResult != null && !string.IsNullOrEmpty(requestResult.UploadResult.url))
                        {
                            imgUrl = requestResult.UploadResult.url;
                        }
                        else
                        {
                            CommonUtil.Log.WriteLog("替换失败");
                            continue;
                        }
                        picControl.SetLocation(imgUrl);
                    }
                    picControl.picDelClicked += new PicControlNew.picDelClickHandle(this.gota_Click);
                    picControl.picBoxClicked += new PicControlNew.picBoxClickHandle(this.picShow_DoubleClick);
                    picControl.btnToLeftClicked += new PicControlNew.btnToLeftClickHandle(this.btnUp_Click);
                    picControl.btnToRightClicked += new PicControlNew.btnToRightClickHandle(this.btnDown_Click);
                    this.flPanelXiangqing.Controls.Add(picControl);
                }
            }
        }
        /// <summary>
        /// Keeps dependent inputs in step with the radio buttons. The presale date picker is
        /// enabled only while rdbIsPreSale is checked. rdbIsGroupPreSale decides which of
        /// panelSendTime and panelGroupSendTime is visible, and exactly one of the two is shown.
        /// </summary>
        private void OptionCheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbIsPreSale.Checked)
            {
                this.dtpresaleTime.Enabled = true;
            }
            else
            {
                this.dtpresaleTime.Enabled = false;
            }
            if (this.rdbIsGroupPreSale.Checked)
            {
                this.panelSendTime.Visible = false;
                this.panelGroupSendTime.Visible = true;
            }
            else
            {
                this.panelSendTime.Visible = true;
                this.panelGroupSendTime.Visible = false;
            }
        }
        /// <summary>
        /// One of seven owner-draw handlers for combo boxes. Each passes the sender to
        /// CommonHelper.CmbDrawItem, so a single routine draws whichever combo raised the event.
        /// </summary>
        private void ComboDrawItem1(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        private void ComboDrawItem2(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        private void ComboDrawItem3(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        private void ComboDrawItem4(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        private void ComboDrawItem5(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        private void ComboDrawItem6(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        private void ComboDrawItem7(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
        /// <summary>
        /// Sets the form's DialogResult to Abort. On a form shown with ShowDialog this closes it
        /// and returns Abort to the caller.
        /// </summary>
        private void CancelClick(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Abort;
        }
        /// <summary>
        /// Checks each SKU row whose original price is positive: the group price may be at most
        /// original times 1.08 plus Item.PostFee. With original 100 and post fee 5 the ceiling is
        /// 113, so 113 passes and 113.01 fails. Failing rows turn red, and passing rows turn black
        /// with the original-price cell grey. One message box is shown if any row fails, and the
        /// method returns true only when none did.
        /// </summary>
        private bool CheckGroupPrices()
        {
            bool flag = true;
            foreach (object current_loopVariable0 in this.dgvSku.Rows)
            {
                DataGridViewRow dataGridViewRow = (DataGridViewRow)current_loopVariable0;
                // Rows whose original price is zero, negative or not convertible are not checked
                // and keep their current colours.
                if (CommonUtil.DataConvert.ToDecimal(dataGridViewRow.Cells["sku原价"].Value) > 0m)
                {
                    if (CommonUtil.DataConvert.ToDecimal(dataGridViewRow.Cells["团购价"].Value) > CommonUtil.DataConvert.ToDecimal(dataGridViewRow.Cells["sku原价"].Value) * CommonUtil.DataConvert.ToDecimal(1.08) + CommonUtil.DataConvert.ToDecimal(this.Item.PostFee))
                    {
                        dataGridViewRow.DefaultCellStyle.ForeColor = Color.Red;
                        flag = false;
                    }
                    else
                    {
                        dataGridViewRow.DefaultCellStyle.ForeColor = Color.Black;
                        dataGridViewRow.Cells["sku原价"].Style = new DataGridViewCellStyle
                        {
                            ForeColor = Color.Gray
                        };
                    }
                }
            }
            if (!flag)
            {
                MessageBox.Show("部分sku团购价加价幅度超过原商品8%，请修改");
            }
            return flag;
        }
        /// <summary>
        /// Re-runs CheckGroupPrices whenever a cell in the "团购价" column changes, so the row colours
        /// refresh at once. The return value is ignored here, and a failing grid shows the message
        /// box again after each such edit.
        /// </summary>
        private void SkuGridCellChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dgvSku.Columns[e.ColumnIndex].Name == "团购价")
            {
                this.CheckGroupPrices();
            }
        }
        /// <summary>
        /// Uploads one picture for medicalDevicePic. Files over 2,048,000 bytes are rejected, and
        /// the message gives the size in KB by integer division, so 3,072,000 bytes shows 3000k.
        /// Images whose width and height are neither 1:1 nor 3:4 are also rejected. On success only
        /// the PictureBox's ImageLocation changes.
        /// </summary>
        private void UploadSinglePictureClick(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "jpg(*.jpg)|*.jpg|gif(*.gif)|*.gif|png(*.png)|*.png";
            DialogResult dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                string fileName = openFileDialog.FileName;
                // The file is loaded as an image before the size check, so a file that is not a
                // readable image throws here before any message is shown.
                Image image = Image.FromFile(fileName);
                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo != null && fileInfo.Length > 2048000)
                {
                    MessageBox.Show("上传的图片大小" + "为" + (fileInfo.Length / 1024).ToString() + "k, 要求图片大小应该为小于2M");
                }
                else
                {
                    // The ratio test uses integer cross-multiplication. 750x1000 passes because
                    // 750*4 equals 1000*3, while 751x1000 fails.
                    if (image.Width != image.Height && image.Width * 4 != image.Height * 3)
                    {
                        MessageBox.Show("上传的图片宽高" + "" + "必须是1：1或者3：4");
                    }
                    else
                    {
                        // This path takes the shop id from Item.Shopid rather than from cmbShop.
                        string img = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(fileName);
                        PDDSDK.Response.pddGoodsPictureUploadResponse requestResult = APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest
                        {
                            image = img
                        }, CommonUtil.DataConvert.ToInt(this.Item.Shopid));
                        if (requestResult != null && requestResult.UploadResult != null && !string.IsNullOrEmpty(requestResult.UploadResult.url))
                        {
                            this.medicalDevicePic.ImageLocation = requestResult.UploadResult.url;
                        }
                        else
                        {
                            MessageBox.Show("上传失败");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uploads one or more package-title images. Each file that exists and that
        /// ImageUtil.GetImg can read must be 1:1 or 3:4; if not, a line is added to the error text
        /// and the file is skipped. Files that cannot be read skip the check and are still
        /// uploaded. Returned URLs are collected in file order and saved only if no error text was
        /// recorded.
        /// </summary>
        private void UploadPackageTitlePicturesClick(object sender, EventArgs e)
        {
            string text = "";
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "所有图片类型|*.jpeg;*.jpg;*.png;" + "|jpg(*.jpg)|*.jpg|png(*.png)|*.png|jpeg(*.jpeg)|*.jpeg";
            openFileDialog.Multiselect = true;
            IList<string> list = new List<string>();
            int shopid = this.Item.Shopid;
            DialogResult dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK && openFileDialog.FileNames.Length != 0)
            {
                string[] fileNames = openFileDialog.FileNames;
                for (int i = 0; i < fileNames.Length; i++)
                {
                    string text2 = fileNames[i];
                    if (File.Exists(text2))
                    {
                        Image img = ImageUtil.GetImg(text2);
                        if (img != null)
                        {
                            if (img.Width != img.Height && img.Width * 4 != img.Height * 3)
                            {
                                text += string.Format("{0}" + "：添加失败，轮播图宽高比例必须为1:1或3:4\r\n", text2);
                                // The image is released as soon as its dimensions are known,
                                // before the next file is handled.
                                img.Dispose();
                                img = null;
                                continue;
                            }
                            img.Dispose();
                            img = null;
                        }
                    }
                    string filePath = text2;
                    string remark = "";
                    string imgUrl = null;
                    PDDSDK.Response.pddGoodsPictureUploadResponse requestResult = APIUtil.pddGoodsPictureUpload(new PDDSDK.Request.pddGoodsPictureUploadRequest
                    {
                        image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(filePath)
                    }, CommonUtil.DataConvert.ToInt(cmbShop.SelectedValue));
                    // An upload without a URL is only logged and skipped. It adds nothing to the
                    // error text, so it does not stop the other URLs from being saved.
                    if (requestResult != null && requestResult.UploadResult != null && !string.IsNullOrEmpty(requestResult.UploadResult.url))
                    {
                        imgUrl = requestResult.UploadResult.url;
                    }
                    else
                    {
                        CommonUtil.Log.WriteLog("替换失败");
                        continue;
                    }
                    if (string.IsNullOrEmpty(imgUrl))
                    {
                        text += string.Format("{0}" + "：{1}\r\n", text2, string.IsNullOrEmpty(remark) ? "添加失败" : remark);
                    }
                    else
                    {
                        list.Add(imgUrl);
                    }
                }
                // Any ratio error shows one combined message and returns before Item or the
                // picture box change, so a mixed batch stores none of its URLs.
                if (!string.IsNullOrEmpty(text))
                {
                    MessageBox.Show("添加失败," + text);
                    return;
                }
                // Every file may have failed to upload without any ratio error, and in that case
                // nothing changes.
                if (list.Count == 0)
                {
                    return;
                }
                // The first URL becomes the preview, and all of them are stored on
                // Item.PackageTitlePic as a JSON array, for example ["u1","u2"] for two uploads.
                this.picBoxPackageTitle.ImageLocation = list[0];
                this.Item.PackageTitlePic = Newtonsoft.Json.JsonConvert.SerializeObject(list);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components is disposed before the base form so it is released even though it is not
            // in the Controls tree.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
