namespace ETC79GHz
{
    /// <summary>
    /// 计数关联模式
    /// </summary>
    public enum Correlation
    {
        /// <summary>
        /// No is 0, so an unset Correlation field reads as No.
        /// </summary>
        No,
        A_Mode,//大1小2小3,4开启计数
        B_Mode,//大123小4开启计数
    }
}
