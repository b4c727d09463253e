/*
 * Enumerates nine kinds with implicit values zero through eight, in declaration order.
 */
namespace ETC79GHz
{
    /// <summary>
    /// 要发送数据类型
    /// </summary>
    public enum InfoType
    {
        FFT,
        Amp,
        Diff, Low,High,
        HumanAcq,HumanPro,
        CarAcq,CarPro

    }
}
