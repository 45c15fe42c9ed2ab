/*
 * A string dictionary with typed Add: Add(object) formats dates, numbers and booleans as strings,
 * then Add(string, string) stores the pair only when both key and value are non-empty. AddAll
 * sends every incoming pair through that filter.
 */
using System;
using System.Collections.Generic;

namespace PDDSDK
{
    public class PDDDictionary : Dictionary<string, string>
    {
        public PDDDictionary()
        {
        }

        public PDDDictionary(IDictionary<string, string> dictionary) : base(dictionary)
        {
        }

        public new void Add(string key, Object value)
        {
            string v;
            if (value == null)
            {
                v = null;
            }
            else if (value is string)
            {
                v = (string)value;
            }
            else if (value is DateTime?)
            {
                // The format gives year-month-day and a 24-hour time.
                v = ((DateTime?)value).Value.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if (value is int?)
            {
                v = ((int?)value).Value.ToString();
            }
            else if (value is long?)
            {
                v = ((long?)value).Value.ToString();
            }
            else if (value is double?)
            {
                v = ((double?)value).Value.ToString();
            }
            else if (value is bool?)
            {
                // Boolean.ToString gives True or False, lowered here to true or false.
                v = ((bool?)value).Value.ToString().ToLower();
            }
            else
            {
                v = value.ToString();
            }

            // v is typed string, so this call goes to the filtering overload below rather than
            // recursing; null or empty results are dropped.
            this.Add(key, v);
        }

        public new void Add(string key, string value)
        {
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
            {
                base.Add(key, value);
            }
        }

        public void AddAll(IDictionary<string, string> dict)
        {
            if (dict != null)
            {
                if (dict.Count > 0)
                {
                    foreach (KeyValuePair<string, string> kvp in dict)
                    {
                        // Each pair passes the same empty-key and empty-value filter, and a
                        // duplicate key throws.
                        this.Add(kvp.Key, kvp.Value);
                    }
                }
            }
        }
    }
}
