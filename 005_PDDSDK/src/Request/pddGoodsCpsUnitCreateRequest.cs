/*
 * Describes a pdd.goods.cps.unit.create call sent by POST and typed to
 * pddGoodsCpsUnitCreateResponse. Instead of using one key per field, GetParameters folds the whole
 * unitsEntityList into a single text value under the key units. That value is written by hand with
 * string concatenation rather than by a serializer.
 */
using System;
using System.Collections.Generic;
using PDDSDK.Response;
using PDDSDK.Common;

namespace PDDSDK.Request
{
    /// <summary>
    ///拼多多调用接口请求api
    /// pdd.goods.cps.unit.create
    /// </summary>
    public class pddGoodsCpsUnitCreateRequest : IPDDRequest<pddGoodsCpsUnitCreateResponse>
    {
        public IList<unitsEntity> unitsEntityList { get; set; }
        public string GetApiName()
        {
            return "pdd.goods.cps.unit.create";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            PDDDictionary dic = new PDDDictionary();

            // Opens the wrapper. With a null or empty list the loop is skipped, and the value sent
            // is {units:[]}.
            string units = "{units:[";
            if (unitsEntityList != null && unitsEntityList.Count > 0)
            {
                foreach (unitsEntity item in unitsEntityList)
                {
                    // goods_id and rate are written for every item, even when empty. The six
                    // optional fields below are appended only when non-empty. Example: goods_id 1,
                    // rate 20, discount 5 and the rest empty give {goods_id:1,rate:20,discount:5},
                    // with a comma after it.
                    units += "{goods_id:" + item.goods_id + ",rate:" + item.rate;
                    if (!string.IsNullOrEmpty(item.coupon_id))//非空
                    {
                        units += ",coupon_id:" + item.coupon_id;
                    }
                    if (!string.IsNullOrEmpty(item.coupon_start_time))//非空
                    {
                        units += ",coupon_start_time:" + item.coupon_start_time;
                    }
                    if (!string.IsNullOrEmpty(item.coupon_end_time))//非空
                    {
                        units += ",coupon_end_time:" + item.coupon_end_time;
                    }
                    if (!string.IsNullOrEmpty(item.discount))//非空
                    {
                        units += ",discount:" + item.discount;
                    }
                    if (!string.IsNullOrEmpty(item.init_quantity))//非空
                    {
                        units += ",init_quantity:" + item.init_quantity;
                    }
                    if (!string.IsNullOrEmpty(item.remain_quantity))//非空
                    {
                        units += ",remain_quantity:" + item.remain_quantity;
                    }
                    units += "},";
                }
                // Removes the comma left after the last item. Because the text starts with a
                // brace, no comma can sit at the front, so only the trailing one goes. Two items
                // end up as {units:[{...},{...}]} once the closing brackets are added.
                units = units.Trim(new char[] { ',' });
            }
            units += "]}";
            dic.Add("units", units);
            return dic;
        }
    }
}
