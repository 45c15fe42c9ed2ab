namespace garnoro
{
    /// <summary>
    /// 键值字段
    /// </summary>
    public abstract class BaseField
    {
        public string Key { get; }

        public string Value { get; }

        protected BaseField(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
