using System;

namespace Keysight.ObtPhysics.SigAcq
{
    /// <summary>    Provides details of results of the capture</summary>
    public class CapturePlaybackResults
    {
        ///<summary>    Number of samples actually captured</summary>
        public Int64 SamplesRead { get; set; }
        ///<summary>    Over range indicator (note, due to PIM latency, this can be under-reported)</summary>
        public bool OverRange { get; set; }

        public CapturePlaybackResults()
        {
            // Starts at no samples and no over-range, so a capture that never runs reports nothing
            // read.
            SamplesRead = 0;
            OverRange = false;
        }
    }

}
