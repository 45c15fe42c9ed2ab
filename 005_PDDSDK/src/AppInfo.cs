namespace PDDSDK
{
   /// <summary>
   /// These fields are static and writable, so assigning one changes the address for every caller
   /// in the process.
   /// </summary>
   public class AppInfo
    {
        /// <summary>
        /// 申请备案表前置资料图片列表  自提点证书链接
        /// </summary>
        public static string SszgRequestUrl = "";
        /// <summary>
        /// 调试环境API地址
        /// </summary>
        public static string RequestNewUrl = "https://jinbao.pinduoduo.com/api/router";
        /// <summary>
        /// 正式环境API地址
        /// </summary>
        public static string RequestUrl = "https://gw-api.pinduoduo.com/api/router";
    }
}
