/*
 * Holds the parsed result of a decrypt gateway call: top-level request and error fields, plus
 * nested order details and risk data. Newtonsoft.Json fills properties that have no JsonProperty
 * attribute by matching JSON keys to property names, so the snake_case names here act as the wire
 * keys. Renaming one without adding an attribute would leave it unfilled.
 */
using PDDSDK;
using Newtonsoft.Json;


namespace PDDSDK.Response
{
    /// <summary>
    /// TOP API: pdd.gateway.decrypt.response
    /// </summary>
    public class PddGatewayDecryptResponse : PDDResponse
    {
        public string page_table_id
        {
            get;
            set;
        }

        public string request_id
        {
            get;
            set;
        }

        public string client_id
        {
            get;
            set;
        }

        public long mall_id
        {
            get;
            set;
        }

        public string order_sn
        {
            get;
            set;
        }

        /// <summary>
        /// The error and sub-error strings stay null when the JSON omits them, so null means the
        /// key was absent.
        /// </summary>
        public string error_code
        {
            get;
            set;
        }

        public string error_msg
        {
            get;
            set;
        }

        public string sub_msg
        {
            get;
            set;
        }

        public string sub_code
        {
            get;
            set;
        }

        /// <summary>
        /// An int left at 0 when the key is missing, so an absent value and an explicit 0 look the
        /// same.
        /// </summary>
        public int decrypt_report_type
        {
            get;
            set;
        }
        /// <summary>
        /// 订单详情
        /// </summary>
        [JsonProperty("order_info")]
        public Order_info order_info
        {
            get;
            set;
        }

        /// <summary>
        /// 风险信息
        /// </summary>
        [JsonProperty("risk_info")]
        public Risk_info risk_info
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Order_info Data Structure.
    /// </summary>
    public class Order_info
    {
        public string receiver_name
        {
            get;
            set;
        }

        public string receiver_phone
        {
            get;
            set;
        }

        public string receiver_address
        {
            get;
            set;
        }

        public string address
        {
            get;
            set;
        }

        public string id_card_name
        {
            get;
            set;
        }

        public string id_card_num
        {
            get;
            set;
        }

        public string pay_no
        {
            get;
            set;
        }

        public string tracking_number
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as a plain string, so whatever this field holds arrives unparsed and is left to
        /// the caller.
        /// </summary>
        public string card_info_list
        {
            get;
            set;
        }

        public string inner_transaction_id
        {
            get;
            set;
        }

        public string virtual_identify_number
        {
            get;
            set;
        }

        /// <summary>
        /// Like decrypt_report_type, this stays 0 when the key is absent.
        /// </summary>
        public int virtual_number_type
        {
            get;
            set;
        }

    }
    /// <summary>
    /// Risk_info Data Structure.
    /// </summary>
    public class Risk_info
    {
        /// <summary>
        /// 风险确认token
        /// </summary>
        public string verify_auth_token
        {
            // Filled by name matching, like the other properties without an attribute.
            get;
            set;
        }

    }
}
