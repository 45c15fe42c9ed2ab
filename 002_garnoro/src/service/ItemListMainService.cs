/*
 * Supports a form that lists products into PDD shops. It loads shops, freight templates and
 * authorized category levels into name/value Bean lists for drop-downs, where the leading entry is
 * a placeholder. It turns a pasted product link from one of many marketplaces into a CatchInfo
 * that holds the source product id, a URL and the source system. It also reads a keyword list. The
 * DAOs and the settings service are created lazily on first use, and a lock-guarded counter tracks
 * running tasks.
 */
using CatchUtil;
using CommonUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Configuration;
using System.Windows.Forms;

namespace garnoro.service
{
    public partial class ItemListMainService
    {
        private ShopDao shopDaoField;
        /// <summary>
        /// Created on first read and then reused; the setter lets a caller replace the instance.
        /// The ItemDao, ItemTaskDao and settings-service properties below follow the same pattern.
        /// </summary>
        private ShopDao shopDao
        {
            get
            {
                if (shopDaoField == null)
                {
                    shopDaoField = new ShopDao();
                }
                return shopDaoField;
            }
            set { shopDaoField = value; }
        }
        private ItemDao itemDaoField;
        private ItemDao itemDao
        {
            get
            {
                if (itemDaoField == null)
                {
                    itemDaoField = new ItemDao();
                }
                return itemDaoField;
            }
            set { itemDaoField = value; }
        }
        private ItemTaskDao itemTaskDaoField;
        private ItemTaskDao itemTaskDao
        {
            get
            {
                if (itemTaskDaoField == null)
                {
                    itemTaskDaoField = new ItemTaskDao();
                }
                return itemTaskDaoField;
            }
            set { itemTaskDaoField = value; }
        }
        #region 采集线程

        private PddItemSettingInfoService pddItemSettingInfoServiceField;
        /// <summary>
        /// Supplies the stored catch settings that GetSourceProductId reads to fill AlibbConsign on
        /// 1688 results.
        /// </summary>
        private PddItemSettingInfoService pddItemSettingInfoService
        {
            get
            {
                if (pddItemSettingInfoServiceField == null)
                {
                    pddItemSettingInfoServiceField = new PddItemSettingInfoService();
                }
                return pddItemSettingInfoServiceField;
            }
            set { pddItemSettingInfoServiceField = value; }
        }
        private List<SaveEntity> ImgSaveListNeedImgRf = new List<SaveEntity>();
        private List<string> errorImgList = new List<string>();

        private EldaniaProgressBar TmpDefaultDisplayBar = new EldaniaProgressBar();
        private string isAddCopy = "";
        private int currrentRunThreadCount = 0;
        private int lll_Count = 0;
        private int lllSave_Count = 0;
        private int lllSaveSuc_Count = 0;
        private int lllSaveFail_Count = 0;
        private int GxcLJ_Count = 0;
        //当前运行线程数
        private int runTaskCount = 0;
        /// <summary>
        /// Sets ThreadNum to the processor count, but never below 5, and lowers
        /// imageDownloadParallelism to 3 on machines with more than 10 processors. For example, 4
        /// cores give 5 threads, while 16 cores give 16 threads and image parallelism 3.
        /// </summary>
        public ItemListMainService()
        {
            ThreadNum = Environment.ProcessorCount;
            if (ThreadNum < 5)
            {
                ThreadNum = 5;
            }
            if (ThreadNum > 10)
            {
                imageDownloadParallelism = 3;
            }
        }
        /// <summary>
        /// Resets the shared running-task counter under runTaskCountLock, so it cannot interleave
        /// with concurrent increments or decrements.
        /// </summary>
        private void ClearRunTaskCount()
        {
            lock (runTaskCountLock)
            {
                runTaskCount = 0;
            }
        }
        /// <summary>
        /// Increments the running-task counter under the same lock used by the decrement and the
        /// reset.
        /// </summary>
        private void AddRunTaskCount()
        {
            lock (runTaskCountLock)
            {
                runTaskCount++;
            }
        }
        /// <summary>
        /// Reads the counter directly, without taking the lock.
        /// </summary>
        private int RunTaskCount
        {
            get { return runTaskCount; }
        }
        /// <summary>
        /// Decrements the running-task counter under the lock, so that concurrent decrements are
        /// not lost.
        /// </summary>
        private void SubRunTaskCount()
        {
            lock (runTaskCountLock)
            {
                runTaskCount--;
                // Clamps at zero, so a decrement with no matching increment leaves the counter at
                // 0 rather than -1.
                if (runTaskCount < 0) { runTaskCount = 0; }
            }
        }
        #endregion
        #region 公用

