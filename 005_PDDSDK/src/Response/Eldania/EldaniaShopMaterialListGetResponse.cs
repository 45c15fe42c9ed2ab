/*
 * Wraps a material list one level down, with Response holding DataList and a TolalCount integer,
 * both bound by default name matching.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.Response.Eldania
{
    public class EldaniaShopMaterialListGetResponse : PDDResponse
    {
        public EldaniaShopMaterialListResponse Response { get; set; }

    }
    public class EldaniaShopMaterialListResponse
    {
        public IList<EldaniaShopMaterialRespone> DataList { get; set; }

        public int TolalCount { get; set; }
    }
}
