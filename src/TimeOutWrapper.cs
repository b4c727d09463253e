/*
 * Measures the time since Begin and reports whether a limit in milliseconds has passed.
 */
using System.Diagnostics;

namespace ETC79GHz
{
    class TimeOutWrapper
    {
        private Stopwatch st;
        private double beginTime;

        public TimeOutWrapper()
        {
        }

        public void Begin()
        {
            st = Stopwatch.StartNew();
        }

        /// <summary>
        /// Begin must run first. Example: 350 ms elapsed with tmout 300 returns true.
        /// </summary>
        public bool End(double tmout)
        {
            double timeout = st.ElapsedTicks * 1000.0 / Stopwatch.Frequency;
            return (timeout > tmout);
        }
    }
}
