/*
 * Collects one frame's counters, measurements and test values in a value type; copying it copies
 * every scalar field.
 */
using System;

using ETC79GHz;

namespace ETC79GHz
{
    /// <summary>
    /// 缓存的帧头数据
    /// </summary>
    public struct FrameContent
    {
        public UInt32 number;
        public double f_test1;
        public double f_test2;
        public int i32_test;
        public UInt16 u16_test;
        public Int16 i16_test;

        public IntBits carcounts;
        public int lca;
        public int bsd;
        public double range;
        public double time;
        public int width;
        public int limit;
        public UInt32 counters;
        /// <summary>
        /// This array is a reference, so struct copies share it, and it stays null until assigned.
        /// </summary>
        public int[] freq;


    }
}
