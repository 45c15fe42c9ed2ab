/*
 * Wraps calls to a signed HTTP API. Each request's parameters are merged with the access token,
 * method name, data type, client id and usually a timestamp, then signed with an MD5 of the
 * secret-wrapped parameter string. The call is sent as GET, form-text POST, JSON POST or
 * hand-built multipart upload, chosen by the request's method and exact API name. Header-bound
 * values ride in the same parameter dictionary until a sender moves them into HTTP headers and
 * deletes them. Timestamps are shifted by a clock offset that is fetched once and shared by all
 * instances under a lock. Each reply is parsed into the typed response, and its raw text is kept
 * in Body.
 */
using Common.Context;
using CommonUtil;
using Newtonsoft.Json;
using PDDSDK.Parser;
using PDDSDK.Request;
using PDDSDK.Request.Live;
using PDDSDK.Response;
using PDDSDK.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml.Serialization;

namespace PDDSDK
{
	/// <summary>
	/// PDD客户端封装
	/// </summary>
	public class PDDClient
	{
		/// <summary>
		/// Base URL from the constructor. Execute builds a per-call URL from a local copy. Only
		/// GetUnixTime reassigns this field, and only briefly while it fetches server time.
		/// </summary>
		private string serverUrl;
		private string appkey;
		/// <summary>
		/// Placed before and after the parameter string in SignPOP before MD5 hashing. It is never
		/// added to the parameters itself.
		/// </summary>
		private string appsecret;
		/// <summary>
		/// Sent on every call under the access_token key, and added before signing so the signature
		/// covers it.
		/// </summary>
		private string token;
		/// <summary>
		/// Compared with FORMAT_XML to choose the parser. An equal value selects ParseToJson, and
		/// any other value, null included, selects ParseToXml.
		/// </summary>
		private string format;
		private string password;
		/// <summary>
		/// When non-empty, this is added under PDDConstants.META_APPKEY after signing. Each sender
		/// turns it into the "appkey" header.
		/// </summary>
		private string pddPati;
		/// <summary>
		/// Handled like pddPati, but under PDDConstants.META_ACCESSTOKEN, and sent as the
		/// "accesstoken" header.
		/// </summary>
		private string pddPageCode;

		/// <summary>
		/// 系统参数
		/// </summary>
		public const string METHOD = "type";

		public const string TIMESTAMP = "timestamp";

		public const string SIGN = "sign";

		public const string APPKEY = "client_id";

		public const string ACCESSTOKN = "access_token";

		/// <summary>
		/// Holds the text "json". Execute and ExecuteByTrans use ParseToJson only when the format
		/// field equals this value.
		/// </summary>
		public const string FORMAT_XML = "json";

		public const string DATATYPE = "data_type";

		public const string SDKVer = "SDKVer";

		/// <summary>
		/// 以JSON报文提交的接口名称
		/// </summary>
		private const string JSON_API_NAME_1 = "JSON_API_NAME_1";

		/// <summary>
		/// Requests whose API name equals either JSON_API_NAME constant are posted by HttpPostJson
		/// as one JSON object instead of form text.
		/// </summary>
		private const string JSON_API_NAME_2 = "JSON_API_NAME_2";

		/// <summary>
		/// Static, so one successful sync serves every instance. Nothing in this class resets it to
		/// false. While it is false, every timestamped call on a non-test URL tries to sync again.
		/// </summary>
		private static bool isGetSysTime = false;

		/// <summary>
		/// Makes the first clock sync serial, so concurrent callers do not each fetch server time
		/// and overwrite the shared offset.
		/// </summary>
		private static readonly object _lockObj = new object();

		#region 系统时间
		/// <summary>
		/// Server clock minus local clock, taken at sync time, and positive when the server is
		/// ahead. Its default of zero means timestamps are plain local time.
		/// </summary>
		private static TimeSpan _systemTimeSpan;

		private static TimeSpan systemTimeSpan
		{
			get { return _systemTimeSpan; }
			set { _systemTimeSpan = value; }
		}
		#endregion
		#region 构造
		/// <summary>
		/// Format defaults to PDDConstants.FORMAT_JSON. pddPati and pddPageCode stay null, so no
		/// appkey or accesstoken headers are sent.
		/// </summary>
		public PDDClient(string serverUrl, string appkey, string appsecret, string token, string password)
		{
			this.serverUrl = "";
			this.format = PDDConstants.FORMAT_JSON;
			this.appkey = appkey;
			this.appsecret = appsecret;
			this.token = token;
			this.serverUrl = serverUrl;
			this.password = password;
		}

		/// <summary>
		/// Runs the base constructor first, then replaces its format default with the caller's
		/// value.
		/// </summary>
		public PDDClient(string serverUrl, string appkey, string appsecret, string token, string format, string password) : this(serverUrl, appkey, appsecret, token, password)
		{
			this.format = format;
		}

		/// <summary>
		/// Also stores the two values that Execute adds after signing and that the senders turn
		/// into headers.
		/// </summary>
		public PDDClient(string serverUrl, string appkey, string appsecret, string token, string format, string password, string pddPati, string pddPageCode) : this(serverUrl, appkey, appsecret, token, password)
		{
			this.format = format;
			this.pddPati = pddPati;
			this.pddPageCode = pddPageCode;
		}

		#endregion
		#region Execute方法

		/// <summary>
		/// 执行公开API请求
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="request"></param>
		/// <returns></returns>
		public T Execute<T>(IPDDRequest<T> request) where T : PDDResponse
		{
			// Same as the two-argument overload, with filePathArray passed as null.
			return this.Execute(request, null);
		}

		/// <summary>
		///  转发业务指令接口
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="request"></param>
		/// <returns></returns>
		public T ExecuteByTrans<T>(IPDDRequest<T> request) where T : PDDResponse
		{
			// Same as the two-argument ExecuteByTrans, with filePathArray passed as null.
			return this.ExecuteByTrans(request, null);
		}

