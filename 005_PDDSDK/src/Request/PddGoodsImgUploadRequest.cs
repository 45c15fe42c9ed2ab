using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    /// <summary>
    /// Request for pdd.goods.image.upload (PDDClient sends it as a multipart upload). The image bytes are held in ImageFile.
    /// </summary>
    public class PddGoodsImgUploadRequest : IPDDRequest<PddGoodsImgUploadResponse>
    {
        #region IPDDRequest<PddGoodsImgUploadResponse> 成员

        public byte[] ImageFile { get; set; }

        public string GetApiName()
        {
            return "pdd.goods.image.upload";
        }

        public string GetMethod()
        {
            return "POST";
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
