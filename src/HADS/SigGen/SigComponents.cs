/*
 * Holds signal generator settings as plain objects: the output setup, the trigger-out routing, and
 * the trigger-in and playback behaviour. Each class has a virtual Equals overload that takes
 * another instance and returns true only when every field it checks matches. None of the classes
 * validates values or raises change notifications; they only store what is set and compare it.
 */
using System;
using Agilent.SAPhysics.PowerServo;
using HADS.SigGen;

namespace HADS.SigGen
{
    /// <summary>
    /// Output settings for the vector signal generator. All fields are public and mutable, so an
    /// Equals result holds only until either object is changed.
    /// </summary>
    public class PATestVsgSetup 
    {
        public string TestWaveform;
        public double CenterFreq;
        public double OutputPower;
        public bool UseShortWaveform;
        public double ShortTime;
        public bool IsSequence;
        public double ArbRmsValue;
        public Agilent.Physics.CRFSourceRFIO OutputPort;
        public bool OutputEnable;
        public Agilent.SAPhysics.PowerServo.BasebandPowerMode BasebandPowerMode;
        public double UserDefinePower;
        public double RFBlank;
        public double BasebandDelay;
        public double BaseGainBalance;
        public bool StartPlaybackOn10MHzClock;
        public bool ModulationEnable;
        public bool ArbStateEnable;
        public Agilent.SAPhysics.PowerServo.WorkOptimization OptimizationMode;
        public bool IM3OptimizationSwitch;  
        /// <summary>
        /// This overload is chosen only when the argument's static type is PATestVsgSetup. Calls
        /// through object.Equals, collections or hash tables use reference equality instead,
        /// because object.Equals(object) is not overridden. Two setups that differ only in
        /// CenterFreq, OutputPort, BasebandDelay, BaseGainBalance or StartPlaybackOn10MHzClock
        /// compare equal, since those fields are not checked.
        /// </summary>
        public virtual bool Equals(PATestVsgSetup prevSettings)
        {
            if (prevSettings == null)
            {
                // this is never null inside an instance method, so a null argument always gives
                // false.
                return this == null;
            }

            // A null TestWaveform equals only another null one. Doubles are compared exactly, so
            // tiny rounding differences count as a change.
            return string.Equals(TestWaveform, prevSettings.TestWaveform) &&
                OutputPower == prevSettings.OutputPower &&
                UseShortWaveform == prevSettings.UseShortWaveform &&
                ShortTime == prevSettings.ShortTime &&
                IsSequence == prevSettings.IsSequence &&
                ArbRmsValue == prevSettings.ArbRmsValue &&
                OutputEnable == prevSettings.OutputEnable &&
                ShortTime == prevSettings.ShortTime &&
                BasebandPowerMode == prevSettings.BasebandPowerMode &&
                UserDefinePower == prevSettings.UserDefinePower &&
                RFBlank == prevSettings.RFBlank &&
                ModulationEnable == prevSettings.ModulationEnable &&
                ArbStateEnable == prevSettings.ArbStateEnable &&
                OptimizationMode == prevSettings.OptimizationMode &&
                IM3OptimizationSwitch == prevSettings.IM3OptimizationSwitch ;
        }
    }

    public class SigGenTriggerOutSetup
    {
        public bool Enable;
        public Agilent.SAPhysics.PowerServo.SigGenSyncTriggerOut TriggerOutSync;
        public Agilent.SAPhysics.PowerServo.SigGenMarker TriggerOutMarkerRouting;
        public Agilent.SAPhysics.PowerServo.TriggerOutRoute TriggerOutRoute;
        public Agilent.Physics.TriggerOutPolarity TrigOutPolarity;
        public double TrigOutPulseWidth;
        public TriggerMode TrigOutMode;
        /// <summary>
        /// Unlike PATestVsgSetup, this compares every field of the class. TrigOutPulseWidth is a
        /// double compared with ==, so a width recomputed with rounding, for example 1e-6 against
        /// 0.999999e-6, counts as different. A null argument gives false because this cannot be
        /// null.
        /// </summary>
        public virtual bool Equals(SigGenTriggerOutSetup prevTrigSettings)
        {
            if (prevTrigSettings == null)
            {
                return this == null;
            }
            // Each comparison is stored before the results are combined, so all seven are
            // evaluated. The result matches a short-circuit chain because none of the comparisons
            // has side effects.
            bool enableequal = (Enable == prevTrigSettings.Enable);
            bool syncequal = (TriggerOutSync == prevTrigSettings.TriggerOutSync);
            bool markerequal = (TriggerOutMarkerRouting == prevTrigSettings.TriggerOutMarkerRouting);
            bool routeequal = (TriggerOutRoute == prevTrigSettings.TriggerOutRoute);
            bool polarity = (TrigOutPolarity == prevTrigSettings.TrigOutPolarity);
            bool pulsewidth = (TrigOutPulseWidth == prevTrigSettings.TrigOutPulseWidth);
            bool trigoutMode = (TrigOutMode == prevTrigSettings.TrigOutMode);
            return (enableequal && syncequal && markerequal && routeequal
                && polarity && pulsewidth && trigoutMode);
                
        }

    }

