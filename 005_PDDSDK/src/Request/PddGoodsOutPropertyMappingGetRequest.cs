/*
 * Carries a category ID plus an external property name and value name as a request for
 * pdd.goods.out.property.mapping.get, typed to return PddGoodsOutPropertyMappingGetResponse.
 * Callers fill the three properties, then the IPDDRequest members supply the method name, POST
 * verb and a parameter dictionary built from those values.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using System.Runtime.CompilerServices;

namespace PDDSDK.Request
{
	/// <summary>
	// 类目属性-类目属性值映射接口
	/// </summary>
	public class PddGoodsOutPropertyMappingGetRequest : IPDDRequest<PddGoodsOutPropertyMappingGetResponse>
	{
		/// <summary>
		/// 类目ID
		/// </summary>
		private string catId;
		/// <summary>
		/// 类目ID
		/// </summary>
		public string cat_id { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.catId; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.catId = value;
 } }

		/// <summary>
		/// 外部属性名
		/// </summary>
		private string outPropertyName;
		/// <summary>
		/// 外部属性名
		/// </summary>
		public string out_property_name { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.outPropertyName; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.outPropertyName = value;
 } }

		/// <summary>
		/// 外部属性值名
		/// </summary>
		private string outPropertyValueName;
		/// <summary>
		/// 外部属性值名
		/// </summary>
		public string out_property_value_name { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.outPropertyValueName; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.outPropertyValueName = value;
 } }

		#region IPDDRequest 成员

		[MethodImpl(MethodImplOptions.NoInlining)]
public string GetApiName()
		{
			// The method name is a constant string and must match the server's name exactly,
			// character for character.
			return "pdd.goods.out.property.mapping.get";
		}

		/// <summary>
		/// The verb is fixed, so every instance is sent as POST whatever its parameters hold.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public string GetMethod() { return "POST"; }

		[MethodImpl(MethodImplOptions.NoInlining)]
public IDictionary<string, string> GetParameters()
		{
			// Each call builds a fresh dictionary from the current property values, so a property
			// changed after this call does not reach an earlier result.
			PDDDictionary parameters = new PDDDictionary();
			parameters.Add("cat_id", this.cat_id);
// Keys are the wire names that the server reads, so renaming a property does not change what is
// sent.
parameters.Add("out_property_name", this.out_property_name);
parameters.Add("out_property_value_name", this.out_property_value_name);
			return parameters;
		}

        #endregion
	}
}
