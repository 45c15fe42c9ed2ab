/*
 * Manages shop authorisation and storage. GetToken and RefreshToken call the auth API, fill the
 * Shop's tokens, expiry times and name, and report the token to the user server through
 * PushAuthInfo; RefreshToken also saves the shop, while GetToken does not. Most other methods pass
 * straight through to a lazily created ShopDao. RefreshShopInfo starts a background thread that
 * queries each shop's contract data, replaces an expired token with the one held by the user
 * server, and hands each result to SetViewDataEvent on that thread. Errors come back as message
 * strings, where an empty string means success, or are logged.
 */
using PDDSDK;
using PDDSDK.Request;
using PDDSDK.Response;
using garnoro.common;
using garnoro.dao;
using garnoro.entity;
using Common.EldaniaUserUtil;
using System;
using System.Collections.Generic;
using System.Threading;
using Common.EldaniaUserUtil.request;
using Common.EldaniaUserUtil.response;
using CommonUtil;

namespace garnoro.service
{
	/// <summary>
	/// 店铺设置服务
	/// </summary>
	public class ShopService
	{
        /// <summary>
		/// 设置界面数据事件
		/// </summary>
        public SetViewData SetViewDataEvent;
        /// <summary>
        /// delegate 设置界面数据
        /// </summary>
        /// <param name="response"></param>
        /// <param name="shop"></param>
        public delegate void SetViewData(pddServicemarketContractSearchResponse response, Shop shop);
        /// <summary>
		/// 字段
		/// </summary>
		ShopDao shopDao;
		/// <summary>
		/// 店铺数据库操作类
		/// </summary>
		ShopDao ShopDao
		{
			// The DAO is created on first access and then reused; the setter lets another instance
			// be supplied.
			get
			{
				if (shopDao == null)
				{
					shopDao = new ShopDao();
				}
				return shopDao;
			}
			set
			{
				shopDao = value;
			}
		}

