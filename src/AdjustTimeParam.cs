/*
 * Groups five unsigned 16-bit count and timing settings into a plain value type with no behavior.
 */
using System;
using ComTool;

namespace ETC79GHz
{
    public struct AdjustTimeParam
    {
        public UInt16 cntm;
        public UInt16 cntn;
        public UInt16 trig_wait_time;
        public UInt16 cnt_leave_trigger;
        public UInt16 cnt_leave_antifall;
    }


}
