/*
 * Builds the category-dependent parts of a goods-editing form: the service checkboxes, the
 * shipment options, the spec controls in flpSpec and the SKU grid dgvSku. Rules, templates and
 * specs are fetched through APIUtil for the category id, passing the value selected in cmbShop as
 * the type. LoadSpecControls picks one of three spec layouts and records every control it creates
 * in SpecDict. It then calls InitSkuGridColumns and LoadItemSpecProperties, and the latter queues
 * FillSkuRows to copy the item's SKU data into the grid rows. Grid rows keep a List<string> of
 * detail-control names in Tag, and property cells keep a detail-control name in Tag; the unit and
 * picture handlers use these to find the rows they update.
 */
namespace garnoro.view
{
    using CCWin;
    using CommonControl;
    using CommonUtil;
    using garnoro.entity;
    using garnoro.view.ItemControl;
    using PDDSDK.Response;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class ItemViewNew : Skin_Mac
    {
        /// <summary>
        /// Rebuilds flPanelServer from the category rule for catId. Each service rule field works
        /// the same way: 0 adds no checkbox, 2 adds a disabled box forced to checked, and any other
        /// non-zero value adds an editable box preset from the matching field of Item. Afterwards
        /// the two-piece discount label is filled in from the same response. This method only ever
        /// sets the shipment radio buttons' Enabled to true, so an option enabled by an earlier
        /// call stays enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadGoodsServiceRules(string catId)
        {
            // Clearing first means that calling the method again replaces the checkboxes instead
            // of adding a second set.
            this.flPanelServer.Controls.Clear();
            // DataConvert.ToInt turns the selected shop value into the type argument that every
            // APIUtil call in this file receives.
            int type = DataConvert.ToInt(this.cmbShop.SelectedValue);
            PDDSDK.Response.GetGoodsCatRuleResponse ruleResponse = garnoro.service.APIUtil.GetGoodsCatRule(new PDDSDK.Request.GetGoodsCatRuleRequest { cat_id = catId }, type);
            // The rule map is keyed by the integer value selected in cmbGoodsType. When that key is
            // absent, no service checkboxes are built and no shipment option is enabled here.
            if ((((ruleResponse != null) && (ruleResponse.Response != null)) && ((ruleResponse.Response.GoodsServiceRule != null) && (ruleResponse.Response.GoodsServiceRule.GoodsServiceRuleMap != null))) && ruleResponse.Response.GoodsServiceRule.GoodsServiceRuleMap.ContainsKey(DataConvert.ToInt(this.cmbGoodsType.SelectedValue)))
            {
                // The key is looked up again rather than stored, so it must still equal the key
                // that ContainsKey just tested.
                PDDSDK.Response.GoodsServiceRuleValue serviceRule = ruleResponse.Response.GoodsServiceRule.GoodsServiceRuleMap[DataConvert.ToInt(this.cmbGoodsType.SelectedValue)];
                if (serviceRule != null)
                {
                    // A rule of 0 means no checkbox at all, so the item's saved flag for that
                    // service is never shown or changed here.
                    if (serviceRule.BadClaimRule != 0)
                    {
                        CheckBox badClaimCkb = new CheckBox
                        {
                            Name = "badClaimCkb",
                            Text = "坏果包赔"
                        };
                        // A forced rule of 2 overrides Item.BadFruitClaim. The box shows checked
                        // whatever the item holds, and the user cannot clear it.
                        if (serviceRule.BadClaimRule == 2)
                        {
                            badClaimCkb.Enabled = false;
                            badClaimCkb.Checked = true;
                        }
                        else
                        {
                            badClaimCkb.Checked = DataConvert.ToBoolean(this.Item.BadFruitClaim);
                        }
                        this.flPanelServer.Controls.Add(badClaimCkb);
                    }
                    // This box is a plain flag with no 0/2 levels. It always starts unchecked and
                    // editable, and no Item field is read for it.
                    if (serviceRule.CanSelectDeliveryType)
                    {
                        CheckBox deliveryTypeCkb = new CheckBox
                        {
                            Name = "canSelectDeliveryTypeCkb",
                            Text = "需物流发货"
                        };
                        this.flPanelServer.Controls.Add(deliveryTypeCkb);
                    }
                    if (serviceRule.FoltRule != 0)
                    {
                        CheckBox foltRuleCkb = new CheckBox
                        {
                            Name = "foltRuleCkb",
                            Text = "假一罚十"
                        };
                        if (serviceRule.FoltRule == 2)
                        {
                            foltRuleCkb.Enabled = false;
                            foltRuleCkb.Checked = true;
                        }
                        else
                        {
                            foltRuleCkb.Checked = DataConvert.ToBoolean(this.Item.IsFolt);
                        }
                        this.flPanelServer.Controls.Add(foltRuleCkb);
                    }
                    if (serviceRule.QuanGuoLianBaoRule != 0)
                    {
                        CheckBox quanGuoLianBaoCkb = new CheckBox
                        {
                            Name = "quanGuoLianBaoRuleCkb",
                            Text = "全国联保"
                        };
                        if (serviceRule.QuanGuoLianBaoRule == 2)
                        {
                            quanGuoLianBaoCkb.Enabled = false;
                            quanGuoLianBaoCkb.Checked = true;
                        }
                        else
                        {
                            quanGuoLianBaoCkb.Checked = DataConvert.ToBoolean(this.Item.QuanGuoLianBao);
                        }
                        this.flPanelServer.Controls.Add(quanGuoLianBaoCkb);
                    }
                    if (serviceRule.RefundableRule != 0)
                    {
                        CheckBox refundableCkb = new CheckBox
                        {
                            Name = "refundableRuleCkb",
                            Text = "7天无理由退换"
                        };
                        if (serviceRule.RefundableRule == 2)
                        {
                            refundableCkb.Enabled = false;
                            refundableCkb.Checked = true;
                        }
                        else
                        {
                            refundableCkb.Checked = DataConvert.ToBoolean(this.Item.IsRefundable);
                        }
                        this.flPanelServer.Controls.Add(refundableCkb);
                    }
                    if (serviceRule.ZhiHuanBuXiuRule != 0)
                    {
                        CheckBox zhiHuanBuXiuCkb = new CheckBox
                        {
                            Name = "zhiHuanBuXiuRuleCkb",
                            Text = "只换不修"
                        };
                        if (serviceRule.ZhiHuanBuXiuRule == 2)
                        {
                            zhiHuanBuXiuCkb.Enabled = false;
                            zhiHuanBuXiuCkb.Checked = true;
                        }
                        else
                        {
                            zhiHuanBuXiuCkb.Checked = DataConvert.ToBoolean(this.Item.ZhiHuanBuXiu);
                        }
                        this.flPanelServer.Controls.Add(zhiHuanBuXiuCkb);
                    }
                    // Unlike the other rules, a value of 2 is not treated as forced here. Any
                    // non-zero value gives an editable box preset from Item.PrivacyDelivery.
                    if (serviceRule.PrivacyDeliveryRule != 0)
                    {
                        CheckBox privacyDeliveryCkb = new CheckBox
                        {
                            Name = "privacyDeliveryRuleCkb",
                            Text = "私密发货",
                            Checked = DataConvert.ToBoolean(this.Item.PrivacyDelivery)
                        };
                        this.flPanelServer.Controls.Add(privacyDeliveryCkb);
                    }
                    if (serviceRule.ShipmentLimitSecondList != null)
                    {
                        // Only three durations enable anything. Other values in the list are
                        // ignored, and so is a list that is null or empty.
                        foreach (int limitSeconds in serviceRule.ShipmentLimitSecondList)
                        {
                            // 0x15180 is 86400 seconds (24 hours), 0x2a300 is 172800 (48 hours)
                            // and 0x93a80 is 604800 (7 days), which match rdb24H, rdb48H and
                            // rdb7Day.
                            if (limitSeconds == 0x15180)
                            {
                                this.rdb24H.Enabled = true;
                            }
                            else if (limitSeconds == 0x2a300)
                            {
                                this.rdb48H.Enabled = true;
                            }
                            else if (limitSeconds == 0x93a80)
                            {
                                this.rdb7Day.Enabled = true;
                            }
                        }
                    }
                }
            }
            // This block runs even when the goods-type key was missing from the rule map, because
            // it depends only on the response itself.
            if ((ruleResponse != null) && (ruleResponse.Response != null))
            {
                if (ruleResponse.Response.TwoPiecesDiscountRule != null)
                {
                    // The label is reset and then built up in pieces. For example, with the
                    // must-flag set, min 50 and max 90, it reads "必填,折扣百分比，范围50~90,0表示无折扣". If
                    // TwoPiecesDiscountRule is null, the label keeps whatever text it had before.
                    this.lblTwoPiece.Text = "";
                    if (DataConvert.ToBoolean(ruleResponse.Response.TwoPiecesDiscountRule.if_must_two_pieces_discount))
                    {
                        this.lblTwoPiece.Text = this.lblTwoPiece.Text + "必填,";
                    }
                    Label label = this.lblTwoPiece;
                    label.Text = label.Text + "折扣百分比，范围" + ruleResponse.Response.TwoPiecesDiscountRule.min_two_pieces_discount + "~" + ruleResponse.Response.TwoPiecesDiscountRule.max_two_pieces_discount;
                    this.lblTwoPiece.Text = this.lblTwoPiece.Text + ",0表示无折扣";
                }
            }
        }

        /// <summary>
        /// Lays out dgvSku with one hidden, read-only text column per spec-control name, then the
        /// fixed editable columns for stock, prices and merchant code, an image column, an on-shelf
        /// checkbox column and a grey, read-only original-price column. The hidden columns exist so
        /// that cells can hold each row's spec values under the spec-control names, which
        /// FillSkuRows and the unit handler read. The method ends with one blank row whose Tag is
        /// an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitSkuGridColumns(IList<string> propertyNames)
        {
            this.dgvSku.Columns.Clear();
            int width = 80;
            if (propertyNames.Count > 0)
            {
                // Integer division spreads 400 pixels over the spec columns, so three names give
                // 133 each. With no names the width stays 80 and the loop below adds nothing.
                width = 400 / propertyNames.Count<string>();
            }
            foreach (string propertyName in propertyNames)
            {
                this.dgvSku.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = propertyName,
                    HeaderText = propertyName,
                    Width = width,
                    Visible = false,
                    ReadOnly = true,
                    AutoSizeMode = DataGridViewAutoSizeColumnMode.None
                });
            }
            // The fixed columns are named by their header text. Other code finds cells by these
            // names, for example "sku图" in SpecControl_SetPicClick.
            this.dgvSku.Columns.Add(new DataGridViewTextBoxColumn { Name = "库存", HeaderText = "库存", Width = 80, Visible = true, ReadOnly = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
            this.dgvSku.Columns.Add(new DataGridViewTextBoxColumn { Name = "团购价", HeaderText = "团购价", Width = 80, Visible = true, ReadOnly = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
            this.dgvSku.Columns.Add(new DataGridViewTextBoxColumn { Name = "单买价", HeaderText = "单买价", Width = 80, Visible = true, ReadOnly = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
            this.dgvSku.Columns.Add(new DataGridViewTextBoxColumn { Name = "商家编码", HeaderText = "商家编码", Width = 80, Visible = true, ReadOnly = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
            this.dgvSku.Columns.Add(new DataGridViewImageColumn { Name = "sku图", HeaderText = "sku图", Width = 80, Visible = true, ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
            this.dgvSku.Columns.Add(new DataGridViewCheckBoxColumn { Name = "是否上架", HeaderText = "是否上架", Width = 80, Visible = true, ReadOnly = false, AutoSizeMode = DataGridViewAutoSizeColumnMode.None });
            this.dgvSku.Columns.Add(new DataGridViewTextBoxColumn { 
                Name = "sku原价", 
                HeaderText = "sku原价", 
                Width = 80, 
                DefaultCellStyle = new DataGridViewCellStyle { 
                    ForeColor = Color.Gray
                }, 
                Visible = true, 
                ReadOnly = true, 
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            });
            // This starting row has no spec values in its Tag. FillSkuRows fills such a row only
            // when the item has exactly one SKU.
            int index = this.dgvSku.Rows.Add();
            this.dgvSku.Rows[index].Tag = new List<string>();
        }

        /// <summary>
        /// Builds the spec controls for catId and records each one in SpecDict and in
        /// propertyIdNameOrder, which later sets the order of the grid's hidden columns. Sale
        /// properties come from the category template. If there are none, or one of them carries a
        /// special name, two generic controls "规格一" and "规格二" are built from pddGoodsSpecGet. One
        /// sale property plus a spec limit of at least 1 gives a property control followed by a
        /// generic "规格二". Any other case gives one control per sale property. The flags passed on
        /// tell LoadItemSpecProperties which layout was built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSpecControls(string catId)
        {
            bool hasSaleProperties = false;
            bool singleSaleProperty = false;
            // SpecDict is replaced rather than cleared. Any code that keeps the old dictionary
            // still sees the old controls.
            this.SpecDict = new Dictionary<string, ItemControl.SpecControl>();
            IList<string> propertyIdNameOrder = new List<string>();
            this.flpSpec.Controls.Clear();
            int type = DataConvert.ToInt(this.cmbShop.SelectedValue);
            PDDSDK.Response.pddGoodsCatTemplateGetResponse templateResponse = garnoro.service.APIUtil.pddGoodsCatTemplateGet(new PDDSDK.Request.pddGoodsCatTemplateGetRequest { cat_id = catId }, type);
            // The rule response is used both for the tip text and for the single-property branch
            // below.
            PDDSDK.Response.GetGoodsCatRuleResponse ruleResponse = garnoro.service.APIUtil.GetGoodsCatRule(new PDDSDK.Request.GetGoodsCatRuleRequest { cat_id = catId }, type);
            if ((ruleResponse != null) && (ruleResponse.Response != null) && (ruleResponse.Response.GoodsSkuRule != null))
            {
                this.labelTip.Text = "提示：当前类目商品规格最大总数量为：" + ruleResponse.Response.GoodsSkuRule.SpecNumLimit + "。最高团购价不得超过最低团购价的" + ruleResponse.Response.GoodsSkuRule.PriceRangeRatio + "倍";
            }
            IList<PDDSDK.Response.PDDProperty> propertys = new List<PDDSDK.Response.PDDProperty>();
            // Only properties with is_sale set become spec controls. A missing template leaves the
            // list empty, which leads to the generic layout.
            if ((templateResponse != null) && (templateResponse.open_api_response != null) && (templateResponse.open_api_response.properties != null))
            {
                foreach (PDDSDK.Response.PDDProperty property in templateResponse.open_api_response.properties)
                {
                    if (DataConvert.ToBoolean(property.is_sale))
                    {
                        propertys.Add(property);
                    }
                }
            }
            // Swaps the first property whose feature is "1" into index 0. For example, [A, B, C]
            // with C marked becomes [C, B, A]. Position 0 matters because in the per-property
            // layout only the first control is allowed to add pictures.
            for (int i = 0; i < propertys.Count; i++)
            {
                if (propertys[i].feature == "1")
                {
                    PDDSDK.Response.PDDProperty firstProperty = propertys[0];
                    PDDSDK.Response.PDDProperty featuredProperty = propertys[i];
                    propertys[i] = firstProperty;
                    propertys[0] = featuredProperty;
                    break;
                }
            }
            // If any sale property's name or alias equals one of these strings, the template
            // properties are set aside and the generic two-control layout is used instead.
            string[] specialNames = new string[] { "净含量", "只数", "假发重量" };
            bool hasSpecialProperty = false;
            if ((propertys != null) && (propertys.Count > 0))
            {
                foreach (string specialName in specialNames)
                {
                    foreach (PDDSDK.Response.PDDProperty candidate in propertys)
                    {
                        if ((candidate.name == specialName) || (candidate.name_alias == specialName))
                        {
                            hasSpecialProperty = true;
                        }
                    }
                }
            }
            // The generic layout reports hasSaleProperties as false, so LoadItemSpecProperties
            // will look the controls up by the fixed names "规格一" and "规格二". If the spec response
            // is null, no control is created and the grid gets only the fixed columns.
            if ((propertys.Count == 0) | hasSpecialProperty)
            {
                hasSaleProperties = false;
                PDDSDK.Response.pddGoodsSpecGetResponse specResponse = garnoro.service.APIUtil.pddGoodsSpecGet(new PDDSDK.Request.pddGoodsSpecGetRequest
                {
                    cat_id = catId
                }, type);
                if ((specResponse != null) && (specResponse.goods_spec_get_response != null))
                {
                    ItemControl.SpecControl firstControl = new ItemControl.SpecControl(DataConvert.ToInt(this.cmbShop.SelectedValue))
                    {
                        SpecList = specResponse.goods_spec_get_response.SpecList
                    };
                    // The generic controls are initialised with an empty category id, while
                    // per-property controls further down receive catId.
                    firstControl.InitControl("");
                    firstControl.CkbCheckedChange += new ItemControl.SpecControl.CkbCheckedChangeHandle(this.ckb_CheckedChanged);
                    firstControl.LinkOkClick += new ItemControl.SpecControl.LinkOkClickHandle(this.txt_SK_CheckedChanged);
                    firstControl.CmbUnitSelectedIndexChanged += new ItemControl.SpecControl.CmbUnitSelectedIndexChangedHandle(this.SpecControl_CmbUnitSelectedIndexChanged);
                    firstControl.SetPicClick += new ItemControl.SpecControl.BtnSetPicClickHandle(this.SpecControl_SetPicClick);
                    firstControl.Name = "规格一";
                    this.flpSpec.Controls.Add(firstControl);
                    this.SpecDict["规格一"] = firstControl;
                    ItemControl.SpecControl secondControl = new ItemControl.SpecControl(DataConvert.ToInt(this.cmbShop.SelectedValue))
                    {
                        SpecList = specResponse.goods_spec_get_response.SpecList
                    };
                    // The second generic control cannot add pictures. CanAddPic is not called on
                    // the first one, so it keeps the control's own default.
                    secondControl.InitControl("");
                    secondControl.CanAddPic(false);
                    secondControl.CkbCheckedChange += new ItemControl.SpecControl.CkbCheckedChangeHandle(this.ckb_CheckedChanged);
                    secondControl.LinkOkClick += new ItemControl.SpecControl.LinkOkClickHandle(this.txt_SK_CheckedChanged);
                    secondControl.SetPicClick += new ItemControl.SpecControl.BtnSetPicClickHandle(this.SpecControl_SetPicClick);
                    secondControl.CmbUnitSelectedIndexChanged += new ItemControl.SpecControl.CmbUnitSelectedIndexChangedHandle(this.SpecControl_CmbUnitSelectedIndexChanged);
                    secondControl.Name = "规格二";
                    this.flpSpec.Controls.Add(secondControl);
                    this.SpecDict["规格二"] = secondControl;
                    propertyIdNameOrder.Add("规格一");
                    propertyIdNameOrder.Add("规格二");
                }
            }
            else if ((propertys.Count == 1) && (ruleResponse != null) && (ruleResponse.Response != null) && (ruleResponse.Response.GoodsPropertiesRule != null) && (ruleResponse.Response.GoodsPropertiesRule.input_max_spec_num >= 1))
            {
                hasSaleProperties = true;
                singleSaleProperty = true;
                // The control and its SpecDict key use name_alias. LoadItemSpecProperties later
                // matches stored properties by Property_name against this control name.
                PDDSDK.Response.PDDProperty saleProperty = propertys[0];
                ItemControl.SpecControl propertyControl = new ItemControl.SpecControl(DataConvert.ToInt(this.cmbShop.SelectedValue))
                {
                    Property = saleProperty,
                    Name = saleProperty.name_alias
                };
                propertyControl.InitControl("");
                propertyControl.CkbCheckedChange += new ItemControl.SpecControl.CkbCheckedChangeHandle(this.ckb_CheckedChanged);
                propertyControl.SizeCheckedChange += new ItemControl.SpecControl.SizeChangeHandle(this.ckbAll_CheckedChanged);
                propertyControl.LinkOkClick += new ItemControl.SpecControl.LinkOkClickHandle(this.txt_SK_CheckedChanged);
                propertyControl.SetPicClick += new ItemControl.SpecControl.BtnSetPicClickHandle(this.SpecControl_SetPicClick);
                propertyControl.CmbUnitSelectedIndexChanged += new ItemControl.SpecControl.CmbUnitSelectedIndexChangedHandle(this.SpecControl_CmbUnitSelectedIndexChanged);
                // In this layout no control calls CanAddPic(true): the property control is set to
                // false here and the generic second control below is set to false as well.
                propertyControl.CanAddPic(false);
                this.flpSpec.Controls.Add(propertyControl);
                this.SpecDict[saleProperty.name_alias] = propertyControl;
                propertyIdNameOrder.Add(saleProperty.name_alias);
                PDDSDK.Response.pddGoodsSpecGetResponse specResponse = garnoro.service.APIUtil.pddGoodsSpecGet(new PDDSDK.Request.pddGoodsSpecGetRequest
                {
                    cat_id = catId
                }, type);
                if ((specResponse != null) && (specResponse.goods_spec_get_response != null))
                {
                    ItemControl.SpecControl secondControl = new ItemControl.SpecControl(DataConvert.ToInt(this.cmbShop.SelectedValue))
                    {
                        SpecList = specResponse.goods_spec_get_response.SpecList
                    };
                    secondControl.InitControl("");
                    secondControl.CanAddPic(false);
                    secondControl.CkbCheckedChange += new ItemControl.SpecControl.CkbCheckedChangeHandle(this.ckb_CheckedChanged);
                    secondControl.LinkOkClick += new ItemControl.SpecControl.LinkOkClickHandle(this.txt_SK_CheckedChanged);
                    secondControl.SetPicClick += new ItemControl.SpecControl.BtnSetPicClickHandle(this.SpecControl_SetPicClick);
                    secondControl.CmbUnitSelectedIndexChanged += new ItemControl.SpecControl.CmbUnitSelectedIndexChangedHandle(this.SpecControl_CmbUnitSelectedIndexChanged);
                    secondControl.Name = "规格二";
                    this.flpSpec.Controls.Add(secondControl);
                    this.SpecDict["规格二"] = secondControl;
                    propertyIdNameOrder.Add("规格二");
                }
            }
            else
            {
                // One control per sale property, in list order, each named and keyed by
                // name_alias. A duplicate alias overwrites the earlier entry in SpecDict, but both
                // controls stay in flpSpec and in the column list.
                hasSaleProperties = true;
                bool isFirst = true;
                IEnumerator<PDDSDK.Response.PDDProperty> enumerator = propertys.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        PDDSDK.Response.PDDProperty current = enumerator.Current;
                        ItemControl.SpecControl propertyControl = new ItemControl.SpecControl(DataConvert.ToInt(this.cmbShop.SelectedValue))
                        {
                            Property = current,
                            Name = current.name_alias
                        };
                        propertyControl.InitControl(catId);
                        propertyControl.CkbCheckedChange += new ItemControl.SpecControl.CkbCheckedChangeHandle(this.ckb_CheckedChanged);
                        propertyControl.SizeCheckedChange += new ItemControl.SpecControl.SizeChangeHandle(this.ckbAll_CheckedChanged);
                        propertyControl.LinkOkClick += new ItemControl.SpecControl.LinkOkClickHandle(this.txt_SK_CheckedChanged);
                        propertyControl.SetPicClick += new ItemControl.SpecControl.BtnSetPicClickHandle(this.SpecControl_SetPicClick);
                        propertyControl.CmbUnitSelectedIndexChanged += new ItemControl.SpecControl.CmbUnitSelectedIndexChangedHandle(this.SpecControl_CmbUnitSelectedIndexChanged);
                        // Only the first control, which is the featured property when there is
                        // one, can set pictures. SpecControl_SetPicClick is how those pictures
                        // reach the grid rows.
                        if (isFirst)
                        {
                            propertyControl.CanAddPic(true);
                            isFirst = false;
                        }
                        else
                        {
                            propertyControl.CanAddPic(false);
                        }
                        this.flpSpec.Controls.Add(propertyControl);
                        this.SpecDict[current.name_alias] = propertyControl;
                        propertyIdNameOrder.Add(current.name_alias);
                    }
                }
                finally
                {
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }
            }
            // Layout is suspended while the columns are rebuilt and the properties loaded, so the
            // grid is not redrawn after each column is added.
            this.dgvSku.SuspendLayout();
            this.InitSkuGridColumns(propertyIdNameOrder);
            this.LoadItemSpecProperties(hasSaleProperties, singleSaleProperty);
            this.dgvSku.ResumeLayout();
        }

        /// <summary>
        /// Runs when a unit combo inside a spec detail control changes. The parent's name has the
        /// form "column_suffix": the part before the underscore picks the grid column, and the full
        /// name picks the rows whose cell Tag holds it. For example, a parent named "Size_1"
        /// updates the "Size" cells tagged "Size_1". A plain detail control writes GetValue(); a
        /// detail control with a unit writes its value followed by the unit, so "500" and "g"
        /// become "500g".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SpecControl_CmbUnitSelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender must be a ComboBox whose direct parent is one of the two detail control
            // types. Which of the two it is decides how the cell value is built further down.
            ComboBox box = sender as ComboBox;
            ItemControl.SpecDetailControl detailControl = box.Parent as ItemControl.SpecDetailControl;
            ItemControl.SpecDetailWithUnitControl unitControl = null;
            if (detailControl == null)
            {
                unitControl = box.Parent as ItemControl.SpecDetailWithUnitControl;
            }
            string controlName = "";
            if (detailControl != null)
            {
                controlName = detailControl.Name;
            }
            else
            {
                controlName = unitControl.Name;
            }
            // Detail control names are expected to be "column_suffix" with exactly one underscore.
            // Any other name skips updating the grid, but RefreshSpecFilter still runs.
            if (controlName.Contains('_') && (controlName.Split(new char[] { '_' }).Length == 2))
            {
                string columnName = controlName.Split(new char[] { '_' })[0];
                // A column that no longer exists, for example after the spec controls were
                // rebuilt, leaves every row untouched.
                if (this.dgvSku.Columns.Contains(columnName))
                {
                    for (int j = 0; j < this.dgvSku.Rows.Count; j++)
                    {
                        DataGridViewCell cell = this.dgvSku.Rows[j].Cells[columnName];
                        // Rows are matched by the exact tag string, so only the cells created for
                        // this detail control change.
                        if (DataConvert.ToString(cell.Tag) == controlName)
                        {
                            if (detailControl != null)
                            {
                                cell.Value = detailControl.GetValue();
                            }
                            else
                            {
                                cell.Value = unitControl.GetValue() + unitControl.GetUnit();
                            }
                        }
                    }
                }
            }
            this.RefreshSpecFilter();
        }

        /// <summary>
        /// Sets the "sku图" thumbnail of each row from picPaths, where each key is a detail-control
        /// name that may appear in a row's Tag list. For each row only the first key found in the
        /// Tag list is used. An empty path or a path that is neither an existing file nor a string
        /// starting with "http" ends the search for that row, even if a later key has a usable
        /// path. Each image is scaled to 40×40, and the full path or URL is stored in the cell's
        /// Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SpecControl_SetPicClick(Dictionary<string, string> picPaths)
        {
            foreach (DataGridViewRow row in (IEnumerable)this.dgvSku.Rows)
            {
                // The Tag is the List<string> that InitSkuGridColumns and the spec-row code put on
                // each row, so every row in dgvSku is expected to carry one.
                List<string> tag = row.Tag as List<string>;
                foreach (string key in picPaths.Keys)
                {
                    if (tag.Contains(key))
                    {
                        if (string.IsNullOrEmpty(picPaths[key]))
                        {
                            break;
                        }
                        if (File.Exists(picPaths[key]))
                        {
                            // Image.FromFile keeps the file open until the image is disposed.
                            // Copying it into a new Bitmap and then disposing the original
                            // releases the file, while the grid keeps the copy.
                            Image image = Image.FromFile(picPaths[key]);
                            row.Cells["sku图"].Tag = picPaths[key];
                            row.Cells["sku图"].Value = new Bitmap(image, new Size(40, 40));
                            image.Dispose();
                            break;
                        }
                        // Only strings that begin with "http" are fetched. A missing local file
                        // with any other path leaves the cell as it was.
                        if (picPaths[key].IndexOf("http") != 0)
                        {
                            break;
                        }
                        // The download is synchronous on the UI thread. A slow request blocks the
                        // form; a failing one leaves the row without a thumbnail.
                        try
                        {
                            using (System.IO.Stream stream = WebRequest.Create(picPaths[key]).GetResponse().GetResponseStream())
                            {
                                Image webImage = Image.FromStream(stream);
                                row.Cells["sku图"].Tag = picPaths[key];
                                row.Cells["sku图"].Value = new Bitmap(webImage, new Size(40, 40));
                                webImage.Dispose();
                                break;
                            }
                        }
                        catch (WebException)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups the item's sale properties (Issellprop == 1) by Property_id and hands each group
        /// to a spec control, in the way that matches the layout LoadSpecControls built. In the
        /// generic layout, the group holding a picture goes to "规格一" and one other group to "规格二".
        /// Without a picture group, one group goes to "规格一" and two groups go to the first two keys
        /// the dictionary enumerates. In the property layouts, groups are matched to controls by
        /// Property_name. The method then queues FillSkuRows with a copy of PropertiesList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadItemSpecProperties(bool hasSaleProperties, bool singleSaleProperty)
        {
            Dictionary<string, IList<ItemPropertyInfo>> dictionary = new Dictionary<string, IList<ItemPropertyInfo>>();
            string picPropertyId = "";
            foreach (ItemPropertyInfo info in this.PropertiesList)
            {
                if (info.Issellprop == 1L)
                {
                    // If several sale properties have an image URL, the last one seen decides
                    // picPropertyId.
                    if (!string.IsNullOrEmpty(info.Imgurl))
                    {
                        picPropertyId = info.Property_id;
                    }
                    if (!dictionary.ContainsKey(info.Property_id))
                    {
                        dictionary[info.Property_id] = new List<ItemPropertyInfo>();
                    }
                    dictionary[info.Property_id].Add(info);
                }
            }
            if (!hasSaleProperties)
            {
                if (!string.IsNullOrEmpty(picPropertyId))
                {
                    ItemControl.SpecControl control = this.flpSpec.Controls.Find("规格一", true)[0] as ItemControl.SpecControl;
                    if (control != null)
                    {
                        control.LoadProperty(dictionary[picPropertyId]);
                    }
                    // Once the picture group is in "规格一", the first other group the loop meets
                    // goes to "规格二" and the loop stops. Any further groups are not loaded.
                    foreach (string propertyId in dictionary.Keys)
                    {
                        if (propertyId != picPropertyId)
                        {
                            control = this.flpSpec.Controls.Find("规格二", true)[0] as ItemControl.SpecControl;
                            if (control != null)
                            {
                                control.LoadProperty(dictionary[propertyId]);
                                break;
                            }
                        }
                    }
                }
                else if (dictionary.Count == 1)
                {
                    foreach (string propertyId in dictionary.Keys)
                    {
                        ItemControl.SpecControl firstControl = this.flpSpec.Controls.Find("规格一", true)[0] as ItemControl.SpecControl;
                        if (firstControl != null)
                        {
                            firstControl.LoadProperty(dictionary[propertyId]);
                            break;
                        }
                    }
                }
                else if (dictionary.Count >= 2)
                {
                    string firstId = "";
                    string secondId = "";
                    // The loop takes the first two keys it enumerates as firstId and secondId and
                    // then stops. Groups beyond the second are not loaded.
                    foreach (string propertyId in dictionary.Keys)
                    {
                        if (string.IsNullOrEmpty(firstId))
                        {
                            firstId = propertyId;
                        }
                        else if (string.IsNullOrEmpty(secondId))
                        {
                            secondId = propertyId;
                        }
                        else if (!string.IsNullOrEmpty(firstId) && !string.IsNullOrEmpty(secondId))
                        {
                            break;
                        }
                    }
                    ItemControl.SpecControl firstControl = this.flpSpec.Controls.Find("规格一", true)[0] as ItemControl.SpecControl;
                    if (firstControl != null)
                    {
                        firstControl.LoadProperty(dictionary[firstId]);
                    }
                    ItemControl.SpecControl secondControl = this.flpSpec.Controls.Find("规格二", true)[0] as ItemControl.SpecControl;
                    if (secondControl != null)
                    {
                        secondControl.LoadProperty(dictionary[secondId]);
                    }
                }
            }
            else if (singleSaleProperty)
            {
                // A group whose Property_name matches a control name goes to that control; any
                // other group is loaded into the generic "规格二", if one was created. With several
                // unmatched groups, each of them is loaded into "规格二" in turn.
                foreach (string propertyId in dictionary.Keys)
                {
                    // The group's first entry supplies the name. An empty group gives "" as the
                    // name, which takes the fallback path.
                    string name = (dictionary[propertyId].Count > 0) ? dictionary[propertyId][0].Property_name : "";
                    if ((this.flpSpec.Controls.Find(name, true) != null) && (this.flpSpec.Controls.Find(name, true).Count<Control>() > 0))
                    {
                        ItemControl.SpecControl namedControl = this.flpSpec.Controls.Find(name, true)[0] as ItemControl.SpecControl;
                        if (namedControl != null)
                        {
                            namedControl.LoadProperty(dictionary[propertyId]);
                        }
                    }
                    else
                    {
                        ItemControl.SpecControl secondControl = this.flpSpec.Controls.Find("规格二", true).FirstOrDefault() as ItemControl.SpecControl;
                        if (secondControl != null)
                        {
                            secondControl.LoadProperty(dictionary[propertyId]);
                        }
                    }
                }
            }
            else
            {
                foreach (string propertyId in dictionary.Keys)
                {
                    string propertyName = (dictionary[propertyId].Count > 0) ? dictionary[propertyId][0].Property_name : "";
                    // Here there is no fallback. A property name with no matching control is
                    // skipped.
                    ItemControl.SpecControl namedControl = this.flpSpec.Controls.Find(propertyName, true).FirstOrDefault() as ItemControl.SpecControl;
                    if (namedControl != null)
                    {
                        namedControl.LoadProperty(dictionary[propertyId]);
                    }
                }
            }
            List<ItemPropertyInfo> list = new List<ItemPropertyInfo>();
            foreach (ItemPropertyInfo propertyInfo in this.PropertiesList)
            {
                list.Add(propertyInfo);
            }
            // FillSkuRows is queued on the UI thread, after the rows InitSkuGridColumns and the
            // spec controls create. The list handed over is a fresh copy of the item properties,
            // so later changes to that collection do not reach it.
            this.BeginInvoke(new ItemViewNew.SetPropertyListDelegate(this.FillSkuRows), list);
        }

        /// <summary>
        /// Runs through BeginInvoke after the spec controls are loaded and fills grid rows from
        /// SkuList. A row whose Tag list is null or empty gets the only SKU, and only when there is
        /// exactly one. For other rows, the value under each tagged column is read and the first
        /// SKU whose property values contain all of those values is drawn. For example, a row
        /// tagged ["Color_1", "Size_2"] showing "Red" and "XL" matches SKU "11:22" when property 11
        /// gives "Red" and property 22 gives "XL".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillSkuRows(List<ItemPropertyInfo> properties)
        {
            // With no properties, row 0 is drawn from the first SKU before the loop. If SkuList
            // has exactly one entry, the loop draws that row again from the same SKU.
            if (properties.Count == 0)
            {
                DataGridViewRow firstRow = this.dgvSku.Rows[0];
                ItemSkuInfo firstSku = this.SkuList[0];
                this.DrawSku(firstRow, firstSku);
            }
            foreach (DataGridViewRow row in (IEnumerable)this.dgvSku.Rows)
            {
                List<string> list = row.Tag as List<string>;
                if ((list == null) || (list.Count <= 0))
                {
                    if (this.SkuList.Count == 1)
                    {
                        ItemSkuInfo formData = this.SkuList[0];
                        this.DrawSku(row, formData);
                    }
                }
                else
                {
                    IList<string> rowValues = new List<string>();
                    foreach (string key in list)
                    {
                        // The column name is the part of the tag before '_', the same convention
                        // the unit handler uses. The cell value is compared as a string.
                        rowValues.Add(DataConvert.ToString(row.Cells[key.Split(new char[] { '_' })[0]].Value));
                    }
                    foreach (ItemSkuInfo sku in this.SkuList)
                    {
                        if (!string.IsNullOrEmpty(sku.Propertyids))
                        {
                            // Propertyids is a colon-separated list of Property_id values. An id
                            // that has no entry in properties adds no value to skuValues.
                            string[] propertyIds = sku.Propertyids.Split(new char[] { ':' });
                            IList<string> skuValues = new List<string>();
                            foreach (string propertyId in propertyIds)
                            {
                                ItemPropertyInfo property = properties.Find(m => m.Property_id == propertyId);
                                if (property != null)
                                {
                                    // Value and unit are joined with no separator, the same form
                                    // the unit handler writes into the cells, so "500" with unit
                                    // "g" compares as "500g".
                                    skuValues.Add(property.Property_value + property.Property_value_Unit);
                                }
                            }
                            bool matched = true;
                            // The match is by containment, not equality. An SKU with extra values
                            // still matches, and a row with no values matches the first SKU that
                            // has Propertyids.
                            foreach (string value in rowValues)
                            {
                                if (!skuValues.Contains(value))
                                {
                                    matched = false;
                                    break;
                                }
                            }
                            if (matched)
                            {
                                this.DrawSku(row, sku);
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
