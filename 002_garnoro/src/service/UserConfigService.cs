/*
 * Passes calls straight through to UserConfigDao for two kinds of settings: user config records
 * looked up by key and name, and big-data config entities looked up by key. No method adds logic
 * of its own. The DAO is created the first time any method runs.
 */
using garnoro.dao;
using garnoro.entity;

namespace garnoro.service
{
    public class UserConfigService
    {
        private UserConfigDao _dao;

        /// <summary>
        /// Creates the DAO on first read. Setting it to null makes the next read create a new one.
        /// </summary>
        UserConfigDao dao
        {
            get
            {
                if (_dao == null)
                {
                    _dao = new UserConfigDao();
                }
                return _dao;
            }
            set { _dao = value; }
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="config">配置对象</param>
        /// <returns></returns>
        public UserConfig SaveUserConfig(UserConfig config)
        {
            return dao.SaveUserConfig(config);
        }

        /// <summary>
        /// 根据key和configname获得配置信息
        /// </summary>
        /// <returns></returns>
        public UserConfig GetUserConfigByKeyAndName(string key,string name)
        {
            // Whatever the DAO returns, including null, is passed back unchanged.
            return dao.GetUserConfigByKeyAndName(key, name);
        }


        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public BigDataConfigEntity SaveBigDataConfig(BigDataConfigEntity config)
        {
            return dao.SaveBigDataConfig(config);
        }
    

        /// <summary>
        /// 根据key获得配置信息
        /// </summary>
        /// <returns></returns>
        public BigDataConfigEntity GetBigDataConfigByKey(string key)
        {
            // The lookup and its result, including any null, belong entirely to the DAO.
            return dao.GetBigDataConfigByKey(key);
        }
    }
}
