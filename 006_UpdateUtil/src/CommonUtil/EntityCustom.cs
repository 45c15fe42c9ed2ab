using System;
using System.Collections;
using System.Collections.Generic;

namespace CommonUtil
{
	/// <summary>
	/// 实体对应的表名和列值（列名不区分大小写，未设置的列读出null）
	/// </summary>
	public class EntityCustom : IEnumerable<KeyValuePair<string, object>>
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

		public EntityCustom(string tableName)
		{
			TableName = tableName;
		}

		/// <summary>
		/// 表名
		/// </summary>
		public string TableName { get; private set; }

		public object this[string column]
		{
			get
			{
				object value;
				return values.TryGetValue(column, out value) ? value : null;
			}
			set
			{
				SetValue(column, value);
			}
		}

		/// <summary>
		/// 设置列值，DBNull存为null
		/// </summary>
		public void SetValue(string column, object value)
		{
			values[column] = value is DBNull ? null : value;
		}

		public EntityCustom Clone()
		{
			EntityCustom ec = new EntityCustom(TableName);
			foreach (KeyValuePair<string, object> kv in values)
			{
				ec.values[kv.Key] = kv.Value;
			}
			return ec;
		}

		/// <summary>
		/// 已设置的列和值
		/// </summary>
		public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
		{
			return values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
