/*
 * Holds the trigger settings common to the IQ and power acquisition specs that derive from it,
 * each with a default set in the constructor. Derived constructors run after this one, so their
 * own defaults are added on top of these.
 */
using Agilent.Physics;

namespace HADS.SigAcq
{
    public class TriggerConfigureSpecs
    {
        /// <summary>
        /// Defaults: immediate source, level 0.5, rising slope, zero delay, holdoff, glitch masks
        /// and frame timing, internal frame sync, and trigger 1 giving TriggerExecuted with low
        /// polarity. Trigger 2 output and polarity are not set and keep their enum defaults.
        /// </summary>
        public TriggerConfigureSpecs ()
        {
            TriggerSource = TriggerSource.Immediate;
            TriggerLevel = 0.5;
            TriggerDelay = 0.0;
            TriggerSlope = TriggerSlope.Rising;
            TriggerGlitchMaskHigh = 0.0;
            TriggerGlitchMaskLow = 0.0;
            TriggerHoldoff = 0.0;
            FrameTrigOffsetOnce = 0.0;
            FrameTrigPeriod = 0.0;
            FrameTrigSync = PeriodTrigSyncSource.Internal;
            ForceFrameTrigSync = false;
            FrameTrigSyncGlitchMaskHigh = 0.0;
            FrameTrigSyncGlitchMaskLow = 0.0;
            Trigger1Output = TriggerOutType.TriggerExecuted;
            Trigger1OutputPolarity = TriggerOutPolarity.Low;
        
        }

        public TriggerSource TriggerSource { get; set; }
        public double TriggerLevel { get; set; }
        public double TriggerDelay { get; set; }
        public TriggerSlope TriggerSlope { get; set; }
        public double TriggerGlitchMaskHigh { get; set; }
        public double TriggerGlitchMaskLow { get; set; }
        public double TriggerHoldoff { get; set; }
        public double FrameTrigOffsetOnce { get; set; }
        public double FrameTrigPeriod { get; set; }
        public PeriodTrigSyncSource FrameTrigSync { get; set; }
        /// <summary>
        /// A public field rather than an auto-property like its neighbours.
        /// </summary>
        public bool ForceFrameTrigSync;
        public double FrameTrigSyncGlitchMaskHigh { get; set; }
        public double FrameTrigSyncGlitchMaskLow { get; set; }
        public TriggerOutType Trigger1Output { get; set; }
        public TriggerOutPolarity Trigger1OutputPolarity { get; set; }
        public TriggerOutType Trigger2Output { get; set; }
        public TriggerOutPolarity Trigger2OutputPolarity { get; set; }
    }
}
