namespace CatchUtil.Entity
{
    /// <summary>
    /// One attribute of a caught product, e.g. 材质:棉. Issell marks a sale property (颜色, 尺码),
    /// whose Value lists its values joined by ','.
    /// </summary>
    public class CatchProp
    {
        public string Name { get; set; } = "";
        public string Value { get; set; } = "";
        public bool Issell { get; set; }
    }
}
