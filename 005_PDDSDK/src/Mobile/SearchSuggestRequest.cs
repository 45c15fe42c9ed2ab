/*
 * Fetches search suggestions for a query over HTTP GET and maps the JSON reply into
 * SearchSuggestResponse. The caller sets Query and then calls SearchSuggest. The response is read
 * as UTF-8 text, converted to the response type, and that raw text is also kept in Body. Suggest
 * and item_data describe the nested shape of each suggestion entry. If the conversion throws, the
 * caller still gets a response, but it holds only Body.
 */
namespace PDDSDK.Mobile
{
    using System.Collections.Generic;
    using PDDSDK.Response;
    using PDDSDK.Util;
    using System.Net;

    /// <summary>
    /// 获取搜索建议。
    /// </summary>
    public class SearchSuggestRequest
    {
        /// <summary>
        /// Search text sent as the key parameter. It is URL-encoded when the request is built, so
        /// the caller passes it unencoded.
        /// </summary>
        public string Query { get; set; }

        /// <summary>
        /// Returns null when the conversion yields null. Returns a Body-only response when the
        /// conversion or cast throws. Otherwise returns the parsed response with Body filled in.
        /// </summary>
        public SearchSuggestResponse SearchSuggest()
        {
            // Encoding keeps spaces, ampersands and non-ASCII text from breaking the query string;
            // for example, "a b" is sent as "a+b".
            HttpWebRequest wbRequest = PostDateFunc.GetWebRequest("https://apiv2.yangkeduo.com/proxy/api/search/suggest?key=" + System.Web.HttpUtility.UrlEncode(this.Query), "GET");
            // The timeout is in milliseconds, so 15000 gives the request 15 seconds.
            wbRequest.Timeout = 15000;
            // This read sits outside the try block, so an exception raised while fetching is not
            // turned into a Body-only response.
            var resString = PostDateFunc.GetDateUTF8(wbRequest);

            try
            {
                var ret = (SearchSuggestResponse)JsonClassDic.JsonStringToEntity(resString, typeof(SearchSuggestResponse));
                // A null result is passed straight back, so callers must check for null before
                // reading any field.
                if (ret == null)
                {
                    return null;
                }

                // The raw reply is attached so callers can inspect fields that the mapped
                // properties do not cover.
                ret.Body = resString;

                return ret;
            }
            catch
            {

                // The catch takes any exception from the conversion or the cast. All mapped fields
                // stay null, and only the raw text survives.
                return new SearchSuggestResponse
                {
                    Body = resString
                };
            }
        }
    }

    /// <summary>
    /// Properties marked with JsonProperty take their values from the reply keys of the same name.
    /// Body is set by SearchSuggest instead.
    /// </summary>
    public class SearchSuggestResponse
    {

        private string _Body;

        /// <summary>
        /// 返回主体
        /// </summary>
        public string Body
        {
            get
            {
                return this._Body;
            }
            set
            {
                this._Body = value;
            }
        }

        /// <summary>
        /// Filled from the reply's match_query array of strings. It is null when the reply has no
        /// such key.
        /// </summary>
        private System.Collections.Generic.IList<string> _match_query;

        [Newtonsoft.Json.JsonProperty("match_query")]
        public System.Collections.Generic.IList<string> match_query
        {
            get
            {
                return this._match_query;
            }
            set
            {
                this._match_query = value;
            }
        }

        private string _req_id;

        [Newtonsoft.Json.JsonProperty("req_id")]
        public string req_id
        {
            get
            {
                return this._req_id;
            }
            set
            {
                this._req_id = value;
            }
        }

        private string _server_time;

        [Newtonsoft.Json.JsonProperty("server_time")]
        public string server_time
        {
            get
            {
                return this._server_time;
            }
            set
            {
                this._server_time = value;
            }
        }

        private string _org;

        [Newtonsoft.Json.JsonProperty("org")]
        public string org
        {
            get
            {
                return this._org;
            }
            set
            {
                this._org = value;
            }
        }

        private string _query;

        [Newtonsoft.Json.JsonProperty("query")]
        public string query
        {
            get
            {
                return this._query;
            }
            set
            {
                this._query = value;
            }
        }

        private string _style;

        [Newtonsoft.Json.JsonProperty("style")]
        public string style
        {
            get
            {
                return this._style;
            }
            set
            {
                this._style = value;
            }
        }

        private string _sug_sn;

        [Newtonsoft.Json.JsonProperty("sug_sn")]
        public string sug_sn
        {
            get
            {
                return this._sug_sn;
            }
            set
            {
                this._sug_sn = value;
            }
        }

        /// <summary>
        /// Each entry pairs an item_type string with an item_data object. Read the suggested text
        /// through item_data.suggestion.
        /// </summary>
        private System.Collections.Generic.IList<Suggest> _suggest_list;

        [Newtonsoft.Json.JsonProperty("suggest_list")]
        public System.Collections.Generic.IList<Suggest> suggest_list
        {
            get
            {
                return this._suggest_list;
            }
            set
            {
                this._suggest_list = value;
            }
        }
    }

    public class Suggest
    {

        private string _item_type;

        [Newtonsoft.Json.JsonProperty("item_type")]
        public string item_type
        {
            get
            {
                return this._item_type;
            }
            set
            {
                this._item_type = value;
            }
        }

        private item_data _item_data;

        [Newtonsoft.Json.JsonProperty("item_data")]
        public item_data item_data
        {
            get
            {
                return this._item_data;
            }
            set
            {
                this._item_data = value;
            }
        }
    }

    /// <summary>
    /// Innermost level of a suggestion entry. It carries the suggestion text as a single string.
    /// </summary>
    public class item_data
    {

        private string _suggestion;

        [Newtonsoft.Json.JsonProperty("suggestion")]
        public string suggestion
        {
            get
            {
                return this._suggestion;
            }
            set
            {
                this._suggestion = value;
            }
        }
    }

}
