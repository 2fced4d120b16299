/*
 * Groups the trigger settings of a signal acquisition into one object of public, unvalidated
 * fields: the trigger source and frame period, holdoff and auto-trigger time, a level for each
 * trigger path in its own unit, slope flags, and gain values. The constructor gives every field a
 * starting value.
 */
namespace HADS
{
    /// <summary>
    /// Trigger parameters of a signal acquisition
    /// </summary>
    public class SigAcqTriggerParms
    {
        public Agilent.Physics.TriggerSource triggerType;
        public bool isSASweepCapture;
        public double frameTrigPeriod_sec;
        public Agilent.Physics.PeriodTrigSyncSource frameTrigSyncMode;
        public double trigHoldoff_sec;
        public double autoTrigTime_sec;
        public double trigLevAdc_volts;
        public double trigLevLogmag_dBm;
        public double trigLevBurst_dB;
        public double trigLevExt1_volts;
        public double trigLevExt2_volts;
        public double trigLevVideo_dBm;
        public int trigLevVideo_natraw;
        public bool trigSlopeExt1;
        public bool trigSlopeExt2;
        public bool trigSlopeBurst;
        public bool trigSlopeLogmag;
        public bool trigSlopeGeneral;
        public int trigDelayCompOn;
        public int trigInterpCompOn;
        public double sa_B_factor;
        public double totalSystemGain;
        public double adcFullScaleVolts;

        /// <summary>
        /// Every field is set explicitly. The two enum fields take their zero-valued member through
        /// default(T), the slope flags start at false, and the two int fields ending in CompOn
        /// start at 0. Nothing here checks units or ranges, so any value assigned later is kept as
        /// given.
        /// </summary>
        public SigAcqTriggerParms()
        {
            triggerType = default(Agilent.Physics.TriggerSource);
            isSASweepCapture = false;
            frameTrigPeriod_sec = 0.001;
            frameTrigSyncMode = default(Agilent.Physics.PeriodTrigSyncSource);
            trigHoldoff_sec = 0;
            autoTrigTime_sec = 0;
            trigLevAdc_volts = 1;
            trigLevLogmag_dBm = -10;
            trigLevBurst_dB = -10;
            trigLevExt1_volts = 1.2;
            trigLevExt2_volts = 1.2;
            trigLevVideo_dBm = -10;
            trigLevVideo_natraw = 1000;
            trigSlopeExt1 = false;
            trigSlopeExt2 = false;
            trigSlopeBurst = false;
            trigSlopeLogmag = false;
            trigSlopeGeneral = false;
            trigDelayCompOn = 0;
            trigInterpCompOn = 0;
            sa_B_factor = 999.9;
            totalSystemGain = 11.1;
            adcFullScaleVolts = 1;
        }
    }
}
