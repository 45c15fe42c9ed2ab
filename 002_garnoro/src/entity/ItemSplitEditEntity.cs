/*
 * ItemSplitEditEntity is a plain holder for a goods name and four lists, two of PDDSDK spec
 * responses and two of strings. Unlike the EntityCustom-backed entities it has no store, clone or
 * DataTable conversion. Every list stays null until it is assigned.
 */
using System.Collections.Generic;

namespace garnoro.entity
{
    public class ItemSplitEditEntity
    {

        private string goodsName;

        public string GoodsName
        {
            get { return goodsName; }
            set { goodsName = value; }
        }


        private IList<PDDSDK.Response.PddGoodResponseSpec> specList;

        /// <summary>
        /// The setter keeps the reference it is given, so the caller and this object share the same
        /// list. DeleSpecList works the same way.
        /// </summary>
        public IList<PDDSDK.Response.PddGoodResponseSpec> SpecList
        {
            get { return specList; }
            set { specList = value; }
        }
        private IList<string> zhutuList;

        public IList<string> ZhutuList
        {
            get { return zhutuList; }
            set { zhutuList = value; }
        }
        private IList<string> xiangqingList;

        public IList<string> XiangqingList
        {
            get { return xiangqingList; }
            set { xiangqingList = value; }
        }

        private IList<PDDSDK.Response.PddGoodResponseSpec> deleSpecList;

        public IList<PDDSDK.Response.PddGoodResponseSpec> DeleSpecList
        {
            get { return deleSpecList; }
            set { deleSpecList = value; }
        }
    }
}
