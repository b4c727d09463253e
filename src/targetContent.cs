using ComTool;

namespace ETC79GHz
{
    /// <summary>
    /// Being a struct, a target read from a list is a copy, so writing its fields changes only that
    /// copy.
    /// </summary>
    public struct targetContent
    {

        public int number;//目标号
        public int ch_range;//距离通道
        public int ch_speed;//速度通道
        public int ch_amp;//幅值

        public double x;//目标位置x
        public double y;//目标位置y
        public double z;//目标位置z

        public double range;//目标到雷达距离
        public double speed;//目标速度
        public int amp;//目标当前幅值
        public double azimuth;//目标方位角
        public double pitch;//目标俯仰角

        public double org_azimuth;//目标未调整过得方位角
        public int EXP_Flag;//检测标记
    }
}
