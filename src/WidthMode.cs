namespace ETC79GHz
{
    /// <summary>
    /// 目标宽度模式
    /// </summary>
    public enum WidthMode
    {
        Narrow,//窄目标
        Width,//宽目标
        /// <summary>
        /// Err is 2, and an unset WidthMode field reads as Narrow, not Err.
        /// </summary>
        Err
    }
}
