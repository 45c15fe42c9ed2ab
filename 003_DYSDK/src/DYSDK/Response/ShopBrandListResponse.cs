/*
 * Maps the JSON reply of a shop brand list call. Newtonsoft.Json deserializes the "data" array
 * into ShopBrandListData items, each holding a numeric id plus the brand's names and registration
 * number as text. The accessors carry NoInlining, so the JIT keeps each get and set as a real
 * call.
 */
using System.Collections.Generic;
using System.Collections;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace DYSDK.Response
{
    public class ShopBrandListResponse:DYXDSDK.Common.DYResponse
    {
        /// <summary>
        /// Declared as an interface, so Newtonsoft.Json creates a List&lt;T&gt; when it fills this
        /// collection; it stays null when "data" is absent.
        /// </summary>
        private IList<ShopBrandListData> data;

        [JsonProperty("data")]
        public IList<ShopBrandListData> Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.data = value; }
        }
    }

    public class ShopBrandListData
    {
        /// <summary>
        /// Read as a 64-bit integer, so a JSON id too large for long makes deserialization fail
        /// rather than truncate.
        /// </summary>
        private long id;
        private string brand_chinese_name;
        private string brand_english_name;
        private string brand_reg_num;

        [JsonProperty("id")]
        public long Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.id = value; }
        }

        [JsonProperty("brand_chinese_name")]
        public string Brand_chinese_name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.brand_chinese_name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.brand_chinese_name = value; }
        }

        [JsonProperty("brand_english_name")]
        public string Brand_english_name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.brand_english_name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.brand_english_name = value; }
        }

        [JsonProperty("brand_reg_num")]
        public string Brand_reg_num
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.brand_reg_num; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.brand_reg_num = value; }
        }
    }
}
