/*
 * Holds four values for a pre-sale SKU entry: two int codes, a string value and a time. Every
 * property is a plain field wrapper with NoInlining accessors and no checks.
 */
using System;
using System.Runtime.CompilerServices;

namespace garnoro.entity
{
    public class PreSaleSkuEntity
    {
        /// <summary>
        /// Type and SkuType are raw ints with no range enforced; both read 0 when never set.
        /// </summary>
        private int _type;
        public int Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _type;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _type = value;
            }
        }

        private int _skuType;
        public int SkuType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _skuType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _skuType = value;
            }
        }

        /// <summary>
        /// This reads null until assigned.
        /// </summary>
        private string _skuValue;
        public string SkuValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _skuValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _skuValue = value;
            }
        }

        /// <summary>
        /// A PreTime that was never assigned reads as DateTime.MinValue, the struct default, not
        /// the current time.
        /// </summary>
        private DateTime _preTime;
        public DateTime PreTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _preTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _preTime = value;
            }
        }
    }
}
