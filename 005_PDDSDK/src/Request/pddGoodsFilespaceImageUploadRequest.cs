/*
 * Describes a pdd.goods.filespace.image.upload call sent by POST and typed to
 * pddGoodsFilespaceImageUploadResponse. It holds an image as raw bytes together with a file name.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    /// <summary>
    ///拼多多调用接口请求api
    /// pdd.goods.filespace.image.upload
    /// </summary>
    public class pddGoodsFilespaceImageUploadRequest : IPDDRequest<pddGoodsFilespaceImageUploadResponse>
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        public byte[] ImageFile { get; set; }
        public string GetApiName()
        {
            return "pdd.goods.filespace.image.upload";
        }

        public string GetMethod()
        {
            return "POST";
        }

        /// <summary>
        /// The returned map is empty; FileName and ImageFile are kept only on the properties and
        /// are not copied into it.
        /// </summary>
        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary
            {
            };
        }
    }
}
