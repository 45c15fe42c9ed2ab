/*
 * Partial service methods that support moving goods between 拼多多 shops: looking up preset property
 * values and relation data through the platform API, recording each move's outcome and per-shop
 * counters, and wrapping the DAO calls for move logs, shops and property presets. UploadShopLog is
 * the write side, adding ItemMove records to VHJBfA8aqDu and bumping the success or failure
 * dictionaries under separate locks. GetItemsByCondition and DeleteMoveLog are the read and
 * cleanup side over the stored logs. The two count dictionaries need an entry for a shop before
 * UploadShopLog is called for it.
 */
using CommonUtil;
using CommonUtil.RES;
using Newtonsoft.Json;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.common;
using garnoro.entity;
using garnoro.mybatis.dao;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace garnoro.service
{
    /// <summary>
    /// 拼多多服务(新的)
    /// </summary>
    public partial class PDDToPDDServiceNew
    {
        #region

        /// <summary>
        /// Per-shop success tally keyed by the same shop id that UploadShopLog receives as
        /// newShopOldId, guarded by Lock_DicShopItemCount.
        /// </summary>
        private Dictionary<int, int> dicShopItemSuccessCount = new Dictionary<int, int>();

        /// <summary>
        /// Per-shop failure tally, keyed and locked the same way as the success tally.
        /// </summary>
        private Dictionary<int, int> dicShopItemFaildCount = new Dictionary<int, int>();

        private EldaniaProgressBar progressBar = new EldaniaProgressBar();

        /// <summary>
        /// 属性预设匹配
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string PropertySearch(string catId, string ref_pid, string searchValue, int shopId)
        {
            // Stays empty unless an exact match is found, so callers get an empty string both for
            // no match and for a failed request.
            string vid = string.Empty;
            bool isContinue = true;
            pddGoodsTemplatePropertyValueSearchRequest req = new pddGoodsTemplatePropertyValueSearchRequest();
            req.cat_id = catId;
            req.ref_pid = ref_pid;
            req.value = searchValue;
            // Results are paged 20 at a time; page_num is set on each pass through the loop.
            req.page_size = "20";
            int j = 1;
            while (isContinue)
            {
                req.page_num = DataConvert.ToString(j);
                PDDSDK.Response.pddGoodsTemplatePropertyValueSearchResponse response = APIUtil.pddGoodsTemplatePropertyValueSearch(req, shopId);
                j++;
                // An empty or failed page ends the search, e.g. a value absent from pages 1 and 2
                // stops when page 3 comes back empty.
                if (response == null || response.Response == null || response.Response.List == null || response.Response.List.Count <= 0)
                {
                    break;
                }
                foreach (var Propertys in response.Response.List)
                {
                    // Only an exact string match counts; the inner break leaves the page and
                    // isContinue=false stops further requests.
                    if (Propertys.value == searchValue)
                    {
                        vid = Propertys.vid;
                        isContinue = false;
                        break;
                    }
                }
            }
            return vid;
        }

        /// <summary>
        /// 获取关联商品
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PDDSDK.Request.GoodsRelationAddRequest GetRelationRequest(PDDSDK.Response.PddGoodResponse PddGoodResponse)
        {
            // Zero marks "not yet set", so the first SKU price seeds both bounds; e.g. prices 300,
            // 150, 500 give low 150 and high 500.
            int low_goods_price = 0;
            int high_goods_price = 0;
            if (PddGoodResponse != null && PddGoodResponse.sku_list != null)
            {
                foreach (var skus in PddGoodResponse.sku_list)
                {
                    // A SKU whose price converts to 0 resets nothing useful: the bound is then
                    // replaced again by the next SKU, since 0 is treated as unset.
                    if (low_goods_price > CommonUtil.DataConvert.ToInt(skus.multi_price) || low_goods_price == 0)
                    {
                        low_goods_price = CommonUtil.DataConvert.ToInt(skus.multi_price);
                    }
                    if (high_goods_price < CommonUtil.DataConvert.ToInt(skus.multi_price) || high_goods_price == 0)
                    {
                        high_goods_price = CommonUtil.DataConvert.ToInt(skus.multi_price);
                    }
                }
            }
            // Both prices are sent as integer strings of the SKU multi_price values; postage and
            // source_type are fixed constants.
            return new PDDSDK.Request.GoodsRelationAddRequest()
            {
                outer_detail_url = "https://mobile.yangkeduo.com/goods.html?goods_id=" + PddGoodResponse.goods_id,
                outer_goods_id = PddGoodResponse.goods_id,
                outer_high_goods_price = CommonUtil.DataConvert.ToString(high_goods_price),
                outer_low_goods_price = CommonUtil.DataConvert.ToString(low_goods_price),
                postage = "0",
                source_type = "10002"
            };
        }

        /// <summary>
        /// Guards every Add to VHJBfA8aqDu, since UploadShopLog may run from several threads at
        /// once.
        /// </summary>
        private readonly object Lock_AddCount = new object();

        /// <summary>
        /// 迁移过程日志上报
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadShopLog(SpyhGood good, int newShopOldId, string error, string newGoodId)
        {
            ItemMove ItemMove = new ItemMove();

            // A non-empty newGoodId means the move succeeded (state 1, empty errMsg); otherwise
            // the record is a failure with state 0.
            if (!string.IsNullOrEmpty(newGoodId))
            {
                ItemMove.CreateTime = DateTime.Now;
                ItemMove.UpdateTime = DateTime.Now;
                ItemMove.state = 1;
                ItemMove.errMsg = "";
                ItemMove.goodsName = good.GoodsName;
                ItemMove.oldGoodsId = good.GoodsId;
                // Shop codes are filled only when the id is present in rlXBf3XW5LU, so either shop
                // field may be left unset.
                if (rlXBf3XW5LU.ContainsKey(dmfBf1vlenQ.FromShopId))
                {
                    ItemMove.oldShopId = rlXBf3XW5LU[dmfBf1vlenQ.FromShopId].ShopCode;
                }
                if (rlXBf3XW5LU.ContainsKey(newShopOldId))
                {
                    ItemMove.newShopId = rlXBf3XW5LU[newShopOldId].ShopCode;
                }
                ItemMove.newGoodsId = newGoodId;
                lock (Lock_AddCount)
                {
                    // Successful records are queued only while W2xBfPZlSfW is false; failed
                    // records below are always queued.
                    if (!W2xBfPZlSfW)
                    {
                        VHJBfA8aqDu.Add(ItemMove);
                    }
                }
                lock (Lock_DicShopItemCount)
                {
                    // The indexer ++ throws if newShopOldId has no entry yet, so the dictionary
                    // must be seeded for every target shop before moves start.
                    dicShopItemSuccessCount[newShopOldId]++;
                }
            }
            else
            {
                ItemMove.CreateTime = DateTime.Now;
                ItemMove.UpdateTime = DateTime.Now;
                ItemMove.state = 0;
                ItemMove.goodsName = good.GoodsName;
                ItemMove.oldGoodsId = good.GoodsId;
                if (rlXBf3XW5LU.ContainsKey(dmfBf1vlenQ.FromShopId))
                {
                    ItemMove.oldShopId = rlXBf3XW5LU[dmfBf1vlenQ.FromShopId].ShopCode;
                }
                if (rlXBf3XW5LU.ContainsKey(newShopOldId))
                {
                    ItemMove.newShopId = rlXBf3XW5LU[newShopOldId].ShopCode;
                }
                // Falls back to a generic message so a failure record never has an empty errMsg.
                if (!string.IsNullOrEmpty(error))
                {
                    ItemMove.errMsg = error;
                }
                else
                {
                    ItemMove.errMsg = "迁移商品失败";
                }
                lock (Lock_AddCount)
                {
                    VHJBfA8aqDu.Add(ItemMove);
                }
                lock (Lock_DicShopItemCount)
                {
                    dicShopItemFaildCount[newShopOldId]++;
                }
            }
        }

        private readonly object Lock_DicShopItemCountOld = new object();

        private int maxTaskCount = 20000;

        /// <summary>
        /// Static, so all instances share this lock when updating the count dictionaries.
        /// </summary>
        private static object Lock_DicShopItemCount = new object();
        private static object Lock_DicShopItemSuccessCountOld = new object();
        #endregion 

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetShopGoodCount(int shopId, bool isonsale)
        {
            pddGoodsListGetRequest req = new pddGoodsListGetRequest();
            if (isonsale)
            {
                req.is_onsale = "1";
            }
            else
            {
                req.is_onsale = "0";
            }
            // Asks for one item per page because only total_count is read; a failed call or an
            // error response yields 0, the same as an empty shop.
            req.page_size = 1;
            req.page = 1;
            pddGoodsListGetResponse Response = (pddGoodsListGetResponse)APIUtil.pddGoodsListGet(req, shopId);
            if (Response != null && Response.errorResponse == null && Response.Response != null)
            {
                return Response.Response.total_count;
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object DeleteMoveLog(params object[] obj)
        {
            // Splits the ids into groups of at most 500 so each delete call gets a bounded
            // comma-separated list, e.g. 1200 records become groups of 500, 500 and 200.
            List<ItemMove> lst = obj[0] as List<ItemMove>;

            Dictionary<int, IList<int>> dic = new Dictionary<int, IList<int>>();

            int i = 0;
            foreach (ItemMove itemMove in lst)
            {
                // Key i is always the current group; a new key opens only once the current group
                // holds 500 ids.
                if (dic.ContainsKey(i))
                {
                    if (dic[i].Count >= 500)
                    {
                        i++;
                        dic.Add(i, new List<int>() { itemMove.Id });
                    }
                    else
                    {
                        dic[i].Add(itemMove.Id);
                    }
                }
                else
                {
                    dic.Add(i, new List<int>() { itemMove.Id });
                }
            }

            if (dic.Count > 0)
            {
                foreach (int key in dic.Keys)
                {
                    string ids = string.Join(",", dic[key]);
                    GetItemMoveDao().DeleteItemMove(ids);
                }
            }
            // Returns null because the params/object signature matches the ExcuteDelegate shape
            // used by progress-bar execution.
            return null;
        }

        /// <summary>
        /// 获取店铺列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<CommonUtil.Bean> GetShops()
        {
            IList<Shop> lst = GetShopDao().GetShopBySysid((int)SysidEnum.拼多多);
            IList<CommonUtil.Bean> beans = new List<CommonUtil.Bean>();
            if (lst != null)
            {
                foreach (Shop shop in lst)
                {
                    // Display text is the shop name with Remark2 in parentheses when present, e.g.
                    // "A" and "x" give "A(x)"; the value is the shop Id as a string.
                    CommonUtil.Bean bean = new CommonUtil.Bean(shop.ShopName + (string.IsNullOrEmpty(shop.Remark2) ? "" : "(" + shop.Remark2 + ")"), DataConvert.ToString(shop.Id));
                    beans.Add(bean);
                }
            }
            return beans;
        }

        /// <summary>
        /// 通过店铺编码获取店铺
        /// </summary>
        /// <param name="shopCode">店铺编码</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Shop GetShopByCode(string shopCode)
        {
            return GetShopDao().GetShopByCode(shopCode);
        }

        #region
        /// <summary>
        /// 获取记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<ItemMove> GetItemsByCondition(int state, int shopOldId, int shopNewId, int page, int pageSize, out int totalCount, out int totalPageCount,
            string keywords)
        {
            totalCount = 0;
            totalPageCount = 0;

            // Arguments are passed positionally and getItemMoves reads them back by index, so
            // their order here must match param[0] to param[5] there.
            IList<ItemMove> itemMoves = CommonUtil.ExcuteUseProgessBar.Excute("查询商品信息", false, new ExcuteDelegate(getItemMoves),
                state, shopOldId, shopNewId, page, pageSize, keywords) as IList<ItemMove>;

            // The delegate can return only the list, so the counts come back through ByQBfc40Yt7
            // and AStBfeLWgVC and are read after Excute returns.
            totalCount = ByQBfc40Yt7;
            totalPageCount = AStBfeLWgVC;
            return itemMoves;
        }

        /// <summary>
        /// 获取记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object getItemMoves(params object[] param)
        {
            // Reset first so a failing DAO call leaves zero totals rather than the previous
            // query's values.
            ByQBfc40Yt7 = 0;
            AStBfeLWgVC = 0;
            int state = DataConvert.ToInt(param[0]);
            int shopOldId = DataConvert.ToInt(param[1]);
            int shopNewId = DataConvert.ToInt(param[2]);
            int page = DataConvert.ToInt(param[3]);
            int pageSize = DataConvert.ToInt(param[4]);
            string keywords = DataConvert.ToString(param[5]);
            int itemCount = 0;
            int totalPageCount = 0;
            IList<ItemMove> itemMoves = GetItemMoveDao().GetItemsByCondition(state, shopOldId, shopNewId, page, pageSize, out itemCount, out totalPageCount, keywords);
            ByQBfc40Yt7 = itemCount;
            AStBfeLWgVC = totalPageCount;
            return itemMoves;
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteGood(int id)
        {
            GetItemMoveDao().DeleteGood(id);
        }
        #endregion

        #region 属性预设

        /// <summary>
        /// 通过类别获取属性预设
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ItemMovePropertyPreset GetItemMovePropertyPresetByCatid(int catid)
        {
            return GetItemMoveDao().GetItemMovePropertyPresetByCatid(catid);
        }

        /// <summary>
        /// 更新属性预设
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateItemMovePropertyPresetByCatid(ItemMovePropertyPreset itemMovePropertyPreset)
        {
            GetItemMoveDao().UpdateItemMovePropertyPresetByCatid(itemMovePropertyPreset);
        }

        /// <summary>
        /// 获取所有属性预设
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IList<ItemMovePropertyPreset> GetAllItemMovePropertyPreset()
        {
            return GetItemMoveDao().GetAllItemMovePropertyPreset();
        }

        /// <summary>
        /// 删除属性预设
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DelItemMovePropertyPresetByCatid(int catid)
        {
            GetItemMoveDao().DelItemMovePropertyPresetByCatid(catid);
        }
        #endregion

        #region 随机字符串
        /// <summary>
        /// 产生随机数密码模式
        /// </summary>
        /// <param name="pwdlen">生成的随机密码长度</param>
        /// <returns>返回的随机密码字符串</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MakePassword(int pwdlen)
        {
            string Pwd = ""; //初始化密码
            int iRd; //用来保存随机出来的数

            //密码包括的字母序列 
            string strPwdChar = "abcdefghijklmnopqrstuvwxyz0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            // Holds the last index (61) and is passed as the upper bound of SxkRandom.Next.
            int iPwdCharLen = strPwdChar.Length - 1;

            for (int i = 0; i < pwdlen; i++)
            {
                iRd = SxkRandom.Next(0, iPwdCharLen);
                // Appends one character per pass, so the result is exactly pwdlen characters long
                // and empty when pwdlen is 0 or negative.
                Pwd = Pwd + strPwdChar[iRd];
            }
            return Pwd;
        }
        #endregion
    }
}