        //获取商家
        public IList<Shop> GetShopBySysid(int sysid)
        {
            // Forwards to ShopDao; the GetShopById wrapper below does the same.
            return shopDao.GetShopBySysid(sysid);
        }
        public Shop GetShopById(int shopid)
        {
            return shopDao.GetShopById(shopid);
        }

        //物流模板
        public IList<Bean> GetLogisticsTemplate(int shopId)
        {
            // Starts the list with a placeholder whose value is "-1", so callers can tell that
            // nothing was chosen.
            IList<Bean> temlist = new List<Bean>();
            Bean templateDefault = new Bean("请选择运费模板", "-1");
            temlist.Add(templateDefault);
            try
            {
                // Requests only the first page of 20 templates with goods_status 1, so at most 20
                // templates are added after the placeholder.
                pddLogisticsTemplateGetResponse costTemplateGetResponse = APIUtil.pddLogisticsTemplateGet(new pddLogisticsTemplateGetRequest { page = 1, page_size = 20,goods_status=1 }, shopId);
                if (costTemplateGetResponse != null && costTemplateGetResponse.UploadResult != null && costTemplateGetResponse.UploadResult.costTemplateList != null && costTemplateGetResponse.UploadResult.costTemplateList.Count > 0)
                {
                    foreach (CostTemplate template in costTemplateGetResponse.UploadResult.costTemplateList)
                    {
                        Bean bcItem = new Bean();
                        bcItem.Name = template.costTemplateName;
                        bcItem.Value = template.costTemplateId;
                        temlist.Add(bcItem);
                    }
                }
            }
            catch (Exception ex)
            {

                // Any API or parsing failure is logged and swallowed, so the caller still gets a
                // list that holds at least the placeholder.
                Log.WriteLog("初始化运费模板失败，原因：" + ex.Message);
            }
            return temlist;
        }
        /// <summary>
        /// Builds drop-down entries for every shop of the 拼多多 system, using the shop Id as a string
        /// for the value.
        /// </summary>
        public IList<Bean> RlushShop()
        {
            IList<Shop> shoplist = GetShopBySysid((int)SysidEnum.拼多多);
            IList<Bean> li = new List<Bean>();
            if (shoplist != null)
            {
                foreach (Shop shop in shoplist)
                {
                    // Appends Remark2 in parentheses only when it is non-empty. For example,
                    // ShopName "A" with Remark2 "main" shows as "A(main)", and with no remark it
                    // shows as "A".
                    Bean bcItem = new Bean(shop.ShopName + (string.IsNullOrEmpty(shop.Remark2) ? "" : "(" + shop.Remark2 + ")"), CommonUtil.DataConvert.ToString(shop.Id));
                    li.Add(bcItem);
                }
            }
            return li;
        }
        #endregion
        #region 类目

