/*
 * Lists four values with implicit numbers: Left 0, Right 1, Single 2, Trigger 3.
 */
using System;

namespace ETC79GHz
{
    /// <summary>
    /// 横杆位置
    /// </summary>
    public enum RodPos
    {
        Left,
        Right,
        Single,
        Trigger
    }
}
