/*
 * Carries the inputs of one task as a plain data holder: a source shop id, a list of SpyhGood
 * items, several dictionaries keyed by int, and flags for sale state, category change and price
 * reduction. Every property is a get/set pair over a private field with no validation and no
 * initial value. Reference members therefore start null and flags start false until a caller fills
 * them. The NoInlining attribute on each accessor keeps every read and write a real method call.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace garnoro.entity
{
    public class PDDToPDDTaskEntity
    {
        /// <summary>
        /// Nothing assigns a default, so this reads 0 until set.
        /// </summary>
        private int _fromShopId;
        public int FromShopId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _fromShopId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fromShopId = value;
            }
        }

        /// <summary>
        /// The map goes from int keys to string values; the setter stores the caller's dictionary
        /// instance itself, so later edits the caller makes to it show up here.
        /// </summary>
        private Dictionary<int, string> _toShopIdAndTemplateID;
        public Dictionary<int, string> ToShopIdAndTemplateID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _toShopIdAndTemplateID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _toShopIdAndTemplateID = value;
            }
        }

        /// <summary>
        /// The goods list is held as given; reading it before assignment yields null.
        /// </summary>
        private IList<SpyhGood> _fromShopGoodsList;
        public IList<SpyhGood> FromShopGoodsList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _fromShopGoodsList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _fromShopGoodsList = value;
            }
        }

        /// <summary>
        /// IsAll, IsOnsale and IsAllTest are independent flags, and nothing in this class keeps
        /// them consistent with one another.
        /// </summary>
        private bool _isAll;
        public bool IsAll
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isAll;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isAll = value;
            }
        }

        private bool _isOnsale;
        public bool IsOnsale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isOnsale;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isOnsale = value;
            }
        }

        private bool _isAllTest;
        public bool IsAllTest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isAllTest;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isAllTest = value;
            }
        }

        /// <summary>
        /// This is an int-to-int map; the property name is spelled Stcok and must be referenced
        /// exactly as written.
        /// </summary>
        private Dictionary<int, int> _toShopIdAndStcok;
        public Dictionary<int, int> ToShopIdAndStcok
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _toShopIdAndStcok;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _toShopIdAndStcok = value;
            }
        }
        /// <summary>
        /// This map and the next share int keys by name with the stock map, but nothing here
        /// ensures the three dictionaries hold the same keys, and indexing a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<int, bool> _toShopIdAndNotChange0Stock;
        public Dictionary<int, bool> ToShopIdAndNotChange0Stock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _toShopIdAndNotChange0Stock;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _toShopIdAndNotChange0Stock = value;
            }
        }
        private Dictionary<int, bool> _toShopIdAndNotChangeLessStock;
        public Dictionary<int, bool> ToShopIdAndNotChangeLessStock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _toShopIdAndNotChangeLessStock;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _toShopIdAndNotChangeLessStock = value;
            }
        }
        /// <summary>
        /// Unlike its neighbours, this property name starts lowercase (isOffsale). It is not tied
        /// to IsOnsale, so both can be true at once.
        /// </summary>
        private bool _isOffsale;
        public bool isOffsale
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isOffsale;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isOffsale = value;
            }
        }

        /// <summary>
        /// IsEditCat and Catid are stored separately; setting one does not change the other.
        /// </summary>
        private bool _isEditCat;
        public bool IsEditCat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isEditCat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isEditCat = value;
            }
        }
        /// <summary>
        /// The category id is kept as a string, not a number.
        /// </summary>
        private string _catid;
        public string Catid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _catid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _catid = value;
            }
        }
        /// <summary>
        /// MinusPrice holds the on/off choice and MinusPriceNum holds the amount as text; nothing
        /// here parses it or checks its range, so a non-numeric value is only caught by the code
        /// that reads it.
        /// </summary>
        private bool _minusPrice;
        public bool MinusPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _minusPrice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _minusPrice = value;
            }
        }
        private string _minusPriceNum;
        public string MinusPriceNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _minusPriceNum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _minusPriceNum = value;
            }
        }
    }
}
