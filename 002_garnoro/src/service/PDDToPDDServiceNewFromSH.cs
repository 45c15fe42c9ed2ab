namespace garnoro.service
{
    /// <summary>
    /// 商品迁移服务：PDDToPDDServiceNewSH.cs 是它的完整单文件版本（MoveItem 及各预设方法都在其中），
    /// 分成五块的 PDDToPDDServiceNew*.cs 缺字段和 MoveItem，不参与编译
    /// </summary>
    public class PDDToPDDServiceNew : PDDToPDDServiceNewSH
    {
    }
}
