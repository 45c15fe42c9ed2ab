using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    /// <summary>
    /// Request for pdd.goods.img.upload. The image bytes are held in ImageFile.
    /// </summary>
    public class PddGoodsImgUploadRequest : IPDDRequest<PddGoodsImgUploadResponse>
    {
        #region IPDDRequest<PddGoodsImgUploadResponse> 成员

        public byte[] ImageFile { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.img.upload";
        }

        public string GetMethod()
        {
            return "GET";
        }

        public IDictionary<string, string> GetParameters()
        {
            // ImageFile is not put into this dictionary, so the image is not sent as a string
            // parameter.
            return new PDDDictionary();
        }

        #endregion
    }
}
