/*
 * Holds the point count, IF bandwidth, sample period and over-range flag shared by SacqIQResult
 * and SacqListSeqAcqResult.
 */
namespace Keysight.ObtPhysics.SigAcq
{
    public class SacqBaseResult
    {
        public int AcquiredPoints { get; set; }

        public double ActualIFBW { get; set; }

        public bool ADCOverRange { get; set; }

        public double ActualSamplePeriod { get; set; }
    }
}
