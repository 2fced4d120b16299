/*
 * Collects the per-acquisition results of a list sequence.
 */
namespace Keysight.ObtPhysics.SigAcq
{
    public class SacqListSeqResult
    {
        public SacqListSeqResult()
        {
            // Starts empty rather than null, so the array can be read safely.
            Acquisitions = new SacqListSeqAcqResult[0];
        }

        public SacqListSeqAcqResult[] Acquisitions { get; set; }
    }
}
