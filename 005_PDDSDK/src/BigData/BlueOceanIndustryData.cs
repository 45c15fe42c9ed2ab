/*
 * Holds the payload found in BlueOceanIndustryEntity.Data: a list of BlueCategory rows plus three
 * date-like values. The dates stay raw strings, so nothing here parses them or handles time zones.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PDDSDK.BigData
{
	public class BlueOceanIndustryData
	{
		private IList<BlueCategory> _blueCategorys;

		private string _startDate;

		private string _updateTime;

		private string _date;

		/// <summary>
		/// The JSON key is blueCategory while the property name is plural, so renaming either side
		/// breaks the binding.
		/// </summary>
		[JsonProperty("blueCategory")]
		public IList<BlueCategory> blueCategorys
		{
			get
			{
				return _blueCategorys;
			}
			set
			{
				_blueCategorys = value;
			}
		}

		[JsonProperty("startDate")]
		public string startDate
		{
			get
			{
				return _startDate;
			}
			set
			{
				_startDate = value;
			}
		}

		[JsonProperty("updateTime")]
		public string updateTime
		{
			get
			{
				return _updateTime;
			}
			set
			{
				_updateTime = value;
			}
		}

		[JsonProperty("date")]
		public string date
		{
			get
			{
				return _date;
			}
			set
			{
				_date = value;
			}
		}

		public BlueOceanIndustryData()
		{
		}
	}
}
