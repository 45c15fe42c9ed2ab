/*
 * Builds the category-dependent parts of an item editing form: service checkboxes, spec selector
 * controls and the SKU grid, then fills them from the item's stored sale properties and SKUs.
 * InitControl fetches the category template and rule through APIUtil for the mall in sd0BMJUwM1N.
 * It picks one of three layouts of SpecControl instances in TJGBM9JaWHR and records them by name
 * in XNgBMiNIq6r, then calls InitGrid followed by InitCkbVisibled. Grid rows carry a List<string>
 * in Tag, which SkuSetImg and the SKU loader read back. SpecCmbUnit_SelectedIndexChanged and
 * SkuSetImg are subscribed to each SpecControl's events, and InitProp separately builds service
 * checkboxes in zyDBMbBSIqX.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Collections;
using System.IO;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using garnoro.entity;
using garnoro.service;
using CCWin;
using garnoro.util;
using sxkutil;
using Common;
using CefSharp;
using CefSharp.WinForms;
using PDDSDK.Response;
using PDDSDK.Request;
using garnoro.dao;
using garnoro.mall;
using CommonControl;

namespace garnoro.view
{
    public partial class ItemView : Skin_Mac
    {
        /// <summary>
        /// 商品属性布局
        /// </summary>
        private void InitProp(string catId)
        {
            // Clearing first makes a repeat call for another category replace the previous
            // checkboxes instead of appending to them.
            zyDBMbBSIqX.Controls.Clear();
            int mallId = CommonUtil.DataConvert.ToInt(sd0BMJUwM1N.SelectedValue);
            // The mall id is the integer form of sd0BMJUwM1N.SelectedValue. The rule response is
            // also read again at the end of this method for the two-piece discount hint.
            GetGoodsCatRuleResponse catRule = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest() { cat_id = catId }, mallId);
            // The rule map is keyed by the integer form of pweBMlZ48ls.SelectedValue. If the
            // response or any level of it is null, or the key is absent, no service checkboxes are
            // added and the three shipment controls keep their current Enabled state.
            if (catRule != null && catRule.Response != null && catRule.Response.GoodsServiceRule != null && catRule.Response.GoodsServiceRule.GoodsServiceRuleMap != null && catRule.Response.GoodsServiceRule.GoodsServiceRuleMap.ContainsKey(CommonUtil.DataConvert.ToInt(pweBMlZ48ls.SelectedValue)))
            {
                GoodsServiceRuleValue goodsServiceRule = catRule.Response.GoodsServiceRule.GoodsServiceRuleMap[CommonUtil.DataConvert.ToInt(pweBMlZ48ls.SelectedValue)];
                if (goodsServiceRule != null)
                {
                    // Each rule value follows the same pattern: 0 adds no checkbox, 2 adds one
                    // that is checked and disabled, and any other nonzero value adds an enabled
                    // box seeded from DFQBbz8Rfrg. For example, BadClaimRule 1 with BadFruitClaim
                    // true gives an enabled, checked box.
                    if (goodsServiceRule.BadClaimRule != 0)
                    {
                        CheckBox ckb = new CheckBox();
                        // The Name set here is the key by which this checkbox can be found in
                        // zyDBMbBSIqX.Controls.
                        ckb.Name = "badClaimCkb";
                        ckb.Text = "坏果包赔";
                        if (goodsServiceRule.BadClaimRule == 2)
                        {
                            ckb.Enabled = false;
                            ckb.Checked = true;
                        }
                        else
                        {
                            ckb.Checked = CommonUtil.DataConvert.ToBoolean(DFQBbz8Rfrg.BadFruitClaim);
                        }
                        zyDBMbBSIqX.Controls.Add(ckb);
                    }

                    // This flag is a plain boolean, so the box starts unchecked and no stored
                    // value from DFQBbz8Rfrg is consulted.
                    if (goodsServiceRule.CanSelectDeliveryType)
                    {
                        CheckBox ckb = new CheckBox();
                        ckb.Name = "canSelectDeliveryTypeCkb";
                        ckb.Text = "需物流发货";
                        zyDBMbBSIqX.Controls.Add(ckb);
                    }

                    if (goodsServiceRule.FoltRule != 0)
                    {
                        CheckBox ckb = new CheckBox();
                        ckb.Name = "foltRuleCkb";
                        ckb.Text = "假一罚十";
                        if (goodsServiceRule.FoltRule == 2)
                        {
                            ckb.Enabled = false;
                            ckb.Checked = true;
                        }
                        else
                        {
                            ckb.Checked = CommonUtil.DataConvert.ToBoolean(DFQBbz8Rfrg.IsFolt);
                        }
                        zyDBMbBSIqX.Controls.Add(ckb);
                    }

                    if (goodsServiceRule.QuanGuoLianBaoRule != 0)
                    {
                        CheckBox ckb = new CheckBox();
                        ckb.Name = "quanGuoLianBaoRuleCkb";
                        ckb.Text = "全国联保";
                        if (goodsServiceRule.QuanGuoLianBaoRule == 2)
                        {
                            ckb.Enabled = false;
                            ckb.Checked = true;
                        }
                        else
                        {
                            ckb.Checked = CommonUtil.DataConvert.ToBoolean(DFQBbz8Rfrg.QuanGuoLianBao);
                        }
                        zyDBMbBSIqX.Controls.Add(ckb);
                    }

                    if (goodsServiceRule.RefundableRule != 0)
                    {
                        CheckBox ckb = new CheckBox();
                        ckb.Name = "refundableRuleCkb";
                        ckb.Text = "7天无理由退换";
                        if (goodsServiceRule.RefundableRule == 2)
                        {
                            ckb.Enabled = false;
                            ckb.Checked = true;
                        }
                        else
                        {
                            ckb.Checked = CommonUtil.DataConvert.ToBoolean(DFQBbz8Rfrg.IsRefundable);
                        }
                        zyDBMbBSIqX.Controls.Add(ckb);
                    }

                    if (goodsServiceRule.ZhiHuanBuXiuRule != 0)
                    {
                        CheckBox ckb = new CheckBox();
                        ckb.Name = "zhiHuanBuXiuRuleCkb";
                        ckb.Text = "只换不修";
                        if (goodsServiceRule.ZhiHuanBuXiuRule == 2)
                        {
                            ckb.Enabled = false;
                            ckb.Checked = true;
                        }
                        else
                        {
                            ckb.Checked = CommonUtil.DataConvert.ToBoolean(DFQBbz8Rfrg.ZhiHuanBuXiu);
                        }
                        zyDBMbBSIqX.Controls.Add(ckb);
                    }

                    // Unlike the rules above, value 2 is not treated specially here: any nonzero
                    // value gives an enabled box seeded from PrivacyDelivery.
                    if (goodsServiceRule.PrivacyDeliveryRule != 0)
                    {
                        CheckBox ckb = new CheckBox();
                        ckb.Name = "privacyDeliveryRuleCkb";
                        ckb.Text = "私密发货";
                        ckb.Checked = CommonUtil.DataConvert.ToBoolean(DFQBbz8Rfrg.PrivacyDelivery);
                        zyDBMbBSIqX.Controls.Add(ckb);
                    }

                    // This loop only sets Enabled to true and nothing in this method disables
                    // these three controls. A control enabled by an earlier call therefore stays
                    // enabled after switching to a rule that does not list its value.
                    if (goodsServiceRule.ShipmentLimitSecondList != null)
                    {
                        foreach (int sl in goodsServiceRule.ShipmentLimitSecondList)
                        {
                            // Only these three exact values are recognised, and each enables its
                            // own control; any other value in the list is ignored.
                            if (sl == 86400)
                            {
                                JPYBM390I1l.Enabled = true;
                            }
                            else if (sl == 172800)
                            {
                                BcwBMtX4Jt0.Enabled = true;
                            }
                            else if (sl == 604800)
                            {
                                dbKBtwSij0x.Enabled = true;
                            }
                        }
                    }

                }

            }

            // This check is independent of the service rule map lookup above, so the hint is
            // written even when the pweBMlZ48ls key is missing.
            if (catRule != null && catRule.Response != null && catRule.Response.TwoPiecesDiscountRule != null)
            {
                // The text is reset before appending so that repeated calls do not accumulate. For
                // example, a required rule with min 50 and max 95 yields
                // "必填,折扣百分比，范围50~95,0表示无折扣".
                jdkBtRWxn9d.Text = "";
                if (CommonUtil.DataConvert.ToBoolean(catRule.Response.TwoPiecesDiscountRule.if_must_two_pieces_discount))
                {
                    jdkBtRWxn9d.Text += "必填,";
                }
                jdkBtRWxn9d.Text += "折扣百分比，范围" + catRule.Response.TwoPiecesDiscountRule.min_two_pieces_discount + "~" + catRule.Response.TwoPiecesDiscountRule.max_two_pieces_discount;
                jdkBtRWxn9d.Text += ",0表示无折扣";
            }

        }

        private void InitGrid(IList<string> specList)
        {
            // Columns are rebuilt from scratch, which also discards all existing rows and their
            // Tag lists.
            xJrBMoFl9Zj.Columns.Clear();

            // The 400 pixels are shared evenly among the spec columns using integer division: 2
            // specs give 200 each and 3 give 133. With an empty list the default of 80 is kept but
            // never used, because no spec column is added.
            int width = 80;
            if (specList.Count > 0)
            {
                width = 400 / specList.Count();
            }

            foreach (string spec in specList)
            {
                // Each spec column is named after its spec, which lets
                // SpecCmbUnit_SelectedIndexChanged test Columns.Contains on the control-name
                // prefix. The columns are hidden and read-only but still hold the values the SKU
                // loader in InitCkbVisibled compares against.
                xJrBMoFl9Zj.Columns.Add(new DataGridViewTextBoxColumn()
                {
                    Name = spec,
                    HeaderText = spec,
                    Width = width,
                    Visible = false,
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                });
            }

            // The fixed columns follow the spec columns. Their names are the keys used to address
            // cells, for example "sku图" in SkuSetImg.
            xJrBMoFl9Zj.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "库存",
                HeaderText = "库存",
                Width = 80,
                Visible = true,
                ReadOnly = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            xJrBMoFl9Zj.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "团购价",
                HeaderText = "团购价",
                Width = 80,
                Visible = true,
                ReadOnly = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            xJrBMoFl9Zj.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "单买价",
                HeaderText = "单买价",
                Width = 80,
                Visible = true,
                ReadOnly = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            xJrBMoFl9Zj.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "商家编码",
                HeaderText = "商家编码",
                Width = 80,
                Visible = true,
                ReadOnly = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            // Read-only image column. SkuSetImg stores the source path or URL in the cell's Tag
            // and a 40x40 bitmap in its Value.
            xJrBMoFl9Zj.Columns.Add(new DataGridViewImageColumn()
            {
                Name = "sku图",
                HeaderText = "sku图",
                Width = 80,
                Visible = true,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            xJrBMoFl9Zj.Columns.Add(new DataGridViewCheckBoxColumn()
            {
                Name = "是否上架",
                HeaderText = "是否上架",
                Width = 80,
                Visible = true,
                ReadOnly = false,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            xJrBMoFl9Zj.Columns.Add(new DataGridViewTextBoxColumn()
            {
                Name = "sku原价",
                HeaderText = "sku原价",
                Width = 80,
                DefaultCellStyle = new DataGridViewCellStyle()
                {
                    ForeColor = Color.Gray
                },
                Visible = true,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });

            // One empty row is added and given an empty List<string> Tag. SkuSetImg casts and
            // calls Contains on this Tag, and the loader in InitCkbVisibled treats an empty list
            // as a row with no spec values.
            int newRowIndex = xJrBMoFl9Zj.Rows.Add();
            xJrBMoFl9Zj.Rows[newRowIndex].Tag = new List<string>();
        }

        /// <summary>
        /// 根据类目加载属性
        /// </summary>
        private void InitControl(string catId)
        {
            // These flags are handed to InitCkbVisibled and select how stored properties are
            // routed to controls. specHidden false means the generic "规格一"/"规格二" layout; specOnly
            // is set only by the single-property branch.
            bool specHidden = false;
            bool specOnly = false;

            // A fresh dictionary is built on each call, mapping a control name to its SpecControl
            // and replacing the previous category's entries.
            XNgBMiNIq6r = new Dictionary<string, ItemControl.SpecControl>();
            IList<string> specList = new List<string>();

            TJGBM9JaWHR.Controls.Clear();
            int mallId = CommonUtil.DataConvert.ToInt(sd0BMJUwM1N.SelectedValue);
            // Each call makes two remote requests here, plus up to one pddGoodsSpecGet request in
            // the branches below.
            pddGoodsCatTemplateGetResponse catTempleate = APIUtil.pddGoodsCatTemplateGet(new PDDSDK.Request.pddGoodsCatTemplateGetRequest() { cat_id = catId }, mallId);

            //获取类目计算标准
            GetGoodsCatRuleResponse catRule = APIUtil.GetGoodsCatRule(new GetGoodsCatRuleRequest() { cat_id = catId }, mallId);

            if (catRule != null && catRule.Response != null && catRule.Response.GoodsSkuRule != null)
            {
                // The hint is written only when the SKU rule is present; otherwise the label keeps
                // its earlier text.
                this.GhaBtBtP8MQ.Text = "提示：当前类目商品规格最大总数量为：" + catRule.Response.GoodsSkuRule.SpecNumLimit + "。最高团购价不得超过最低团购价的" + catRule.Response.GoodsSkuRule.PriceRangeRatio + "倍";
            }

            IList<PDDProperty> properties = new List<PDDProperty>();
            // Only properties whose is_sale converts to true are kept. A missing template leaves
            // the list empty, which leads into the first layout branch below.
            if (catTempleate != null && catTempleate.open_api_response != null && catTempleate.open_api_response.properties != null)
            {
                foreach (PDDProperty p in catTempleate.open_api_response.properties)
                {
                    if (CommonUtil.DataConvert.ToBoolean(p.is_sale))
                    {
                        properties.Add(p);
                    }
                }
            }
            // Moves the first property whose feature is "1" to index 0 by swapping it with the
            // current first entry; for example, [A,B,C] with C flagged becomes [C,B,A]. Later code
            // uses properties[0] in the single-property branch and gives only the first control
            // picture support in the per-property branch.
            for (int i = 0; i < properties.Count; i++)
            {
               if (properties[i].feature == "1")
                {
                    PDDProperty tmp = properties[0];
                    PDDProperty tmp1 = properties[i];
                    properties[i] = tmp;
                    properties[0] = tmp1;

                    break;
                }
            }
            string[] keys = new string[] { "净含量", "只数", "假发重量" };
            bool banSpec = false;//以上3种规格，不需要主图和颜色规格的图，也无需勾选主规格。
            // A match on either name or name_alias against any of the three keys sets banSpec.
            if (properties != null && properties.Count > 0)
            {
                foreach (string key in keys)
                {
                    foreach (PDDProperty p in properties)
                    {
                        if (p.name == key || p.name_alias == key)
                        {
                            banSpec = true;
                        }
                    }
                }

            }
            // Layout 1, used when there are no sale properties or banSpec is set, creates two
            // generic controls fed by pddGoodsSpecGet. If that request yields nothing, no controls
            // are created and specList stays empty, so the grid gets only its fixed columns.
            if (properties.Count == 0 || banSpec)
            {
                specHidden = false;
                pddGoodsSpecGetResponse res = APIUtil.pddGoodsSpecGet(new PDDSDK.Request.pddGoodsSpecGetRequest() { cat_id = catId }, mallId);

                if (res != null && res.goods_spec_get_response != null)
                {

                    // The name "规格一" matters because InitCkbVisibled looks the control up by
                    // exactly that name with Controls.Find. This first generic control keeps its
                    // default picture setting, while the second one below has pictures turned off.
                    ItemControl.SpecControl sControl = new ItemControl.SpecControl(CommonUtil.DataConvert.ToInt(sd0BMJUwM1N.SelectedValue));
                    sControl.SpecList = res.goods_spec_get_response.SpecList;
                    sControl.InitControl("");
                    sControl.CkbCheckedChange += new ItemControl.SpecControl.CkbCheckedChangeHandle(SpecCkb_CheckedChange);
                    sControl.LinkOkClick += new ItemControl.SpecControl.LinkOkClickHandle(SpecLinkOk_Click);
                    sControl.CmbUnitSelectedIndexChanged += new ItemControl.SpecControl.CmbUnitSelectedIndexChangedHandle(SpecCmbUnit_SelectedIndexChanged);
                    sControl.SetPicClick += new ItemControl.SpecControl.BtnSetPicClickHandle(SkuSetImg);
                    sControl.Name = "规格一";

                    TJGBM9JaWHR.Controls.Add(sControl);
                    XNgBMiNIq6r["规格一"] = sControl;




                    // The second generic control shares the same SpecList and handlers but has
                    // picture support disabled.
                    ItemControl.SpecControl sControl2 = new ItemControl.SpecControl(CommonUtil.DataConvert.ToInt(sd0BMJUwM1N.SelectedValue));
                    sControl2.SpecList = res.goods_spec_get_response.SpecList;
                    sControl2.InitControl("");
                    sControl2.CanAddPic(false);
                    sControl2.CkbCheckedChange += new ItemControl.SpecControl.CkbCheckedChangeHandle(SpecCkb_CheckedChange);
                    sControl2.LinkOkClick += new ItemControl.SpecControl.LinkOkClickHandle(SpecLinkOk_Click);
                    sControl2.SetPicClick += new ItemControl.SpecControl.BtnSetPicClickHandle(SkuSetImg);
                    sControl2.CmbUnitSelectedIndexChanged += new ItemControl.SpecControl.CmbUnitSelectedIndexChangedHandle(SpecCmbUnit_SelectedIndexChanged);
                    sControl2.Name = "规格二";

                    TJGBM9JaWHR.Controls.Add(sControl2);
                    XNgBMiNIq6r["规格二"] = sControl2;

                    // The order of specList sets the order of the hidden spec columns in the grid.
                    specList.Add("规格一");
                    specList.Add("规格二");
                }
            }
            else if (properties.Count == 1 && catRule != null && catRule.Response != null && catRule.Response.GoodsPropertiesRule != null && catRule.Response.GoodsPropertiesRule.input_max_spec_num >= 1)

            {
                // Layout 2 applies when there is exactly one sale property and the rule allows at
                // least one input spec. It creates a property-backed control named by its alias
                // plus a generic "规格二", and neither control can add pictures. When the rule is
                // missing or input_max_spec_num is below 1, a single property falls through to
                // layout 3 instead.
                specHidden = true;
                specOnly = true;
                PDDProperty p = properties[0];
                ItemControl.SpecControl tControl = new ItemControl.SpecControl(CommonUtil.DataConvert.ToInt(sd0BMJUwM1N.SelectedValue));
                tControl.Property = p;
                tControl.Name = p.name_alias;
                tControl.InitControl("");
                tControl.CkbCheckedChange += new ItemControl.SpecControl.CkbCheckedChangeHandle(SpecCkb_CheckedChange);
                // SizeCheckedChange is wired only for property-backed controls, never for the
                // generic spec-list ones.
                tControl.SizeCheckedChange += new ItemControl.SpecControl.SizeChangeHandle(Detail_SizeCheckedChange);
                tControl.LinkOkClick += new ItemControl.SpecControl.LinkOkClickHandle(SpecLinkOk_Click);
                tControl.SetPicClick += new ItemControl.SpecControl.BtnSetPicClickHandle(SkuSetImg);
                tControl.CmbUnitSelectedIndexChanged += new ItemControl.SpecControl.CmbUnitSelectedIndexChangedHandle(SpecCmbUnit_SelectedIndexChanged);
                tControl.CanAddPic(false);
                TJGBM9JaWHR.Controls.Add(tControl);
                XNgBMiNIq6r[p.name_alias] = tControl;
                specList.Add(p.name_alias);

                // If this second request fails, only the property-backed control and its column
                // exist.
                PDDSDK.Response.pddGoodsSpecGetResponse specRes = APIUtil.pddGoodsSpecGet(new PDDSDK.Request.pddGoodsSpecGetRequest() { cat_id = catId }, mallId);

                if (specRes != null && specRes.goods_spec_get_response != null)
                {
                    ItemControl.SpecControl sControl = new ItemControl.SpecControl(CommonUtil.DataConvert.ToInt(sd0BMJUwM1N.SelectedValue));
                    sControl.SpecList = specRes.goods_spec_get_response.SpecList;
                    sControl.InitControl("");
                    sControl.CanAddPic(false);
                    sControl.CkbCheckedChange += new ItemControl.SpecControl.CkbCheckedChangeHandle(SpecCkb_CheckedChange);
                    sControl.LinkOkClick += new ItemControl.SpecControl.LinkOkClickHandle(SpecLinkOk_Click);
                    sControl.SetPicClick += new ItemControl.SpecControl.BtnSetPicClickHandle(SkuSetImg);
                    sControl.CmbUnitSelectedIndexChanged += new ItemControl.SpecControl.CmbUnitSelectedIndexChangedHandle(SpecCmbUnit_SelectedIndexChanged);
                    sControl.Name = "规格二";

                    TJGBM9JaWHR.Controls.Add(sControl);
                    XNgBMiNIq6r["规格二"] = sControl;

                    specList.Add("规格二");
                }
            }
            else
            {
                // Layout 3 creates one control per sale property, named and keyed by name_alias.
                // Only the first control, which is the feature "1" property when one exists, can
                // add pictures.
                specHidden = true;
                bool isFirst = true;
                foreach (PDDProperty p in properties)
                {
                    ItemControl.SpecControl tControl = new ItemControl.SpecControl(CommonUtil.DataConvert.ToInt(sd0BMJUwM1N.SelectedValue));
                    tControl.Property = p;
                    tControl.Name = p.name_alias;
                    // This is the only place InitControl receives the category id; the other
                    // branches pass an empty string.
                    tControl.InitControl(catId);
                    tControl.CkbCheckedChange += new ItemControl.SpecControl.CkbCheckedChangeHandle(SpecCkb_CheckedChange);
                    tControl.SizeCheckedChange += new ItemControl.SpecControl.SizeChangeHandle(Detail_SizeCheckedChange);
                    tControl.LinkOkClick += new ItemControl.SpecControl.LinkOkClickHandle(SpecLinkOk_Click);
                    tControl.SetPicClick += new ItemControl.SpecControl.BtnSetPicClickHandle(SkuSetImg);
                    tControl.CmbUnitSelectedIndexChanged += new ItemControl.SpecControl.CmbUnitSelectedIndexChangedHandle(SpecCmbUnit_SelectedIndexChanged);
                    if (isFirst)
                    {
                        tControl.CanAddPic(true);
                        isFirst = false;
                    }
                    else
                    {
                        tControl.CanAddPic(false);
                    }
                    TJGBM9JaWHR.Controls.Add(tControl);
                    // If two properties share a name_alias, the dictionary keeps the later control
                    // while both remain in the panel.
                    XNgBMiNIq6r[p.name_alias] = tControl;
                    specList.Add(p.name_alias);

                }
            }

            // InitGrid must run before InitCkbVisibled, because loading stored SKUs writes into
            // the row that InitGrid creates.
            xJrBMoFl9Zj.SuspendLayout();
            InitGrid(specList);
            InitCkbVisibled(specHidden, specOnly);
            xJrBMoFl9Zj.ResumeLayout();
        }

        /// <summary>
        /// 单位改变时修改sku值
        /// </summary>
        private void SpecCmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is expected to be a ComboBox whose Parent is either a SpecDetailControl
            // or a SpecDetailWithUnitControl; the first type is tried before the second.
            ComboBox cmb = sender as ComboBox;
            ItemControl.SpecDetailControl control = cmb.Parent as ItemControl.SpecDetailControl;
            ItemControl.SpecDetailWithUnitControl controlWithUnit = null;
            if (control == null)
            {
                controlWithUnit = cmb.Parent as ItemControl.SpecDetailWithUnitControl;
            }
            string name = "";
            if (control != null)
            {
                name = control.Name;
            }
            else
            {
                name = controlWithUnit.Name;
            }

            // The control name must have exactly one underscore; its prefix names the grid column,
            // and every row whose cell Tag equals the full name is updated. For example, "Color_3"
            // updates cells in column "Color" tagged "Color_3". Names without exactly one
            // underscore update nothing, and LoadCompareValue still runs.
            if (name.Contains("_") && name.Split('_').Length == 2)
            {
                string controlName = name.Split('_')[0];
                if (xJrBMoFl9Zj.Columns.Contains(controlName))
                {
                    for (int rowIndex = 0; rowIndex < xJrBMoFl9Zj.Rows.Count; rowIndex++)
                    {
                        DataGridViewCell cell = xJrBMoFl9Zj.Rows[rowIndex].Cells[controlName];
                        if (CommonUtil.DataConvert.ToString(cell.Tag) == name)
                        {
                            if (control != null)
                            {
                                // A plain control writes only its value. A unit control writes the
                                // value followed by the unit, for example "500" and "g" give
                                // "500g", which matches the value-plus-unit strings the SKU loader
                                // in InitCkbVisibled builds.
                                cell.Value = control.GetValue();
                            }
                            else
                            {
                                cell.Value = controlWithUnit.GetValue() + controlWithUnit.GetUnit();
                            }

                        }
                    }
                }
            }
            // Runs after any cell updates, including when no cell matched.
            LoadCompareValue();
        }

        /// <summary>
        /// paramDic maps a property key to a local path or URL. For each row, every key present in
        /// the row's Tag list with a non-empty value loads an image, so a later matching key
        /// overwrites an earlier one in that row.
        /// </summary>
        private void SkuSetImg(Dictionary<string, string> paramDic)
        {
            foreach (DataGridViewRow row in xJrBMoFl9Zj.Rows)
            {

                List<string> propertyList = row.Tag as List<string>;
                foreach (string key in paramDic.Keys)
                {
                    if (propertyList.Contains(key) && !string.IsNullOrEmpty(paramDic[key]))
                    {
                        // Values that are neither an existing file nor a string starting with
                        // "http" are ignored.
                        if (File.Exists(paramDic[key]))
                        {
                            // Image.FromFile keeps the file open until disposed. Making a scaled
                            // copy and then disposing the original releases the file while the
                            // cell keeps the copy.
                            Image img = Image.FromFile(paramDic[key]);
                            row.Cells["sku图"].Tag = paramDic[key];
                            // new Bitmap(img, size) produces an independent 40x40 copy, so
                            // disposing img afterwards leaves the cell image valid.
                            row.Cells["sku图"].Value = new Bitmap(img, new Size(40, 40));
                            img.Dispose();
                        }
                        else if (paramDic[key].IndexOf("http") == 0)
                        {
                            // The download is synchronous on the calling thread, and an exception
                            // from GetResponse or from decoding the image propagates out of this
                            // handler.
                            WebRequest httpRequest = WebRequest.Create(paramDic[key]);
                            WebResponse httpResponse = httpRequest.GetResponse();
                            using (Stream stream = httpResponse.GetResponseStream())
                            {
                                Image img = Image.FromStream(stream);
                                row.Cells["sku图"].Tag = paramDic[key];
                                row.Cells["sku图"].Value = new Bitmap(img, new Size(40, 40));
                                img.Dispose();

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 改变chebox状态
        /// </summary>
        private void InitCkbVisibled(bool specHidden, bool specOnly)
        {
            // Groups the entries of DTGBMBBgOFy that have Issellprop equal to 1 by Property_id.
            // hasImgkey ends up as the Property_id of the last such entry with a non-empty Imgurl.
            Dictionary<string, IList<ItemPropertyInfo>> propertyDic = new Dictionary<string, IList<ItemPropertyInfo>>();
            string hasImgkey = "";
            foreach (ItemPropertyInfo info in DTGBMBBgOFy)
            {
                if (info.Issellprop == 1)
                {
                    if (!string.IsNullOrEmpty(info.Imgurl))
                    {
                        hasImgkey = info.Property_id;
                    }
                    if (!propertyDic.ContainsKey(info.Property_id))
                    {
                        propertyDic[info.Property_id] = new List<ItemPropertyInfo>();
                    }
                    propertyDic[info.Property_id].Add(info);
                }
            }


            // In the generic layout, a property group with an image goes to "规格一" and the first
            // other group goes to "规格二". This relies on InitControl having created controls with
            // those names.
            if (!specHidden)
            {
                if (!string.IsNullOrEmpty(hasImgkey))
                {
                    ItemControl.SpecControl specControl = TJGBM9JaWHR.Controls.Find("规格一", true)[0] as ItemControl.SpecControl;
                    if (specControl != null)
                    {
                        specControl.LoadProperty(propertyDic[hasImgkey]);
                    }

                    foreach (string key in propertyDic.Keys)
                    {
                        if (key != hasImgkey)
                        {
                            specControl = TJGBM9JaWHR.Controls.Find("规格二", true)[0] as ItemControl.SpecControl;
                            if (specControl != null)
                            {
                                specControl.LoadProperty(propertyDic[key]);

                                break;
                            }
                        }
                    }
                }
                else if (propertyDic.Count == 1)
                {
                    // With exactly one group and no image, that group goes to "规格一" and "规格二"
                    // stays empty.
                    foreach (string key in propertyDic.Keys)
                    {
                        ItemControl.SpecControl specControl = TJGBM9JaWHR.Controls.Find("规格一", true)[0] as ItemControl.SpecControl;
                        if (specControl != null)
                        {
                            specControl.LoadProperty(propertyDic[key]);
                            break;
                        }
                    }
                }
                else if (propertyDic.Count >= 2)
                {
                    // The first two keys in the dictionary's enumeration order are picked; any
                    // third or later group is not loaded.
                    string key1 = "";
                    string key2 = "";
                    foreach (string key in propertyDic.Keys)
                    {
                        if (string.IsNullOrEmpty(key1))
                        {
                            key1 = key;
                        }
                        else if (string.IsNullOrEmpty(key2))
                        {
                            key2 = key;
                        }
                        else if (!string.IsNullOrEmpty(key1) && !string.IsNullOrEmpty(key2))
                        {
                            break;
                        }
                    }
                    ItemControl.SpecControl specControl = TJGBM9JaWHR.Controls.Find("规格一", true)[0] as ItemControl.SpecControl;
                    if (specControl != null)
                    {
                        specControl.LoadProperty(propertyDic[key1]);
                    }
                    specControl = TJGBM9JaWHR.Controls.Find("规格二", true)[0] as ItemControl.SpecControl;
                    if (specControl != null)
                    {
                        specControl.LoadProperty(propertyDic[key2]);
                    }
                }
            }
            else
            {
                // In the single-property layout, the property control is named by name_alias but
                // looked up here by Property_name, so a group reaches it only when those strings
                // are equal. Any unmatched group goes to "规格二" if that control exists.
                if (specOnly)
                {

                    foreach (string key in propertyDic.Keys)
                    {
                        string name = propertyDic[key].Count > 0 ? propertyDic[key][0].Property_name : "";
                        if (TJGBM9JaWHR.Controls.Find(name, true) != null && TJGBM9JaWHR.Controls.Find(name, true).Count() > 0)
                        {
                            ItemControl.SpecControl specControl = TJGBM9JaWHR.Controls.Find(name, true)[0] as ItemControl.SpecControl;
                            if (specControl != null)
                            {
                                specControl.LoadProperty(propertyDic[key]);
                            }
                        }
                        else
                        {
                            ItemControl.SpecControl specControl = TJGBM9JaWHR.Controls.Find("规格二", true).FirstOrDefault() as ItemControl.SpecControl;
                            if (specControl != null)
                            {
                                specControl.LoadProperty(propertyDic[key]);
                            }
                        }
                    }


                }
                else
                {
                    // In the per-property layout, each group goes to the control whose Name equals
                    // its Property_name; groups with no such control are skipped.
                    foreach (string key in propertyDic.Keys)
                    {
                        string name = propertyDic[key].Count > 0 ? propertyDic[key][0].Property_name : "";
                        ItemControl.SpecControl specControl = TJGBM9JaWHR.Controls.Find(name, true).FirstOrDefault() as ItemControl.SpecControl;
                        if (specControl != null)
                        {
                            specControl.LoadProperty(propertyDic[key]);
                        }
                    }
                }
            }


            List<ItemPropertyInfo> copyitemPropertyInfoList = new List<ItemPropertyInfo>();
            foreach (ItemPropertyInfo a in DTGBMBBgOFy)
            {
                copyitemPropertyInfoList.Add(a);
            }

            // The loader fills each grid row from the first SKU in GGUBMWs8dQS whose properties
            // cover all of the row's spec values.
            Action<List<ItemPropertyInfo>> action = new Action<List<ItemPropertyInfo>>((p) =>
            {
                // With no stored properties, row 0 is loaded from the first SKU, so at least one
                // row and one SKU must exist. The loop below still runs afterwards.
                if (p.Count == 0)
                {
                    DataGridViewRow row = xJrBMoFl9Zj.Rows[0];
                    ItemSkuInfo info = GGUBMWs8dQS[0];
                    LoadRow(row, info);
                }
                foreach (DataGridViewRow row in xJrBMoFl9Zj.Rows)
                {

                    List<string> propertyList = row.Tag as List<string>;
                    if (propertyList != null && propertyList.Count > 0)
                    {
                        IList<string> valueAliasList = new List<string>();
                        foreach (string str in propertyList)
                        {
                            // Each Tag entry has the form "<column>_<suffix>", and its prefix
                            // names the spec column whose cell value is collected.
                            valueAliasList.Add(CommonUtil.DataConvert.ToString(row.Cells[str.Split('_')[0]].Value));
                        }

                        foreach (ItemSkuInfo info in GGUBMWs8dQS)
                        {
                            if (!string.IsNullOrEmpty(info.Propertyids))
                            {
                                // Propertyids is colon-separated, and each id is looked up in the
                                // snapshot, using only the first entry with that id. For example,
                                // "11:12" could give ["Red","500g"]; a row whose values are
                                // ["Red","500g"] matches, and extra SKU values do not block a
                                // match.
                                string[] props = info.Propertyids.Split(':');
                                IList<string> aliasList = new List<string>();
                                foreach (string prop in props)
                                {
                                    ItemPropertyInfo pinfo = p.Find(r => r.Property_id == prop);
                                    if (pinfo != null)
                                    {
                                        aliasList.Add(pinfo.Property_value + pinfo.Property_value_Unit);

                                    }
                                }

                                // The list of row values is never empty here, because this branch
                                // requires a non-empty Tag list.
                                bool compSucceed = true;
                                foreach (string alias in valueAliasList)
                                {
                                    if (!aliasList.Contains(alias))
                                    {
                                        compSucceed = false;
                                        break;
                                    }
                                }
                                if (compSucceed)
                                {
                                    LoadRow(row, info);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A row without spec values is loaded only when there is exactly one SKU;
                        // otherwise it is left as is.
                        if (GGUBMWs8dQS.Count == 1)
                        {
                            ItemSkuInfo info = GGUBMWs8dQS[0];
                            LoadRow(row, info);
                        }
                    }

                }
            });
            // The delegate is queued on the UI thread via BeginInvoke and receives the snapshot
            // list, so it does not iterate DTGBMBBgOFy itself.
            if (this.IsHandleCreated)
            {
                // With a handle, BeginInvoke queues the loader to run after the current message
                // finishes, so it runs after InitControl has returned and called ResumeLayout.
                this.BeginInvoke(action, copyitemPropertyInfoList);
            }
            else
            {
                // Without a handle, the loader runs synchronously before this method returns.
                action(copyitemPropertyInfoList);
            }
        }
    }
}
