/*
 * Wraps the single cipher_infos string for a POST to the privacy batch-decrypt API. The value is
 * passed on exactly as the caller formatted it.
 */
using System.Collections.Generic;
using DYXDSDK.Common;

namespace DYSDK.Request.Order
{
    public class OrderBatchDecryptRequest : IDYRequest<Response.Order.OrderBatchDecryptResponse>
    {
        private string _cipher_infos;

        /// <summary>
        /// 
        ///	cipher_infos: 必填,类型String
        /// </summary>
        public string cipher_infos
        {
            get => _cipher_infos;
            set => _cipher_infos = value;
        }

        public string GetApiName()
        {
            return "eis.privacy.batchDecrypt";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            // A new one-entry map is built on each call, so it always reflects the latest
            // cipher_infos value.
            return new DYDictionary {{"cipher_infos", cipher_infos}};
        }
    }
}
