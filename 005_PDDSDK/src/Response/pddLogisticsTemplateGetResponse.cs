/*
 * Maps the logistics.template.get reply. pddLogisticsTemplateGetResponse reads
 * "goods_logistics_template_get_response" into CastTemplateGet, which holds the total count and
 * the list under "logistics_template_list". Each list entry is a CostTemplate with an id, a name
 * and a cost type. Property names differ from their JSON keys, as with UploadResult, total and
 * costTemplateId, so binding relies on the JsonProperty attributes. Renaming a C# property leaves
 * binding intact, while changing a key string breaks it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace PDDSDK.Response
{
		/// <summary>
		/// 拼多多 logistics.template.get
		/// 查询模板
		///</summary>
		public class pddLogisticsTemplateGetResponse : PDDResponse
		{

				#region Properties
				/// <summary>
				/// Null when the wrapper key is absent, so check it before reading the list.
				/// </summary>
				private CastTemplateGet _uploadResult;
				/// <summary>
				/// 返回结果
				/// </summary>
				[JsonProperty("goods_logistics_template_get_response")]
				public CastTemplateGet UploadResult
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _uploadResult; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _uploadResult = value; }
				}

				#endregion
		}

		/// <summary>
		 /// 拼多多 logistics.template.get
		 /// 查询模板
 		///</summary>
		public class CastTemplateGet
		{

				#region Properties

				/// <summary>
				/// Read from total_count as text, so convert it before comparing it with
				/// costTemplateList.Count.
				/// </summary>
				private string _total;
				/// <summary>
				/// 总记录数
				/// </summary>
				[JsonProperty("total_count")]
				public string total
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _total; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _total = value; }
				}

				/// <summary>
				/// Null when the key is missing; an empty array gives an empty list.
				/// </summary>
				private IList<CostTemplate> _costTemplateList;
				/// <summary>
				/// 运费模板列表
				/// </summary>
				[JsonProperty("logistics_template_list")]
				public IList<CostTemplate> costTemplateList
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _costTemplateList; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _costTemplateList = value; }
				}

				#endregion
		}

		/// <summary>
		 /// 拼多多 logistics.template.get
		 /// 查询模板
 		///</summary>
		public class CostTemplate
		{
				#region Properties

				/// <summary>
				/// The template id is text here, so pass it on as a string rather than parsing it.
				/// </summary>
				private string _costTemplateId;
				/// <summary>
				/// 模板id
				/// </summary>
				[JsonProperty("template_id")]
				public string costTemplateId
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _costTemplateId; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _costTemplateId = value; }
				}

				private string _costTemplateName;
				/// <summary>
				/// 模板名称
				/// </summary>
				[JsonProperty("template_name")]
				public string costTemplateName
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _costTemplateName; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _costTemplateName = value; }
				}

				/// <summary>
				/// Cost type stays as raw text; this code assigns no meaning to its values.
				/// </summary>
				private string _costType;
				/// <summary>
				/// 费用类型
				/// </summary>
				[JsonProperty("cost_type")]
				public string costType
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
            get { return _costType; }
						[MethodImpl(MethodImplOptions.NoInlining)]
            set { _costType = value; }
				}

				#endregion
		}
}
