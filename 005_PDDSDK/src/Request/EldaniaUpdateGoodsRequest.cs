/*
 * Describes a POST call to pdd.eldania.update.goods whose response type is
 * EldaniaUpdateGoodsResponse. It carries the same mallid, onlinekey and sysId inputs as the check
 * request, plus a url and a goods id. GetParameters reads all five into a new PDDDictionary when
 * it is called.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class EldaniaUpdateGoodsRequest : IPDDRequest<EldaniaUpdateGoodsResponse>
    {
        public long mallid
        {
            get;
            set;
        }

        public string onlinekey
        {
            get;
            set;
        }

        public string url
        {
            get;
            set;
        }

        public int sysId
        {
            get;
            set;
        }

        public string pddgoodId
        {
            get;set;
        }
        public string GetApiName()
        {
            return "pdd.eldania.update.goods";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary pDDDictionary = new PDDDictionary();
            pDDDictionary.Add("mallid", mallid);
            pDDDictionary.Add("onlinekey", onlinekey);
            pDDDictionary.Add("url", url);
            // Two keys differ from their property names: sysId goes out as sys_id and pddgoodId as
            // pdd_goods_id.
            pDDDictionary.Add("sys_id", sysId);
            pDDDictionary.Add("pdd_goods_id", pddgoodId);            
            return pDDDictionary;
        }
    }
}
