namespace ETC79GHz
{
    /// <summary>
    /// 选择背景数据存储区
    /// </summary>
    public enum MemDataType
    {
        /// <summary>
        /// Clutter is 0 and the default value; Low is 1 and High is 2.
        /// </summary>
        Clutter,
        Low,
        High
    }
}
