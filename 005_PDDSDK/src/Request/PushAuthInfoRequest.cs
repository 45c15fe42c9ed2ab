using System.Collections.Generic;
using CommonUtil;
using PDDSDK.Response;

namespace PDDSDK.Request
{
	public class PushAuthInfoRequest : IPDDRequest<PushAuthInfoResponse>
	{
		public string _userCode;

		/// <summary>
		/// Written into the JSON unquoted as a number; every other field is quoted as a string.
		/// </summary>
		public int _sysType;

		public string _shopId;

		public string _shopName;

		public string _shopUser;

		public string _accessToken;

		public string _expiresTime;

		public string _refreshToken;

		public string _refreshExpiresTime;

		public string GetApiName()
		{
			return "eldania.pushauthinfo";
		}

		public string GetMethod()
		{
			return "get";
		}

		public IDictionary<string, string> GetParameters()
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			// The JSON is built by plain concatenation with no escaping, so a quote or backslash
			// in any field breaks the payload. It is Base64-encoded, then encrypted, and sent as
			// the single "data" parameter.
			dictionary.Add("data", RijndaelCrypt.EncryptTo(Base64.ToBase64("{\"userCode\":\"" + _userCode + "\",\"sysType\":" + _sysType + ",\"shopId\":\"" + _shopId + "\",\"shopName\":\"" + _shopName + "\",\"shopUser\":\"" + _shopUser + "\",\"accessToken\":\"" + _accessToken + "\",\"expiresTime\":\"" + _expiresTime + "\",\"refreshToken\":\"" + _refreshToken + "\",\"refreshExpiresTime\":\"" + _refreshExpiresTime + "\"}")));
			return dictionary;
		}
	}
}
