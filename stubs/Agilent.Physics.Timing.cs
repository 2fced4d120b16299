// Stand-in for the maker's Agilent.Physics.Timing assembly, which can't be had here.
// Written from this project's callers: only the members that they use.
using System.Diagnostics;

namespace Agilent.Physics.Timing
{
    /// <summary>
    /// A one-shot delay: SetDelay arms it from now, a delay of zero disarms it.
    /// </summary>
    public class DelayTimer
    {
        private Stopwatch m_Stopwatch = new Stopwatch();
        private double m_DelaySeconds;

        /// <summary>
        /// Starts a delay of the given length from now; 0.0 disarms the timer.
        /// </summary>
        public void SetDelay(double seconds)
        {
            m_DelaySeconds = seconds;
            if (seconds > 0.0)
            {
                m_Stopwatch.Restart();
            }
            else
            {
                m_Stopwatch.Reset();
            }
        }

        /// <summary>
        /// True once an armed delay has run out.
        /// </summary>
        public bool DelayDone()
        {
            return m_Stopwatch.IsRunning && m_Stopwatch.Elapsed.TotalSeconds >= m_DelaySeconds;
        }
    }
}