        /// <summary>
        /// Loads the child categories of parentCatid that the shop is authorized for, and returns
        /// them as drop-down entries.
        /// </summary>
        public IList<Bean> GetShopCat(string parentCatid, int shopId)
        {
            Dictionary<string, IList<Sort>> dirSort = new Dictionary<string, IList<Sort>>();
            // A parent of "-1" (the placeholder value) skips the API call, and the method returns
            // null.
            if (parentCatid != "-1")
            {
                pddGoodsAuthorizationCatsResponse response = APIUtil.pddGoodsAuthorizationCats(new pddGoodsAuthorizationCatsRequest { parent_cat_id = parentCatid }, shopId);

                if (response != null && response.Response != null && response.Response.SortList != null)
                {
                    IList<Bean> li = new List<Bean>();
                    if (response.Response.SortList.Count > 0)
                    {
                        foreach (Sort sort in response.Response.SortList)
                        {
                            // Groups the returned categories by id, so categories with the same id
                            // end up next to each other in the output while each one still gets
                            // its own entry.
                            if (dirSort.ContainsKey(sort.id))
                            {
                                dirSort[sort.id].Add(sort);
                            }
                            else
                            {
                                IList<Sort> sortList = new List<Sort>();
                                sortList.Add(sort);
                                dirSort.Add(sort.id, sortList);
                            }
                        }
                        // The "-1" placeholder entry is added only when at least one category came
                        // back.
                        Bean defaultBcItem = new Bean("请选择类目", "-1");
                        li.Add(defaultBcItem);
                        foreach (string id in dirSort.Keys)
                        {
                            foreach (Sort sort in dirSort[id])
                            {
                                Bean bcItem = new Bean(sort.cat_name, CommonUtil.DataConvert.ToString(sort.id));
                                li.Add(bcItem);
                            }
                        }
                    }
                    else
                    {
                        // An empty child list yields one entry with value "-2", a value distinct
                        // from the "-1" placeholder.
                        Bean bcItem = new Bean("无需选择", "-2");
                        li.Add(bcItem);
                    }
                    return li;
                }
            }
            // Reached when the parent is "-1" or when the response, its body or its SortList is
            // null; callers must handle a null result.
            return null;
        }
        #endregion

