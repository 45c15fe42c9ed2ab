/*
 * Describes a POST call to the pdd.eldania.upload.down.goods API for one mall and goods item. The
 * caller sets the three properties, and GetParameters turns them into the request's key/value map.
 */
using Newtonsoft.Json;
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    public class EldaniaUploadDownGoodsRequest : IPDDRequest<EldaniaUploadDownGoodsResponse>
    {


        //<summary>
        // Gets or sets mallId
        //</summary>


        public long MallId{ get; set; }

        //<summary>
        // Gets or sets goodId
        // 商品ID
        //</summary>


        public string GoodId{ get; set; }

        //<summary>
        // Gets or sets source
        //</summary>


        public int Source{ get; set; }

        public string GetApiName()
        {
            return "pdd.eldania.upload.down.goods";

        }

        public string GetMethod()
        {
            return "POST";

        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();

            parameters.Add("mall_id", MallId);
            // The goods key is camelCase goodId while the mall key is snake_case mall_id; keys are
            // sent exactly as written.
            parameters.Add("goodId", GoodId);
            parameters.Add("source", Source);
            return parameters;

        }
    }
}
