namespace garnoro.Upgrade
{
    /// <summary>
    /// 升级信息中的文件项
    /// </summary>
    public class FileBean
    {
    }
}