		/// <summary>
		/// 执行公开API请求
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="request"></param>
		/// <returns></returns>
		public T Execute<T>(IPDDRequest<T> request, string[] filePathArray) where T : PDDResponse
		{
			// A local copy, so the URL rewrite below changes only this call and leaves the
			// serverUrl field alone.
			string apiServerUrl = serverUrl;

			// Request parameters form the base. System keys are added to the same dictionary so
			// that SignPOP hashes them together.
			PDDDictionary systemParams = new PDDDictionary(request.GetParameters());

			systemParams.Add(ACCESSTOKN, token);
			systemParams.Add(METHOD, request.GetApiName());
			systemParams.Add(DATATYPE, PDDConstants.FORMAT_JSON);
			systemParams.Add(APPKEY, appkey);

			// Image upload is signed and sent without a timestamp. Every other API gets one, and
			// its first use on a non-test URL triggers the clock sync in GetUnixTime.
			if (request.GetApiName() != "pdd.goods.image.upload")
			{
				systemParams.Add(TIMESTAMP, GetUnixTime());
			}
			// The signature covers every key added so far. The header-bound keys added later and
			// the METHOD key removed below do not change it, so it must stay after all signed keys
			// and before those edits.
			systemParams.Add(SIGN, SignPOP(systemParams));

			//服务器地址不含gateway.do时
			if (apiServerUrl.IndexOf("gateway.do") <= 0)
			{
				// For URLs without gateway.do, the API name moves into the URL instead of the type
				// parameter. The data type is set again, and METHOD is removed from what is sent,
				// although it stays inside the signature.
				systemParams[DATATYPE] = PDDConstants.FORMAT_JSON;
				if (systemParams.ContainsKey(METHOD))
				{
					systemParams.Remove(METHOD);
				}
				if (apiServerUrl.Contains("/physicalStore")||apiServerUrl.Contains("/waybill")||apiServerUrl.Contains("/auto"))
				{
					// Example: API name pdd.a.b loses every "pdd" and is lowercased to .a.b. A
					// base URL containing /physicalStore, /waybill or /auto then gets "/.a.b"
					// appended. For any other URL, the whole URL is lowercased and each
					// "/api/router" in it is replaced by ".a.b".
					apiServerUrl = apiServerUrl + "/" + request.GetApiName().Replace("pdd", "").ToLower();
				}
				else
				{
					apiServerUrl = apiServerUrl.ToLower().Replace("/api/router".ToLower(), request.GetApiName().Replace("pdd", "").ToLower());
				}
			}

			string resultStr = string.Empty;
			// These values are added after signing, so they are not part of the sign. Each sender
			// strips them back out into headers.
			if (!string.IsNullOrEmpty(pddPati))
			{
				systemParams.Add(PDDConstants.META_APPKEY, pddPati);
			}
			if (!string.IsNullOrEmpty(pddPageCode))
			{
				systemParams.Add(PDDConstants.META_ACCESSTOKEN, pddPageCode);
			}

			// An exact, case-sensitive match on "GET". Any other method string takes the POST
			// routes below.
			if (request.GetMethod() == "GET")
			{
				resultStr = HttpGetUrl(apiServerUrl, systemParams);
			}
			else
			{
				// Routing uses the exact API name. A request that matches no listed name falls
				// through to HttpPostString.
				if (request.GetApiName() == JSON_API_NAME_1 || request.GetApiName() == JSON_API_NAME_2)
				{
					resultStr = HttpPostJson(apiServerUrl, systemParams);
				}
				else if (request.GetApiName() == "pdd.goods.filespace.image.upload")
				{
					PDDSDK.Request.pddGoodsFilespaceImageUploadRequest tmpRes = request as PDDSDK.Request.pddGoodsFilespaceImageUploadRequest;
					// A missing file means no HTTP call at all. A synthetic response with code
					// 5000 is serialised to JSON and then parsed below like a server reply, and
					// its Body is still empty at this point.
					if (tmpRes.ImageFile == null)
					{
						T p = Activator.CreateInstance<T>();
						p.errorResponse = new errorResponse();
						p.Body = resultStr;
						p.errorResponse.error_code = "5000";
						p.errorResponse.error_msg = "必填参数file不能为空！";
						resultStr = JsonConvert.SerializeObject(p);
					}
					else
					{
						resultStr = HttpPostFiles(apiServerUrl, systemParams, tmpRes.FileName, tmpRes.ImageFile, "image");
					}
				}
				else if (request.GetApiName() == "pdd.goods.image.upload")
				{
					PDDSDK.Request.PddGoodsImgUploadRequest tmpRes = request as PDDSDK.Request.PddGoodsImgUploadRequest;
					if (tmpRes.ImageFile == null)
					{
						T p = Activator.CreateInstance<T>();
						p.errorResponse = new errorResponse();
						p.Body = resultStr;
						p.errorResponse.error_code = "5000";
						p.errorResponse.error_msg = "必填参数file不能为空！";
						resultStr = JsonConvert.SerializeObject(p);
					}
					else
					{
						resultStr = HttpPostFiles(apiServerUrl, systemParams, "", tmpRes.ImageFile, "image");
					}
				}
				else if (request.GetApiName() == "pdd.goods.video.upload")
				{
					PDDSDK.Request.pddGoodsVideoUploadRequest tmpRes = request as PDDSDK.Request.pddGoodsVideoUploadRequest;
					if (tmpRes.fileBytes == null)
					{
						T p = Activator.CreateInstance<T>();
						p.errorResponse = new errorResponse();
						p.Body = resultStr;
						p.errorResponse.error_code = "5000";
						p.errorResponse.error_msg = "必填参数Video文件不能为空！";
						resultStr = JsonConvert.SerializeObject(p);
					}
					else
					{
						// Video goes through HttpPostVideo. Its body layout matches HttpPostFiles
						// except for the file part's Content-Disposition text.
						resultStr = HttpPostVideo(apiServerUrl, systemParams, tmpRes.fileName, tmpRes.fileBytes, "image");
					}
				}
				else if (request.GetApiName() == "pdd.live.img.mall.upload")
				{
					PddLiveImgMallUploadRequest tmpRes = request as PddLiveImgMallUploadRequest;
					if (tmpRes.ImageFile == null)
					{
						T p = Activator.CreateInstance<T>();
						p.errorResponse = new errorResponse();
						p.Body = resultStr;
						p.errorResponse.error_code = "5000";
						p.errorResponse.error_msg = "必填参数file不能为空！";
						resultStr = JsonConvert.SerializeObject(p);
					}
					else
					{
						resultStr = HttpPostFiles(apiServerUrl, systemParams, "", tmpRes.ImageFile, "image");
					}
				}
				else if (request.GetApiName() == "pdd.live.video.mall.upload(.part)")
				{
					PddLiveVideoMallUploadPartRequest tmpRes = request as PddLiveVideoMallUploadPartRequest;
					// This route reports a missing file with code 10006 rather than 5000, and
					// sends the part bytes through HttpPostFiles.
					if (tmpRes.FileByte == null)
					{
						T p = Activator.CreateInstance<T>();
						p.errorResponse = new errorResponse();
						p.Body = resultStr;
						p.errorResponse.error_code = "10006";
						p.errorResponse.error_msg = "必填参数Video文件不能为空！";
						resultStr = JsonConvert.SerializeObject(p);
					}
					else
					{
						resultStr = HttpPostFiles(apiServerUrl, systemParams, "", tmpRes.FileByte, "image");
					}
				}
				else
				{
					resultStr = HttpPostString(apiServerUrl, systemParams);
				}
			}

			//重试5次
			for (int tmpCount = 0; (!string.IsNullOrEmpty(resultStr) && (resultStr.Contains("isp.unknown-error") || resultStr.Contains("isp.system-busy") || resultStr.Contains("20009") || resultStr.Contains("isp.service-unavailable"))) && tmpCount < 5; tmpCount++)
			{
				// The loop header resends while the reply contains any listed marker, by plain
				// substring match, so "20009" anywhere in the text counts. It allows at most 5
				// resends after the first send, with a one-second sleep before each. Example:
				// three busy replies followed by success means four sends and three seconds
				// asleep.
				System.Threading.Thread.Sleep(1000);//Thread.Sleep休眠1秒
				// Each sender deleted the header-bound keys from systemParams, so they are added
				// back before every resend. Timestamp and sign are reused from before the first
				// send.
				if (!string.IsNullOrEmpty(pddPati))
				{
					systemParams.Add(PDDConstants.META_APPKEY, pddPati);
				}
				if (!string.IsNullOrEmpty(pddPageCode))
				{
					systemParams.Add(PDDConstants.META_ACCESSTOKEN, pddPageCode);
				}
				// This dispatch repeats the first attempt's branches, so a new API route must be
				// added in both places.
				if (request.GetMethod() == "GET")
				{
					resultStr = HttpGetUrl(apiServerUrl, systemParams);
				}
				else
				{
					if (request.GetApiName() == JSON_API_NAME_1 || request.GetApiName() == JSON_API_NAME_2)
					{
						resultStr = HttpPostJson(apiServerUrl, systemParams);
					}
					else if (request.GetApiName() == "pdd.goods.filespace.image.upload")
					{
						PDDSDK.Request.pddGoodsFilespaceImageUploadRequest tmpRes = request as PDDSDK.Request.pddGoodsFilespaceImageUploadRequest;
						if (tmpRes.ImageFile == null)
						{
							T p = Activator.CreateInstance<T>();
							p.errorResponse = new errorResponse();
							p.Body = resultStr;
							p.errorResponse.error_code = "5000";
							p.errorResponse.error_msg = "必填参数file不能为空！";
							resultStr = JsonConvert.SerializeObject(p);
						}
						else
						{
							resultStr = HttpPostFiles(apiServerUrl, systemParams, tmpRes.FileName, tmpRes.ImageFile, "image");
						}
					}
					else if (request.GetApiName() == "pdd.goods.image.upload")
					{
						PDDSDK.Request.PddGoodsImgUploadRequest tmpRes = request as PDDSDK.Request.PddGoodsImgUploadRequest;
						if (tmpRes.ImageFile == null)
						{
							T p = Activator.CreateInstance<T>();
							p.errorResponse = new errorResponse();
							p.Body = resultStr;
							p.errorResponse.error_code = "5000";
							p.errorResponse.error_msg = "必填参数file不能为空！";
							resultStr = JsonConvert.SerializeObject(p);
						}
						else
						{
							resultStr = HttpPostFiles(apiServerUrl, systemParams, "", tmpRes.ImageFile, "image");
						}
					}
					else if (request.GetApiName() == "pdd.goods.video.upload")
					{
						PDDSDK.Request.pddGoodsVideoUploadRequest tmpRes = request as PDDSDK.Request.pddGoodsVideoUploadRequest;
						if (tmpRes.fileBytes == null)
						{
							T p = Activator.CreateInstance<T>();
							p.errorResponse = new errorResponse();
							p.Body = resultStr;
							p.errorResponse.error_code = "5000";
							p.errorResponse.error_msg = "必填参数Video文件不能为空！";
							resultStr = JsonConvert.SerializeObject(p);
						}
						else
						{
							resultStr = HttpPostVideo(apiServerUrl, systemParams, tmpRes.fileName, tmpRes.fileBytes, "image");
						}
					}
					else if (request.GetApiName() == "pdd.live.img.mall.upload")
					{
						PddLiveImgMallUploadRequest tmpRes = request as PddLiveImgMallUploadRequest;
						if (tmpRes.ImageFile == null)
						{
							T p = Activator.CreateInstance<T>();
							p.errorResponse = new errorResponse();
							p.Body = resultStr;
							p.errorResponse.error_code = "5000";
							p.errorResponse.error_msg = "必填参数file不能为空！";
							resultStr = JsonConvert.SerializeObject(p);
						}
						else
						{
							resultStr = HttpPostFiles(apiServerUrl, systemParams, "", tmpRes.ImageFile, "image");
						}
					}
					else if (request.GetApiName() == "pdd.live.video.mall.upload(.part)")
					{
						PddLiveVideoMallUploadPartRequest tmpRes = request as PddLiveVideoMallUploadPartRequest;
						if (tmpRes.FileByte == null)
						{
							T p = Activator.CreateInstance<T>();
							p.errorResponse = new errorResponse();
							p.Body = resultStr;
							p.errorResponse.error_code = "10006";
							p.errorResponse.error_msg = "必填参数Video文件不能为空！";
							resultStr = JsonConvert.SerializeObject(p);
						}
						else
						{
							resultStr = HttpPostFiles(apiServerUrl, systemParams, "", tmpRes.FileByte, "image");
						}
					}
					else
					{
						resultStr = HttpPostString(apiServerUrl, systemParams);
					}
				}
			}
			#region 返回值解析

			T rsp;
			try
			{
				// Parsing runs inside the try, so a reply the parser cannot handle still yields a
				// typed response.
				IPDDParser parser = new PDDParser();
				//将响应报文转换为强类型对象 
				if (!FORMAT_XML.Equals(this.format))
				{
					rsp = parser.ParseToXml<T>(resultStr);
				}
				else
				{
					rsp = parser.ParseToJson<T>(resultStr);
				}

				//确保响应包数据不为空
				if (rsp == null)
				{
					// A null parse result becomes an empty response object, so Body can always be
					// set and callers never get null.
					rsp = Activator.CreateInstance<T>();
				}

				//返回原始的响应报文数据
				rsp.Body = resultStr;

				// Sub_Msg is copied into error_msg only when error_msg is empty. A caller that
				// checks only error_msg still sees the detail.
				if (rsp.errorResponse != null && !string.IsNullOrEmpty(rsp.errorResponse.Sub_Msg) && string.IsNullOrEmpty(rsp.errorResponse.error_msg))
				{
					rsp.errorResponse.error_msg = rsp.errorResponse.Sub_Msg;
				}
			}
			catch (Exception ex)
			{
				// Any exception in parsing or the fix-ups above becomes code 5000 with the
				// exception message, and Body still holds the raw reply text.
				rsp = Activator.CreateInstance<T>();
				rsp.errorResponse = new errorResponse();
				rsp.Body = resultStr;
				rsp.errorResponse.error_code = "5000";
				rsp.errorResponse.error_msg = "调用拼多多接口错误:" + ex.Message;
			}

			#endregion
			return rsp;

		}