        #region 采集
        /// <summary>
        /// Sends a HEAD request with automatic redirects turned off and returns the Location header
        /// only for a 302 Found. Any other status returns an empty string. An error status comes
        /// back from GetResponse as a WebException.
        /// </summary>
        private static string GetRedirectUrl(string url)
        {
            string redirectUrl = "";
            HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
            req.Method = "HEAD";
            req.AllowAutoRedirect = false;
            HttpWebResponse rsp = (HttpWebResponse)req.GetResponse();
            if (rsp.StatusCode == HttpStatusCode.Found)
            {
                redirectUrl = rsp.GetResponseHeader("Location");
            }
            return redirectUrl;
        }
        /// <summary>
        /// Convenience overload that discards the isTB and isTT flags.
        /// </summary>
        public CatchInfo GetSourceProductId(string url)
        {
            bool isTB = false;//淘宝系采集
            bool isTT = false;
            return GetSourceProductId(url, out isTB, out isTT);
        }
        /// <summary>
        /// Tries the link formats in a fixed order: short links that need a network fetch first,
        /// then direct URL patterns per marketplace. It returns the first match, or null when no
        /// branch yields a product id. The isTB and isTT flags record which branches were entered,
        /// so they can be set even when the result is null.
        /// </summary>
        public CatchInfo GetSourceProductId(string url, out bool isTB, out bool isTT)
        {
            isTB = false;
            isTT = false;
            CatchInfo itemSetting = new CatchInfo();

            if (url.IndexOf("|") > 0 && url.Split('|').Length == 2)
            {
                itemSetting.NewName = url.Split('|')[1];
                url = url.Split('|')[0];
            }
            // m.tb.cn short links are resolved by downloading the page and reading the JavaScript
            // url variable. If this fails, the code falls through to the later checks with the
            // unchanged url.
            if (url.IndexOf("m.tb.cn") > -1)
            {
                isTB = true;
                string content = CatchUtil.WebUtil.GetHttpResponse(url);
                if (!string.IsNullOrEmpty(content))
                {
                    Regex regex = new Regex(@"var url = '(.*?)com/(?<itemcode>.*?)\.htm");
                    MatchCollection matches = regex.Matches(content);
                    if (matches != null && matches.Count > 0)
                    {
                        // The first pattern takes the path segment between "com/" and ".htm" and
                        // accepts it only when it starts with "i" and the remainder parses as a
                        // positive number. For example, ".../i6123.htm" gives the id "6123".
                        if (matches.Count > 0 && matches[0].Groups["itemcode"].Success && matches[0].Groups["itemcode"].Value.StartsWith("i") && DataConvert.ToLong(matches[0].Groups["itemcode"].Value.Trim().Trim('i')) > 0)
                        {
                            itemSetting.ProductId = matches[0].Groups["itemcode"].Value.Trim().Trim('i');
                            itemSetting.Url = "https://item.taobao.com/item.htm?id=" + itemSetting.ProductId;
                        }
                        else
                        {
                            // Fallback for pages whose url variable carries the id as a query
                            // parameter; the id is the text between "id=" and the next "&".
                            Regex regex1 = new Regex(@"var url = '(.*?)id=(?<itemcode>.*?)\&");
                            matches = regex1.Matches(content);
                            if (matches != null && matches.Count > 0 && matches[0].Groups["itemcode"].Success)
                            {
                                itemSetting.ProductId = matches[0].Groups["itemcode"].Value.Trim();
                                itemSetting.Url = "https://item.taobao.com/item.htm?id=" + itemSetting.ProductId;
                            }
                        }

                        if (!string.IsNullOrEmpty(itemSetting.ProductId))
                        {
                            itemSetting.SysId = (int)CatchSysidEnum.淘宝;
                            itemSetting.SysName = "taobao";
                            return itemSetting;
                        }
                    }
                }
            }
            else if (url.IndexOf("uland.taobao.com") > -1)
            {
                // uland.taobao.com pages are not resolved here. The url is replaced by the
                // embedded referer, so the branches below match against that address instead.
                isTB = true;
                string content = CatchUtil.WebUtil.GetHttpResponse(url);
                if (!string.IsNullOrEmpty(content))
                {
                    Regex regex = new Regex(@"localStorage.x5referer = ""(?<url>.*?)""");
                    MatchCollection matches = regex.Matches(content);
                    if (matches != null && matches.Count > 0 && matches.Count > 0 && matches[0].Groups["url"].Success)
                    {
                        // Rewrites url, so every later check, and the Url stored at the fallback,
                        // use the referer value.
                        url = matches[0].Groups["url"].Value.Trim();
                    }
                }
            }
            // Handles 1688 share and QR links by fetching the page and reading the offer id from
            // the URL-encoded "offer%2F<id>.html" or "businessId%3D<id>%26" text, then rebuilding
            // a detail.1688.com offer URL.
            if (url.IndexOf("1688.com/share") > -1 || url.IndexOf("qr.1688.com") > -1)
            {
                string content = CatchUtil.WebUtil.GetHttpResponse(url);
                Regex regex = new Regex(@"offer%2F(?<itemCode>\d+).html|businessId%3D(?<itemCode>\d+)%26");
                MatchCollection matches = regex.Matches(content);
                if (matches != null && matches.Count > 0 && matches[0].Groups["itemCode"].Success)
                {
                    itemSetting.ProductId = matches[0].Groups["itemCode"].Value.Trim();
                    itemSetting.Url = "https://detail.1688.com/offer/" + itemSetting.ProductId + ".html";
                }
                if (!string.IsNullOrEmpty(itemSetting.ProductId))
                {
                    CatchSetEntity entity = new CatchSetEntity();
                    //从配置读
                    PddItemSettingInfo ps = pddItemSettingInfoService.GetSettingInfo();
                    if (ps != null)
                    {
                        // Without stored settings, AlibbConsign takes the default value of a new
                        // CatchSetEntity. The same lookup repeats in the plain 1688 branch below.
                        entity = JsonConvert.DeserializeObject<CatchSetEntity>(ps.Value);
                    }
                    itemSetting.AlibbConsign = entity.AlbbConsign;
                    itemSetting.SysId = 3;
                    itemSetting.SysName = "1688";
                    return itemSetting;
                }
            }
            else if (url.IndexOf(".douyin.com") > -1)
            {
                isTB = true;

                // This else-if is tied to the 1688 share check, so it runs only for non-share
                // links. The douyin link is followed one hop, and the numeric id is read from the
                // 302 target. A non-302 response gives an empty string, which matches nothing.
                string redirectUrl = GetRedirectUrl(url);
                Regex regex = new Regex(@"id=(?<itemCode>[\d]+)", RegexOptions.IgnoreCase);
                Match matches = regex.Match(redirectUrl);
                    if (matches != null && matches.Groups["itemCode"].Success)
                    {
                        itemSetting.ProductId = matches.Groups["itemCode"].Value.Trim();
                        itemSetting.Url = "https://haohuo.jinritemai.com/views/product/item2?id=" + itemSetting.ProductId;
                    }
                    if (!string.IsNullOrEmpty(itemSetting.ProductId))
                    {
                        itemSetting.SysName = "douyin";
                        itemSetting.SysId = 11;
                        return itemSetting;
                    }              
            }
            // From here on, Url defaults to the possibly rewritten input. Branches that do not
            // build their own URL, such as the Taobao/Tmall, JD, weidian and 17zwd patterns,
            // return with this value.
            itemSetting.Url = url;
            if (url.IndexOf("u.ltao.com") > -1)
            {
                isTT = true;
                // u.ltao.com pages are fetched, and the numeric id is taken from the JavaScript
                // url string. It must parse as a positive number before the nozomi detail URL is
                // built.
                string content = CatchUtil.WebUtil.GetHttpResponse(url);
                if (!string.IsNullOrEmpty(content))
                {
                    Regex regex = new Regex(@"url = '(.*?)id=(?<itemcode>\d+)&(.*?)'");
                    MatchCollection matches = regex.Matches(content);
                    if (matches != null && matches.Count > 0)
                    {
                        if (matches.Count > 0 && matches[0].Groups["itemcode"].Success && DataConvert.ToLong(matches[0].Groups["itemcode"].Value.Trim()) > 0)
                        {
                            itemSetting.ProductId = matches[0].Groups["itemcode"].Value.Trim();
                            itemSetting.Url = "https://market.m.taobao.com/app/nozomi/app-h5-detail/main/index.html?id=" + itemSetting.ProductId;
                        }
                        if (!string.IsNullOrEmpty(itemSetting.ProductId))
                        {
                            Log.WriteLog("解析淘特链接成功：" + itemSetting.ProductId);
                            itemSetting.SysId = (int)CatchSysidEnum.淘宝;
                            itemSetting.SysName = "taobao";
                            return itemSetting;
                        }
                    }
                }

            }
            else if (url.IndexOf("market.m.taobao.com/app") > -1)
            {
                isTT = true;
                // For market.m.taobao.com app links, the first "id=<digits>" in the URL itself is
                // used, so no request is made.
                Regex regex1 = new Regex(@"id=(?<itemcode>\d+)");
                MatchCollection matches = regex1.Matches(url);
                if (matches != null && matches.Count > 0)
                {
                    if (matches.Count > 0 && matches[0].Groups["itemcode"].Success && DataConvert.ToLong(matches[0].Groups["itemcode"].Value.Trim()) > 0)
                    {
                        itemSetting.ProductId = matches[0].Groups["itemcode"].Value.Trim();
                        itemSetting.Url = "https://market.m.taobao.com/app/nozomi/app-h5-detail/main/index.html?id=" + itemSetting.ProductId;
                    }

                    if (!string.IsNullOrEmpty(itemSetting.ProductId))
                    {
                        itemSetting.SysId = (int)CatchSysidEnum.淘宝;
                        itemSetting.SysName = "taobao";
                        return itemSetting;
                    }
                }
            }
            //淘宝系
            if (url.Contains("taobao.com") || url.Contains("tmall.com") || url.Contains("tmall.hk"))
            {
                isTB = true;
                // One alternation covers the many Taobao and Tmall detail URL shapes, all
                // capturing the same named group itemCode. Most alternatives require digits, but
                // the first allows an empty itemCode, which the empty check below rejects.
                Regex regex = new Regex(@"((http:)?//mdetail\.tmall\.com/venus/spu_detail|(http:)?//chaoshi\.detail\.tmall\.com/item|(http:)?//item\.(\w*\.)?taobao\.com/item|(http:)?//spu\.tmall\.com/spu_detail|(http:)?//item\.(\w*\.)?taobao\.com/auction/item_detail|(http:)?//item\.tmall\.com/item|(http:)?//detail\.tmall\.com/venus/spu_detail|(http:)?//detail\.tmall\.com/item|(http:)?//(\w*\.)?tmall\.com/detail/view_detail|(http:)?//(\w*\.)*taobao\.com/item|(http:)?//detail\.tmall\.hk(/hk)?/item)\.htm.*[?&](item_num_id|ItemId|item_id|default_item_id|id|mallstItemId)=(?<itemCode>\d*)" +
                    @"|(http:)?//miao\.item\.taobao\.com/(?<itemCode>\d+)\.htm" +
                    @"|(http:)?//h5\.m\.taobao\.com/awp/core/detail\.htm.*?[?&]id=(?<itemCode>\d+)" +
                    @"|(http:)?//detail\.([^/\.]+?\.)+?com/item\.htm.*?[?&]id=(?<itemCode>\d+)" +
                    @"|(http:)?//(taiwan|tw|world)\.(tmall|taobao)\.com/item/(?<itemCode>\d+)\.htm" +
                    @"|(https:)?//detail.tmall.hk/item.htm?[^&id]*?&id=(?<itemCode>.*?)&" +
                   @"|(http:)?//detail\.tmall\.com/(item|enterprise)\.htm.*?[?&]id=(?<itemCode>\d+)" +
                   @"|(https:)?//detail.tmall.com//item.htm?.*?&id=(?<itemCode>\d+)" +
                //该链接在app中复制
               @"|http[s]{0,1}://market\.m\.taobao\.com/app/nozomi/app-h5-detail/main/.*?id=(?<itemCode>\d+)" +
               @"|(https:)?//detail.tmall.com/item_o.htm?.*?[?&]id=(?<itemCode>\d+)" +
               @"|(http:)?//detail.tmall.com/item_o.htm?.*?[?&]id=(?<itemCode>\d+)" +
               @"|(https:)?//new.m.taobao.com/detail.htm?.*?[?&]id=(?<itemCode>\d+)" +
               @"|(http:)?//new.m.taobao.com/detail.htm?.*?[?&]id=(?<itemCode>\d+)", RegexOptions.IgnoreCase);
                Match matches = regex.Match(url);
                if (matches != null && matches.Groups["itemCode"].Success)
                {
                    itemSetting.ProductId = matches.Groups["itemCode"].Value.Trim();
                    if (!string.IsNullOrEmpty(itemSetting.ProductId))
                    {
                        itemSetting.SysId = (int)CatchSysidEnum.淘宝;
                        itemSetting.SysName = "taobao";
                        return itemSetting;
                    }
                }
            }
            //京东系
            if (url.Contains("jd.com"))
            {
                isTB = true;
                Regex regex = new Regex(@"(?is)(http|https)://(item|e|i-item).(jd|jkcsjd).(com|hk)/(?<itemCode>\w*)", RegexOptions.IgnoreCase);
                Match matches = regex.Match(url);
                if (matches != null && matches.Groups["itemCode"].Success)
                {
                    itemSetting.ProductId = matches.Groups["itemCode"].Value.Trim();
                }
                if (string.IsNullOrEmpty(itemSetting.ProductId))
                {
                    // Tried only when the first JD pattern found nothing; it reads the sku
                    // parameter of wq.jd links.
                    Regex regex1 = new Regex(@"(?is)(http|https)://wq.(jd|jkcsjd).(com|hk)(.*?)?(.*?)sku=(?<itemCode>\w*)(.*?)", RegexOptions.IgnoreCase);
                    matches = regex1.Match(url);
                    if (matches != null && matches.Groups["itemCode"].Success)
                    {
                        itemSetting.ProductId = matches.Groups["itemCode"].Value.Trim();
                    }
                }
                if (!string.IsNullOrEmpty(itemSetting.ProductId))
                {
                    itemSetting.SysName = "jd";
                    itemSetting.SysId = (int)CatchSysidEnum.京东;
                    return itemSetting;
                }

            }
            if (url.Contains("1688.com"))
            {
                //只支持1688url格式如：
                Regex regex = new Regex(@"http[s]{0,1}://detail\.china\.alibaba\.com/buyer/offerdetail/(?<itemCode>\d+)" +
                    //1688原来域名
                                    @"|http[s]{0,1}://wholesale\.china\.alibaba\.com/.*?offerId=(?<itemCode>\d+)" +
                                    @"|http[s]{0,1}://detail\.china\.alibaba\.com/page/offerdetail_(?<itemCode>\d+).htm" +
                                    @"|http[s]{0,1}://detail\.china\.alibaba\.com/offer/(?<itemCode>\d+)\.htm" +
                                    @"|http[s]{0,1}://[\S]*((\.com)|(\.cn))/offer/(?<itemCode>\d+)" +

                                    @"|http[s]{0,1}://detail\.1688\.com/buyer/offerdetail/(?<itemCode>\d+)" +
                    //1688新域名
                                 @"|http[s]{0,1}://wholesale\.1688\.com/.*?offerId=(?<itemCode>\d+)" +
                                  @"|http[s]{0,1}://detail\.1688\.com/page/offerdetail_(?<itemCode>\d+)\.htm" +
                                  @"|http[s]{0,1}://detail\.1688\.com/offer/(?<itemCode>\d+)\.htm" +
                                      //custimerUrl
                                  @"|http[s]{0,1}://(\w*\.)?(\w*\.)\.1688\.com/.*?offerId=(?<itemCode>\d+)" +
                                  @"|http[s]{0,1}://([^\.]*\.)1688\.com/detail/(?<itemCode>\d+)\.html" +
                                  @"|http[s]{0,1}://detail\.m\.1688\.com/page/.*?offerId=(?<itemCode>\d+)"

                    , RegexOptions.IgnoreCase);
                Match matches = regex.Match(url);
                if (matches != null && matches.Groups["itemCode"].Success)
                {
                    itemSetting.ProductId = matches.Groups["itemCode"].Value.Trim();
                }

                if (!string.IsNullOrEmpty(itemSetting.ProductId))
                {
                    CatchSetEntity entity = new CatchSetEntity();
                    //从配置读
                    PddItemSettingInfo ps = pddItemSettingInfoService.GetSettingInfo();
                    if (ps != null)
                    {
                        entity = JsonConvert.DeserializeObject<CatchSetEntity>(ps.Value);
                    }
                    itemSetting.AlibbConsign = entity.AlbbConsign;
                    itemSetting.SysName = "1688";
                    itemSetting.SysId = 3;
                    return itemSetting;
                }
            }
            if (url.Contains("weidian.com"))
            {
                Regex regex = new Regex(@"(?is)http(s)?://weidian.com/item.html[?]itemID=(?<itemCode>[^\?/#&]*)" +
                               @"|http(s)?://weidian.com/i/(?<itemCode>[^\?/#&]*)" +
                               @"|(?is)http(s)?://h5.weidian.com/m/weidian-buyer/item/index.html.*?itemId=(?<itemCode>[^\?/#&]*)" +
                                   @"|(?is)http(s)?://h5.weidian.com/m/fxbuyer/item.html.*?itemID=(?<itemCode>[^\?/#&]*)" +
                                         @"|(?is)http(s)?://weidian.com/item/.*?itemID=(?<itemCode>[^\?/#&]*)",
                   RegexOptions.IgnoreCase);
                Match matches = regex.Match(url);
                if (matches != null && matches.Groups["itemCode"].Success)
                {
                    itemSetting.ProductId = matches.Groups["itemCode"].Value.Trim();
                }
                if (!string.IsNullOrEmpty(itemSetting.ProductId))
                {
                    itemSetting.SysName = "vd";
                    itemSetting.SysId = (int)CatchSysidEnum.微店;
                    return itemSetting;
                }
            }
            if (url.Contains("17zwd.com"))
            {
                isTT = true;
                // Accepts either a GID parameter made of digits or an "/item/<digits>" path
                // segment.
                Regex regex = new Regex(@"GID=(?<itemCode>[^\D]+)|/item/(?<itemCode>\d+)",
                   RegexOptions.IgnoreCase);
                Match matches = regex.Match(url);
                if (matches != null && matches.Groups["itemCode"].Success)
                {
                    itemSetting.ProductId = matches.Groups["itemCode"].Value.Trim();
                }
                if (!string.IsNullOrEmpty(itemSetting.ProductId))
                {
                    itemSetting.SysName = "17zwd";
                    itemSetting.SysId = (int)CatchSysidEnum.一起做网店;
                    return itemSetting;
                }
            }
            if (url.Contains("vvic.com"))
            {
                isTT = true;
                // Takes the word characters after "item/". Unlike most branches, this allows
                // non-digit ids.
                Regex regex = new Regex(@"item/(?<itemCode>\w*)(.?)",
                  RegexOptions.IgnoreCase);
                Match matches = regex.Match(url);
                if (matches != null && matches.Groups["itemCode"].Success)
                {
                    itemSetting.ProductId = matches.Groups["itemCode"].Value.Trim();
                }
                if (!string.IsNullOrEmpty(itemSetting.ProductId))
                {
                    itemSetting.SysName = "vvic";
                    itemSetting.SysId = (int)CatchSysidEnum.搜款网;
                    return itemSetting;
                }
            }
            if (url.Contains("wsy.com"))
            {
                isTT = true;
                Regex regex = new Regex(@"id=(?<itemCode>[\d]+)",
                  RegexOptions.IgnoreCase);
                Match matches = regex.Match(url);
                if (matches != null && matches.Groups["itemCode"].Success)
                {
                    itemSetting.ProductId = matches.Groups["itemCode"].Value.Trim();
                }
                if (!string.IsNullOrEmpty(itemSetting.ProductId))
                {
                    itemSetting.SysName = "wsy";
                    itemSetting.SysId = (int)CatchSysidEnum.网商园;
                    return itemSetting;
                }
            }
            if (url.Contains("571xz.com"))
            {
                isTT = true;
                // Requires the id to be the first query parameter ("?id="), so "&id=" is not
                // matched.
                Regex regex = new Regex(@"\?id=(?<itemCode>[^\D]+)",
                  RegexOptions.IgnoreCase);
                Match matches = regex.Match(url);
                if (matches != null && matches.Groups["itemCode"].Success)
                {
                    itemSetting.ProductId = matches.Groups["itemCode"].Value.Trim();
                }
                if (!string.IsNullOrEmpty(itemSetting.ProductId))
                {
                    itemSetting.SysName = "571xz";
                    itemSetting.SysId = 10;
                    return itemSetting;
                }
            }
            // Direct haohuo.jinritemai.com product links give the same douyin result as the
            // redirect branch above, without the extra request.
            if (url.Contains("haohuo.jinritemai.com"))
            {
                isTB = true;
                Regex regex = new Regex(@"id=(?<itemCode>[\d]+)",
                  RegexOptions.IgnoreCase);
                Match matches = regex.Match(url);
                if (matches != null && matches.Groups["itemCode"].Success)
                {
                    itemSetting.ProductId = matches.Groups["itemCode"].Value.Trim();
                }
                if (!string.IsNullOrEmpty(itemSetting.ProductId))
                {
                    itemSetting.SysName = "douyin";
                    itemSetting.SysId = 11;
                    return itemSetting;
                }
            }
            // No supported format matched, or a recognized host carried no usable id.
            return null;
        }
        #endregion

