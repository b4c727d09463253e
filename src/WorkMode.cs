/*
 * Offers Trigger, Antismash and Err as implicit values zero, one and two.
 */
namespace ETC79GHz
{
    public enum WorkMode//车路系统
    {
        Trigger,
        Antismash,
        Err
    }
}
