/*
 * Carries the channel, offset, length, gain compensation and output buffer that
 * IPimReceiver.ReadCaptureData uses to read capture data; the constructor sets every public field,
 * and each stays writable afterward.
 */
namespace Keysight.ObtPhysics.SigAcq
{
    public class CapturePlaybackSettings
    {
        public int Channel;
        public long Offset;
        public long Length;
        public double GainCompensation;
        public object OutputBuffer;
        
        public CapturePlaybackSettings(int channel, long offset, long length, double gainCompensation, object outputBuffer)
        {
            Channel = channel;
            Offset = offset;
            Length = length;
            GainCompensation = gainCompensation;
            OutputBuffer = outputBuffer;
        }
    }
}
