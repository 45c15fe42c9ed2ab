/*
 * Nested data classes for a list response: content holds results, each wrapping data whose list
 * reuses the shop response's offer entry type.
 */
using System.Collections.Generic;

namespace garnoro.view
{
    public class AlibbListDataResponse
    {
        public AlibbListDataContent content { get; set; }
    }

    public class AlibbListDataContent
    {
        public IList<AlibbListDataResult> result { get; set; }
    }

    public class AlibbListDataResult
    {
        public AlibbListDataResultData data { get; set; }
    }

    public class AlibbListDataResultData
    {
        public IList<AlibbShopDataContentOfferInfo> list { get; set; }
    }
}
