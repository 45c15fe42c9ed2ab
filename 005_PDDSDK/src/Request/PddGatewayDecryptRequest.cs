using Newtonsoft.Json;
using PDDSDK.Response;
using System.Collections.Generic;

namespace PDDSDK.Request{
	/// <summary>
    /// APIåç§°ï¼	pdd.gateway.decrypt
    /// </summary>
    public  class PddGatewayDecryptRequest:IPDDRequest<PDDSDK.Response.PddGatewayDecryptResponse>
    {
        /// <summary>
        /// Backing fields only. Each one is read and written through the property of the same name
        /// below.
        /// </summary>
        private string request_idField;
        private string page_table_idField;
        private string order_snField;
        private long mall_idField;
        private string decrypt_set_sub_msgField;
        private string decrypt_set_sub_codeField;
        private string receiver_nameField;
        private string receiver_phoneField;
        private string receiver_addressField;
        private string addressField;
        private string verifyAuthTokenField;
        private string mustVerifyField;
        private int appTypeField;
        private int decrypt_report_typeField;
     
    	/// <summary>
        /// requestId æ¯ä¸ä¸ªè¯·æ±çä¸è½½ï¼ä¸å®éè¦ä¿å­ï¼å é¨éè¦æ¥è¯¢äºè§£è¯·æ±è¯¦æã
        /// </summary>
        public  string request_id{ get{ return this.request_idField;} set{ this.request_idField = value;} }
    	/// <summary>
        /// pageTableId æ¯ä¸ä¸ªé¡µé¢çå½åä¸è½½ï¼ä¸å®éè¦ä¿å­ï¼å é¨éè¦æ¥è¯¢äºè§£è¯·æ±è¯¦æã 
        /// </summary>
        public  string page_table_id{ get{ return this.page_table_idField;} set{ this.page_table_idField = value;} }
    	/// <summary>
        /// æ¥éè§£å¯ç å¯¹åºè®¢åå· ä¹å¯ä»¥æ¯ page_table_id
        /// </summary>
        public  string order_sn{ get{ return this.order_snField;} set{ this.order_snField = value;} }
    	/// <summary>
        /// åºéidã
        /// </summary>
        public  long mall_id{ get{ return this.mall_idField;} set{ this.mall_idField = value;} }
    	/// <summary>
        /// äºçº§éè¯¯code
        /// </summary>
        public  string decrypt_set_sub_msg{ get{ return this.decrypt_set_sub_msgField;} set{ this.decrypt_set_sub_msgField = value;} }
    	/// <summary>
        /// äºçº§è¯¦æ
        /// </summary>
        public  string decrypt_set_sub_code{ get{ return this.decrypt_set_sub_codeField;} set{ this.decrypt_set_sub_codeField = value;} }
	/// <summary>
    /// æ¶è´§äººååå§æå¤§8
    /// </summary>
    public  string receiver_name{ get{ return this.receiver_nameField;} set{ this.receiver_nameField = value;} }

	/// <summary>
    /// æ¶è´§äººæå¤§22,æ°æ®æè¿åèæ¥ææ°
    /// </summary>
    public  string receiver_phone{ get{ return this.receiver_phoneField;} set{ this.receiver_phoneField = value;} }

	/// <summary>
    /// æ¶è´§å°åæå¤§128
    /// </summary>
    public  string receiver_address{ get{ return this.receiver_addressField;} set{ this.receiver_addressField = value;} }

	/// <summary>
    /// åå§å°å å¯è¿åæ¶è½éä¼ å¥
    /// </summary>
    public  string address{ get{ return this.addressField;} set{ this.addressField = value;} }

	/// <summary>
    /// å¨ä¸å¤ç§1,å¤ç§2,è¿ä¸ç§3æ åªæ¯åç¨åºåèå°ç¥ çæ°æ®
    /// </summary>
    public  string verifyAuthToken{ get{ return this.verifyAuthTokenField;} set{ this.verifyAuthTokenField = value;} }

	/// <summary>
    /// æ¯å¦å¿é¡»ç è¿AuthTokenè§£å¯æè½è¿å
    /// </summary>
    public  string mustVerify{ get{ return this.mustVerifyField;} set{ this.mustVerifyField = value;} }

	/// <summary>
    /// 1:è¿éå¾å®¢å¤§äºACEERPç ã2:ACEERPèé ±ã3:å¸¸è§è¯·æ±å¤§èå ãçç¥è¿ä¸ªå­æ®µã
    /// </summary>
    public  int appType{ get{ return this.appTypeField;} set{ this.appTypeField = value;} }

