/*
 * Adds AutoTriggerTime, default 0.0, to the trigger settings it inherits.
 */
namespace HADS.SigAcq
{
    public class PowAcqTriggerConfigureSpecs : TriggerConfigureSpecs
    {
        public PowAcqTriggerConfigureSpecs ()
        {
            AutoTriggerTime = 0.0;
        }

        public double AutoTriggerTime { get; set; }
    }
}