		/// <summary>
		///  转发业务指令接口
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="request"></param>
		/// <returns></returns>
		public T ExecuteByTrans<T>(IPDDRequest<T> request, string[] filePathArray) where T : PDDResponse
		{
			// Unlike Execute, this uses the URL as given, always adds a timestamp, keeps the type
			// parameter, and sends once with no retry.
			string apiServerUrl = serverUrl;

			PDDDictionary systemParams = new PDDDictionary(request.GetParameters());

			systemParams.Add(ACCESSTOKN, token);
			systemParams.Add(METHOD, request.GetApiName());
			systemParams.Add(DATATYPE, PDDConstants.FORMAT_JSON);
			systemParams.Add(APPKEY, appkey);
			systemParams.Add(TIMESTAMP, GetUnixTime());
			// The sign is taken here, before the header-bound values are added, exactly as Execute
			// does.
			systemParams.Add(SIGN, SignPOP(systemParams));

			
			string resultStr = string.Empty;
			// Added after signing so they stay outside the signature. The chosen sender turns them
			// into headers.
			if (!string.IsNullOrEmpty(pddPati))
			{
				systemParams.Add(PDDConstants.META_APPKEY, pddPati);
			}
			if (!string.IsNullOrEmpty(pddPageCode))
			{
				systemParams.Add(PDDConstants.META_ACCESSTOKEN, pddPageCode);
			}

			if (request.GetMethod() == "GET")
			{
				resultStr = HttpGetUrl(apiServerUrl, systemParams);
			}
			else
			{
				// The same route table as Execute. A new API route needs adding here too if trans
				// calls must reach it.
				if (request.GetApiName() == JSON_API_NAME_1 || request.GetApiName() == JSON_API_NAME_2)
				{
					resultStr = HttpPostJson(apiServerUrl, systemParams);
				}
				else if (request.GetApiName() == "pdd.goods.filespace.image.upload")
				{
					PDDSDK.Request.pddGoodsFilespaceImageUploadRequest tmpRes = request as PDDSDK.Request.pddGoodsFilespaceImageUploadRequest;
					if (tmpRes.ImageFile == null)
					{
						T p = Activator.CreateInstance<T>();
						p.errorResponse = new errorResponse();
						p.Body = resultStr;
						p.errorResponse.error_code = "5000";
						p.errorResponse.error_msg = "必填参数file不能为空！";
						resultStr = JsonConvert.SerializeObject(p);
					}
					else
					{
						resultStr = HttpPostFiles(apiServerUrl, systemParams, tmpRes.FileName, tmpRes.ImageFile, "image");
					}
				}
				else if (request.GetApiName() == "pdd.goods.image.upload")
				{
					PDDSDK.Request.PddGoodsImgUploadRequest tmpRes = request as PDDSDK.Request.PddGoodsImgUploadRequest;
					if (tmpRes.ImageFile == null)
					{
						T p = Activator.CreateInstance<T>();
						p.errorResponse = new errorResponse();
						p.Body = resultStr;
						p.errorResponse.error_code = "5000";
						p.errorResponse.error_msg = "必填参数file不能为空！";
						resultStr = JsonConvert.SerializeObject(p);
					}
					else
					{
						resultStr = HttpPostFiles(apiServerUrl, systemParams, "", tmpRes.ImageFile, "image");
					}
				}
				else if (request.GetApiName() == "pdd.goods.video.upload")
				{
					PDDSDK.Request.pddGoodsVideoUploadRequest tmpRes = request as PDDSDK.Request.pddGoodsVideoUploadRequest;
					if (tmpRes.fileBytes == null)
					{
						T p = Activator.CreateInstance<T>();
						p.errorResponse = new errorResponse();
						p.Body = resultStr;
						p.errorResponse.error_code = "5000";
						p.errorResponse.error_msg = "必填参数Video文件不能为空！";
						resultStr = JsonConvert.SerializeObject(p);
					}
					else
					{
						resultStr = HttpPostVideo(apiServerUrl, systemParams, tmpRes.fileName, tmpRes.fileBytes, "image");
					}
				}
				else if (request.GetApiName() == "pdd.live.img.mall.upload")
				{
					PddLiveImgMallUploadRequest tmpRes = request as PddLiveImgMallUploadRequest;
					if (tmpRes.ImageFile == null)
					{
						T p = Activator.CreateInstance<T>();
						p.errorResponse = new errorResponse();
						p.Body = resultStr;
						p.errorResponse.error_code = "5000";
						p.errorResponse.error_msg = "必填参数file不能为空！";
						resultStr = JsonConvert.SerializeObject(p);
					}
					else
					{
						resultStr = HttpPostFiles(apiServerUrl, systemParams, "", tmpRes.ImageFile, "image");
					}
				}
				else if (request.GetApiName() == "pdd.live.video.mall.upload(.part)")
				{
					PddLiveVideoMallUploadPartRequest tmpRes = request as PddLiveVideoMallUploadPartRequest;
					if (tmpRes.FileByte == null)
					{
						T p = Activator.CreateInstance<T>();
						p.errorResponse = new errorResponse();
						p.Body = resultStr;
						p.errorResponse.error_code = "10006";
						p.errorResponse.error_msg = "必填参数Video文件不能为空！";
						resultStr = JsonConvert.SerializeObject(p);
					}
					else
					{
						resultStr = HttpPostFiles(apiServerUrl, systemParams, "", tmpRes.FileByte, "image");
					}
				}
				else
				{
					resultStr = HttpPostString(apiServerUrl, systemParams);
				}
			}

			#region 返回值解析

			T rsp;
			try
			{
				IPDDParser parser = new PDDParser();
				//将响应报文转换为强类型对象 
				if (!FORMAT_XML.Equals(this.format))
				{
					// Parser choice and the steps after it match Execute, so both entry points
					// return responses built the same way.
					rsp = parser.ParseToXml<T>(resultStr);
				}
				else
				{
					rsp = parser.ParseToJson<T>(resultStr);
				}

				//确保响应包数据不为空
				if (rsp == null)
				{
					rsp = Activator.CreateInstance<T>();
				}

				//返回原始的响应报文数据
				rsp.Body = resultStr;

				if (rsp.errorResponse != null && !string.IsNullOrEmpty(rsp.errorResponse.Sub_Msg) && string.IsNullOrEmpty(rsp.errorResponse.error_msg))
				{
					rsp.errorResponse.error_msg = rsp.errorResponse.Sub_Msg;
				}
			}
			catch (Exception ex)
			{
				rsp = Activator.CreateInstance<T>();
				rsp.errorResponse = new errorResponse();
				rsp.Body = resultStr;
				rsp.errorResponse.error_code = "5000";
				rsp.errorResponse.error_msg = "调用拼多多接口错误:" + ex.Message;
			}

			#endregion
			return rsp;
		}

