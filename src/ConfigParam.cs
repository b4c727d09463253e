/*
 * Holds one full set of configuration values in a mutable struct: byte enables, float timing and
 * frequency constants, and unsigned sample, loop, range-index and threshold settings.
 */
using System;

namespace ETC79GHz
{
    public struct ConfigParam
    {
        public Byte rxChannelEn;
        public Byte txChannelEn;
        /// <summary>
        /// These six settings are single-precision floats, while counts and indices use 16- or
        /// 32-bit unsigned integers.
        /// </summary>
        public float startFreqConst;
        public float idleTimeConst;
        public float adcStartTimeConst;
        public float rampEndTime;
        public float freqSlopeConst;
        public float txStartTime;
        public UInt16 numAdcSamples;
        public UInt16 digOutSampleRate;
        public UInt16 rxGain;
        public Byte txEnable;
        public UInt16 numLoops;
        public UInt32 framePeriodicity;
        public UInt16 minRangeIndex;
        public UInt16 maxRangeIndex;
        public UInt16 thresholdScale;
        public UInt32 txOutPowerBackoffCode;
    }
}
