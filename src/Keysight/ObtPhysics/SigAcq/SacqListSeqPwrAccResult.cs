/*
 * Holds the delay, IF bandwidth, sample period and over-range flag for one PwrAccResults entry.
 */
namespace Keysight.ObtPhysics.SigAcq
{
    public class SacqListSeqPwrAccResult
    {
        public double ActualDelay { get; set; }

        public double ActualIFBW { get; set; }

        public double ActualSamplePeriod { get; set; }

        public bool ADCOverRange { get; set; }
    }
}