		/// <summary>
		/// 为字符串添加签名
		/// </summary>
		/// <returns></returns>
		private string SignPOP(PDDDictionary param)
		{
			//把appsecret加到字符串首尾
			return PDDSDK.Util.PDDUtil.GetMD5New(appsecret + PDDUtil.GetStr(param) + appsecret);
		}

		/// <summary>
		/// Returns the local clock shifted by the offset to the server clock. URLs containing
		/// "test", and the time endpoint itself, skip synchronisation and use the local time.
		/// </summary>
		private string GetUnixTime()
		{
			// Starts as local time. It stays local when the URL contains "test" or "/api/server",
			// or when a sync attempt fails or returns no time.
			DateTime serverTime = DateTime.Now;
			// The /api/server check also ends the recursion. The sync below runs Execute against
			// that endpoint, and that call's own GetUnixTime returns local time without entering
			// the lock.
			if (serverUrl.IndexOf("test") < 0 && serverUrl.IndexOf("/api/server") < 0)
			{
				lock (_lockObj)
				{
					if (!isGetSysTime)
					{
						try
						{
							PDDSDK.Request.GetSysTimeRequest req = new PDDSDK.Request.GetSysTimeRequest();
							string tmpServerUrl = serverUrl;
							// Switched on this instance so the nested Execute targets the time
							// endpoint. The saved URL is put back after the call.
							serverUrl = "https://api.pinduoduo.com/api/server";
							PDDSDK.Response.GetSysTimeResponse time = Execute(req);
							if (time != null && !string.IsNullOrEmpty(time.Time))
							{
								// Offset example: the server reports 10:00:05 while local time
								// reads 10:00:00, giving +5 s. A later local reading of 11:00:00
								// then becomes 11:00:05.
								systemTimeSpan = CommonUtil.DataConvert.ToDateTime(time.Time) - DateTime.Now;
								var tmpNow = DateTime.Now;
								serverTime = tmpNow.AddSeconds(systemTimeSpan.TotalSeconds);
								// Set only after a non-empty time came back. An empty Time leaves
								// the flag false, so the next timestamped call tries again.
								isGetSysTime = true;
							}
							serverUrl = tmpServerUrl;
						}
						catch (Exception)
						{
							// The failure is only logged. This call falls back to unshifted local
							// time.
							CommonUtil.Log.WriteLog("获取时间失败");
						}
					}
					else
					{
						var tmpNow = DateTime.Now;
						// After a sync, each call just adds the stored offset, with no further
						// network request.
						serverTime = tmpNow.AddSeconds(systemTimeSpan.TotalSeconds);
					}
				}
			}

			// The shifted DateTime is turned into the timestamp string by
			// PDDUtil.ConvertDateTimeInt.
			return PDDUtil.ConvertDateTimeInt(serverTime);
		}

