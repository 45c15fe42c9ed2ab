/*
 * Defines the JSON shapes that Newtonsoft.Json fills when response bodies for the big-data rank
 * calls are deserialized. Each entity class wraps its payload under a "data" key. Hot-word
 * responses nest a "list" of HotWords, trend responses nest a "trend" list of TrendSeries, and
 * IndustryDistributionEntity wraps an IndustryDistribution in the same way. The JsonProperty
 * names, not the C# property names, decide which JSON keys are read, so they must match the
 * response exactly. Keys absent from the JSON leave the property at its default: null for
 * references and 0 for Int64.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PDDSDK.BigData {

    /*
     * api: bytd.rank.getHotWordsList
     */
    public class HotWordsEntity {

        /*
         *
         * 返回 HotWordsData
         */
        [JsonProperty("data")]
        public HotWordsData Data {
            // NoInlining on both accessors keeps every get and set a real method call that the JIT
            // does not inline.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }

    /*
     * api: bytd.rank.getHotWordsList 返回数据
     */
    public class HotWordsData {

        /// <summary>
        /// The C# name DataList differs from the JSON key, and only the attribute string ties them
        /// together, so renaming the property is harmless but changing "list" stops the array from
        /// being read.
        /// </summary>
        [JsonProperty("list")]
        public IList<HotWords> DataList {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }

    public class HotWords {

        /// <summary>
        /// Every metric in HotWords is typed string, so numbers arrive as text and callers must
        /// parse them before doing arithmetic or a numeric sort.
        /// </summary>
        [JsonProperty("clickNum")]
        public string clickNum {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        [JsonProperty("competeValue")]
        public string competeValue {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /// <summary>
        /// ctr and cvr keep the text the service sent, with no conversion to a rate or a
        /// percentage.
        /// </summary>
        [JsonProperty("ctr")]
        public string ctr {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [JsonProperty("cvr")]
        public string cvr {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [JsonProperty("imprAvgBid")]
        public string imprAvgBid {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        [JsonProperty("pv")]
        public string pv {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        /*
        * word
        */
        [JsonProperty("word")]
        public string word {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

    }

    /*
 * api: bytd.rank.getIndustryTrendData
 */
    public class IndustryTrendDataEntity {

        /*
         *
         * 返回 IndustryTrendData
         */
        [JsonProperty("data")]
        public IndustryTrendData Data {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
   
    /*
     * api: bytd.rank.getIndustryTrendData 返回数据
     */
    public class IndustryTrendData {

        /*
         * IList<TrendSeries>
         */
        [JsonProperty("trend")]
        public IList<TrendSeries> TrendSeries {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }

    /*
     * api: bytd.rank.getIndustryTrendData 返回数据里的趋势详情
     */
    public class TrendSeries {
        /*
         * 成交数
         */
        [JsonProperty("amount")]
        public Int64 amount {
            // amount and sale are non-nullable Int64, so a missing key yields 0, while an explicit
            // JSON null makes Json.NET throw during deserialization.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /*
         * 时间
         */
        [JsonProperty("date")]
        public string date {
            // The date is not parsed, so its format is whatever text the service returns.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /*
         * 成交额
         */
        [JsonProperty("sale")]
        public Int64 sale {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

    }

    /// <summary>
    /// Uses the same envelope as the other entities, with the payload under the "data" key.
    /// </summary>
    public class IndustryDistributionEntity {

        [JsonProperty("data")]
        public IndustryDistribution Data {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
    }
}
