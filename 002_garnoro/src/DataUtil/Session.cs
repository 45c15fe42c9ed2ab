using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using CommonUtil;
using Mono.Data.Sqlite;

namespace DataUtil
{
	/// <summary>
	/// Entity access on a SQLite database. The table is the entity's EntityCustom.TableName and the
	/// key is the column id. Where-texts are the SQL after WHERE; {0}, {1}... in them stand for the
	/// args and are bound as parameters. Every Session on one connection string shares one
	/// connection and its running transaction, so BeginTransaction/Commit called on different
	/// Session objects form one transaction; calls from other threads wait until it ends.
	/// </summary>
	public class Session
	{
		private class Store
		{
			public readonly object Gate = new object();
			public SqliteConnection Conn;
			public SqliteTransaction Tran;
			// table (lower case) -> its columns, by name without regard to case
			public readonly Dictionary<string, Dictionary<string, string>> Columns = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
		}

		private static readonly Dictionary<string, Store> stores = new Dictionary<string, Store>();

		private readonly string connString;
		private readonly Store store;

		public Session(DbTypeEnum dbType, string connString)
		{
			if (dbType != DbTypeEnum.SQLite)
			{
				throw new NotSupportedException("DataUtil.Session supports SQLite only, not " + dbType);
			}
			this.connString = connString;
			lock (stores)
			{
				if (!stores.TryGetValue(connString, out store))
				{
					store = new Store();
					stores[connString] = store;
				}
			}
		}

		#region connection and commands

