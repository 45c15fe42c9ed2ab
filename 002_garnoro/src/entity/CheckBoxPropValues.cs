namespace garnoro.entity
{
    /// <summary>
    /// Pairs a property value's id with its display name.
    /// </summary>
    public class CheckBoxPropValues
    {
        /// <summary>
        /// 属性值id
        /// </summary>
        public string PropValueId { get; set; }
        /// <summary>
        /// 属性值名称
        /// </summary>
        public string PropValue { get; set; }
    }
}
