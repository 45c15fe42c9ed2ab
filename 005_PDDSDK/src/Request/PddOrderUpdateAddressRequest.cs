/*
 * Builds a POST request for "pdd.order.update.address" that changes the receiver address of one
 * order. GetParameters maps each property to a snake_case key, such as Receiver_Phone to
 * receiver_phone.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using PDDSDK.Util;
using System.Collections.Generic;

namespace PDDSDK.Request
{
    /// <summary>
    /// 更改订单收货人地址(拼多多单店铺权限)
    /// </summary>
    public class PddOrderUpdateAddressRequest : IPDDRequest<PddOrderUpdateAddressResponse>
    {
        ///<summary>
        ///地址
        ///</summary>
        public string Address { get; set; }

        ///<summary>
        ///市
        ///</summary>
        public string City { get; set; }

        ///<summary>
        ///市ID
        ///</summary>
        public int City_Id { get; set; }

        ///<summary>
        ///订单号
        ///</summary>
        public string Order_Sn { get; set; }

        ///<summary>
        ///省
        ///</summary>
        public string Province { get; set; }

        ///<summary>
        ///省id
        ///</summary>
        public int Province_Id { get; set; }

        ///<summary>
        ///收件人
        ///</summary>
        public string Receiver_Name { get; set; }

        ///<summary>
        ///收货人手机号
        ///</summary>
        public string Receiver_Phone { get; set; }

        ///<summary>
        ///镇
        ///</summary>
        public string Town { get; set; }

        ///<summary>
        ///镇ID
        ///</summary>
        public int Town_Id { get; set; }
        public string GetApiName()
        {
            return "pdd.order.update.address";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {

            // All ten fields are added on every call, with no check or omission. An unset name
            // field is added as null, and an unset ID field is added as 0, because int properties
            // default to 0. So a caller must fill the whole address, not just the fields that
            // change.
            return new PDDDictionary(){
            {"address", Address},
            {"city", City},
            {"city_id", City_Id},
            {"order_sn", Order_Sn},
            {"province", Province},
            {"province_id", Province_Id},
            {"receiver_name", Receiver_Name},
            {"receiver_phone", Receiver_Phone},
            {"town", Town},
            {"town_id", Town_Id},
        };
        }
    }
}
