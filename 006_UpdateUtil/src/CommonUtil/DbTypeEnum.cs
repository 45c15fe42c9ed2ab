namespace CommonUtil
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DbTypeEnum
    {
        /// <summary>
        /// 微软Access数据库
        /// </summary>
        Access = 0,

        /// <summary>
        /// 微软SqlServer数据库
        /// </summary>
        SqlServer = 1,

        /// <summary>
        /// Explicit numbers keep each member's integer value fixed even if members are reordered or
        /// new ones inserted.
        /// </summary>
        SqlServerCe = 2,

        /// <summary>
        /// 开源MySql数据库
        /// </summary>
        MySql = 3,

        /// <summary>
        /// SQLite数据库
        /// </summary>
        SQLite = 4
    }
}