    /// <summary>
    /// Trigger-in and playback settings of the signal generator, stored in private fields behind
    /// pass-through properties that accept any value. Equals reads the fields directly, which C#
    /// allows because the argument is the same class.
    /// </summary>
    public class SourceTriggerInSetting
    {
        private Agilent.Physics.CRFSTriggerSource m_TriggerSelection;
        private double m_TriggerDelay;
        private double m_TrigHoldoff;
        private int m_TrigTimeout;
        private Agilent.SAPhysics.PowerServo.TriggerTimeoutMode m_TrigTimeoutMode;
        private double m_TrigLevel;
        private Agilent.Physics.TriggerSlope m_TrigSlope;
        private bool m_TrigEnable;
        private Agilent.SAPhysics.PowerServo.TriggerTermination m_TrigTermination;
        private Agilent.SAPhysics.PowerServo.TriggerMode m_TrigType;
        private double m_TriggerDuration;
        private double m_TriggerGlitchMaskHigh;
        private double m_TriggerGlitchMaskLow;
        private Agilent.Physics.CRFSPlaybackMode m_PlaybackMode;
        private Agilent.Physics.CRFSNextTriggerAction m_NextTriggerAction;
        private bool m_ArbRestart;
        private Agilent.SAPhysics.PowerServo.ArbPlayStartEvent m_ArbPlayStartEvent;
        private Agilent.SAPhysics.PowerServo.TriggerRouteDestination m_TriggerRouteOutDestination;

        public Agilent.Physics.CRFSTriggerSource VsgTriggerSelection
        {
            get { return m_TriggerSelection; }
            set { m_TriggerSelection = value; }
        }
        public double VsgTriggerDelay
        {
            get { return m_TriggerDelay; }
            set { m_TriggerDelay = value; }
        }
        public double VsgTrigHoldOff
        {
            get { return m_TrigHoldoff; }
            set { m_TrigHoldoff = value; }
        }
        /// <summary>
        /// The timeout is an int, while delay, holdoff, level and duration are doubles; each is
        /// stored without conversion and compared exactly as given.
        /// </summary>
        public int VsgTrigTimeout
        {
            get { return m_TrigTimeout; }
            set { m_TrigTimeout = value; }
        }
        public Agilent.SAPhysics.PowerServo.TriggerTimeoutMode VsgTrigTimeoutMode
        {
            get { return m_TrigTimeoutMode; }
            set { m_TrigTimeoutMode = value; }
        }
        public double VsgTrigLevel
        {
            get { return m_TrigLevel; }
            set { m_TrigLevel = value; }
        }
        public double VsgTrigDuration
        {
            get { return m_TriggerDuration; }
            set { m_TriggerDuration = value; }
        }
        public Agilent.Physics.TriggerSlope VsgTrigSlope
        {
            get { return m_TrigSlope; }
            set { m_TrigSlope = value; }
        }
        public bool VsgTrigEnable
        {
            get { return m_TrigEnable; }
            set { m_TrigEnable = value; }
        }
        public Agilent.SAPhysics.PowerServo.TriggerTermination VsgTrigTermination
        {
            get { return m_TrigTermination; }
            set { m_TrigTermination = value; }
        }
        public Agilent.SAPhysics.PowerServo.TriggerMode VsgTrigType
        {
            get { return m_TrigType; }
            set { m_TrigType = value; }
        }
        
        public double VsgTriggerGlitchMaskHigh
        {
            get { return m_TriggerGlitchMaskHigh; }
            set { m_TriggerGlitchMaskHigh = value; }
        }
        public double VsgTriggerGlitchMaskLow
        {
            get { return m_TriggerGlitchMaskLow; }
            set { m_TriggerGlitchMaskLow = value; }
        }
        public Agilent.Physics.CRFSPlaybackMode PlaybackMode
        {
            get { return m_PlaybackMode; }
            set { m_PlaybackMode = value; }
        }
        public Agilent.Physics.CRFSNextTriggerAction NextTriggerAction
        {
            get { return m_NextTriggerAction; }
            set { m_NextTriggerAction = value; }
        }

        public bool ArbRestart
        {
            get { return m_ArbRestart; }
            set { m_ArbRestart = value; }
        }

        public Agilent.SAPhysics.PowerServo.ArbPlayStartEvent ArbPlayStartEvent
        {
            get { return m_ArbPlayStartEvent; }
            set { m_ArbPlayStartEvent = value; }
        }

        public Agilent.SAPhysics.PowerServo.TriggerRouteDestination VsgTriggerRouteOutDestination
        {
            get { return m_TriggerRouteOutDestination; }
            set { m_TriggerRouteOutDestination = value; }
        }

