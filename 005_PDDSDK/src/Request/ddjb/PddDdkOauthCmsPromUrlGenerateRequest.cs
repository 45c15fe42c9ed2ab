/*
 * Request for the pdd.ddk.oauth.cms.prom.url.generate call. GetParameters maps each property onto
 * its snake_case API key, and the SDK reads the API name and the client method type from the other
 * two methods.
 */
using System.Collections.Generic;
using System.Collections;
using PDDSDK.Response;

 namespace PDDSDK.Request.ddjb
{
  
    public class PddDdkOauthCmsPromUrlGenerateRequest : IPDDRequest<PddDdkOauthCmsPromUrlGenerateResponse>
	
    {
        /**
         * 是否需要生成短链接
         **/
        public string GenerateShortUrl{ get; set; } 

        /**
         * 推广位ID
         **/
        public string PidList{ get; set; } 

        /**
         * 是否生成多多进宝专属推广链接
         **/
        public string GenerateMobile{ get; set; } 

        /**
         * 分组ID多组逗号隔开
         **/
        public string MultiGroup{ get; set; } 

        /**
         * 自定义参数
         **/
        public string CustomParameters{ get; set; } 

        /**
         * 是否返回小程序推广口令。true-是，false-否。
         **/
        public bool GenerateWeappWebview{ get; set; } 

        /**
         * true-返回短地址，false-返回长地址，默认false。该参数生成小程序推广码时生效
         **/
        public bool WeAppWebViewShortUrl{ get; set; } 

        /**
         * 是否返回动态url，true-是，false-否
         **/
        public bool WeAppWebWiewUrl{ get; set; } 

        /**
         *  渠道类型，青黄赤白黑分别对应1-5
         **/
        public int ChannelType{ get; set; } 



        public string GetApiName()
        {
            return "pdd.ddk.oauth.cms.prom.url.generate";
        }

        public string GetMethod()
        {
            return "client";
        }

        public IDictionary<string, string> GetParameters()
        {
				
    	    // All nine fields are always added, including unset ones: the three bool flags go as
    	    // false, ChannelType goes as 0 and the string fields are passed as null.
    	    // WeAppWebWiewUrl maps to weapp_webview_url and WeAppWebViewShortUrl maps to
    	    // weapp_webview_short_url, so the API sees these key names, not the property names.
    	    return new PDDDictionary() { { "generate_short_url", this.GenerateShortUrl }, { "pid_list", this.PidList }, { "generate_mobile", this.GenerateMobile }, { "multi_group", this.MultiGroup }, { "custom_parameters", this.CustomParameters }, { "generate_weapp_webview", this.GenerateWeappWebview }, { "weapp_webview_short_url", this.WeAppWebViewShortUrl }, { "weapp_webview_url", this.WeAppWebWiewUrl }, { "channel_type", this.ChannelType } };
        }
    }


}
