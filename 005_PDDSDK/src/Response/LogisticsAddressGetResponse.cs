/*
 * Models the reply to pdd.logistics.address.get for Json.NET. LogisticsAddressGetResponse holds
 * the list read from "logistics_address_list". Each LogisticsAddress entry is one region with its
 * id, parent id, code, name, type and an enabled flag. Each property maps to a JSON key through
 * JsonProperty and reads and writes a private backing field. The accessors are marked NoInlining,
 * so the JIT keeps them as real calls. The outer class does not derive from PDDResponse.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PDDSDK.Response
{
		/// <summary>
		/// 拼多多 pdd.logistics.address.get
		/// 获取下单时的地址信息
		/// </summary>
		public class LogisticsAddressGetResponse 
		{

				#region Properties

				/// <summary>
				/// Stays null when the key is absent from the JSON, so callers must check it before
				/// iterating.
				/// </summary>
				private IList<LogisticsAddress> _logisticsAddressList;
				/// <summary>
				/// 地址列表
				/// </summary>
				[JsonProperty("logistics_address_list")]
				public IList<LogisticsAddress> LogisticsAddressList
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _logisticsAddressList; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _logisticsAddressList = value; }
				}

				#endregion
		}

		/// <summary>
		/// 拼多多 pdd.logistics.address.get
		/// 地址信息
		/// </summary>
		public class LogisticsAddress
		{

				#region Properties


				/// <summary>
				/// Parent_Id of another entry refers to this value, which lets a caller rebuild the
				/// region tree from the flat list.
				/// </summary>
				private long _id;
				/// <summary>
				/// 地域ID
				/// </summary>
				[JsonProperty("id")]
				public long Id
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _id; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _id = value; }
				}

				/// <summary>
				/// An int rather than a bool, so callers test it against a number; a missing key
				/// leaves 0.
				/// </summary>
				private int _isEnabled;
				/// <summary>
				/// 是否有效
				/// </summary>
				[JsonProperty("is_enabled")]
				public int Is_Enabled
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _isEnabled; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _isEnabled = value; }
				}

				private string _nationalCode;
				/// <summary>
				/// 地区code
				/// </summary>
				[JsonProperty("national_code")]
				public string National_Code
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _nationalCode; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _nationalCode = value; }
				}

				private long _parentId;
				/// <summary>
				/// 地区父id
				/// </summary>
				[JsonProperty("parent_id")]
				public long Parent_Id
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _parentId; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _parentId = value; }
				}

				private string _regionName;
				/// <summary>
				/// 地区名称
				/// </summary>
				[JsonProperty("region_name")]
				public string Region_Name
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _regionName; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _regionName = value; }
				}

				/// <summary>
				/// Raw int taken from region_type; no mapping to named levels happens here.
				/// </summary>
				private int _regionType;
				/// <summary>
				/// 地区类型
				/// </summary>
				[JsonProperty("region_type")]
				public int Region_Type
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _regionType; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _regionType = value; }
				}

				#endregion
		}
}
