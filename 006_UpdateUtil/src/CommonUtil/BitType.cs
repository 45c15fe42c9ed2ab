namespace CommonUtil
{
    /// <summary>
    /// 指定某数据类型的长度：32 Bit 或 16 Bit
    /// </summary>
    public enum BitType
    {
        /// <summary>
        /// 长度极限大小为 2^32 bit
        /// </summary>
        Bit32 = 32,

        /// <summary>
        /// 长度极限大小为 2^16 bit
        /// </summary>
        Bit16 = 16
    }
}