		/// <summary>
		/// 获取授权码，并记录到数据库中
		/// </summary>
		/// <param name="shop"></param>
		/// <param name="code"></param>
		/// <returns></returns>
		public string GetToken(Shop shop, string code)
		{
			// Stays empty on success; any other value is a message for display.
			var errString = "";
			try
			{
				PddPopAuthTokenCreateResponse response = APIUtil.PddPopAuthTokenCreate(new PddPopAuthTokenCreateRequest { code = code });
				if (response != null && response.PopAuthTokenCreateResponse != null)
				{
					shop.AccessToken = response.PopAuthTokenCreateResponse.Access_Token;
					shop.ShopCode = response.PopAuthTokenCreateResponse.Owner_Id;
					// The API gives lifetimes in seconds, so each expiry is now plus that count;
					// for example, a value of 86400 gives this time tomorrow.
					shop.ReExpireTime = DateTime.Now.AddSeconds(response.PopAuthTokenCreateResponse.Refresh_Token_Expires_In.ToDouble());
					shop.ExpireTime = DateTime.Now.AddSeconds(response.PopAuthTokenCreateResponse.Expires_In.ToDouble());
					shop.RefreshToken = response.PopAuthTokenCreateResponse.Refresh_Token;
					shop.Remark1 = response.PopAuthTokenCreateResponse.Owner_Name;
					//获取店铺名称
					pddMallInfoGetResponse mallResponse = APIUtil.pddMallInfoGet(new pddMallInfoGetRequest(), shop.AccessToken);
					// Falls back to the owner name when the mall info call returns no data.
					if (mallResponse != null && mallResponse.goods_relation_add_response != null)
					{
						shop.ShopName = mallResponse.goods_relation_add_response.mall_name;
					}
					else
					{
						shop.ShopName = response.PopAuthTokenCreateResponse.Owner_Name;
					}
					//授权成功向服务器上传授权信息
					PushAuthInfo(shop.AccessToken, shop.RefreshToken, shop.ExpireTime, shop.ReExpireTime, shop.ShopCode, shop.ShopName);
				}
				else if (response != null && response.errorResponse != null)
				{
					// Joins the error message with the sub-message, using a Chinese comma, when a
					// sub-message is present.
					errString = response.errorResponse.error_msg + (!string.IsNullOrEmpty(response.errorResponse.Sub_Msg) ? "，" + response.errorResponse.Sub_Msg : "");
				}
				else
				{
					errString = "授权码错误，请重新获取后填入";
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog(ex);
				errString = "调用授权接口报错";
			}
			return errString;
		}



        /// <summary>
        /// 刷新access_token
        /// </summary>
        /// <param name="shop"></param>
        /// <param name="refreshToken"></param>
        /// <returns></returns>
        public string RefreshToken(Shop shop, string refreshToken)
		{
			var errString = "";
			try
			{
				PddPopAuthTokenRefreshResponse response = APIUtil.PddPopAuthTokenRefresh(new pddPopAuthTokenRefreshRequest { refresh_token = refreshToken });
				if (response != null && response.Response != null)
				{
					shop.AccessToken = response.Response.access_token;
					shop.ShopCode = response.Response.owner_id;
					shop.ReExpireTime = DateTime.Now.AddSeconds(response.Response.refresh_token_expires_in.ToDouble());
					shop.ExpireTime = DateTime.Now.AddSeconds(response.Response.expires_in.ToDouble());
					shop.RefreshToken = response.Response.refresh_token;
					shop.Remark1 = response.Response.owner_name;
					//获取店铺名称
					pddMallInfoGetResponse mallResponse = APIUtil.pddMallInfoGet(new pddMallInfoGetRequest(), shop.AccessToken);
					if (mallResponse != null && mallResponse.goods_relation_add_response != null)
					{
						shop.ShopName = mallResponse.goods_relation_add_response.mall_name;
					}
					else
					{
						shop.ShopName = response.Response.owner_name;
					}
					//保存店铺
					ShopDao.SaveShop(shop);
					//授权成功向服务器上传授权信息
					PushAuthInfo(shop.AccessToken, shop.RefreshToken, shop.ExpireTime, shop.ReExpireTime, shop.ShopCode, shop.ShopName);
				}
				else if (response != null && response.Body.Contains("refresh_token已过期"))
				{
					// A body that mentions an expired refresh token gets its own message, separate
					// from other failures.
					errString = "refresh_token已过期";
				}
				else
				{
					errString = "授权失效，请重新授权！";
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog(ex);
				errString = "调用授权接口报错";
			}
			return errString;
		}



        /// <summary>
        /// 用户授权信息推送接口
        /// </summary>
        public void PushAuthInfo(string token, string refreshToken, DateTime expiresTime, DateTime refreshExpiresTime, string mallId, string mallName)
		{
			UserClient client = new UserClient(CommonInfo.UserUrl);
			PushAuthInfoRequest request = new PushAuthInfoRequest();
			request._sysType = 4;
			request._accessToken = token;
			request._refreshToken = refreshToken;
			// Both times are sent as local time in this fixed format.
			request._expiresTime = expiresTime.ToString("yyyy-MM-dd HH:mm:ss");
			request._refreshExpiresTime = refreshExpiresTime.ToString("yyyy-MM-dd HH:mm:ss");
			request._shopId = mallId;
			request._shopName = mallName;
			
			// The user code depends on the app type chosen at startup; GetAuthInfo applies the
			// same rule, so pushes and lookups use the same code.
			if (CommonData.AppType == 1)
			{
				request._userCode = "pddShyh";
			}
			else
			{
				//使用真实的授权码，写死“0”  
				request._userCode = "0";
			}

			PushAuthInfoResponse resp = client.Execute(request);
			// Only a non-null response marked as an error is logged; a null response passes
			// silently.
			if (resp != null && resp.IsError)
			{
				Log.WriteLog("上传授权码到服务器出错:" + resp.Err_Msg);
			}
		}



		/// <summary>
		/// 用户从远程获取授权信息
		/// </summary>
		public GetAuthInfoResposne GetAuthInfo(string shopCode)
		{
			UserClient client = new UserClient(CommonInfo.UserUrl);
			GetAuthInfoRequest request = new GetAuthInfoRequest();
			request._shopId = shopCode;
			request._sysType = 4;

            if (CommonData.AppType == 1)
            {
                request._userCode = "pddShyh";
            }
            else
            {
                //使用真实的授权码，写死“0”  
                request._userCode = "0";
            }

            GetAuthInfoResposne resp = client.Execute(request);
			if(resp == null)
			{
				// A null reply is replaced by an empty response object, so callers never receive
				// null.
				resp = new GetAuthInfoResposne();
			}
			return resp;
		}



		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="shop">店铺</param>
		/// <returns></returns>
		public Shop SaveShop(Shop shop)
		{
			return ShopDao.SaveShop(shop);
		}

		/// <summary>
		/// 根据id获取
		/// </summary>
		/// <param name="shopId">主键</param>
		public Shop GetShopById(int shopId)
		{
			return ShopDao.GetShopById(shopId);
		}

		/// <summary>
		/// 根据code获取
		/// </summary>
		/// <param name="shopCode">code</param>
		public Shop GetShopByCode(string shopCode)
		{
			return ShopDao.GetShopByCode(shopCode);
		}


		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="shopId">id</param>
		public void DelShopById(int shopId)
		{
			ShopDao.DelShopById(shopId);
		}

		/// <summary>
		/// 获取店铺信息
		/// </summary>
		/// <param name="keyWord"></param>
		/// <returns></returns>
		public IList<Shop> GetShopByKeyword(string keyWord, int sysid)
		{
			return ShopDao.GetShopByKeyword(keyWord, sysid);
		}

		/// <summary>
		/// 根据所属系统获取店铺列表
		/// </summary>
		/// <param name="sysid"></param>
		/// <returns></returns>
		public IList<Shop> GetShopBySysid(int sysid)
		{

			var resultList = ShopDao.GetShopBySysid(sysid);

			return resultList;
		}



		/// <summary>
		/// 查询保证金
		/// </summary>
		/// <param name="shopId"></param>
		/// <param name="token"></param>
		/// <returns></returns>
		public pddServicemarketContractSearchResponse ServicemarketContractSearch(string shopId, string token)
		{
			var request = new pddServicemarketContractSearchRequest();
			request.mallId = shopId;

			// A new client is built for each call, using the app key and secret from AppConfig and
			// the shop's own token.
			var client = new PDDClient(AppConfig.ServeUrl, AppConfig.AppKey, AppConfig.AccessSecret, token, "");
			return client.Execute(request);
		}



		/// <summary>
		/// 根据商城id查询横版授权码
		/// </summary>
		public EldaniaShGetVessionResponse GetEldaniaShGetVession(string shopCode)
		{
			try
			{
				// Any exception, whether from converting the shop code or from the call itself, is
				// logged and yields null.
				return APIUtil.EldaniaShGetVession(new EldaniaShGetVessionRequest { mallid = shopCode.ToLong() });
			}
			catch (Exception ex)
			{
				Log.WriteLog(ex);
				return null;
			}
		}


        #region 店铺分组
        /// <summary>
		/// 保存
		/// </summary>
		/// <param name="shopgroup">店铺分组</param>
		/// <returns></returns>
		public ShopGroup SaveShopGroup(ShopGroup shopgroup)
		{
			return ShopDao.SaveShopGroup(shopgroup);
		}


		/// <summary>
		/// 获取列表
		/// </summary>
		/// <returns></returns>
		public IList<ShopGroup> GetShopGroupList()
		{
			return ShopDao.GetShopGroupList();
		}



		/// <summary>
		/// 根据id获取
		/// </summary>
		/// <param name="id">id</param>
		/// <returns></returns>
		public ShopGroup GetShopGroupById(int id)
		{
			return ShopDao.GetShopGroupById(id);
		}



		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="id">id</param>
		public void DelShopGroupById(int id)
		{
			ShopDao.DelShopGroupById(id);
		}

		/// <summary>
		/// 查看分组是否存在
		/// </summary>
		/// <param name="groupName">分组名称</param>
		public bool CheckShopGroupIsExist(string groupName)
		{
			return ShopDao.CheckShopGroupIsExist(groupName);
		}

		#endregion

		/// <summary>
		/// 刷新店铺信息
		/// </summary>
		public void RefreshShopInfo(IList<Shop> shopList)
		{
			// A null or empty list starts no thread.
			if (shopList != null && shopList.Count > 0)
			{
				Thread t = new Thread(ThreadSetShopStatus);
				// As a background thread it does not keep the process alive once the main window
				// closes.
				t.IsBackground = true;
				t.Start(shopList);
			}
		}
		/// <summary>
		///  获取店铺状态
		/// </summary>
		/// <param name="obj"></param>
		void ThreadSetShopStatus(object obj)
		{
			try
			{
				var shopList = obj as IList<Shop>;
				if (shopList != null)
				{
					foreach (Shop shop in shopList)
					{
						var response = ServicemarketContractSearch(shop.ShopCode, shop.AccessToken);
						// A body mentioning expiry means the stored token no longer works, so the
						// token held by the user server is fetched instead.
						if (response != null && response.Body.Contains("已过期"))
						{
							//如果使用授权码刷新授权过期，则从数据库中重新获取授权码
							var gettokenresponse = GetAuthInfo(shop.ShopCode);
							if (gettokenresponse != null)
							{
								//如果授权码已经更换，则不再次进行刷新授权
								var ischange = false;
								//比较授权码是否一致
								if (shop.AccessToken == gettokenresponse.AccessToken)
								{
									ischange = true;
								}
								//如果授权码发生更换，则更新授权码信息
								if (!ischange && !string.IsNullOrEmpty(gettokenresponse.AccessToken))
								{
									shop.AccessToken = gettokenresponse.AccessToken;
									shop.RefreshToken = gettokenresponse.RefreshToken;
									SaveShop(shop);
									//刷新授权后，重新获取店铺信息
									response = ServicemarketContractSearch(shop.ShopCode, shop.AccessToken);

								}
							}
						}
						// The handler runs on this background thread once per shop, even when
						// response is null, so a handler that updates WinForms controls has to
						// marshal to the UI thread.
						if(SetViewDataEvent != null)
						{
							SetViewDataEvent(response, shop);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// One failure is logged and ends the processing of all remaining shops.
				Log.WriteLog(ex);
			}
			finally
			{
				Thread.CurrentThread.Abort();
			}
		}

	}
}
