/*
 * A static front over one shared UserConfigService. User settings are saved and read by key plus
 * name, and larger values by key alone. Both getters turn a missing record into an empty string.
 * One URL is also read from the application configuration.
 */
using garnoro.entity;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;

namespace garnoro.service
{
    public static class ConfigUtil
    {
        /// <summary>
        /// Created when the class is first used and shared by every method here.
        /// </summary>
        private static UserConfigService userConfigService = new UserConfigService();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveUserConfig(string key, string name, string value)
        {
            UserConfig entity = new UserConfig
            {
                Key = key,
                Name = name,
                Value = value
            };
            userConfigService.SaveUserConfig(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUserConfig(string key, string name)
        {
            // A missing entry and one stored with an empty value both come back as an empty
            // string, so callers cannot tell them apart.
            UserConfig userConfigByKeyAndName = userConfigService.GetUserConfigByKeyAndName(key, name);
            if (userConfigByKeyAndName != null)
            {
                return userConfigByKeyAndName.Value;
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BigDataConfigEntity SaveBigDataConfig(string key, string value)
        {
            BigDataConfigEntity entity = new BigDataConfigEntity
            {
                Key = key,
                Value = value
            };
            // Returns the entity that the service's save call hands back.
            return userConfigService.SaveBigDataConfig(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBigDataConfig(string key)
        {
            BigDataConfigEntity bigDataConfigEntity = userConfigService.GetBigDataConfigByKey(key);
            if (bigDataConfigEntity != null)
            {
                return bigDataConfigEntity.Value;
            }
            return "";
        }

        /// <summary>
        /// 扫码进群页面（配置 AppConfig/Server/JoinGroupUrl）
        /// </summary>
        public static string GetJoinGroupUrl()
        {
            return CommonUtil.AppConfig.GetConfig("AppConfig", "Server", "JoinGroupUrl");
        }
    }
}
