/*
 * Sends a service call built from the concrete request's own properties and turns the reply into
 * an RP. GetResponse calls post, which reflects over the public properties, converts each
 * RequestStringField-tagged value to text, optionally Base64-encodes it and adds it to a
 * ClientAPI. The reply body is then unzipped or Base64-decoded and parsed as JSON or XML according
 * to Format. If the transport fails or no object comes out of parsing, an RP flagged as an error
 * is returned and logged.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using CommonUtil;


using Newtonsoft.Json;

namespace garnoro.Upgrade.Request
{
    public class BaseRequest<RP> where RP : BaseResponseForSop
    {
        /// <summary>
        /// 请求域名
        /// </summary>
        public string DomainName { get; set; }

        /// <summary>
        /// 请求地址
        /// </summary>
        public string RequestPath
        {
            get
            {
                return mRequestPath;
            }
            set
            {
                mRequestPath = value;
            }
        }

        /// <summary>
        /// 操作码
        /// </summary>
        [RequestStringField("Op", true)]
        public string Op { get;  protected set; }

        /// <summary>
        /// 是否压缩
        /// </summary>
        [RequestStringField("GZip", true)]
        public bool IsGZip { get; set; }

        /// <summary>
        /// 返回格式
        /// </summary>
        [RequestStringField("Format", true)]
        public string Format
        {
            get
            {
                return mFormat;
            }
            set
            {
                mFormat = value;
                // Null or empty falls back to "json", so post can call ToLower on Format without a
                // null check.
                if (string.IsNullOrEmpty(mFormat)) mFormat = "json";
            }
        }

        private string mRequestPath = "api";

        private string mFormat = "json";




        public BaseRequest(string domainName)
        {
            this.DomainName = domainName;
        }

        protected virtual string GetRequestUrl()
        {
            // Fails before any network call; an empty RequestPath yields the bare domain.
            if (string.IsNullOrEmpty(DomainName)) throw new ArgumentNullException("DomainName", "域名不能为空");
            if (!string.IsNullOrEmpty(this.RequestPath))
            {
                return DomainName.TrimEnd('/') + '/' + RequestPath.TrimStart('/');
            }
            return DomainName;
        }





        private RP post<RP>() where RP : BaseResponseForSop
        {
            RP ret = default(RP);

            ClientAPI client = new ClientAPI();

            string url = GetRequestUrl();

            // GetType includes properties declared by derived request classes.
            PropertyInfo[] props = this.GetType().GetProperties();
            foreach (PropertyInfo prop in props)
            {
                RequestStringFieldAttribute[] attrs = prop.GetCustomAttributes(typeof(RequestStringFieldAttribute), true) as RequestStringFieldAttribute[];
                if (attrs == null || attrs.Length == 0) continue;
                string strValue = RequestParameterConvert.ToString(prop.GetValue(this, null));
                // Empty values are not sent, but a bool always is, since it converts to "true" or
                // "false".
                if (string.IsNullOrEmpty(strValue)) continue;
                if (attrs[0].IsToBase64)
                {
                    strValue = Base64.ToBase64(strValue, Encoding.UTF8);
                }
                // Without a field name, the property's own name is used.
                if (string.IsNullOrEmpty(attrs[0].FieldName))
                {
                    client.AddStringParm(prop.Name, strValue);
                }
                else
                {
                    client.AddStringParm(attrs[0].FieldName, strValue);
                }
            }

            ResponseResult rs = client.Invoke(url);




            string body = rs.Body;
            if (rs.IsOk)
            {
                if (!string.IsNullOrEmpty(body))
                {
                    // The body arrives as Base64 in both cases: gzipped bytes or plain UTF-8 text.
                    if (this.IsGZip)
                    {
                        GZip gzip = new GZip();
                        byte[] buf = Convert.FromBase64String(body);
                        body = gzip.Decompress(buf);
                    }
                    else
                    {
                        body = Base64.FromBase64(body, Encoding.UTF8);
                    }
                    // Any other Format, ignoring case and surrounding spaces, is parsed as XML.
                    if (this.Format.ToLower().Trim() == "json")
                    {
                        ret = JsonConvert.DeserializeObject(body, typeof(RP)) as RP;
                    }
                    else
                    {
                        XmlParser<RP> paser = new XmlParser<RP>();
                        ret = paser.Parse(body);
                    }
                }
                // ret is still null for an empty body or a null parse result, so both end up as
                // error code 10.
                if (ret != null)
                {
                    ret.Body = body;
                }
                else
                {
                    // Needs RP to have a public parameterless constructor.
                    ret = Activator.CreateInstance<RP>();
                    ret.ErrorCode = 10;
                    ret.ErrorMessage = "出现意外错误，请检查您的网络是否通畅";
                    ret.SubErrorCode = 10;
                    ret.SubErrorMessage = "出现意外错误，请检查您的网络是否通畅";
                    ret.IsError = true;
                    LogError(ret);
                }
            }
            else
            {
                ret = Activator.CreateInstance<RP>();
                ret.ErrorCode = rs.ErrorCode;
                ret.ErrorMessage = rs.ErrorMessage;
                ret.SubErrorCode = rs.SubErrorCode;
                ret.SubErrorMessage = rs.SubErrorMessage;
                ret.IsError = true;
                LogError(ret);
            }


            return ret;
        }


        public RP GetResponse()
        {
            return post<RP>();
        }

        private void LogError(BaseResponseForSop response)
        {
            try
            {
                // Exceptions from logging are swallowed so they cannot replace the error response
                // being returned.
                CommonUtil.Log.WriteLog("执行请求" + Op + "出现错误，" + response.ErrorMessage + "(" + response.ErrorCode + ")," + Environment.StackTrace);
            }
            catch
            {
            }
        }





    }
}