		/// <summary>
		/// Opens the shared connection; a database file that does not exist yet is created from
		/// db/schema.sql beside the program.
		/// </summary>
		private SqliteConnection Connection
		{
			get
			{
				if (store.Conn == null)
				{
					string file = new SqliteConnectionStringBuilder(connString).DataSource;
					string schema = null;
					if (!File.Exists(file))
					{
						schema = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Session).Assembly.Location), "db", "schema.sql"));
						string dir = Path.GetDirectoryName(Path.GetFullPath(file));
						Directory.CreateDirectory(dir);
					}
					SqliteConnection conn = new SqliteConnection(connString);
					conn.Open();
					if (schema != null)
					{
						using (SqliteCommand cmd = new SqliteCommand(schema, conn))
						{
							cmd.ExecuteNonQuery();
						}
					}
					store.Conn = conn;
				}
				return store.Conn;
			}
		}

		/// <summary>
		/// Runs work on the shared connection, one thread at a time. A statement that fails inside a
		/// transaction rolls the whole transaction back, so no half-done transaction stays open.
		/// </summary>
		private R Run<R>(string sql, IList<object> args, Func<SqliteCommand, R> work)
		{
			lock (store.Gate)
			{
				try
				{
					using (SqliteCommand cmd = new SqliteCommand(sql, Connection, store.Tran))
					{
						if (args != null)
						{
							for (int i = 0; i < args.Count; i++)
							{
								cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
							}
						}
						return work(cmd);
					}
				}
				catch
				{
					Rollback();
					throw;
				}
			}
		}

		/// <summary>
		/// Turns {n} in the SQL into parameter @pm (m counts on from the values already there); the
		/// args are appended to values.
		/// </summary>
		private static string Bind(string sql, object[] args, List<object> values)
		{
			if (args == null || args.Length == 0)
			{
				return sql;
			}
			int first = values.Count;
			values.AddRange(args);
			return Regex.Replace(sql, @"\{(\d+)\}", m =>
			{
				int n = int.Parse(m.Groups[1].Value);
				return n < args.Length ? "@p" + (first + n) : m.Value;
			});
		}

		private static string Where(string where, object[] args, List<object> values)
		{
			if (string.IsNullOrWhiteSpace(where))
			{
				return "";
			}
			return " WHERE " + Bind(where, args, values);
		}

		private static string TableOf<T>() where T : BaseEntity, new()
		{
			return new T().EntityCustom.TableName;
		}

		private IList<T> Read<T>(string sql, List<object> values) where T : BaseEntity, new()
		{
			return Run(sql, values, cmd =>
			{
				IList<T> list = new List<T>();
				using (SqliteDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						T entity = new T();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							entity.EntityCustom.SetValue(reader.GetName(i), reader.GetValue(i));
						}
						list.Add(entity);
					}
				}
				return list;
			});
		}

		private IList<int> ReadIds(string sql, List<object> values)
		{
			return Run(sql, values, cmd =>
			{
				IList<int> list = new List<int>();
				using (SqliteDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						list.Add(DataConvert.ToInt(reader.GetValue(0)));
					}
				}
				return list;
			});
		}

		private string Select<T>(string what, string where, object[] args, List<object> values) where T : BaseEntity, new()
		{
			return "SELECT " + what + " FROM [" + TableOf<T>() + "]" + Where(where, args, values);
		}

		#endregion

		#region reads

		public T GetFristEntityByWhere<T>(string where, params object[] args) where T : BaseEntity, new()
		{
			return GetFristEntityByWhere<T>(where, args, null);
		}

		/// <summary>
		/// The first row the where-text selects, or null.
		/// </summary>
		public T GetFristEntityByWhere<T>(string where, object[] args, bool? flag) where T : BaseEntity, new()
		{
			List<object> values = new List<object>();
			IList<T> list = Read<T>(Select<T>("*", where, args, values) + " LIMIT 1", values);
			return list.Count > 0 ? list[0] : null;
		}

		public IList<T> GetEntityListByWhere<T>(string where) where T : BaseEntity, new()
		{
			return GetEntityListByWhere<T>(where, null, null);
		}

		public IList<T> GetEntityListByWhere<T>(string where, object[] args, bool? flag) where T : BaseEntity, new()
		{
			List<object> values = new List<object>();
			return Read<T>(Select<T>("*", where, args, values), values);
		}

		public IList<T> GetEntityListByWhere<T>(string where, int page, int pageSize) where T : BaseEntity, new()
		{
			return GetEntityListByWhere<T>(where, null, page, pageSize, null);
		}

		/// <summary>
		/// One page of the rows; page counts from 1.
		/// </summary>
		public IList<T> GetEntityListByWhere<T>(string where, object[] args, int page, int pageSize, bool? flag) where T : BaseEntity, new()
		{
			List<object> values = new List<object>();
			string sql = Select<T>("*", where, args, values) + " LIMIT @p" + values.Count + " OFFSET @p" + (values.Count + 1);
			values.Add(pageSize);
			values.Add((page - 1) * pageSize);
			return Read<T>(sql, values);
		}

		public IList<T> GetAllEntity<T>() where T : BaseEntity, new()
		{
			return GetEntityListByWhere<T>(null);
		}

		/// <summary>
		/// The row with this id, or null.
		/// </summary>
		public T GetEntityByKey<T>(object key) where T : BaseEntity, new()
		{
			return GetFristEntityByWhere<T>("id={0}", new object[] { key }, null);
		}

		public int GetFirstIdByWhere<T>(string where, params object[] args) where T : BaseEntity, new()
		{
			return GetFirstIdByWhere<T>(where, args, null);
		}

		/// <summary>
		/// The id of the first row the where-text selects, 0 if none.
		/// </summary>
		public int GetFirstIdByWhere<T>(string where, object[] args, bool? flag) where T : BaseEntity, new()
		{
			List<object> values = new List<object>();
			IList<int> ids = ReadIds(Select<T>("id", where, args, values) + " LIMIT 1", values);
			return ids.Count > 0 ? ids[0] : 0;
		}

		public IList<int> GetIdListByWhere<T>(string where, params object[] args) where T : BaseEntity, new()
		{
			return GetIdListByWhere<T>(where, args, null);
		}

		public IList<int> GetIdListByWhere<T>(string where, object[] args, bool? flag) where T : BaseEntity, new()
		{
			List<object> values = new List<object>();
			return ReadIds(Select<T>("id", where, args, values), values);
		}

		public int GetCount<T>(string where) where T : BaseEntity, new()
		{
			return GetCount<T>(where, null, null);
		}

		/// <summary>
		/// The number of rows the where-text selects (it may end in an order by).
		/// </summary>
		public int GetCount<T>(string where, object[] args, bool? flag) where T : BaseEntity, new()
		{
			List<object> values = new List<object>();
			string sql = "SELECT COUNT(*) FROM (" + Select<T>("id", where, args, values) + ")";
			return Run(sql, values, cmd => DataConvert.ToInt(cmd.ExecuteScalar()));
		}

		#endregion

		#region writes

		/// <summary>
		/// The table's columns by name without regard to case (cached until ReloadDbSchema).
		/// </summary>
		private Dictionary<string, string> ColumnsOf(string table)
		{
			lock (store.Gate)
			{
				Dictionary<string, string> columns;
				if (!store.Columns.TryGetValue(table, out columns))
				{
					columns = Run("PRAGMA table_info([" + table + "])", null, cmd =>
					{
						Dictionary<string, string> found = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
						using (SqliteDataReader reader = cmd.ExecuteReader())
						{
							while (reader.Read())
							{
								string name = DataConvert.ToString(reader["name"]);
								found[name] = name;
							}
						}
						return found;
					});
					store.Columns[table] = columns;
				}
				return columns;
			}
		}

		/// <summary>
		/// The entity's values that have a column in its table, id left out.
		/// </summary>
		private List<KeyValuePair<string, object>> ColumnValues(BaseEntity e)
		{
			Dictionary<string, string> columns = ColumnsOf(e.EntityCustom.TableName);
			List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
			foreach (KeyValuePair<string, object> kv in e.EntityCustom)
			{
				string column;
				if (columns.TryGetValue(kv.Key, out column) && !column.Equals("id", StringComparison.OrdinalIgnoreCase))
				{
					list.Add(new KeyValuePair<string, object>(column, kv.Value));
				}
			}
			return list;
		}

		/// <summary>
		/// Inserts the entity (with its id when that is not 0) and sets its id to the new row's.
		/// </summary>
		public T Insert<T>(T e) where T : BaseEntity
		{
			List<KeyValuePair<string, object>> cols = ColumnValues(e);
			long id = DataConvert.ToLong(e.EntityCustom["id"]);
			if (id != 0)
			{
				cols.Add(new KeyValuePair<string, object>("id", id));
			}
			StringBuilder names = new StringBuilder();
			StringBuilder marks = new StringBuilder();
			List<object> values = new List<object>();
			foreach (KeyValuePair<string, object> kv in cols)
			{
				names.Append(names.Length > 0 ? "," : "").Append("[").Append(kv.Key).Append("]");
				marks.Append(marks.Length > 0 ? "," : "").Append("@p").Append(values.Count);
				values.Add(kv.Value);
			}
			string sql = "INSERT INTO [" + e.EntityCustom.TableName + "]"
				+ (cols.Count > 0 ? " (" + names + ") VALUES (" + marks + ")" : " DEFAULT VALUES");
			long newId = Run(sql, values, cmd =>
			{
				cmd.ExecuteNonQuery();
				cmd.CommandText = "SELECT last_insert_rowid()";
				cmd.Parameters.Clear();
				return DataConvert.ToLong(cmd.ExecuteScalar());
			});
			e.EntityCustom["id"] = newId;
			return e;
		}

		public IList<T> InsertList<T>(IList<T> list) where T : BaseEntity
		{
			lock (store.Gate)
			{
				foreach (T e in list)
				{
					Insert(e);
				}
			}
			return list;
		}

		public T UpdateByKey<T>(T e) where T : BaseEntity
		{
			return UpdateByKey(e, e.EntityCustom["id"]);
		}

		/// <summary>
		/// Writes the entity's values to the row with id = key.
		/// </summary>
		public T UpdateByKey<T>(T e, object key) where T : BaseEntity
		{
			List<KeyValuePair<string, object>> cols = ColumnValues(e);
			if (cols.Count == 0)
			{
				return e;
			}
			StringBuilder sets = new StringBuilder();
			List<object> values = new List<object>();
			foreach (KeyValuePair<string, object> kv in cols)
			{
				sets.Append(sets.Length > 0 ? "," : "").Append("[").Append(kv.Key).Append("]=@p").Append(values.Count);
				values.Add(kv.Value);
			}
			string sql = "UPDATE [" + e.EntityCustom.TableName + "] SET " + sets + " WHERE id=@p" + values.Count;
			values.Add(key);
			Run(sql, values, cmd => cmd.ExecuteNonQuery());
			return e;
		}

		/// <summary>
		/// Updates the row with the entity's id when there is one, else inserts the entity.
		/// </summary>
		public T InsertOrUpdateByKey<T>(T e) where T : BaseEntity
		{
			lock (store.Gate)
			{
				long id = DataConvert.ToLong(e.EntityCustom["id"]);
				if (id > 0 && ExistsRecord("SELECT 1 FROM [" + e.EntityCustom.TableName + "] WHERE id={0}", new object[] { id }))
				{
					return UpdateByKey(e, id);
				}
				return Insert(e);
			}
		}

		public int DeleteByKey<T>(object key) where T : BaseEntity, new()
		{
			return DeleteByWhere<T>("id={0}", key);
		}

		public int DeleteByWhere<T>(string where, params object[] args) where T : BaseEntity, new()
		{
			List<object> values = new List<object>();
			string sql = "DELETE FROM [" + TableOf<T>() + "]" + Where(where, args, values);
			return Run(sql, values, cmd => cmd.ExecuteNonQuery());
		}

		#endregion

		#region transactions

		/// <summary>
		/// Starts the connection string's shared transaction; other threads wait until it ends.
		/// </summary>
		public void BeginTransaction()
		{
			Monitor.Enter(store.Gate);
			try
			{
				if (store.Tran == null)
				{
					store.Tran = Connection.BeginTransaction();
				}
			}
			catch
			{
				Monitor.Exit(store.Gate);
				throw;
			}
		}

		public void Commit()
		{
			EndTransaction(true);
		}

		/// <summary>
		/// Rolls back the running transaction; does nothing when there is none.
		/// </summary>
		public void Rollback()
		{
			EndTransaction(false);
		}

		private void EndTransaction(bool commit)
		{
			if (store.Tran == null || !Monitor.IsEntered(store.Gate))
			{
				return;
			}
			SqliteTransaction tran = store.Tran;
			store.Tran = null;
			try
			{
				if (commit)
				{
					tran.Commit();
				}
				else
				{
					tran.Rollback();
				}
			}
			finally
			{
				tran.Dispose();
				Monitor.Exit(store.Gate);
			}
		}

		#endregion

		#region plain SQL

		public int ExecuteNonQuery(string sql)
		{
			return Run(sql, null, cmd => cmd.ExecuteNonQuery());
		}

		public object ExecuteScalar(string sql)
		{
			return Run(sql, null, cmd => cmd.ExecuteScalar());
		}

		public string ExecuteScalarToString(string sql)
		{
			return DataConvert.ToString(ExecuteScalar(sql));
		}

		/// <summary>
		/// Whether the query returns a row; {n} in it stand for the args.
		/// </summary>
		public bool ExistsRecord(string sql, object[] args)
		{
			List<object> values = new List<object>();
			return Run(Bind(sql, args, values), values, cmd =>
			{
				using (SqliteDataReader reader = cmd.ExecuteReader())
				{
					return reader.Read();
				}
			});
		}

		/// <summary>
		/// Forgets the cached table columns, after tables or columns were added.
		/// </summary>
		public void ReloadDbSchema()
		{
			lock (store.Gate)
			{
				store.Columns.Clear();
			}
		}

		#endregion
	}
}
