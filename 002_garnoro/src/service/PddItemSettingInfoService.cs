/*
 * Supplies the stored Pinduoduo item-setting record and creates it the first time it is asked for.
 * GetSettingInfo reads the record through a DAO that is created on first use. When nothing is
 * stored, it builds a default CatchSetEntity, serializes it to JSON into the record's Value,
 * stamps both timestamps and persists the record through SavePddItemSettingInfo. The record handed
 * back is the one the DAO returned, whether it was read or saved. Other code must deserialize
 * Value to get the settings back.
 */
using Newtonsoft.Json;
using garnoro.dao;
using garnoro.entity;
using System;

namespace garnoro.service
{

    /// <summary>
    /// 拼多多商品设置数据服务类处理
    /// </summary>
    public class PddItemSettingInfoService
    {
        /// <summary>
        /// Backing field for dao; it stays null until the property is first read.
        /// </summary>
        private PddItemSettingInfoDao _dao;

        /// <summary>
        /// The DAO is created lazily on the first get. The setter can supply a different instance,
        /// and setting it to null makes the next get create a new one.
        /// </summary>
        PddItemSettingInfoDao dao
        {
            get
            {
                if (_dao == null)
                {
                    _dao = new PddItemSettingInfoDao();
                }
                return _dao;
            }
            set { _dao = value; }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="info">配置对象</param>
        /// <returns></returns>
        public PddItemSettingInfo SavePddItemSettingInfo(PddItemSettingInfo info)
        {
            // Returns whatever the DAO returns. GetSettingInfo hands that object to its own
            // caller.
            return dao.SavePddItemSettingInfo(info);
        }

        /// <summary>
        /// 获得配置信息
        /// </summary>
        /// <returns></returns>
        public PddItemSettingInfo GetSettingInfo()
        {
            PddItemSettingInfo info = dao.GetPddItemSettingInfo();
            // Defaults are built and saved only when the DAO finds no record. An existing record
            // is returned as stored, so fields added to CatchSetEntity later are not filled into
            // its JSON here.
            if (info == null)
            {
                info = new PddItemSettingInfo();
                //采集设置界面控件信息
                CatchSetEntity entity = GetCatchSetEntity();
                // All settings are kept as one JSON string in Value rather than as separate
                // fields, so readers must deserialize Value into CatchSetEntity to use them.
                string catchSetInfo = JsonConvert.SerializeObject(entity);
                info.Value = catchSetInfo;
                info.Createtime = System.DateTime.Now;
                info.Modifytime = System.DateTime.Now;
                // The object returned by the save replaces the one built here, so the caller gets
                // the DAO's returned instance.
                info = SavePddItemSettingInfo(info);
            }
            return info;
        }


        /// <summary>
        /// 获得采集设置界面空间信息
        /// </summary>
        /// <returns></returns>
        public CatchSetEntity GetCatchSetEntity()
        {
            // Each call builds a new instance, so a caller may change it freely. Most numeric
            // settings are strings (for example MarketAddTo "10" and XiangqingNum "50"), so
            // consumers must parse them. The stock thresholds are empty strings, meaning no value
            // is set. ImgPath and VideoPath are built from CurrentDomainDirectory at the moment of
            // the call.
            CatchSetEntity entity = new CatchSetEntity
            {
                //定价设置
                SingleMultipliedBy = "1",//单个商品价格*    1
                SingleAddTo = "1", //单个商品价格+    1
                MarketMultipliedBy = "1", //*
                MarketAddTo = "10", //+
                CkbCatchPostfee = false,//采集商品运费
                PostFee = "0",//手动设置运费
                //商品详情宝贝详情设置
                XiangqingSet = "image", //商品详情类型
                ImgPath = CommonUtil.AppConfig.CurrentDomainDirectory + "/Pic",//详情保存路径
                Ckb7Day = true, //勾选的7天退货
                CkbIsFolt = true, //是否为假一赔十
                CkbIsSecondHand = false, //是否为二手商品
                CkbIsQuanguolianbao = true, //是否为全国联保
                CkbIsBadfruit = true, //是否为坏果包赔
                CkbIsDelFirstLunbo = false, //是否删除第一张轮播图
                CkbIsDelEndLunbo = false, //是否删除最后一张轮播图
                CkbIsDelFirstXiangqing = false, //是否删除第一张详情图
                CkbIsDelEndXiangqing = false, //是否删除最后一张详情图
                CkbAddlunboTo10 = false, //若轮播图小于5张，是否补足5张图片
                ZhutuIndex = "1", //主图位置
                CkbUpSetLunboIndex = false, //采集轮播图片时，设置主图
                DelXQImgNum = "0", //删除详情图首
                DelXQImgEndNum = "0", //删除详情图尾
                MaxImgWidthPx = "480", //若大于多少像素自动删除
                MaxImgHeightPx = "50", //若高度小于多少像素，自动删除
                //商品库存设置
                KucunSet = "NoSet", //库存设置
                KucunAllSetNum = "100", //库存全部设置为多少
                KucunMoreNum = "", //大于多少
                KucunMoreSetNum = "", //库存大于，自动改为多少
                KucunLessNum = "", //小于多少
                KucunLessSetNum = "", //库存小于，自动改为多少
                //商品标题和规格长度设置
                SpecLongSet = "CutFisrt18", //规格长度超0-20字符时
                CkbSpecSetRandom = true,
                PriceSet = "Fen", //勾选金额设置到分
                NameLongSet = "CutFisrt30", //名称长度超0-60字符时
                ShipmentLimitSecond = "172800",
                useTBPCPrice = true,//使用吊牌价
                useXiangqingNum = true,//采集详情图
                XiangqingNum = "50",//详情图片采集数量
                                    //图片水印设置
                LunboImageMarkType = "LunboNoSet",//轮播图片水印设置
                LunboTextMarkValue = "",
                LunboImageMarkPath = "",
                LunboImageLocation = "",
                XiangqingImageMarkType = "XiangqingNoSet",//详情图片水印设置
                XiangqingTextMarkValue = "",
                XiangqingImageMarkPath = "",
                XiangqingImageLocation = "",
                //多sku时设置
                SkuMultiple = "MultipleSet", //多SKU规格时
                SkuMultipleSetType = "AddLowSku", //设置为
                                                  //视频参数
                IsCatchVideo = true,//采集视频
                VideoPath = CommonUtil.AppConfig.CurrentDomainDirectory + "Video",//商品视频保存路径
                TwoPiecesDiscount = "0", //两件减免设置  2021/1/26           为0时不采集
                DescType = "Prop",//商品属性还是商品描述
                SpecNum = "30", //属性或规格长度为条件
                CatchThreadCount = 5,//采集开启线程数量
                AlbbConsign = true,//采集同款批发商品 
                CheckGoodRepeat = true,//不采集重复商品
                GroupNum = "2",//设置组
                ItemGoodsType = "1",//设置商品类型
                Countryid = "",//商品产地                              
                IsUsingJinghanliang = false,//柔性加库存
                SkuNumLimitSet = "NumLimit",//规格数量限制

                //增加仓库设置
                ItemWareHouse = "",//2021.5.20
                //定时任务新增
                IsStartTask = false,
                KeepLowSku=false,          //保持规格一致
                CkbUpdateLowSkuNum=false,  //如果规格只有一个设置库存
                txbLowSkuNum="10",         //设置的库存参数
                LowSKUMultipliedBy="1",    //如果库存大于此数量则上传库存的倍数计算
                LowSKUAddBy="0",           //如果库存大于此数量则在倍速计算之后在加库存的参数

                RemoveAndCatchValue=true,   //去除属性名中的数字和英文字符     和  取属性和数值 
            };
            return entity;
        }
    }
}
