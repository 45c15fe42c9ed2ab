/*
 * Nested data classes for a shop response, leading through data and content to a list of offer
 * entries.
 */
using System.Collections.Generic;

namespace garnoro.view
{
    public class AlibbShopDataResponse
    {
        public AlibbShopData data { get; set; }
    }

    public class AlibbShopData
    {
        public AlibbShopDataContent content { get; set; }
    }



    public class AlibbShopDataContent
    {
        public IList<AlibbShopDataContentOfferInfo> offerList { get; set; }
    }

    /// <summary>
    /// The list response also uses this type, so changing it changes both shapes.
    /// </summary>
    public class AlibbShopDataContentOfferInfo
    {


        public string id { get; set; }

        public string offerId { get; set; }
    }
}
