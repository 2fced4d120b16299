/*
 * Carries the inputs and outputs of one capture playback read. CapturePlaybackSettings takes the
 * channel, offset and length, data source, gain compensation, output buffer, capture settings,
 * abort handler and sample data type in one constructor call and keeps them as public, mutable
 * fields. CapturePlaybackResults starts at zero samples read with no over-range, and its setters
 * let the reader fill both in afterwards.
 */
using Keysight.M9000.PowerSpectralEngine;
using Agilent.SAPhysics.DSPSignal;
using Agilent.SAPhysics.CapturePlayback;
using Agilent.Physics;

namespace HADS.SigAcq
{
    public class CapturePlaybackSettings
    {
        public CapturePlaybackSettings(int channel, long offset, long length, CapturePlaybackDataSourceEnum dataSource, 
                                        double gainCompensation, object outputBuffer, object captureSettings, AbortHandler abortHandler,
                                        Agilent.SAPhysics.DSPSignal.DataType dataType)
        {
            Channel = channel;
            Offset = offset;
            Length = length;
            DataSource = dataSource;
            GainCompensation = gainCompensation;
            OutputBuffer = outputBuffer;
            CaptureSettings = captureSettings;
            AbortHandler = abortHandler;
            DataType = dataType;
        }

        public int Channel;
        public long Offset;
        public long Length;
        public CapturePlaybackDataSourceEnum DataSource;
        public double GainCompensation;
        /// <summary>
        /// OutputBuffer and CaptureSettings are typed object, so nothing here checks what they
        /// hold; whoever consumes them must cast them.
        /// </summary>
        public object OutputBuffer;
        public object CaptureSettings;
        public AbortHandler AbortHandler;
        public Agilent.SAPhysics.DSPSignal.DataType DataType;
    }

    public class CapturePlaybackResults
    {
        public CapturePlaybackResults()
        {
            SamplesRead = 0;
            OverRange = false;
        }

        public long SamplesRead { get; set; }
        public bool OverRange { get; set; }
    }
}
