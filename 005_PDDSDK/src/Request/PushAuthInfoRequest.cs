/*
 * Packs shop authorization details for eldania.pushauthinfo into one encrypted parameter. The
 * caller sets the public fields, then GetParameters builds JSON text from them, passing every
 * string field through JsonEscape while the integer sysType goes in unquoted.
 */
using System.Collections.Generic;
using System.Text;
using CommonUtil;
using PDDSDK.Response;

namespace PDDSDK.Request
{
	public class PushAuthInfoRequest : IPDDRequest<PushAuthInfoResponse>
	{
		public string _userCode;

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
			// The JSON is built by concatenation, with each string field escaped for JSON.
			// It is Base64-encoded, then encrypted, and sent as
			// the single "data" parameter.
			dictionary.Add("data", RijndaelCrypt.EncryptTo(Base64.ToBase64("{\"userCode\":\"" + JsonEscape(_userCode) + "\",\"sysType\":" + _sysType + ",\"shopId\":\"" + JsonEscape(_shopId) + "\",\"shopName\":\"" + JsonEscape(_shopName) + "\",\"shopUser\":\"" + JsonEscape(_shopUser) + "\",\"accessToken\":\"" + JsonEscape(_accessToken) + "\",\"expiresTime\":\"" + JsonEscape(_expiresTime) + "\",\"refreshToken\":\"" + JsonEscape(_refreshToken) + "\",\"refreshExpiresTime\":\"" + JsonEscape(_refreshExpiresTime) + "\"}")));
			return dictionary;
		}

		private static string JsonEscape(string value)
		{
			// A null field becomes an empty string, so its key is still sent, with the value "".
			if (value == null)
			{
				return "";
			}
			StringBuilder sb = new StringBuilder();
			foreach (char c in value)
			{
				if (c == '"' || c == '\\')
				{
					sb.Append('\\').Append(c);
				}
				else if (c < ' ')
				{
					sb.Append("\\u").Append(((int)c).ToString("x4"));
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
	}
}
