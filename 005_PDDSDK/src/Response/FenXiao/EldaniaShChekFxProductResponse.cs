using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace PDDSDK.Response.FenXiao
{
	///<summary>
	///分销商品关系校验-pdd.eldania.sh.check.fx.product response.
	///</summary>
	public class EldaniaShChekFxProductResponse : PDDResponse
	{

		/// <summary>
		/// dataList
		/// </summary>
        [JsonProperty("dataList")]
        public IList<FxProductRel> DataList{ get; set; }
	}
}
