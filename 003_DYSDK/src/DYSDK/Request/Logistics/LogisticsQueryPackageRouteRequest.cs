/*
 * Describes one POST call to shopx.order.logistics.package.route.query for a tracking number. Four
 * caller-set properties become four parameters, one of them a bool; the interface methods give the
 * client the API name, the verb and that map.
 */
using DYXDSDK.Common;
using DYSDK.Response.Logistics;
using System.Collections.Generic;

namespace DYSDK.Request.Logistics
{
    /// <summary>
    /// 查询物流轨迹
    /// 通过物流单号查询物流信息
    /// </summary>
    public class LogisticsQueryPackageRouteRequest : IDYRequest<LogisticsQueryPackageRouteResponse>
    {
        /// <summary>
        /// 运单号
        /// </summary>
        public string track_no { get; set; }
        /// <summary>
        /// win平台物流公司编码  EMS,ZGKD,POSTBJ,POST,ZTO,ZJS,STO,TT,YD,YTO,YXWL,SF,HHTT,UAPEX,LB,JD,FAST,DBKD,GTOKD,DRP,BSKD,CRKD,GZZX,GAK,OTHER 
        /// </summary>
        public string express { get; set; }
        /// <summary>
        /// 是否返回收货人信息
        /// </summary>
        public bool receiver { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string sender { get; set; }

        #region IDYRequest Members

        public string GetApiName()
        {
            return "shopx.order.logistics.package.route.query";
        }
        public string GetMethod()
        {
            return "POST";
        }
        public IDictionary<string, string> GetParameters()
        {
            // Every key matches its property name. receiver is a bool, so the initializer calls a
            // DYDictionary Add overload that takes a non-string value and stores it as text; the
            // three string values are passed unchanged, null included.
            return new DYDictionary
            {
              {"track_no" ,track_no},
              {"express" ,express},
              {"receiver" ,receiver},
              {"sender" ,sender}
            };
        }
        #endregion
    }
}
