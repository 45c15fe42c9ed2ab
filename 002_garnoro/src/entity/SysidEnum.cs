namespace garnoro.entity
{
    /// <summary>
    /// 店铺平台（shop.sysid）：拼多多店铺为4
    /// </summary>
    public enum SysidEnum
    {
        拼多多 = 4
    }

    /// <summary>
    /// 抓取来源网站（item.catchsysid），与ItemListMainService识别链接时设置的SysId一致
    /// </summary>
    public enum CatchSysidEnum
    {
        淘宝 = 1,
        京东 = 2,
        货源城 = 3,
        微店 = 5,
        一起做网店 = 6,
        搜款网 = 7,
        网商园 = 8
    }
}
