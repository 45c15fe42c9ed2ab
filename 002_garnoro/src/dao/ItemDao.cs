/*
 * Reads and writes collected items and their companion ItemSkuAndProperty rows through the Session
 * inherited from BaseDao. The single-entity saves catch and log failures and return null. The list
 * save and DeleteItems wrap their statements in a transaction and roll back on error. The editor
 * save stores the item, rewrites its image galleries as JSON arrays, renumbers sale properties,
 * rewrites SKU property ids through the shared control map and then saves the property row. The
 * paged query builds a WHERE text, counts matches and fetches a page only when the count is
 * positive, and a SameItemCount row per onlinekey and mallid counts repeated updates.
 */
using CommonUtil;
using DataUtil;
using Newtonsoft.Json;
using garnoro.entity;
using garnoro.entity.jsonResult;
using System;
using System.Collections.Generic;
using System.Linq;

namespace garnoro.dao
{
    public class ItemDao: BaseDao
    {
        /// <summary>
        /// Returns what InsertOrUpdateByKey gives back, or null when it throws. The error is only
        /// logged, so callers must check the result for null.
        /// </summary>
        public Item SaveItem(Item item) 
        {
            Item resobj = null; ;
            try
            {
                resobj= Session.InsertOrUpdateByKey<Item>(item);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("保存失败，" + ex.Message);
            }
            return resobj;
        }

        /// <summary>
        /// 保存采集商品中的属性和SKU
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public ItemSkuAndProperty SaveItemSkuAndProperty(ItemSkuAndProperty item)
        {
            ItemSkuAndProperty resobj = null; ;
            try
            {
                // The editor SaveItem below calls this as its last step. On failure the property
                // row is not stored, and null comes back instead of an exception.
                resobj = Session.InsertOrUpdateByKey<ItemSkuAndProperty>(item);
            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("保存失败，" + ex.Message);
            }
            return resobj;
        }

        /// <summary>
        /// Inserts the whole list inside one transaction and rolls back on any error. The failure
        /// is logged and not rethrown, so the caller gets no signal that nothing was saved.
        /// </summary>
        public void SaveItem(IList<Item> items) 
        {
            try
            {
                Session.BeginTransaction();
                Session.InsertList<Item>(items);
                Session.Commit();
            }
            catch (Exception ex) 
            {
                Session.Rollback();
                CommonUtil.Log.WriteLog("保存失败，" + ex.Message);
            }
        }
        
        /// <summary>
        /// 获取待上传的商品详情
        /// </summary>
        /// <param name="onlinekey"></param>
        /// <returns></returns>
        public Item GetItemByOnlinekey(string onlinekey) 
        {
           // Matches out_product_id through the {0} placeholder filled from the argument array.
           // When several rows match, only the first is returned.
           return Session.GetFristEntityByWhere<Item>("out_product_id={0}",new object[] { onlinekey },true);
        }
         
        public Item GetItemById(int itemId)
        {
            // Same first-match lookup, keyed by the id column.
            return Session.GetFristEntityByWhere<Item>("id={0}", new object[] { itemId }, true);
        }
        /// <summary>
        /// 对于已经采集但是没有上传的商品，用于更新上传状态
        /// </summary>
        /// <param name="onlinekey"></param>
        /// <returns></returns>
        public IList<Item> GetItemByCatchOnlinekey(string onlinekey)
        {
            // Keeps only items whose UploadStatus equals the int value of UploadStatus.未上 and
            // whose CatchOnlineKey equals the argument.
            return Session.GetEntityListByWhere<Item>("UploadStatus={0} and CatchOnlineKey = {1}", new object[] { (int)UploadStatus.未上,onlinekey},true);
        }
        /// <summary>
        /// 通过店铺序号取数据
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public IList<Item> GetItemsByShopid(int shopId) 
        {
            // Unlike the lookups above, no placeholder array is used here: the int shop id is
            // concatenated into the filter text.
            return Session.GetEntityListByWhere<Item>("shopid=" + shopId);
        }

