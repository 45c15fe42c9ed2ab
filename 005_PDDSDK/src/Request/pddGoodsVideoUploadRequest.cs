/*
 * Describes the pdd.goods.video.upload call and holds the video's bytes and file name as
 * properties. GetMethod returns the fixed string "1", as the other requests do.
 */
using System;
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class pddGoodsVideoUploadRequest : IPDDRequest<pddGoodsVideoUploadResponse>
    {
        /// <summary>
        /// 商品视频
        /// </summary>
        public Byte[] fileBytes { get; set; }

        /// <summary>
        /// 商品视频名称
        /// </summary>
        public string fileName { get; set; }

        #region IPDDRequest Members
        public string GetApiName()
        {
            return "pdd.goods.video.upload";
        }

        public string GetMethod()
        {
            return "1";
        }

        public IDictionary<string, string> GetParameters()
        {
            // Returns a new empty PDDDictionary on each call.
            return new PDDDictionary();
        }
        #endregion
    }
}
