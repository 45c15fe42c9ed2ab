/*
 * Outer JSON envelope whose only member, under the key data, is the BlueOceanIndustryData payload.
 */
using Newtonsoft.Json;

namespace PDDSDK.BigData
{
	public class BlueOceanIndustryEntity
	{
		private BlueOceanIndustryData _data;

		[JsonProperty("data")]
		public BlueOceanIndustryData Data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}

		public BlueOceanIndustryEntity()
		{
		}
	}
}
