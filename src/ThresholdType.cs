namespace ETC79GHz
{
    /// <summary>
    /// 阈值类型
    /// </summary>
    public enum ThresholdType
    {
        /// <summary>
        /// Low is 0, so an unset ThresholdType field reads as Low.
        /// </summary>
        Low,//低阈值
        High//高阈值
    }
}
