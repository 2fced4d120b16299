/*
 * Extends the shared trigger settings with sync routing, a delay in points, a timeout, an
 * aux-delay switch and relative WB burst triggering. The base constructor runs first, then these
 * defaults apply: sync off, zero delay and timeout, aux delay on, burst off, peak hold 100e-3.
 */
namespace HADS.SigAcq
{
    public class IQTriggerConfigureSpecs : TriggerConfigureSpecs
    {
        public IQTriggerConfigureSpecs()
        {
            SyncRoute = Agilent.Physics.SyncConfig.Off;
            TriggerDelayPoints = 0;
            TriggerTimeout = 0.0;
            EnableAuxTriggerDelay = true;
            RelativeWBBurstTrigger = false;
            RelativeWBBurstTriggerPeakHoldTime = 100e-3;
        }

        public Agilent.Physics.SyncConfig SyncRoute { get; set; }
        public int TriggerDelayPoints { get; set; }
        public double TriggerTimeout { get; set; }
        public bool EnableAuxTriggerDelay { get; set; }
        public bool RelativeWBBurstTrigger { get; set; }
        public double RelativeWBBurstTriggerPeakHoldTime { get; set; }
    }
}
