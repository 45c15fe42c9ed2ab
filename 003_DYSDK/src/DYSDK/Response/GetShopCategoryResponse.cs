/*
 * Describes the JSON reply for a shop category query. Newtonsoft.Json fills
 * GetShopCategoryResponse from the reply body, and each element of its "data" array becomes one
 * ShopCategoryData. The categories arrive as a flat list in which each entry carries only its own
 * level and parent_id, so any tree has to be built by the caller. Every accessor is marked
 * NoInlining, which stops the JIT from inlining these trivial getters and setters.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace DYSDK.Response
{
    public class GetShopCategoryResponse:DYXDSDK.Common.DYResponse
    {
        /// <summary>
        /// Stays null when the reply has no "data" member or that member is JSON null; an empty
        /// array gives an empty list instead.
        /// </summary>
        private List<ShopCategoryData> data;

        [JsonProperty("data")]
        public List<ShopCategoryData> Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.data; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.data = value; }
        }
    }


    /// <summary>
    /// One category record. Members missing from the JSON keep their defaults: level reads 0,
    /// is_leaf and enable read false, and the strings stay null.
    /// </summary>
    public class ShopCategoryData
    {
        private string _id;
        private string _name;
        private int _level;
        private string _parent_id;
        private bool _is_leaf;
        private bool _enable;

        [JsonProperty("id")]
        public string id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._id = value; }
        }

        [JsonProperty("name")]
        public string name 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._name = value; }
        }

        [JsonProperty("level")]
        public int level
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._level; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._level = value; }
        }

        [JsonProperty("parent_id")]
        public string parent_id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._parent_id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._parent_id = value; }
        }

        [JsonProperty("is_leaf")]
        public bool is_leaf
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._is_leaf; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._is_leaf = value; }
        }

        [JsonProperty("enable")]
        public bool enable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._enable; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._enable = value; }
        }
    }
}