        #region 捞款
        /// <summary>
        /// 判断商家是否异常
        /// </summary>
        /// <param name="shopId"></param>
        /// <returns></returns>
        public bool CheckShopOnprobation(int shopId, out string shopName, out string shopCode)
        {
            // Returns false with empty name and code when the shop id is unknown. Otherwise it
            // fills both out values and returns ShopUtil.IsTest for the shop.
            bool onprobation = false;
            shopName = "";
            shopCode = "";
            Shop shop = GetShopById(shopId);
            if (shop != null)
            {
                shopName = shop.ShopName;
                shopCode = shop.ShopCode;
                onprobation = ShopUtil.IsTest(shopId);
            }
            return onprobation;
        }

        #endregion

        #region 本地存关键字，暂时使用
        /// <summary>
        /// Keywords come from keyWord.txt in the application directory if that file exists,
        /// otherwise from the user config. A built-in comma-separated list is the final fallback.
        /// </summary>
        public string GetKeyWords()
        {
            string value = "";
            string path = AppConfig.CurrentDomainDirectory + "//keyWord.txt";
            if (File.Exists(path))
            {
                string[] configKeyWords = File.ReadAllLines(path);
                if (configKeyWords != null && configKeyWords.Length != 0)
                {
                    // Each line of the file becomes one keyword, joined with commas. For example,
                    // the lines "a" and "b" give "a,b".
                    value = string.Join(",", configKeyWords.ToList());
                }
            }
            else
            {
                // Only read when the file is absent; an existing but empty file skips the config
                // and goes straight to the built-in list.
                value = ConfigUtil.GetUserConfig("KeyWordSet", "KeyWordSetValue");
            }

            // Covers an empty file, a missing config value, or any result that is an empty string.
            if (string.IsNullOrEmpty(value))
            {
                value = "天猫,京东,淘宝,聚划算,淘抢购,1688,阿里巴巴";
            }
            return value;
        }
        #endregion
    }
}