		/// <summary>
		/// Sends all parameters in the query string. It deletes the header-bound keys from the
		/// dictionary it receives, which is why Execute adds them back before each retry.
		/// </summary>
		private string HttpGetUrl(string uri, IDictionary<string, string> parameters)
		{
			var responseData = "";

			try
			{
				string Url = "";
				HttpWebRequest request = null;

				PDDUtil.SetCertificatePolicy();
				WebHeaderCollection headers = new WebHeaderCollection();
				// Four optional keys map to headers: META_AUTH_TOKEN to pop-auth-token,
				// x-auth-token as is, META_APPKEY to appkey, and META_ACCESSTOKEN to accesstoken.
				if (parameters.ContainsKey(PDDConstants.META_AUTH_TOKEN))
				{
					headers.Add("pop-auth-token", parameters[PDDConstants.META_AUTH_TOKEN]);
					parameters.Remove(PDDConstants.META_AUTH_TOKEN);
				}
				if (parameters.ContainsKey("x-auth-token"))
				{
					headers.Add("x-auth-token", parameters["x-auth-token"]);
					parameters.Remove("x-auth-token");
				}
				if (parameters.ContainsKey(PDDConstants.META_APPKEY))
				{
					headers.Add("appkey", parameters[PDDConstants.META_APPKEY]);
					parameters.Remove(PDDConstants.META_APPKEY);
				}
				if (parameters.ContainsKey(PDDConstants.META_ACCESSTOKEN))
				{
					headers.Add("accesstoken", parameters[PDDConstants.META_ACCESSTOKEN]);
					parameters.Remove(PDDConstants.META_ACCESSTOKEN);
				}

				// Built after the removals, so header values never appear in the URL.
				Url = uri + "?" + BuildQuery(parameters);
				request = GetWebRequest(Url, "GET");
				request.ContentType = "application/json";
				request.Headers.Add(headers);
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				string charset = response.CharacterSet;

				//获取与此响应一起使用的字符集。
				if (string.IsNullOrEmpty(charset))
				{
					// With no charset in the response, the body is decoded as UTF-8.
					charset = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(charset);
				responseData = ProcessString(GetResponseAsString(response, encoding));
			}
			catch (Exception ex)
			{
				// Any failure becomes an error_response JSON string rather than an exception, so
				// Execute still has JSON to parse and scan for retry markers.
				responseData = "{\"error_response\":{\"error_msg\":\"调用拼多多接口错误:" + ex.Message + "\"}}";
			}
			return responseData;
		}

		/// <summary>
		/// Posts the BuildQuery text, the same name=value&amp;... form used for GET queries, as a
		/// UTF-8 body. The content type header still reads application/json.
		/// </summary>
		private string HttpPostString(string uri, IDictionary<string, string> parameters)
		{
			var rsp = "";
			try
			{
				PDDUtil.SetCertificatePolicy();
				HttpWebRequest request = GetWebRequest(uri, PDDConstants.METHOD_POST);
				byte[] data = null;
				request.ContentType = "application/json";
				if (parameters.ContainsKey(PDDConstants.META_AUTH_TOKEN))
				{
					request.Headers.Add("pop-auth-token", parameters[PDDConstants.META_AUTH_TOKEN]);
					parameters.Remove(PDDConstants.META_AUTH_TOKEN);
				}
				if (parameters.ContainsKey("x-auth-token"))
				{
					request.Headers.Add("x-auth-token", parameters["x-auth-token"]);
					parameters.Remove("x-auth-token");
				}
				if (parameters.ContainsKey(PDDConstants.META_APPKEY))
				{
					request.Headers.Add("appkey", parameters[PDDConstants.META_APPKEY]);
					parameters.Remove(PDDConstants.META_APPKEY);
				}
				if (parameters.ContainsKey(PDDConstants.META_ACCESSTOKEN))
				{
					request.Headers.Add("accesstoken", parameters[PDDConstants.META_ACCESSTOKEN]);
					parameters.Remove(PDDConstants.META_ACCESSTOKEN);
				}

				// Built after the header extraction, so the header values are left out of the
				// body.
				string tmpSign = BuildQuery(parameters);
				data = Encoding.UTF8.GetBytes(tmpSign);

				// The body must be written and the stream closed before GetResponse is called.
				// Otherwise the request is not complete.
				Stream reqStream = request.GetRequestStream();
				reqStream.Write(data, 0, data.Length);
				reqStream.Close();
				reqStream.Dispose();

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				string charset = response.CharacterSet;

				//获取与此响应一起使用的字符集。
				if (string.IsNullOrEmpty(charset))
				{
					charset = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(charset);
				rsp = GetResponseAsString(response, encoding);
			}
			catch (Exception ex)
			{
				// Network and protocol failures come back as the same error_response JSON shape as
				// in HttpGetUrl.
				rsp = "{\"error_response\":{\"error_msg\":\"调用拼多多接口错误:" + ex.Message + "\"}}";
			}
			return rsp;
		}

		/// <summary>
		/// 以JSON报文提交请求参数
		/// </summary>
		/// <param name="uri">请求地址</param>
		/// <param name="parameters">请求参数</param>
		/// <returns>响应文本</returns>
		private string HttpPostJson(string uri, IDictionary<string, string> parameters)
		{
			var rsp = "";
			try
			{
				PDDUtil.SetCertificatePolicy();
				HttpWebRequest request = GetWebRequest(uri, PDDConstants.METHOD_POST);
				request.ContentType = "application/json";
				if (parameters.ContainsKey(PDDConstants.META_AUTH_TOKEN))
				{
					request.Headers.Add("pop-auth-token", parameters[PDDConstants.META_AUTH_TOKEN]);
					parameters.Remove(PDDConstants.META_AUTH_TOKEN);
				}
				if (parameters.ContainsKey("x-auth-token"))
				{
					request.Headers.Add("x-auth-token", parameters["x-auth-token"]);
					parameters.Remove("x-auth-token");
				}
				if (parameters.ContainsKey(PDDConstants.META_APPKEY))
				{
					request.Headers.Add("appkey", parameters[PDDConstants.META_APPKEY]);
					parameters.Remove(PDDConstants.META_APPKEY);
				}
				if (parameters.ContainsKey(PDDConstants.META_ACCESSTOKEN))
				{
					request.Headers.Add("accesstoken", parameters[PDDConstants.META_ACCESSTOKEN]);
					parameters.Remove(PDDConstants.META_ACCESSTOKEN);
				}

				// Whatever remains after header extraction, sign and timestamp included, is
				// serialised as one flat JSON object of string values. Example:
				// {"client_id":"k","sign":"..."}.
				string jsonBody = JsonConvert.SerializeObject(parameters);
				byte[] data = Encoding.UTF8.GetBytes(jsonBody);

				Stream reqStream = request.GetRequestStream();
				reqStream.Write(data, 0, data.Length);
				reqStream.Close();
				reqStream.Dispose();

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();
				string charset = response.CharacterSet;
				if (string.IsNullOrEmpty(charset))
				{
					charset = "UTF-8";
				}
				Encoding encoding = Encoding.GetEncoding(charset);
				rsp = GetResponseAsString(response, encoding);
			}
			catch (Exception ex)
			{
				rsp = "{\"error_response\":{\"error_msg\":\"调用拼多多接口错误:" + ex.Message + "\"}}";
			}
			return rsp;
		}

		#region 图片上传方法

		/// <summary>
		/// Builds the multipart body by hand: one part per remaining parameter, then one file part
		/// named by fileMIMEType, then the closing boundary. Header-bound keys are removed first,
		/// as in the other senders.
		/// </summary>
		private string HttpPostFiles(string uri, IDictionary<string, string> parameters, string fileName, byte[] imgFile, string fileMIMEType = "file")
		{
			var rsp = "";
			try
			{
				// The boundary is the current tick count in hex, so it varies with the clock. Its
				// text must not occur inside the field values or the file bytes.
				string boundary = DateTime.Now.Ticks.ToString("X"); // 随机分隔线

				HttpWebRequest request = GetWebRequest(uri, PDDConstants.METHOD_POST);

				request.ContentType = "multipart/form-data;charset=utf-8;boundary=" + boundary;

				// Both timeouts are 300000 ms, five minutes, replacing the 60-second timeout set
				// in GetWebRequest.
				request.ReadWriteTimeout = 300000;
				request.Timeout = 300000;

				if (parameters.ContainsKey(PDDConstants.META_AUTH_TOKEN))
				{
					request.Headers.Add("pop-auth-token", parameters[PDDConstants.META_AUTH_TOKEN]);
					parameters.Remove(PDDConstants.META_AUTH_TOKEN);
				}
				if (parameters.ContainsKey("x-auth-token"))
				{
					request.Headers.Add("x-auth-token", parameters["x-auth-token"]);
					parameters.Remove("x-auth-token");
				}
				if (parameters.ContainsKey(PDDConstants.META_APPKEY))
				{
					request.Headers.Add("appkey", parameters[PDDConstants.META_APPKEY]);
					parameters.Remove(PDDConstants.META_APPKEY);
				}
				if (parameters.ContainsKey(PDDConstants.META_ACCESSTOKEN))
				{
					request.Headers.Add("accesstoken", parameters[PDDConstants.META_ACCESSTOKEN]);
					parameters.Remove(PDDConstants.META_ACCESSTOKEN);
				}
				Stream reqStream = request.GetRequestStream();
				byte[] endlineBytes = Encoding.UTF8.GetBytes("--" + boundary + "\r\n");
				byte[] lastBytes = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");

				// 组装普通参数
				string normalItemTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n"; //普通参数的模板

				// Each field is a boundary line, then its Content-Disposition header, a blank
				// line, the value and CRLF. Values are written raw, without URL encoding.
				foreach (KeyValuePair<string, string> kv in parameters)
				{
					string tmpStr = string.Format(normalItemTemplate, kv.Key, kv.Value);
					byte[] bytes = Encoding.UTF8.GetBytes(tmpStr);

					reqStream.Write(endlineBytes, 0, endlineBytes.Length);
					reqStream.Write(bytes, 0, bytes.Length);
				}
				// 组装文件参数
				string fileItemTemplate = "Content-Disposition: multipart/form-data; name=\"{0}\";filename=\"{1}\"\r\n" + "Content-Type: application/octet-stream\r\n\r\n"; // 文件参数的模板

				// 填充文件参数值（得到完整的参数字符串）
				string parameterString = string.Format(fileItemTemplate, fileMIMEType, !string.IsNullOrEmpty(fileName) ? fileName : System.DateTime.Now.ToString("yyyy-MM-dd"), HttpContentType.JPEG);

				// 将fileItem的参数组装成要上传的byte[]
				byte[] paramBytes = Encoding.UTF8.GetBytes(parameterString);

				// The third format argument has no placeholder in the template, so the part's
				// Content-Type stays application/octet-stream. An empty fileName is replaced by
				// today's date as yyyy-MM-dd, and Execute passes "image" as the part name.
				reqStream.Write(endlineBytes, 0, endlineBytes.Length);
				reqStream.Write(paramBytes, 0, paramBytes.Length);
				// imgFile must not be null here. Execute checks for null before it chooses this
				// sender.
				reqStream.Write(imgFile, 0, imgFile.Length);
				reqStream.Write(lastBytes, 0, lastBytes.Length);

				reqStream.Close();
				reqStream.Dispose();

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();

				string charset = response.CharacterSet;

				//获取与此响应一起使用的字符集。
				if (string.IsNullOrEmpty(charset))
				{
					charset = "UTF-8";
				}
				StreamReader streamReader = null;
				// A gzip Content-Encoding is decompressed here. Any other encoding is read
				// directly by GetResponseAsString.
				if (response.ContentEncoding.ToLower().Contains("gzip"))
				{
					System.IO.Compression.GZipStream stream = new System.IO.Compression.GZipStream(response.GetResponseStream(), System.IO.Compression.CompressionMode.Decompress);
					using (streamReader = new StreamReader(stream, Encoding.GetEncoding(charset)))
					{
						rsp = streamReader.ReadToEnd();
					}
					stream.Close();
					stream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(charset);
					rsp = GetResponseAsString(response, encoding);
				}
			}
			catch (WebException webex)
			{
				try
				{
					// A 400 reply's body is returned as is, so the server's own error JSON reaches
					// the parser. Other statuses, or an empty body, become a generic
					// error_response. Only WebException is caught, and other exceptions pass to
					// the caller.
					HttpWebResponse webResponse = (HttpWebResponse)webex.Response;
					string result = "";
					if (webResponse.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream responseStream = webResponse.GetResponseStream())
						{
							using (StreamReader sr = new StreamReader(responseStream))
							{
								result = sr.ReadToEnd();
							}
						}
					}
					if (!string.IsNullOrEmpty(result))
					{
						return result;
					}
					rsp = "{\"error_response\":{\"error_msg\":\"调用拼多多接口错误:" + webex.Message + "\"}}";
				}
				catch (Exception)
				{
					// Reached when webex carries no response: the cast gives null and reading
					// StatusCode throws. The generic message is used then.
					rsp = "{\"error_response\":{\"error_msg\":\"调用拼多多接口错误:" + webex.Message + "\"}}";
				}
			}
			finally
			{
				// Runs after every upload attempt, whether it succeeds, fails or returns early
				// from the catch.
				System.GC.Collect();
			}
			return rsp;
		}

		#endregion

		#region 视频上传方法

		/// <summary>
		/// Same layout and error handling as HttpPostFiles. The file part's disposition reads
		/// form-data, and the MP4 argument, like JPEG there, has no placeholder in the template.
		/// </summary>
		private string HttpPostVideo(string uri, IDictionary<string, string> parameters, string fileName, byte[] imgFile, string fileMIMEType = "file")
		{
			var rsp = "";
			try
			{
				string boundary = DateTime.Now.Ticks.ToString("X"); // 随机分隔线

				HttpWebRequest request = GetWebRequest(uri, PDDConstants.METHOD_POST);

				request.ContentType = "multipart/form-data;charset=utf-8;boundary=" + boundary;

				request.ReadWriteTimeout = 300000;
				request.Timeout = 300000;

				if (parameters.ContainsKey(PDDConstants.META_AUTH_TOKEN))
				{
					request.Headers.Add("pop-auth-token", parameters[PDDConstants.META_AUTH_TOKEN]);
					parameters.Remove(PDDConstants.META_AUTH_TOKEN);
				}
				if (parameters.ContainsKey("x-auth-token"))
				{
					request.Headers.Add("x-auth-token", parameters["x-auth-token"]);
					parameters.Remove("x-auth-token");
				}
				if (parameters.ContainsKey(PDDConstants.META_APPKEY))
				{
					request.Headers.Add("appkey", parameters[PDDConstants.META_APPKEY]);
					parameters.Remove(PDDConstants.META_APPKEY);
				}
				if (parameters.ContainsKey(PDDConstants.META_ACCESSTOKEN))
				{
					request.Headers.Add("accesstoken", parameters[PDDConstants.META_ACCESSTOKEN]);
					parameters.Remove(PDDConstants.META_ACCESSTOKEN);
				}
				// Header-bound keys were removed just above, so only signed parameters become form
				// fields.
				Stream reqStream = request.GetRequestStream();
				byte[] endlineBytes = Encoding.UTF8.GetBytes("--" + boundary + "\r\n");
				byte[] lastBytes = Encoding.UTF8.GetBytes("--" + boundary + "--\r\n");

				// 组装普通参数
				string normalItemTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n"; //普通参数的模板

				foreach (KeyValuePair<string, string> kv in parameters)
				{
					string tmpStr = string.Format(normalItemTemplate, kv.Key, kv.Value);
					byte[] bytes = Encoding.UTF8.GetBytes(tmpStr);

					reqStream.Write(endlineBytes, 0, endlineBytes.Length);
					reqStream.Write(bytes, 0, bytes.Length);
				}
				// 组装文件参数
				string fileItemTemplate = "Content-Disposition: form-data; name=\"{0}\";filename=\"{1}\"\r\n" + "Content-Type: application/octet-stream\r\n\r\n"; // 文件参数的模板

				// 填充文件参数值（得到完整的参数字符串）
				string parameterString = string.Format(fileItemTemplate, fileMIMEType, !string.IsNullOrEmpty(fileName) ? fileName : System.DateTime.Now.ToString("yyyy-MM-dd"), HttpContentType.MP4);

				// 将fileItem的参数组装成要上传的byte[]
				byte[] paramBytes = Encoding.UTF8.GetBytes(parameterString);

				reqStream.Write(endlineBytes, 0, endlineBytes.Length);
				reqStream.Write(paramBytes, 0, paramBytes.Length);
				reqStream.Write(imgFile, 0, imgFile.Length);
				reqStream.Write(lastBytes, 0, lastBytes.Length);

				reqStream.Close();
				reqStream.Dispose();

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();

				string charset = response.CharacterSet;

				//获取与此响应一起使用的字符集。
				if (string.IsNullOrEmpty(charset))
				{
					charset = "UTF-8";
				}
				StreamReader streamReader = null;
				if (response.ContentEncoding.ToLower().Contains("gzip"))
				{
					System.IO.Compression.GZipStream stream = new System.IO.Compression.GZipStream(response.GetResponseStream(), System.IO.Compression.CompressionMode.Decompress);
					using (streamReader = new StreamReader(stream, Encoding.GetEncoding(charset)))
					{
						rsp = streamReader.ReadToEnd();
					}
					stream.Close();
					stream.Dispose();
				}
				else
				{
					Encoding encoding = Encoding.GetEncoding(charset);
					rsp = GetResponseAsString(response, encoding);
				}
			}
			catch (WebException webex)
			{
				try
				{
					HttpWebResponse webResponse = (HttpWebResponse)webex.Response;
					string result = "";
					if (webResponse.StatusCode == HttpStatusCode.BadRequest)
					{
						using (Stream responseStream = webResponse.GetResponseStream())
						{
							using (StreamReader sr = new StreamReader(responseStream))
							{
								result = sr.ReadToEnd();
							}
						}
					}
					if (!string.IsNullOrEmpty(result))
					{
						return result;
					}
					rsp = "{\"error_response\":{\"error_msg\":\"调用拼多多接口错误:" + webex.Message + "\"}}";
				}
				catch (Exception)
				{
					rsp = "{\"error_response\":{\"error_msg\":\"调用拼多多接口错误:" + webex.Message + "\"}}";
				}
			}
			finally
			{
				System.GC.Collect();
			}
			return rsp;
		}

		#endregion
		/// <summary>
		/// 校验服务器证书
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="certificate"></param>
		/// <param name="chain"></param>
		/// <param name="errors"></param>
		/// <returns></returns>
		private bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors errors)
		{
			// Returns true only when the TLS handshake reported no certificate, name or chain
			// error.
			return errors == System.Net.Security.SslPolicyErrors.None;
		}

