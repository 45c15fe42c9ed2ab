/*
 * Stores and reads the PddItemSettingInfo record through the Session inherited from BaseDao. Both
 * methods log database errors instead of throwing them.
 */
using System;

using garnoro;
using garnoro.common;
using System.Windows.Forms;
using Newtonsoft.Json;
using garnoro.entity;

namespace garnoro.dao
{
    public class PddItemSettingInfoDao : BaseDao
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PddItemSettingInfo SavePddItemSettingInfo(PddItemSettingInfo info)
        {
            try
            {
                // If the save throws, the error is logged and the argument passed in is returned
                // unchanged.
                info = Session.InsertOrUpdateByKey<PddItemSettingInfo>(info);
            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("保存失败，" + e.Message);

            }
            return info;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PddItemSettingInfo GetPddItemSettingInfo()
        {
            PddItemSettingInfo config = null;
            try
            {

                // The condition is empty, so no filter is applied and the first entity the session
                // returns is used. The result is null when the query throws.
                config = Session.GetFristEntityByWhere<PddItemSettingInfo>("", null, true);

            }
            catch (Exception e)
            {
                CommonUtil.Log.WriteLog("查询数据库失败，" + e);
            }
            return config;
        }
    }
}
