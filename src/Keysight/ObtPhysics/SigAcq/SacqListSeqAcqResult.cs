/*
 * Extends the base acquisition result with gain compensation, power accumulation entries, capture
 * settings and trigger offset for one list sequence acquisition.
 */
namespace Keysight.ObtPhysics.SigAcq
{
    public class SacqListSeqAcqResult : SacqBaseResult
    {
        public SacqListSeqAcqResult()
        {
            // Starts as an empty array, not null, so it can be read before any entries are set.
            PwrAccResults = new SacqListSeqPwrAccResult[0];
        }

        public double ActualGainCompensation { get; set; }

        public SacqListSeqPwrAccResult[] PwrAccResults { get; set; }

        public object CaptureSettings { get; set; }

        public double TriggerOffset { get; set; }
    }
}
