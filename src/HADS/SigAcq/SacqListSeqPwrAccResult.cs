/*
 * Holds the actual delay, IF bandwidth, sample period and ADC over-range flag of one power
 * accumulation.
 */
using Agilent.SAPhysics;

namespace HADS.SigAcq
{
    public class SacqListSeqPwrAccResult
    {
        public double ActualDelay { get; set; }
        public double ActualIFBW { get; set; }
        public double ActualSamplePeriod { get; set; }
        public bool ADCOverRange { get; set; }
    }
}
