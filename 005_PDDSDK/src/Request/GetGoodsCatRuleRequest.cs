/*
 * Holds a category ID and a goods ID and exposes them as a request for the API method
 * pdd.goods.add.rule.get, typed to return GetGoodsCatRuleResponse. Callers set the two properties
 * first, then read the method name, HTTP verb and parameters through the IPDDRequest members.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using System.Runtime.CompilerServices;

namespace PDDSDK.Request
{
	/// <summary>
	// 查询类目规则
	/// </summary>
	public class GetGoodsCatRuleRequest : IPDDRequest<GetGoodsCatRuleResponse>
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
		/// 拼多多商品id
		/// </summary>
		private string goodsId;
		/// <summary>
		/// 拼多多商品id
		/// </summary>
		public string goods_id { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.goodsId; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.goodsId = value;
 } }

		#region IPDDRequest 成员

		[MethodImpl(MethodImplOptions.NoInlining)]
public string GetApiName()
		{
			// The string is fixed and is sent as the method name, so it must match the server's
			// spelling exactly.
			return "pdd.goods.add.rule.get";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public string GetMethod() { return "POST"; }

		[MethodImpl(MethodImplOptions.NoInlining)]
public IDictionary<string, string> GetParameters()
		{
			// A new dictionary is built on every call, so it holds whatever the properties contain
			// at that moment.
			PDDDictionary parameters = new PDDDictionary();
			// Keys use the snake_case wire names, not the private field names.
			parameters.Add("cat_id", this.cat_id);
parameters.Add("goods_id", this.goods_id);
			return parameters;
		}

        #endregion
	}
}