        /// <summary>
        /// Starting state is Free_run selection with the trigger disabled, a rising Edge trigger at
        /// level 1.2, Open_Drain termination, Single playback with Continue as the next trigger
        /// action, no arb restart, OnPalRollOver start, and a TRIG_OFF route-out destination. Two
        /// freshly built instances therefore compare equal, and changing any property from these
        /// values makes Equals false.
        /// </summary>
        public SourceTriggerInSetting()
        {
            m_TriggerSelection = Agilent.Physics.CRFSTriggerSource.Free_run;
            m_TriggerDelay = 0;
            m_TrigHoldoff = 0;;
            m_TrigTimeout = 0;
            m_TrigTimeoutMode = Agilent.SAPhysics.PowerServo.TriggerTimeoutMode.AutomaticAperture;
            m_TrigLevel = 1.2;
            m_TrigSlope = Agilent.Physics.TriggerSlope.Rising;
            m_TrigEnable = false;
            m_TrigTermination = Agilent.SAPhysics.PowerServo.TriggerTermination.Open_Drain;
            m_TrigType = Agilent.SAPhysics.PowerServo.TriggerMode.Edge;
            // Duration starts at 0.000001 rather than 0. Because Equals compares it exactly,
            // setting 1e-6 again still counts as unchanged, since both literals are the same
            // double.
            m_TriggerDuration = 0.000001;
            m_TriggerGlitchMaskHigh = 0;
            m_TriggerGlitchMaskLow = 0;
            m_PlaybackMode = Agilent.Physics.CRFSPlaybackMode.Single;
            m_NextTriggerAction = Agilent.Physics.CRFSNextTriggerAction.Continue;
            m_ArbRestart = false;
            m_ArbPlayStartEvent = Agilent.SAPhysics.PowerServo.ArbPlayStartEvent.OnPalRollOver;
            m_TriggerRouteOutDestination = Agilent.SAPhysics.PowerServo.TriggerRouteDestination.TRIG_OFF;
        }

        /// <summary>
        /// All 18 fields are compared, so any property change makes two instances unequal. As in
        /// the other classes, this is an overload and not an override of object.Equals.
        /// </summary>
        public virtual bool Equals(SourceTriggerInSetting prevTrigSettings)
        {
            if (prevTrigSettings == null)
            {
                // A null argument gives false, since this is never null in an instance method.
                return this == null;
            }

            bool triggerselection = (m_TriggerSelection == prevTrigSettings.m_TriggerSelection);
            bool triggerdelay = (m_TriggerDelay == prevTrigSettings.m_TriggerDelay);
            bool trigholdoff = (m_TrigHoldoff == prevTrigSettings.m_TrigHoldoff);
            bool trigtimeout = (m_TrigTimeout == prevTrigSettings.m_TrigTimeout);
            bool trigtimeoutmode = (m_TrigTimeoutMode == prevTrigSettings.m_TrigTimeoutMode);
            bool trigslope = (m_TrigSlope == prevTrigSettings.m_TrigSlope);
            bool triglevel = (m_TrigLevel == prevTrigSettings.m_TrigLevel);
            bool trigenable = (m_TrigEnable == prevTrigSettings.m_TrigEnable);
            bool trigtermination = (m_TrigTermination == prevTrigSettings.m_TrigTermination);
            bool trigtype = (m_TrigType == prevTrigSettings.m_TrigType);
            bool triggerduration = (m_TriggerDuration == prevTrigSettings.m_TriggerDuration);
            bool triggermaskHigh = (m_TriggerGlitchMaskHigh == prevTrigSettings.m_TriggerGlitchMaskHigh);
            // double.Equals differs from == only for NaN. If both glitch mask low values are NaN
            // this is true, while two NaN glitch mask high values give false on the line above.
            bool triggermasklow = (m_TriggerGlitchMaskLow.Equals(prevTrigSettings.m_TriggerGlitchMaskLow));
            bool triggerplaybackmode = (m_PlaybackMode == prevTrigSettings.m_PlaybackMode);
            // Enum Equals gives the same result as == here, because both sides have the same enum
            // type.
            bool triggernextactionmode = (m_NextTriggerAction.Equals(prevTrigSettings.m_NextTriggerAction));
            bool triggerArbRestartmode = (m_ArbRestart == prevTrigSettings.m_ArbRestart);
            bool triggerArbPlayStartmode = (m_ArbPlayStartEvent == prevTrigSettings.m_ArbPlayStartEvent);
            bool triggerrouteoutmode = (m_TriggerRouteOutDestination == prevTrigSettings.m_TriggerRouteOutDestination);


            // True only when every stored comparison is true. For example, two instances that
            // differ only in VsgTrigTimeout, 0 against 5, return false.
            return (triggerselection && triggerdelay && trigholdoff && trigtimeout &&
                trigtimeoutmode && trigslope && triglevel && trigenable && trigtermination && trigtype
                && triggerduration && triggermaskHigh && triggermasklow && triggerplaybackmode
                && triggernextactionmode && triggerArbRestartmode && triggerArbPlayStartmode && triggerrouteoutmode);
        }
    }
}
