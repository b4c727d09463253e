namespace ETC79GHz
{
    /// <summary>
    /// 航迹样式：折线与点
    /// </summary>
    public enum TrackType
    {
        /// <summary>
        /// Lines is 0, so an unset TrackType field reads as Lines.
        /// </summary>
        Lines,//折线
        Points//点
    }
}
