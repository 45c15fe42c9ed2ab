/*
 * Collects request parameters as string pairs. Typed values are turned into their wire text, and
 * any pair whose key or text is null or empty is silently dropped. The object overload converts
 * the value and then hands off to the string overload, and AddAll feeds every source pair through
 * that same filter, so one rule governs all entries.
 */
using System.Collections.Generic;

/***
 * DYDictionary is a dictionary, support request type convert to string
 * */
namespace DYXDSDK.Common {
    public class DYDictionary : Dictionary<string, string> {
        public DYDictionary() : base() {

        }
        public DYDictionary(IDictionary<string, string> dictionary) : base(dictionary) {
        }
        /// <summary>
        /// The nullable type checks also match boxed plain values, so a long 5 becomes "5". A null
        /// value yields null text, which the string overload then discards.
        /// </summary>
        public void Add(string key, object value) {
            string strValue;
            if (value == null) {
                strValue = null;
            }
            else if (value is string) {
                strValue = (string)value;
            }
            else if (value is System.DateTime?) {
                strValue = ((System.DateTime?)value).Value.ToString(Constants.TIMEFORMAT);
            }
            else if (value is int?) {
                strValue = ((int?)value).Value.ToString();
            }
            else if (value is long?) {
                strValue = ((long?)value).Value.ToString();
            }
            else if (value is double?) {
                strValue = ((double?)value).Value.ToString();
            }
            else if (value is bool?) {
                // Booleans are lowercased, so true is sent as "true" rather than "True".
                strValue = ((bool?)value).Value.ToString().ToLower();
            }
            else {
                strValue = value.ToString();
            }
            this.Add(key, strValue);
        }
        /// <summary>
        /// Hides the base Add and skips null or empty keys and values. A repeated non-empty key
        /// still reaches base.Add, which throws ArgumentException.
        /// </summary>
        public new void Add(string key, string value) {
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value)) {
                base.Add(key, value);
            }
        }
        public void AddAll(IDictionary<string, string> dict) {
            if (dict != null && dict.Count > 0) {
                var enumerator = dict.GetEnumerator();
                while (enumerator.MoveNext()) {
                    var pair = enumerator.Current;
                    this.Add(pair.Key, pair.Value);
                }
            }
        }
    }
}
