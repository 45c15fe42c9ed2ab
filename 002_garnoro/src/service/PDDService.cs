using garnoro.entity;
using System.Collections.Generic;
using System.Linq;

namespace garnoro.service
{
    /// <summary>
    /// Removes given image links from an online good's carousel and detail galleries on PDD.
    /// </summary>
    public class PDDService
    {
        private readonly OnlineGoodControlNewService service = new OnlineGoodControlNewService();

        /// <summary>
        /// Reads the good's current galleries, drops the listed links and writes both galleries back.
        /// Returns an empty string on success, else the error text. type is checked by the caller.
        /// </summary>
        public string BatchDeleteImg(SpyhGood good, Shop shop, IList<string> lunboImgUrl, IList<string> descImgUrl, int type)
        {
            var detail = service.GoodsDetailGet(good.GoodsId, shop.Id);
            if (detail == null || detail.Response == null)
            {
                return detail != null && detail.errorResponse != null ? detail.errorResponse.error_msg : "获取商品信息失败";
            }
            IList<string> lunbo = (detail.Response.carousel_gallery_list ?? new string[0]).Where(u => !lunboImgUrl.Contains(u)).ToList();
            IList<string> desc = (detail.Response.detail_gallery_list ?? new string[0]).Where(u => !descImgUrl.Contains(u)).ToList();
            return service.UpdateImgs(good, lunbo, desc);
        }
    }
}