        /// <summary>
        /// A value of -1 for state or shopid, and a null or empty conditionText, turns that filter
        /// off. The filters are joined with AND after the always-true seed 1=1. When nothing
        /// matches, both out values stay 0 and the method returns null rather than an empty list.
        /// </summary>
        public IList<Item> GetItemsByCondition(int state,int shopid,string conditionText, int page, int pageSize, out int totalCount, out int totalPageCount ) 
        {
            totalCount = 0;
            totalPageCount = 0;
            IList<Item> itemList = null;
            string whereStr = "1=1";
            if (state != -1) 
            {
                whereStr += " and UploadStatus=" + state;
            }
            if (shopid != -1) 
            {
                whereStr += " and shopid=" + shopid;
            }
            if (!string.IsNullOrEmpty(conditionText)) 
            {
                // Single quotes are doubled, so a name such as O'Neil stays inside the LIKE
                // literal as O''Neil.
                whereStr += " and goods_name like '%" + conditionText.Replace("'", "''") + "%'";
            }
            //加上 order by, 加快速度
            whereStr += " order by id desc";
            //取条数
            totalCount = this.Session.GetCount<Item>(whereStr, null, true);
            // Page count rounds up. For example, 45 matches with pageSize 20 give 45/20 = 2, and
            // the remainder 5 adds one page, for 3. pageSize is a divisor here, so it must be
            // positive whenever any row matches.
            if (totalCount > 0) 
            {
                totalPageCount = totalCount / pageSize;
                if ((totalCount % pageSize) > 0)
                    totalPageCount =  totalPageCount + 1 ;
                //分页取数据
                itemList = Session.GetEntityListByWhere<Item>(whereStr,null,page,pageSize,true);
            }
            return itemList;
        }

