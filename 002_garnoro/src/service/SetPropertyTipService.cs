/*
 * Fills in missing product attributes for a batch of items from each category's attribute
 * template, then saves them. BatchSetProperty hands the list to a progress-bar runner, which calls
 * BatchSetProperty_Invoke with the list in parms[0]. For each item, the stored property JSON is
 * loaded. Top-level single-select attributes that are not yet set get a value, preferring one that
 * appears in the title. GetChilds then recursively adds the dependent child attributes allowed by
 * each chosen value. Templates are fetched once per category id within a call, and every non-null
 * item's property JSON is written back, changed or not.
 */
using Common;
using CommonUtil;
using Newtonsoft.Json;
using garnoro.dao;
using garnoro.entity;
using PDDSDK.Request;
using PDDSDK.Response;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace garnoro.service
{
    public class SetPropertyTipService
    {
        private ItemDao _itemDao;
        private ItemDao itemDao { get { if (_itemDao == null) { _itemDao = new ItemDao();} return _itemDao; } set { _itemDao = value; } }
        /// <summary>
        /// 批量填充商品属性
        /// </summary>
        /// <param name="itemList"></param>
        public void BatchSetProperty(IList<Item> itemList)
        {
            // The list travels inside an object array because the runner invokes an ExcuteDelegate
            // that takes params object[].
            CommonUtil.ExcuteUseProgessBar.Excute("补全商品属性", false, new CommonUtil.ExcuteDelegate(BatchSetProperty_Invoke), new object[] { itemList });
        }

        object BatchSetProperty_Invoke(params object[] parms)
        {
            Dictionary<string, pddGoodsCatTemplateGetResponse> dicCatTemplate = new Dictionary<string, pddGoodsCatTemplateGetResponse>();
            IList<Item> itemList = parms[0] as IList<Item>;
            // An empty config value means brand-named attributes are skipped; otherwise the value
            // is converted to a boolean.
            string tmpConfig = ConfigUtil.GetUserConfig("item", "SetPropertyBrand");
            bool spbrand = true;
            if (string.IsNullOrEmpty(tmpConfig))
            {
                spbrand = true;
            }
            else
            {
                spbrand = DataConvert.ToBoolean(tmpConfig);
            }
            if (itemList != null)
            {
                foreach (var item in itemList)
                {
                    ItemSkuAndProperty skuInfo = itemDao.GetItemSkuAndProperty(item.Id);
                    // A JSON null or empty property string deserializes to null, which becomes an
                    // empty list, so every template attribute counts as unset.
                    IList<ItemPropertyInfo> lstPropInfo = JsonConvert.DeserializeObject<IList<ItemPropertyInfo>>(skuInfo.Properties);
                    if (lstPropInfo == null)
                    {
                        lstPropInfo = new List<ItemPropertyInfo>();
                    }
                    if (item != null)
                    {
                        pddGoodsCatTemplateGetResponse temp = null;
                        // Local to this call. A template is cached only when its response carries
                        // properties, so a failed lookup is retried for the next item in the same
                        // category.
                        if (dicCatTemplate.ContainsKey(item.CatId))
                        {
                            temp = dicCatTemplate[item.CatId];
                        }
                        else
                        {
                            temp = APIUtil.pddGoodsCatTemplateGet(new pddGoodsCatTemplateGetRequest()
                            {
                                cat_id = item.CatId
                            }, item.Shopid);
                        }
                        if (temp != null && temp.open_api_response != null && temp.open_api_response.properties != null)
                        {
                            dicCatTemplate[item.CatId] = temp;
                            foreach (var p in temp.open_api_response.properties)
                            {
                                // Only single-select attributes with no parent are filled here;
                                // dependent ones are left to GetChilds.
                                if (p.control_type == "1" && DataConvert.ToLong(p.parent_id) == 0)
                                {
                                    bool hasSelect = false;
                                    foreach (var seleXct in lstPropInfo)
                                    {
                                        // An attribute the item already has is never overwritten.
                                        if (seleXct.Property_id == p.id)
                                        {
                                            hasSelect = true;
                                            break;
                                        }
                                    }
                                    if (hasSelect)
                                    {
                                        continue;
                                    }
                                    if (spbrand && (p.name_alias == "品牌" || p.name == "品牌"))
                                    {
                                        continue;
                                    }
                                    PropertyValue selectValue = null;
                                    // Takes the first template value whose text appears in
                                    // GoodsName and otherwise falls back to the first listed
                                    // value.
                                    foreach (var val in p.values)
                                    {
                                        if (item.GoodsName.IndexOf(val.value) >= 0)
                                        {
                                            selectValue = val;
                                            break;
                                        }
                                    }
                                    if (selectValue == null)
                                    {
                                        selectValue = p.values[0];
                                    }
                                    // For attributes whose alias contains this marker, the first
                                    // value containing "50" replaces the title-based choice.
                                    if (p.name_alias.IndexOf("含量") >= 0)
                                    {
                                        foreach (var val in p.values)
                                        {
                                            if (val.value.IndexOf("50") >= 0)
                                            {
                                                selectValue = val;
                                                break;
                                            }
                                        }
                                    }
                                    // Added values are stored as non-sale attributes (Issellprop
                                    // 0), with the template's property name, unit and ids.
                                    ItemPropertyInfo info = new ItemPropertyInfo();
                                    info.Property_name = p.name;
                                    info.Property_value = selectValue.value;
                                    info.Property_value_Unit = p.value_unit;
                                    info.Property_id = p.id;
                                    info.Property_valueid = selectValue.vid;
                                    info.Issellprop = 0;
                                    lstPropInfo.Add(info);
                                }

                            }
                            // Children are gathered into a separate list and added after the loop,
                            // because adding to lstPropInfo while enumerating it would make
                            // foreach throw. Candidates whose Property_id is already present are
                            // dropped.
                            IList<ItemPropertyInfo> tmp = new List<ItemPropertyInfo>();
                            foreach (var info in lstPropInfo)
                            {
                                var tmp2 = GetChilds(info, temp, item);
                                if (tmp2 != null && tmp2.Count > 0)
                                {
                                    foreach (var info2 in tmp2)
                                    {
                                        bool hasSelect = false;
                                        foreach (var seleXct in lstPropInfo)
                                        {
                                            if (seleXct.Property_id == info2.Property_id)
                                            {
                                                hasSelect = true;
                                                break;
                                            }
                                        }
                                        if (!hasSelect)
                                        {
                                            tmp.Add(info2);
                                        }
                                    }
                                }
                            }

                            if (tmp != null && tmp.Count > 0)
                            {
                                foreach (var s in tmp)
                                {
                                    lstPropInfo.Add(s);
                                }
                            }
                        }
                        // Runs even when no template was found, so unchanged properties are still
                        // re-serialized and saved.
                        skuInfo.Properties = JsonConvert.SerializeObject(lstPropInfo);
                        itemDao.SaveItemSkuAndProperty(skuInfo);
                    }
                }
            }
            return new object[] { };
        }
        /// <summary>
        /// Returns the chosen value for each single-select property whose parent_id is this item's
        /// Property_id, each followed depth-first by its own descendants. Recursion ends when no
        /// template property names the current one as its parent.
        /// </summary>
        private IList<ItemPropertyInfo> GetChilds(ItemPropertyInfo item, pddGoodsCatTemplateGetResponse temp, Item gg)
        {
            IList<ItemPropertyInfo> tmp = new List<ItemPropertyInfo>();
            if (temp != null && temp.open_api_response != null && temp.open_api_response.properties != null)
            {
                foreach (var p in temp.open_api_response.properties)
                {
                    if (item.Property_id == p.parent_id && p.control_type == "1")
                    { // 单选
                        // These candidates are the values allowed under the parent's chosen value
                        // id. For example, if the parent chose vid 100 and the child lists values
                        // A with parent_vids [100] and B with [200], only A qualifies.
                        var selecteValueList = from c in p.values where c.parent_vids != null && c.parent_vids.Contains(item.Property_valueid) select c;
                        foreach (var childValue in selecteValueList)
                        {
                            PropertyValue selectValue = null;

                            // Among the allowed values, the first one found in the item's title
                            // wins; otherwise the first allowed value is used.
                            var ch = from b in p.values where b.parent_vids != null && b.parent_vids.Contains(item.Property_valueid) && gg.GoodsName.IndexOf(b.value) >= 0 select b;
                            if (ch != null)
                            {
                                foreach (var val in ch)
                                {
                                    selectValue = val;
                                    break;
                                }
                            }
                            if (selectValue == null)
                            {
                                selectValue = childValue;
                            }

                            // Same override as the top level: the first allowed value containing
                            // "50" replaces the choice.
                            if (p.name_alias.IndexOf("含量") >= 0)
                            {
                                var ch3 = from b in p.values where b.parent_vids != null && b.parent_vids.Contains(item.Property_valueid) && b.value.IndexOf("50") >= 0 select b;

                                foreach (var val in ch3)
                                {
                                    selectValue = val;
                                    break;
                                }
                            }

                            ItemPropertyInfo info = new ItemPropertyInfo();
                            info.Property_name = p.name;
                            info.Property_value = selectValue.value;
                            info.Property_value_Unit = p.value_unit;
                            info.Property_id = p.id;
                            info.Property_valueid = selectValue.vid;
                            info.Issellprop = 0;
                            tmp.Add(info);
                            // The new child becomes the parent for the next level, so deeper
                            // dependent attributes follow it in the returned list.
                            var childProp = GetChilds(info, temp, gg);
                            if (childProp != null && childProp.Count > 0)
                            {
                                foreach (var child in childProp)
                                {
                                    tmp.Add(child);
                                }
                            }
                            // The loop body runs at most once, so each child property gets exactly
                            // one value, and none when no value is allowed under the parent.
                            break; // 只选第一个
                        }
                    }
                }
            }
            return tmp;
        }
    }
}