		/// <summary>
		/// 组装普通文本请求参数。
		/// </summary>
		/// <param name="parameters">Key-Value形式请求参数字典</param>
		/// <returns>URL编码后的请求数据</returns>
		private string BuildQuery(IDictionary<string, string> parameters)
		{
			// Joins non-empty pairs as name=value with "&", in the dictionary's enumeration order.
			// Values are URL-encoded as UTF-8 but names are not. Example: {a:"1 2", b:""} gives
			// a=1+2, because b is skipped for being empty.
			StringBuilder postData = new StringBuilder();
			StringBuilder postSign = new StringBuilder();
			bool hasParam = false;

			IEnumerator<KeyValuePair<string, string>> dem = parameters.GetEnumerator();
			while (dem.MoveNext())
			{
				string name = dem.Current.Key;
				string value = dem.Current.Value;
				// 忽略参数名或参数值为空的参数
				if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
				{
					if (hasParam)
					{
						postData.Append("&");
						postSign.Append("&");
					}

					postData.Append(name);
					postData.Append("=");
					postSign.Append(name);
					postSign.Append("=");


					string encodedValue = null;
					string tmpLogValue = null;
					try
					{
						encodedValue = HttpUtility.UrlEncode(value, Encoding.UTF8);
						tmpLogValue = value;
					}
					catch
					{
						// If UrlEncode throws, Uri.EscapeDataString encodes the value instead, so
						// a space becomes %20 rather than +.
						encodedValue = Uri.EscapeDataString(value);
					}

					postData.Append(encodedValue);
					postSign.Append(tmpLogValue);
					hasParam = true;
				}
			}

			return postData.ToString();
		}

