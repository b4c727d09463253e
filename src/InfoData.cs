/*
 * Pairs a 16-bit id with an integer maximum amplitude and float range.
 */
using System;

namespace ETC79GHz
{
    public struct InfoData
    {
        public UInt16 id;
        public int maxAmp;
        public float range;
    }
}
