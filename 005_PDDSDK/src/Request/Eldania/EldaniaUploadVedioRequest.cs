using Newtonsoft.Json;
using PDDSDK.Response.Eldania;
using System.Collections.Generic;

namespace PDDSDK.Request.Eldania
{
    /// <summary>
    /// Request for "pdd.eldania.upload.vedio". Unlike its siblings it sends no source value. All
    /// five fields are always added, and unset strings go out as null.
    /// </summary>
    public class EldaniaUploadVedioRequest : IPDDRequest<EldaniaUploadVedioResponse>
    {


        //<summary>
        // Gets or sets mallId
        // 商户ID
        //</summary>


        public long MallId{ get; set; }

        //<summary>
        // Gets or sets goodId
        // 商品ID
        //</summary>


        public long GoodId{ get; set; }

        //<summary>
        // Gets or sets goodName
        // 商品名称
        //</summary>


        public string GoodName{ get; set; }

        //<summary>
        // Gets or sets vedioId
        // 视频ID
        //</summary>


        public string VedioId{ get; set; }

        //<summary>
        // Gets or sets vedioUrl
        // 视频URL
        //</summary>


        public string VedioUrl{ get; set; }

        public string GetApiName()
        {
            return "pdd.eldania.upload.vedio";

        }

        public string GetMethod()
        {
            return "POST";

        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary parameters = new PDDDictionary();

            parameters.Add("mall_id", MallId);
            // GoodId is a long here, under the same camelCase key as in the other Eldania
            // requests.
            parameters.Add("goodId", GoodId);
            parameters.Add("goodName", GoodName);
            parameters.Add("vedioId", VedioId);
            parameters.Add("vedioUrl", VedioUrl);
            return parameters;

        }
    }
}
