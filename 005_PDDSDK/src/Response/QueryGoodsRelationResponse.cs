/*
 * Describes the pdd.goods.get.relation reply, which lists bindings between goods on another
 * e-commerce platform and goods on Pinduoduo. GoodsGetRelationResponse reads the array under
 * "query_goods_relation_response" into a list. Each QueryGoodsRelationResponse entry pairs an
 * external goods id and platform type with one Pinduoduo goods id.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace PDDSDK.Response
{
		/// <summary>
		/// 拼多多 pdd.goods.get.relation
		/// 查询绑定关系
 		///</summary>
		public class GoodsGetRelationResponse : PDDResponse
		{

				#region Properties
				/// <summary>
				/// Null if the key is absent; an empty array gives an empty list.
				/// </summary>
				private IList<QueryGoodsRelationResponse> _queryGoodsRelationResponseList;
				/// <summary>
				/// 绑定关系列表
				/// </summary>
				[JsonProperty("query_goods_relation_response")]
				public IList<QueryGoodsRelationResponse> QueryGoodsRelationResponseList
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _queryGoodsRelationResponseList; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _queryGoodsRelationResponseList = value; }
				}

				#endregion
		}

		/// <summary>
		 /// 拼多多 pdd.goods.get.relation
		 /// 商品绑定关系
 		///</summary>
		public class QueryGoodsRelationResponse
		{

				#region Properties


				/// <summary>
				/// Kept as text while PddGoodId is a long, so the two ids cannot be compared
				/// directly.
				/// </summary>
				private string _outGoodsId;
				/// <summary>
				/// 电商平台商品ID
				/// </summary>
				[JsonProperty("out_goods_id")]
				public string OutGoodsId
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _outGoodsId; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _outGoodsId = value; }
				}

				/// <summary>
				/// A raw int platform code; this class does not map it to names.
				/// </summary>
				private int _outGoodsPlatForm;
				/// <summary>
				/// 电商平台类型
				/// </summary>
				[JsonProperty("out_goods_platform")]
				public int OutGoodsPlatForm
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _outGoodsPlatForm; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _outGoodsPlatForm = value; }
				}

				/// <summary>
				/// The JSON key is pdd_goods_id even though the property is PddGoodId; binding goes
				/// by the JsonProperty key.
				/// </summary>
				private long _pddGoodId;
				/// <summary>
				/// 绑定的拼多多商品ID
				/// </summary>
				[JsonProperty("pdd_goods_id")]
				public long PddGoodId
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pddGoodId; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _pddGoodId = value; }
				}

				#endregion
		}
}