        /// <summary>
        /// 商品采集后编辑，新商品继续编辑
        /// </summary>
        /// <param name="item"></param>
        /// <param name="imglist"></param>
        /// <param name="propertyList"></param>
        /// <param name="skuList"></param>
        /// <param name="isInitSellpro"></param>
        /// <param name="controlsIdAndValueName">编辑框id和value,ky是控件id,Value是控件的值</param>
        public void SaveItem(Item item, IList<ItemImg> imglist, IList<ItemPropertyInfo> propertyList, IList<ItemSkuInfo> skuList, bool isInitSellpro, Dictionary<string, string> controlsIdAndValueName) 
        {
            // The item is saved first, without a catch. The returned besave supplies the Id and
            // Shopid that the property-row lookup below depends on.
            Item besave = Session.InsertOrUpdateByKey<Item>(item);
            if (imglist != null)
            {
                IList<string> detailImgList = new List<string>();
                IList<string> carprategyImgList = new List<string>();
                // Images of Type 1 go to the carousel list and Type 2 to the detail list. Other
                // types and empty paths are dropped.
                foreach (var img in imglist)
                {
                    if (img.Type == 1)
                    {
                        if(!string.IsNullOrEmpty(img.ImgPath)) 
                        {
                            carprategyImgList.Add(img.ImgPath);
                        }
                    }
                    else if (img.Type == 2)
                    {
                        if (!string.IsNullOrEmpty(img.ImgPath))
                        {
                            detailImgList.Add(img.ImgPath);
                        }
                    }
                }
                // Both galleries are replaced by JSON arrays of paths, e.g. ["a.jpg","b.jpg"], and
                // the item is saved a second time. When imglist is null the galleries are not
                // rewritten.
                besave.Detail_gallery = JsonConvert.SerializeObject(detailImgList);
                besave.Carousel_gallery = JsonConvert.SerializeObject(carprategyImgList);
                Session.InsertOrUpdateByKey<Item>(besave);
            }
            // A new item has no ItemSkuAndProperty row yet, so one is made for it.
            ItemSkuAndProperty tempmodel = Session.GetFristEntityByWhere<ItemSkuAndProperty>("itemid={0}", new object[] { besave.Id }) ?? new ItemSkuAndProperty { Shopid = besave.Shopid, Itemid = besave.Id };

            // Every property is serialized into Properties. Only when isInitSellpro is set are the
            // sale properties (Issellprop 1) numbered 1, 2, 3… in list order.
            if (propertyList != null) 
            {
                int startIndex = 1;
                foreach (var property in propertyList)
                {
                    if (property.Issellprop == 1 && isInitSellpro)
                    {
                        property.Property_index = DataConvert.ToString(startIndex);
                        startIndex++;
                        // Finds the first control whose value reads name_value (e.g. Color_Red)
                        // and replaces that value with the new index, so the map becomes control
                        // id to index. The break stops the key enumeration right after the
                        // dictionary is changed. controlsIdAndValueName must be non-null whenever
                        // a sale property is renumbered.
                        foreach (string key in controlsIdAndValueName.Keys)
                        {
                            if (controlsIdAndValueName[key] == property.Property_name + "_" + property.Property_value)
                            {
                                controlsIdAndValueName[key] = DataConvert.ToString(property.Property_index);
                                break;
                            }
                        }
                    }
                }
                string propertyjson = JsonConvert.SerializeObject(propertyList);
                tempmodel.Properties = propertyjson;
            }
            // SKUs are rewritten only during sale-property initialisation. Otherwise Skus keeps
            // whatever the loaded or newly created row already held.
            if (isInitSellpro && skuList != null)
            {
                foreach (var sku in skuList)
                {
                    if (!string.IsNullOrEmpty(sku.Propertyids))
                    {
                        //因为可能有多SKU修改，比如控件红色和白色的sku已经是红色_A的了，不排除 白色_A也会编辑成红色_A
                        //需要把sku作为控件的sku的key排序一下，red_A,white_A,green_A这些都会变成red_A,再重新编辑
                        var ss = sku.Propertyids.Split(':');

                        // Each ':'-separated part that is a control id is replaced by that
                        // control's index from the map. For example, with c1 mapped to 1 and c2
                        // absent, "c1:c2" becomes "1:c2".
                        foreach (var s in ss)
                        {
                            if (controlsIdAndValueName.ContainsKey(s))
                            {
                                sku.Propertyids = sku.Propertyids.Replace(s, controlsIdAndValueName[s]);
                            }
                        }
                    }
                }
                string skujson = JsonConvert.SerializeObject(skuList);
                tempmodel.Skus = skujson;
            }
            // Saved through SaveItemSkuAndProperty, so a failure here is logged rather than
            // thrown, while the item saves earlier in this method propagate their exceptions.
            SaveItemSkuAndProperty(tempmodel);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="itemid"></param>
        public void DeleteItem(int itemid)
        { 
            // Deletes the property rows first, then the item. No transaction is opened, unlike
            // DeleteItems, and any error is logged and swallowed.
            try
            {
                Session.DeleteByWhere<ItemSkuAndProperty>("itemid={0}", new object[] { itemid });
                Session.DeleteByKey<Item>(itemid);
            }
            catch (Exception ex)
            { 
                CommonUtil.Log.WriteLog(ex);
            }
        }

        /// <summary>
        /// 批量删除商品和采集信息
        /// </summary>
        /// <param name="itemIds"></param>
        /// <returns></returns>
        public bool DeleteItems(string itemIds) 
        { 
            try
            {
                Session.BeginTransaction();
                // Only digits are kept, any other character separating ids, before splicing into both
                // IN lists, and both deletes share one transaction.
                itemIds = string.Join(",", new string(itemIds.Select(c => char.IsDigit(c) ? c : ',').ToArray()).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                // For input "4 ,9;x12" the list reads 4,9,12. Property rows are deleted before
                // items, and true is returned only after the commit.
                Session.DeleteByWhere<ItemSkuAndProperty>("itemid in(" + itemIds + ")");
                Session.DeleteByWhere<Item>("id in(" + itemIds + ")");
                Session.Commit();
                return true;
            }
            catch (Exception ex)
            {
                Session.Rollback();
                CommonUtil.Log.WriteLog(ex);
                return false;
            }
        }

        /// <summary>
        /// 通过itemId获取ItemSkuAndProperty
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public ItemSkuAndProperty GetItemSkuAndProperty(int itemId)
        {
            // Uses the same itemid filter as the editor SaveItem, but passes null as the third
            // Session argument.
            return Session.GetFristEntityByWhere<ItemSkuAndProperty>("itemid={0}", new object[] { itemId }, null);
        }

        /// <summary>
        /// On the first call for an onlinekey and mallid pair, a row is inserted with CreateTime
        /// set and count raised by one from its initial value. Later calls increment count and
        /// refresh modifytime on the existing row.
        /// </summary>
        public void SetItemUpdateCount(string onlinekey,string mallid)
        { 
            SameItemCount model = Session.GetFristEntityByWhere<SameItemCount>("onlinekey={0} and mallid = {1}",new object[] { onlinekey,mallid} ,null);
            if (model == null)
            {
                model = new SameItemCount();
                model.CreateTime = System.DateTime.Now;
                model.onlinekey = onlinekey;
                model.mallid = mallid;
                model.count += 1;
                model.modifytime = System.DateTime.Now;
                Session.Insert<SameItemCount>(model);
            }
            else {
                model.count += 1;
                model.modifytime = System.DateTime.Now;
                Session.UpdateByKey<SameItemCount>(model);
            }
        }

        /// <summary>
        /// Reads the row maintained by SetItemUpdateCount and returns 0 when none exists yet.
        /// </summary>
        public int itemUpdateCount(string onlinekey, string mallid)
        {
            SameItemCount model = Session.GetFristEntityByWhere<SameItemCount>("onlinekey={0} and mallid = {1}", new object[] { onlinekey, mallid }, null);
            if (model != null)
                return model.count;
            else
            {
                return 0;
            }
        }
    }
}
