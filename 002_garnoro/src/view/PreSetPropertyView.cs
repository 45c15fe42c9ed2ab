using garnoro.service;
using System.Windows.Forms;

namespace garnoro.view
{
    /// <summary>
    /// 预设商品属性："名称:值" 对，保存在用户配置 PreSet 下。isEx 为 true 时是商品迁移用的
    /// ItemMovePreSetProperty（PDDToPDDServiceNew 迁移时读它），否则是抓取用的 PreSetProperty。
    /// 编辑界面是 PreSetPropertyNewView。
    /// </summary>
    public class PreSetPropertyView : PreSetPropertyNewView
    {
        private readonly string configName;

        public PreSetPropertyView(bool isEx)
        {
            configName = isEx ? "ItemMovePreSetProperty" : "PreSetProperty";
            InitView(ConfigUtil.GetUserConfig("PreSet", configName));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                ConfigUtil.SaveUserConfig("PreSet", configName, PropKeyValue);
            }
            base.OnFormClosed(e);
        }
    }
}
