using garnoro.entity;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace garnoro.service
{
    /// <summary>
    /// The online-goods page's batch jobs on the selected goods; each runs in OnlineGoodControlNewService.
    /// </summary>
    public static class CurAppUtil
    {
        private static readonly OnlineGoodControlNewService service = new OnlineGoodControlNewService();

        public static Task BatchOnsaleSetAsync(IList<SpyhGood> goods, int saleState, bool isSetDB)
        {
            return service.BatchOnsaleSetAsync(goods, saleState, isSetDB);
        }

        public static Task BatchReplaceOrAddImgs(IList<SpyhGood> goods, int type, int operateType, int updateType, IList<string> imgList, int num)
        {
            return service.BatchReplaceOrAddImgs(goods, type, operateType, updateType, imgList, num);
        }

        public static Task BatchUpdateStock(IList<SpyhGood> goods, int updateType, int quantity, string outerId)
        {
            return service.BatchUpdateStock(goods, updateType, quantity, outerId);
        }

        public static Task BatchUpdateTemplate(IList<SpyhGood> goods, string templateId)
        {
            return service.BatchUpdateTemplate(goods, templateId);
        }

        public static Task Presale(IList<SpyhGood> goods)
        {
            return service.Presale(goods);
        }

        public static Task PresaleSKU(IList<SpyhGood> goods, PreSaleSkuEntity preSaleSkuEntity)
        {
            return service.PresaleSKU(goods, preSaleSkuEntity);
        }

        public static Task UpdateItemProperty(IList<SpyhGood> goods, Dictionary<string, string> propNameAndValueDic)
        {
            return service.UpdateItemProperty(goods, propNameAndValueDic);
        }
    }
}