	/// <summary>
    /// 1,åç«¯ä½ä¸è¿ç®ä¸ä»¥å·¥åç¬¬ä¸ä¸­æåçè§£å¯éè¯¯ä¿¡æ¯ä¸æ¥æåå±ãç©æµè§åãé¡¹ç® /2, åæ·è§£å¯åºéè¯¯æè·¯ä¸ä¸æ¥æ¶ /3,åæ¯åè§£å¯ ç¨åºäº /4,ç°åº¦ å¤ç§è§å è½¬ì
    /// </summary>
    public  int decrypt_report_type{ get{ return this.decrypt_report_typeField;} set{ this.decrypt_report_typeField = value;} }

#region IPDDRequest æåå

/// <summary>
/// Route name for the decrypt call.
/// </summary>
public string GetApiName()
{
    return "pdd.gateway.decrypt";
}

public string GetMethod()
{
    return "post";
}

public IDictionary<string, string> GetParameters()
{
    PDDDictionary param =  new PDDDictionary();
    // Every order field goes into a single JSON string under "request_body", not into separate
    // parameters. To add a field to the body, extend orderRequest and GetPrarmeter, not this
    // dictionary.
    param.Add("request_body",GetPrarmeter());

    // verifyAuthToken is added only when it is non-empty, so a null or empty token leaves the key
    // out entirely rather than sending a blank value.
    if(!string.IsNullOrEmpty(verifyAuthToken)){
		param.Add("verifyAuthToken", verifyAuthToken);
	}
    // mustVerify follows the same rule: it is sent only when it is non-empty.
    if(!string.IsNullOrEmpty(mustVerify)){
		param.Add("mustVerify", mustVerify);
	}
	
    // appType is always sent, even when it is unset. In that case the value is 0.
    param.Add("appType",appType);
    return param;
}
/// <summary>
/// Builds the JSON body. Public, so callers can inspect the exact payload sent as request_body.
/// </summary>
public string GetPrarmeter()
{
    orderRequest param = new orderRequest();
    // Decrypt_set is always created. The body therefore always holds a decrypt_set object, even
    // when both sub fields are null.
    Decrypt_set decrypt_set = new Decrypt_set();
    // Each sub field is copied into the property of the same name. sub_code takes
    // decrypt_set_sub_code and sub_msg takes decrypt_set_sub_msg.
    decrypt_set.sub_code = decrypt_set_sub_code; 
    decrypt_set.sub_msg = decrypt_set_sub_msg; 
    param.decrypt_set = decrypt_set;



    // mall_id is a long, so an unset value serializes as 0 rather than being left out.
    param.mall_id = mall_id; 
    param.order_sn = order_sn; 
    param.page_table_id = page_table_id; 
    param.request_id = request_id; 
	param.address =  address;
    param.receiver_address =  receiver_address;
    param.receiver_name =  receiver_name;
    param.receiver_phone =  receiver_phone;
    // verifyAuthToken, mustVerify and appType are not copied here. They travel only as top-level
    // parameters.
    param.decrypt_report_type = decrypt_report_type; 
    // Default Json.NET settings are used, so null strings appear as explicit nulls. Property names
    // come straight from the orderRequest member names.
    return  JsonConvert.SerializeObject(param);
}
#endregion
  }
  
 /// <summary>
 /// Shape of request_body. Its property names become the JSON keys, so renaming a member changes
 /// the wire format.
 /// </summary>
 public  class orderRequest{
      	     /// <summary>
        /// ç¤ºä¾ä¿¡æ¯
        /// </summary>
        public Decrypt_set decrypt_set{ get; set; }
    	/// <summary>
        /// requestId æ¯ä¸ä¸ªè¯·æ±çä¸è½½ï¼ä¸å®éè¦ä¿å­ï¼å é¨éè¦æ¥è¯¢äºè§£è¯·æ±è¯¦æã
        /// </summary>
        public  string request_id{ get; set; }
    	/// <summary>
        /// pageTableId æ¯ä¸ä¸ªé¡µé¢çå½åä¸è½½ï¼ä¸å®éè¦ä¿å­ï¼å é¨éè¦æ¥è¯¢äºè§£è¯·æ±è¯¦æã
        /// </summary>
        public  string page_table_id{ get; set; }
    	/// <summary>
        /// æ¥éè§£å¯ç å¯¹åºè®¢åå· ä¹å¯ä»¥æ¯ page_table_id
        /// </summary>
        public  string order_sn{ get; set; }
    	/// <summary>
        /// åºéidã
        /// </summary>
        public  long mall_id{ get; set; }
	/// <summary>
    /// æ¶è´§äººååå§æå¤§8
    /// </summary>
    public  string receiver_name{ get; set; }

	/// <summary>
    /// æ¶è´§äººæå¤§22,æ°æ®æè¿åèæ¥ææ°
    /// </summary>
    public  string receiver_phone{ get; set; }

	/// <summary>
    /// æ¶è´§å°åæå¤§128
    /// </summary>
    public  string receiver_address{ get; set; }

	/// <summary>
    /// åå§å°å å¯è¿åæ¶è½éä¼ å¥
    /// </summary>
    public  string address{ get; set; }

	/// <summary>
    /// 1,åç«¯ä½ä¸è¿ç®ä¸ä»¥å·¥åç¬¬ä¸ä¸­æåçè§£å¯éè¯¯ä¿¡æ¯ä¸æ¥æåå±ãç©æµè§åãé¡¹ç® /2, åæ·è§£å¯åºéè¯¯æè·¯ä¸ä¸æ¥æ¶ /3,åæ¯åè§£å¯ ç¨åºäº /4,ç°åº¦ å¤ç§è§å è½¬ì
    /// </summary>
    public  int decrypt_report_type{ get; set; }

  }
  /// <summary>
  /// æ¶è´§ä¿¡æ¯è§£å¯å¤±è´¥çè¯´æä¿¡æ¯
  /// </summary>
  public  class Decrypt_set{
  /// <summary>
  /// æ¥éä¿¡æ¯
  /// </summary>
  public  string sub_msg{get;set;}
  /// <summary>
  /// æ¥éç 
  /// </summary>
  public  string sub_code{get;set;}
  }
}
