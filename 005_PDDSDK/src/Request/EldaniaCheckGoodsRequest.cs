/*
 * Describes a POST call to pdd.eldania.check.goods whose response type is
 * EldaniaCheckGoodsResponse. GetParameters reads the properties at the moment it runs, so set
 * mallid, onlinekey and sysId before calling it.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class EldaniaCheckGoodsRequest : IPDDRequest<EldaniaCheckGoodsResponse>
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

        public int sysId
        {
            get;
            set;
        }

        public string GetApiName()
        {
            return "pdd.eldania.check.goods";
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
            // The wire key is sys_id, not the property name sysId.
            pDDDictionary.Add("sys_id", sysId);
            return pDDDictionary;
        }
    }
}
