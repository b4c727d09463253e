/*
 * Names two travel directions plus No, numbered zero to two in order.
 */
namespace ETC79GHz
{
    public enum WorkDirection
    {
        LeftToRight ,
        RightToLeft,
        No
    }
}
