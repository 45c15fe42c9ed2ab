using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;

namespace KSSDK.Common
{
	/// <summary>
	/// Text form of a request's parameters. Every key is kept, also with a null value; typed values
	/// are turned into text.
	/// </summary>
	public class KSDictionary : Dictionary<string, string>
	{
		public new void Add(string key, string value)
		{
			base.Add(key, value);
		}

		/// <summary>
		/// bool becomes "true"/"false", lists and arrays become JSON text, numbers invariant text.
		/// </summary>
		public void Add(string key, object value)
		{
			string strValue;
			if (value == null || value is string)
			{
				strValue = (string)value;
			}
			else if (value is bool)
			{
				strValue = ((bool)value) ? "true" : "false";
			}
			else if (value is IEnumerable)
			{
				strValue = JsonConvert.SerializeObject(value);
			}
			else
			{
				strValue = Convert.ToString(value, CultureInfo.InvariantCulture);
			}
			base.Add(key, strValue);
		}
	}
}
