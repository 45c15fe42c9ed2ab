using System;
using System.IO;
using System.Xml;
using CommonUtil;
using Xunit;

namespace Tests
{
	public class CommonUtilTests
	{
		// The rules the callers rest on: config strings, grid cells and SQLite values (long, double,
		// string, DBNull) convert leniently, and anything empty or unparsable gives the type's default.
		[Fact]
		public void DataConvert_IsLenientAndFallsBackToDefaults()
		{
			foreach (object empty in new object[] { null, DBNull.Value, "", "  ", "abc" })
			{
				Assert.Equal(0, DataConvert.ToInt(empty));
				Assert.Equal(0L, DataConvert.ToLong(empty));
				Assert.Equal(0m, DataConvert.ToDecimal(empty));
				Assert.Equal(0d, DataConvert.ToDouble(empty));
				Assert.False(DataConvert.ToBoolean(empty));
				Assert.Equal(DateTime.MinValue, DataConvert.ToDateTime(empty));
			}
			Assert.Equal("", DataConvert.ToString(null));
			Assert.Equal("", DataConvert.ToString(DBNull.Value));

			// numbers from strings, SQLite longs and doubles (ToInt(ts.TotalDays) keeps whole days)
			Assert.Equal(12, DataConvert.ToInt("12"));
			Assert.Equal(5, DataConvert.ToInt(5L));
			Assert.Equal(2, DataConvert.ToInt(2.9d));
			Assert.Equal(3, DataConvert.ToInt("3.7"));
			Assert.Equal(123456789012L, DataConvert.ToLong("123456789012"));
			Assert.Equal(0, DataConvert.ToInt(123456789012L));
			Assert.Equal(1.5d, DataConvert.ToDouble("1.5"));
			Assert.Equal(1.23m, DataConvert.ToDecimal(1.23456d, 2));
			Assert.Equal(2.5m, DataConvert.ToDecimal("2.5"));

			// config values "True"/"false" and numeric flags
			Assert.True(DataConvert.ToBoolean("True"));
			Assert.False(DataConvert.ToBoolean("false"));
			Assert.True(DataConvert.ToBoolean(1L));
			Assert.True(DataConvert.ToBoolean("1"));
			Assert.False(DataConvert.ToBoolean(0));

			Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), DataConvert.ToDateTime("2024-01-02 03:04:05"));
			Assert.Equal(DayOfWeek.Monday, DataConvert.ToEnum<DayOfWeek>("monday"));
			Assert.Equal(DayOfWeek.Tuesday, DataConvert.ToEnum<DayOfWeek>(2L));
			Assert.Null(DataConvert.ToObj<string>(5));
		}

		// The updater and the skin page save settings with SaveConfig; a config file without configSections
		// gets them, first in the file as .NET requires, and the value reads back.
		[Fact]
		public void SaveConfig_AddsTheSectionsAConfigFileLacks()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<?xml version=\"1.0\"?><configuration><startup /></configuration>");
			try
			{
				AppConfig.SaveConfig(file, "AppConfig", "Basic", "CurVer", "1.01.00");
				Assert.Equal("1.01.00", AppConfig.GetConfigInTime(file, "AppConfig", "Basic", "CurVer"));
				XmlDocument doc = new XmlDocument();
				doc.Load(file);
				Assert.Equal("configSections", doc.DocumentElement.FirstChild.Name);
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
