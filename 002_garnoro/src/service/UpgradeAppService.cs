/*
 * Asks a remote update service whether a newer build exists and starts an external upgrader
 * program. CheckAppNeedUpgrade runs NeedUpgrade inside a progress-bar helper. NeedUpgrade reads
 * the product code and current version from the upgrade config through GetToolBoxCode, then
 * GetInfoAndUpgrade sends them to the server and returns its NeedUpdate and MustUpdate flags. A
 * mandatory upgrade only informs the user before Upgrade runs; an optional one asks first. Errors
 * along the way are logged and reported as false rather than thrown.
 */
using garnoro.common;
using garnoro.Upgrade;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace garnoro.service
{
    /// <summary>
    /// 升级应用的服务
    /// </summary>
    public class UpgradeAppService
    {
        /// <summary>
        /// 检检是否有升级的版本
        /// </summary>
        public bool CheckAppNeedUpgrade()
        {
            try
            {

                // The helper returns an object. The as-cast gives null if it is not an
                // UpgradeCheckResult, and null is treated as no upgrade. An exception inside the
                // delegate is logged and leaves both flags false.
                var ret = CommonUtil.ExcuteUseProgessBar.Excute("检测是否有升级版本", false, delegate (object[] parms)
                {
                    var result = new UpgradeCheckResult();
                    try
                    {
                        bool mustUpgrade = false;
                        bool b = this.NeedUpgrade(out mustUpgrade);
                        result.NeedUpgrade = b;
                        result.MustUpgrade = mustUpgrade;
                    }
                    catch (Exception ex)
                    {
                        CommonUtil.Log.WriteLog("升级版本检测失败", ex);
                    }
                    return result;
                }) as UpgradeCheckResult;
                bool mustUpgrade1 = false;
                bool needUpgrade = false;
                if (ret != null)
                {
                    mustUpgrade1 = ret.MustUpgrade;
                    needUpgrade = ret.NeedUpgrade;
                }
                if (!needUpgrade)
                    return false;
                // For a mandatory upgrade the user can only acknowledge. If Upgrade throws, for
                // example when the upgrader file is missing, the outer catch logs it and the
                // method returns false instead of true.
                if (mustUpgrade1)
                {
                    MessageBox.Show("检测到" + CommonData.AppName + "有重要升级版本，需要立即进行升级");
                    Upgrade();

                    return true;
                }
                else
                {
                    // For an optional upgrade, only a Yes answer starts the upgrader and returns
                    // true.
                    if (MessageBox.Show("检测到" + CommonData.AppName + "有重要升级版本，是否立即进行升级？", "提示",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        Upgrade();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("检测" + CommonData.AppName + "是否有升级版本时出现错误", ex);
                return false;
            }
        }
        /// <summary>
        /// 升级
        /// </summary>
        public void Upgrade()
        {
            string fileName = CommonUtil.AppConfig.UpgradeAppFile;

            // The upgrader path comes from configuration. If the file is missing, this throws, and
            // CheckAppNeedUpgrade turns that into false.
            if (!File.Exists(fileName))
                throw new Exception("未找到升级程序");
            var entry = new FileInfo(Application.ExecutablePath);
            // Spaces in the executable path become commas, so it reaches the upgrader with no
            // spaces. For example, "C:\My App\a.exe" is passed as "/c C:\My,App\a.exe".
            string exePath = entry.FullName.Replace(" ", ",");
            ProcessStartInfo start = new ProcessStartInfo()
            {
                FileName = fileName,
                Arguments = "/c " + exePath,
                UseShellExecute = true
            };
            // Process.Start does not wait for the upgrader, so this method returns while the
            // upgrader may still be running.
            Process.Start(start);
        }

        /// <summary>
        /// 是否需要升级
        /// </summary>
        /// <returns></returns>
        public bool NeedUpgrade(out bool mustUpgrade)
        {
            string curVersion;
            string lastVersion;
            mustUpgrade = false;
            string productCode = GetToolBoxCode(out curVersion, out lastVersion);
            // An empty product code skips the server query and reports no upgrade. This includes
            // the empty string GetToolBoxCode returns when reading the config throws.
            if (string.IsNullOrEmpty(productCode))
                return false;
            string startupPath;
            return GetInfoAndUpgrade(productCode, curVersion, Application.ExecutablePath, out mustUpgrade, out startupPath);
        }

        /// <summary>
        /// 获取升级信息并升级
        /// </summary>
        /// <returns></returns>
        private bool GetInfoAndUpgrade(string productCode, string curVersion, string exePath, out bool mustUpgrade, out string startupPath)
        {
            string updatePath = CommonInfo.UpdateUrl;

            mustUpgrade = false;
            startupPath = "";
            var request = new GetUpgradeInfoRequest(updatePath);
            request.CurVersion = curVersion;
            request.ProductCode = productCode;
            // The address is sent with hyphens changed to colons, so "00-1A-2B" becomes
            // "00:1A:2B". A null or empty value is sent as an empty string.
            var clientInfo = CommonHelper.GetClientIP();

            if (string.IsNullOrEmpty(clientInfo))
            {
                clientInfo = "";
            }
            request.Mac = clientInfo.Replace('-', ':');


            if (!string.IsNullOrEmpty(exePath))
            {
                // The executable path is sent as Base64 of its UTF-8 bytes, and only when it is
                // non-empty.
                request.StartupPath = Convert.ToBase64String(Encoding.UTF8.GetBytes(exePath));
            }
            request.NeedReturnFiles = "false";
            request.Format = "json";
            var signRet = request.GetResponse<GetUpgradeInfoResponse>();

            // With no response, both mustUpgrade and the result stay false.
            if (signRet == null)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(signRet.StartupPath))
            {
                // If the server's path is not valid Base64, the exception is swallowed and
                // startupPath stays empty.
                try
                {
                    startupPath = Encoding.UTF8.GetString(Convert.FromBase64String(signRet.StartupPath));
                }
                catch
                {
                }
            }

            // A response flagged as an error but with an empty message is not stopped here; it
            // falls through and its flags are returned.
            if (signRet.IsError && !string.IsNullOrEmpty(signRet.ErrorMessage))
            {
                // Error messages containing 最新版本 are not logged. Every error with a message still
                // returns false.
                if (signRet.ErrorMessage.IndexOf("最新版本") < 0)
                    CommonUtil.Log.WriteLog("获取升级信息失败，" + signRet.ErrorMessage);
                return false;
            }
            mustUpgrade = signRet.MustUpdate;
            return signRet.NeedUpdate;
        }

        /// <summary>
        /// 获取工具码
        /// </summary>
        /// <returns></returns>
        public string GetToolBoxCode(out string curVersion, out string lastVersion)
        {
            // These "1.00.00" defaults survive only if the config read throws before the
            // corresponding assignment. If the first read succeeds and a later one throws,
            // curVersion keeps the value it read.
            curVersion = "1.00.00";
            lastVersion = "1.00.00";
            try
            {
                curVersion = CommonUtil.AppConfig.GetConfigInTime(CommonUtil.AppConfig.UpgradePath, "AppConfig", "Basic", "CurVer");
                lastVersion = CommonUtil.AppConfig.GetConfigInTime(CommonUtil.AppConfig.UpgradePath, "AppConfig", "Basic", "LastVer");
                return CommonUtil.AppConfig.GetConfigInTime(CommonUtil.AppConfig.UpgradePath, "AppConfig", "Basic", "ProCode");

            }
            catch (Exception ex)
            {
                CommonUtil.Log.WriteLog("获取版本号失败，" + ex);

            }
            return "";
        }

        /// <summary>
        /// 升级检测结果
        /// </summary>
        private class UpgradeCheckResult
        {
            public bool MustUpgrade;
            public bool NeedUpgrade;
        }
    }

}
