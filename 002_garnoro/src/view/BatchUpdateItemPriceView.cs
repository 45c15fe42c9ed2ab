/*
 * Lets the user change the prices of a batch of items in one pass, for the list handed in through
 * IntitalView. On OK, ComitDataAll goes through the items using one of two modes, picked by the
 * two top-level radio buttons. Regular mode (AltInItemPrice) either sets a fixed value or applies
 * +, -, * or / with an operand, to the market price and to each SKU's single price. Team-price
 * mode (AltInItemPriceByTeaPrice) works out each single price and the market price from team
 * prices with a multiplier and an addend. Both modes load the item's SKU JSON through ItemService,
 * change the SKUs, copy min/max team and single prices onto the item, write the JSON back, save
 * both records and log the time taken.
 */
using CommonUtil;
using Newtonsoft.Json;
using garnoro.common;
using garnoro.entity;
using garnoro.service;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 修改价格类型 - 批量
    /// </summary>
    public partial class BatchUpdateItemPriceView : CCWin.Skin_Mac
    {
        /// <summary>
        /// Backing field for the itemServcie property, which creates the service on first use.
        /// </summary>
        private ItemService itemService = null;
        /// <summary>
        /// Set only by IntitalView. While it is null, OK saves nothing and just closes the form.
        /// </summary>
        private IList<Item> itemList;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public BatchUpdateItemPriceView()
        {
            // Must run first, because the calls below use the designer-created combo fields.
            InitializeComponent();

            this.Icon = CommonData.Icon;
            this.CaptionBackColorBottom = common.CommonData.CaptionBackColorBottom;
            this.CaptionBackColorTop = common.CommonData.CaptionBackColorTop;
            // Fills the operator lists. Both combos start disabled and stay so until their "use
            // formula" radio is checked.
            InitMarketCmb(cmbMarket);
            InitSingleCmb(cmbSingle);
        }

        /// <summary>
        /// Creates an ItemService on first read and reuses it for every later item. The setter lets
        /// a different instance be used instead.
        /// </summary>
        private ItemService itemServcie
        {
            get
            {
                if (itemService == null)
                {
                    itemService = new ItemService();
                }
                return itemService;
            }
            set
            {
                itemService = value;
            }
        }
        #endregion

        #region 初始化界面
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="items"></param>
        public void IntitalView(IList<entity.Item> items)
        {
            // Keeps the caller's list itself, not a copy. The price methods set fields on these
            // same Item objects, so the caller sees every change, including ones made on items
            // whose save later failed.
            itemList = items;
        }
        #endregion

        /// <summary>
        /// 初始化市场价combox
        /// </summary>
        /// <param name="comboBox"></param>
        private void InitMarketCmb(System.Windows.Forms.ComboBox comboBox)
        {
            // Each Bean has Value equal to Name. The combo's ValueMember is "Value", so this
            // string is what AltInItemPrice matches in its switch through SelectedValue.
            IList<CommonUtil.Bean> d3 = new List<CommonUtil.Bean>();
            CommonUtil.Bean c1 = new CommonUtil.Bean();
            c1.Value = "+";
            c1.Name = "+";
            d3.Add(c1);

            CommonUtil.Bean c2 = new CommonUtil.Bean();
            c2.Value = "-";
            c2.Name = "-";
            d3.Add(c2);

            CommonUtil.Bean c3 = new CommonUtil.Bean();
            c3.Value = "*";
            c3.Name = "*";
            d3.Add(c3);

            CommonUtil.Bean c4 = new CommonUtil.Bean();
            c4.Value = "/";
            c4.Name = "/";
            d3.Add(c4);

            // Passes the list to the custom combo's DrawPanel rather than to the comboBox
            // parameter.
            cmbMarket.DrawPanel(d3);
        }

        /// <summary>
        /// 初始化单买价格combox
        /// </summary>
        /// <param name="comboBox"></param>
        private void InitSingleCmb(System.Windows.Forms.ComboBox comboBox)
        {
            // Same four operators as the market combo. The single-price switch reads these through
            // cmbSingle.SelectedValue.
            IList<CommonUtil.Bean> d3 = new List<CommonUtil.Bean>();
            CommonUtil.Bean c1 = new CommonUtil.Bean();
            c1.Value = "+";
            c1.Name = "+";
            d3.Add(c1);

            CommonUtil.Bean c2 = new CommonUtil.Bean();
            c2.Value = "-";
            c2.Name = "-";
            d3.Add(c2);

            CommonUtil.Bean c3 = new CommonUtil.Bean();
            c3.Value = "*";
            c3.Name = "*";
            d3.Add(c3);

            CommonUtil.Bean c4 = new CommonUtil.Bean();
            c4.Value = "/";
            c4.Name = "/";
            d3.Add(c4);

            cmbSingle.DrawPanel(d3);
        }

        private void InitialComboBox(System.Windows.Forms.ComboBox comboBox)
        {
            List<Bean> beans = new List<Bean>();
            Bean bean = new Bean();
            bean.Value = "+";
            bean.Name = "+";
            beans.Add(bean);

            Bean bean1 = new Bean();
            bean1.Value = "-";
            bean1.Name = "-";
            beans.Add(bean1);

            Bean bean2 = new Bean();
            bean2.Value = "*";
            bean2.Name = "*";
            beans.Add(bean2);

            Bean bean3 = new Bean();
            bean3.Value = "/";
            bean3.Name = "/";
            beans.Add(bean3);


        }


        /// <summary>
        /// Hands ComitDataAll to the progress-bar helper under the title shown, then closes the
        /// form.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            CommonUtil.ExcuteUseProgessBar.Excute("修改商品信息", false, ComitDataAll, null);
            this.Close();
        }

        /// <summary>
        /// Ignores des and always returns a new object, whatever the outcome. Failures are reported
        /// only through message boxes inside AltInItemPrice.
        /// </summary>
        private object ComitDataAll(object des)
        {
            if (itemList != null)
            {
                Dictionary<int, entity.Item> dictItem = new Dictionary<int, entity.Item>();
                foreach (entity.Item item in itemList)
                {
                    dictItem[item.Id] = item;
                }

                // Both mode radios sit directly on the form, so WinForms keeps them in one group
                // and exactly one of them is checked.
                if (rdbEditPrice.Checked)
                {
                    foreach (entity.Item item in itemList)
                    {
                        // Stops at the first item that fails. Items before it are already saved
                        // and items after it are left untouched.
                        if (!AltInItemPrice(item))
                        {
                            return new object();
                        }
                    }
                }
                else if (rdbEditPriceByTeamPrice.Checked)
                {
                    // This mode has no failure result, so every item in the list is processed.
                    foreach (entity.Item item in itemList)
                    {
                        AltInItemPriceByTeaPrice(item);
                    }
                }
            }

            return new object();
        }

        /// <summary>
        /// Applies the market-price rule once to the item, then the single-price rule to each SKU.
        /// Returns false if the operator or divisor is invalid. In that case the SKU record and
        /// item are not saved, although item.MarketPrice may already be changed in memory.
        /// </summary>
        private bool AltInItemPrice(entity.Item item)
        {
            if (rdoNewPriceMarket.Checked)
            {
                // An empty box leaves the market price as it is. MarketPrice is stored as a
                // string, so the value is converted to decimal and back.
                if (!string.IsNullOrEmpty(txtNewPriceMarket.Text))
                {
                    item.MarketPrice = DataConvert.ToString(DataConvert.ToDecimal(txtNewPriceMarket.Text));
                }
            }
            else
            {
                if (rdoExpressionMarket.Checked)
                {
                    if (!string.IsNullOrEmpty(txtOpeRandMarket.Text))
                    {
                        decimal marketPrice = 0;
                        // If the selected value is not one of the four operators, for example when
                        // nothing is selected, the default branch returns false before anything is
                        // saved.
                        switch (DataConvert.ToString(cmbMarket.SelectedValue))
                        {
                            case "+":
                                // Example: a market price of "20" with the "+" operator and
                                // operand 5 becomes "25".
                                item.MarketPrice = DataConvert.ToString(DataConvert.ToDecimal(item.MarketPrice) + DataConvert.ToDecimal(txtOpeRandMarket.Text));
                                break;
                            case "-":
                                marketPrice = DataConvert.ToDecimal(item.MarketPrice) - DataConvert.ToDecimal(txtOpeRandMarket.Text);
                                item.MarketPrice = DataConvert.ToString(marketPrice);
                                break;
                            case "*":
                                marketPrice = DataConvert.ToDecimal(item.MarketPrice) * DataConvert.ToDecimal(txtOpeRandMarket.Text);
                                item.MarketPrice = DataConvert.ToString(marketPrice);
                                break;
                            case "/":
                                // Zero or a negative divisor shows a message and returns false,
                                // which also stops the whole batch in ComitDataAll.
                                if (DataConvert.ToDecimal(txtOpeRandMarket.Text) > 0)
                                {
                                    marketPrice = DataConvert.ToDecimal(item.MarketPrice) / DataConvert.ToDecimal(txtOpeRandMarket.Text);
                                    item.MarketPrice = DataConvert.ToString(marketPrice);
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("请输入正确的数字！");
                                    return false;
                                }
                                break;
                            default:
                                return false;
                        }
                    }
                }
            }

            // Zero means "not yet set". For example, SKU team prices 0, 5, 3 give a minimum of 3,
            // because the 0 is replaced by 5 and then 3 < 5. A zero stays the minimum only if
            // every price is zero.
            decimal MinPriceTeam = 0;
            decimal MaxPriceTeam = 0;
            decimal MinPriceSingle = 0;
            decimal MaxPriceSingle = 0;
            // Skus holds the item's SKU list as JSON. It is changed here and written back below.
            var priceAndSku = itemServcie.GetItemSkuAndProperty(item.Id);
            IList<ItemSkuInfo> skuInfoList = JsonConvert.DeserializeObject<IList<ItemSkuInfo>>(priceAndSku.Skus);


            // If the JSON turns into null, nothing is saved, not even the market price change, yet
            // the method still returns true.
            if (skuInfoList != null)
            {
                foreach (ItemSkuInfo skuInfo in skuInfoList)
                {
                    // The same fixed price or operand is used for every SKU. Multi_price (team
                    // price) is never changed here.
                    if (rdoNewPriceSingle.Checked)
                    {
                        if (!string.IsNullOrEmpty(txtNewPriceSingle.Text))
                        {
                            skuInfo.Single_price = DataConvert.ToDecimal(txtNewPriceSingle.Text);
                        }
                    }
                    else
                    {
                        if (rdoExpressionSingle.Checked)
                        {
                            if (!string.IsNullOrEmpty(txtOpeRandSingle.Text))
                            {
                                decimal singlePrice = 0;
                                switch (DataConvert.ToString(cmbSingle.SelectedValue))
                                {
                                    case "+":
                                        // Example: a single price of 12 with "*" and operand 1.1
                                        // becomes 13.2.
                                        skuInfo.Single_price = DataConvert.ToDecimal(skuInfo.Single_price) + DataConvert.ToDecimal(txtOpeRandSingle.Text);
                                        break;
                                    case "-":
                                        singlePrice = DataConvert.ToDecimal(skuInfo.Single_price) - DataConvert.ToDecimal(txtOpeRandSingle.Text);
                                        skuInfo.Single_price = singlePrice;
                                        break;
                                    case "*":
                                        singlePrice = DataConvert.ToDecimal(skuInfo.Single_price) * DataConvert.ToDecimal(txtOpeRandSingle.Text);
                                        skuInfo.Single_price = singlePrice;
                                        break;
                                    case "/":
                                        // If this fails partway through the list, the SKUs before
                                        // it are changed only in memory and neither record is
                                        // saved.
                                        if (DataConvert.ToDecimal(txtOpeRandSingle.Text) > 0)
                                        {

                                            singlePrice = DataConvert.ToDecimal(skuInfo.Single_price) / DataConvert.ToDecimal(txtOpeRandSingle.Text);
                                            skuInfo.Single_price = singlePrice;
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show("请输入正确的数字！");
                                            return false;
                                        }
                                        break;
                                    default:
                                        return false;
                                }
                            }
                        }
                    }

                    // The min/max values are tracked after this SKU's single price has been
                    // updated, so the item's ranges match the prices being saved.
                    if (MinPriceTeam == 0 || MinPriceTeam > DataConvert.ToDecimal(skuInfo.Multi_price))
                    {
                        MinPriceTeam = DataConvert.ToDecimal(skuInfo.Multi_price);
                    }
                    if (MaxPriceTeam == 0 || MaxPriceTeam < DataConvert.ToDecimal(skuInfo.Multi_price))
                    {
                        MaxPriceTeam = DataConvert.ToDecimal(skuInfo.Multi_price);
                    }
                    if (MinPriceSingle == 0 || MinPriceSingle > DataConvert.ToDecimal(skuInfo.Single_price))
                    {
                        MinPriceSingle = DataConvert.ToDecimal(skuInfo.Single_price);
                    }
                    if (MaxPriceSingle == 0 || MaxPriceSingle < DataConvert.ToDecimal(skuInfo.Single_price))
                    {
                        MaxPriceSingle = DataConvert.ToDecimal(skuInfo.Single_price);
                    }

                }

                // The item keeps its price ranges as strings, so they are converted back.
                item.MinTeamPrice = DataConvert.ToString(MinPriceTeam);
                item.MaxTeamPrice = DataConvert.ToString(MaxPriceTeam);
                item.MinSinglePrice = DataConvert.ToString(MinPriceSingle);
                item.MaxSinglePrice = DataConvert.ToString(MaxPriceSingle);
                // The timing covers the JSON serialization and both saves.
                var start=DateTime.Now;
                // Must happen before SaveItemSkuAndProperty, or the changed SKU prices would not
                // be saved.
                priceAndSku.Skus = JsonConvert.SerializeObject(skuInfoList);
                //保存
                itemServcie.SaveItem(item);
                itemServcie.SaveItemSkuAndProperty(priceAndSku);
                Log.WriteLog(item.CatchOnlineKey + "耗时：" + (DateTime.Now - start).TotalMilliseconds);
            }

            return true;
        }

        /// <summary>
        /// Sets each SKU's single price to team price × multiplier + addend, and the market price
        /// to the highest team price × market multiplier + market addend. With the form defaults
        /// (1, 1, 1, 10), team prices 10 and 30 give single prices 11 and 31 and a market price of
        /// 40. Input is not checked.
        /// </summary>
        private void AltInItemPriceByTeaPrice(entity.Item item)
        {
            decimal MinPriceTeam = 0; 
            decimal MaxPriceTeam = 0;
            decimal MinPriceSingle = 0;
            decimal MaxPriceSingle = 0;
            var priceAndSku = itemServcie.GetItemSkuAndProperty(item.Id);
            IList<ItemSkuInfo> skuInfoList = JsonConvert.DeserializeObject<IList<ItemSkuInfo>>(priceAndSku.Skus);

            if (skuInfoList != null)
            {
                foreach (ItemSkuInfo skuInfo in skuInfoList)
                {
                    skuInfo.Single_price = DataConvert.ToDecimal(skuInfo.Multi_price) * DataConvert.ToDecimal(txbSingleMultipliedBy.Text) + DataConvert.ToDecimal(txbSingleAddTo.Text);

                    // The maximum starts at 0 and grows with >, so it is right for non-negative
                    // prices. The minimums use 0 as "unset", as in AltInItemPrice.
                    if (DataConvert.ToDecimal(skuInfo.Multi_price) > MaxPriceTeam)
                    {
                        MaxPriceTeam = DataConvert.ToDecimal(skuInfo.Multi_price);
                    }
                    if (DataConvert.ToDecimal(skuInfo.Multi_price) < MinPriceTeam || MinPriceTeam == 0)
                    {
                        MinPriceTeam = DataConvert.ToDecimal(skuInfo.Multi_price);
                    }
                    if (DataConvert.ToDecimal(skuInfo.Single_price) > MaxPriceSingle)
                    {
                        MaxPriceSingle = DataConvert.ToDecimal(skuInfo.Single_price);
                    }
                    if (DataConvert.ToDecimal(skuInfo.Single_price) < MinPriceSingle || MinPriceSingle == 0)
                    {
                        MinPriceSingle = DataConvert.ToDecimal(skuInfo.Single_price);
                    }
                }

                item.MinTeamPrice = DataConvert.ToString(MinPriceTeam);
                item.MaxTeamPrice = DataConvert.ToString(MaxPriceTeam);
                item.MinSinglePrice = DataConvert.ToString(MinPriceSingle);
                item.MaxSinglePrice = DataConvert.ToString(MaxPriceSingle);
                // Based on the highest team price across all SKUs, not on the old market price.
                item.MarketPrice = DataConvert.ToString(MaxPriceTeam * DataConvert.ToDecimal(txbMarketMultipliedBy.Text) + DataConvert.ToDecimal(txbMarketAddTo.Text));

                var start = DateTime.Now;

                priceAndSku.Skus = JsonConvert.SerializeObject(skuInfoList);
                //保存
                itemServcie.SaveItemSkuAndProperty(priceAndSku);
                // Here the SKU record is saved before the item, the reverse of AltInItemPrice.
                itemServcie.SaveItem(item);
                Log.WriteLog(item.CatchOnlineKey + "耗时：" + (DateTime.Now - start).TotalMilliseconds);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the operator combo is switched on and off. The operand box stays editable, but
        /// AltInItemPrice reads it only when the formula radio is checked.
        /// </summary>
        private void rdoExpressionSingle_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoExpressionSingle.Checked)
            {
                cmbSingle.Enabled = true;
            }
            else
            {
                cmbSingle.Enabled = false;
            }
        }

        /// <summary>
        /// Same as for the single price: the market operator combo is enabled only while its
        /// formula radio is checked.
        /// </summary>
        private void rdoExpressionMarket_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoExpressionMarket.Checked)
            {
                cmbMarket.Enabled = true;
            }
            else
            {
                cmbMarket.Enabled = false;
            }
        }

        private void cmbMarket_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmbOperator_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// The combos use OwnerDrawVariable, so their items are drawn only by this handler, which
        /// passes the work to CommonHelper.CmbDrawItem.
        /// </summary>
        private void cmbMarket_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }

        /// <summary>
        /// Same shared drawing routine for the single-price operator combo.
        /// </summary>
        private void cmbSingle_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonHelper.CmbDrawItem(sender, e);
        }
    }
}
