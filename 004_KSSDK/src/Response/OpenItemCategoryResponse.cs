/*
 * Maps a JSON reply whose data field holds an array of category entries. Newtonsoft fills data
 * with one GetCategoryResponse per element, reading each entry's categoryId, categoryName and
 * categoryPid as strings.
 */
using System.Collections.Generic;
using KSSDK.Common;
using Newtonsoft.Json;

namespace KSSDK.Response
{
	public class OpenItemCategoryResponse : KSResponse
	{
		/// <summary>
		/// Stays null when the reply has no data field, and an empty JSON array yields an empty
		/// list.
		/// </summary>
		private IList<GetCategoryResponse> _data;

		[JsonProperty("data")]
		public IList<GetCategoryResponse> data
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
	}
	public class GetCategoryResponse
	{
		private string _categoryId;
		private string _categoryName;
		private string _categoryPid;

		[JsonProperty("categoryId")]
		public string categoryId
		{
			get
			{
				return _categoryId;
			}
			set
			{
				_categoryId = value;
			}
		}

		[JsonProperty("categoryName")]
		public string categoryName
		{
			get
			{
				return _categoryName;
			}
			set
			{
				_categoryName = value;
			}
		}

		[JsonProperty("categoryPid")]
		public string categoryPid
		{
			get
			{
				return _categoryPid;
			}
			set
			{
				_categoryPid = value;
			}
		}
	}
}