		/// <summary>
		/// 创建请求对象
		/// </summary>
		/// <param name="requestUrl"></param>
		/// <param name="method"></param>
		/// <returns></returns>
		private HttpWebRequest GetWebRequest(string requestUrl, string method)
		{
			// Shared defaults for every sender: keep-alive, a fixed user agent and a 60-second
			// timeout. The uploaders raise the timeout.
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
			request.Method = method;
			request.KeepAlive = true;
			request.UserAgent = "Paidd";
			request.Timeout = 60 * 1000;
			// The form content type is only a default. Every caller in this class replaces it.
			request.ContentType = PDDConstants.CONTENT_TYPE_FORM;
			return request;
		}

		/// <summary>
		/// 把响应流转换为文本。
		/// </summary>
		/// <param name="rsp">响应流对象</param>
		/// <param name="encoding">编码方式</param>
		/// <returns>响应文本</returns>
		private string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
		{
			System.IO.Stream stream = null;
			StreamReader reader = null;

			try
			{
				// 以字符流的方式读取HTTP响应
				stream = rsp.GetResponseStream();
				// Reads the whole body with the given encoding. The finally block closes reader,
				// stream and response, so the response cannot be read again after this call.
				reader = new StreamReader(stream, encoding);
				return reader.ReadToEnd();
			}
			finally
			{
				// 释放资源
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				if (stream != null)
				{
					stream.Close();
					stream.Dispose();
				}
				if (rsp != null)
				{
					rsp.Close();
				}
			}
		}

		//  处理Unicode字符集转换
		private string ProcessString(string str)
		{
			Regex reg = new Regex(@"(?i)\\[uU]([0-9a-f]{4})",
				RegexOptions.IgnoreCase | RegexOptions.Compiled);

			string tmpStr = reg.Replace(str, delegate (Match m2)
			{
				// Each escape becomes one UTF-16 code unit. A surrogate pair written as two
				// escapes turns into two chars that together form one character.
				return string.Empty + Convert.ToChar(Convert.ToUInt16(m2.Result("$1"), 16));
			});
			return tmpStr;
		}
		#endregion
	}
}
