/*
 * Holds the settings of an acquisition: point counts, sample rate and time, IF bandwidth, recovery
 * timing, channel filter parameters and taps, trigger and trigger output, front end setup, power
 * and gain fields, and an array of power accumulation configs. Every property is a plain get/set
 * with no checks, so the class keeps no rules between related values by itself. copyFrom turns
 * this object into a copy of another. Power accumulations and channel filter taps get new
 * instances, and the trigger config is written into this object's own instance. CaptureSegment and
 * FrontEndSetup end up shared with the source.
 */
using System;
using Agilent.SAPhysics;
using Agilent.SAPhysics.PowerRanging;
using Keysight.M9000.PowerSpectralEngine;
using Agilent.SAPhysics.DSPSignal;
using Agilent.SAPhysics.CapturePlayback;
using Agilent.Physics;
using M900x = Keysight.M9000;

namespace HADS.SigAcq
{
    public class SacqListSeqAcqConfig
    {
        private Guid m_AcquisitionId;
        private int m_AcquisitionPoints;
        private double m_SampleRate;
        /// <summary>
        /// Typed object and copied by reference in copyFrom, so a copy and its source point at the
        /// same segment.
        /// </summary>
        private object m_CaptureSegment;
        /// <summary>
        /// The count of power accumulations is kept apart from the array's length; copyFrom trusts
        /// this count, not the array, when it copies.
        /// </summary>
        private int m_NumPowerAccumulations;
        private SacqListSeqPowerAccConfig[] m_PowerAccumulations;
        private CaptureType m_CaptureType;
        private double m_IFBW;
        private double m_AcquisitionTime;
        private double m_AcquisitionRecovery;
        private bool m_SameAsPrevFrontEnd;
        private double m_RFFlatnessPoint;
        private double m_FeGainPoint;
        private double m_CenterFrequency;
        private double m_ChannelFilterAlpha;
        private double m_ChannelFilterBandwidth;
        private double m_ChannelFilterDelay;
        private ChannelFilterShapeEnum m_ChannelFilterShape;
        private int m_ChannelFilterTapCount;
        private double[] m_ChannelFilterTapsChB;
        private SacqTriggerConfig m_TriggerConfig;
        private TriggerOutType m_Trigger1Output;
        private TriggerOutPolarity m_Trigger1OutputPolarity;
        private bool m_InternalTriggerOutput;
        private IFrontEndSetup m_FrontEndSetup;
        private bool m_FEGainModeAuto;
        private double m_Power;
        private double m_MixerLevelOffset;
        private double m_FEGainState;
        private double m_PeakToAverage;
        private SignalInput m_SignalInput;
        private SignalPathOptimizationMode m_SignalPathOptimization;

        public Guid AcquisitionId
        {
            get { return m_AcquisitionId; }
            set { m_AcquisitionId = value; }
        }

        public int AcquisitionPoints
        {
            get { return m_AcquisitionPoints; }
            set { m_AcquisitionPoints = value; }
        }

        /// <summary>
        /// Stored independently of AcquisitionPoints; nothing in this class derives one from the
        /// other or keeps them in step.
        /// </summary>
        public int AdjustedPoints { get; set; }

        public double AcquisitionTime
        {
            get { return m_AcquisitionTime; }
            set { m_AcquisitionTime = value; }
        }

        public double SampleRate
        {
            get { return m_SampleRate; }
            set { m_SampleRate = value; }
        }

        /// <summary>
        /// Not derived from SampleRate; both are set separately, so this class does not keep
        /// SampleTime equal to 1/SampleRate.
        /// </summary>
        public double SampleTime { get; set; }

        public object CaptureSegment
        {
            get { return m_CaptureSegment; }
            set { m_CaptureSegment = value; }
        }

        public int NumPowerAccumulations
        {
            get { return m_NumPowerAccumulations; }
            set { m_NumPowerAccumulations = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself and the setter keeps the caller's array, so
        /// edits through either reference change this config; the setter does not update
        /// NumPowerAccumulations.
        /// </summary>
        public SacqListSeqPowerAccConfig[] PowerAccumulations
        {
            get { return m_PowerAccumulations; }
            set { m_PowerAccumulations = value; }
        }

        public CaptureType CaptureType
        {
            get { return m_CaptureType; }
            set { m_CaptureType = value; }
        }

        public double IFBW
        {
            get { return m_IFBW; }
            set { m_IFBW = value; }
        }

        public double AcquisitionRecovery
        {
            get { return m_AcquisitionRecovery; }
            set { m_AcquisitionRecovery = value; }
        }

        /// <summary>
        /// Kept beside AcquisitionRecovery rather than folded into it; nothing here adds the two.
        /// </summary>
        public double RecoveryAdjustment { get; set; }

        public bool SameAsPrevFrontEnd
        {
            get { return m_SameAsPrevFrontEnd; }
            set { m_SameAsPrevFrontEnd = value; }
        }

        public double RFFlatnessPoint
        {
            get { return m_RFFlatnessPoint; }
            set { m_RFFlatnessPoint = value; }
        }

        public double FeGainPoint
        {
            get { return m_FeGainPoint; }
            set { m_FeGainPoint = value; }
        }
        public double ChannelFilterAlpha
        {
            get { return m_ChannelFilterAlpha; }
            set { m_ChannelFilterAlpha = value; }
        }

        public double ChannelFilterBandwidth
        {
            get { return m_ChannelFilterBandwidth; }
            set { m_ChannelFilterBandwidth = value; }
        }

        public double ChannelFilterDelay
        {
            get { return m_ChannelFilterDelay; }
            set { m_ChannelFilterDelay = value; }
        }

        public ChannelFilterShapeEnum ChannelFilterShape
        {
            get { return m_ChannelFilterShape; }
            set { m_ChannelFilterShape = value; }
        }

        public int ChannelFilterTapCount
        {
            get { return m_ChannelFilterTapCount; }
            set { m_ChannelFilterTapCount = value; }
        }

        /// <summary>
        /// Backed by m_ChannelFilterTapsChB. Unlike copyFrom, which clones the taps, this getter
        /// and setter hand out and keep the caller's array, so the config and the caller share it.
        /// ChannelFilterTapCount is not updated when the taps change.
        /// </summary>
        public double[] ChannelFilterTaps
        {
            get { return m_ChannelFilterTapsChB; }
            set { m_ChannelFilterTapsChB = value; }
        }

        /// <summary>
        /// These five auto-properties start at false and 0 and have no backing fields; copyFrom
        /// still copies each one.
        /// </summary>
        public bool CombinedWithNext { get; set; }
        public bool CombinedWithPrevious { get; set; }
        public bool PreApplyNeeded { get; set; }
        public int TransitDelay0 { get; set; }
        public int TransitDelay1 { get; set; }

        /// <summary>
        /// Null until it is set or until copyFrom creates one.
        /// </summary>
        public SacqTriggerConfig TriggerConfig
        {
            get { return m_TriggerConfig; }
            set { m_TriggerConfig = value; }
        }

        public TriggerOutType Trigger1Output
        {
            get { return m_Trigger1Output; }
            set { m_Trigger1Output = value; }
        }

        public TriggerOutPolarity Trigger1OutputPolarity
        {
            get { return m_Trigger1OutputPolarity; }
            set { m_Trigger1OutputPolarity = value; }
        }

        public double CenterFrequency
        {
            get { return m_CenterFrequency; }
            set { m_CenterFrequency = value; }
        }

        public bool InternalTriggerOutput
        {
            get { return m_InternalTriggerOutput; }
            set { m_InternalTriggerOutput = value; }
        }

        public IFrontEndSetup FrontEndSetup
        {
            get { return m_FrontEndSetup; }
            set { m_FrontEndSetup = value; }
        }

        public bool FEGainModeAuto
        {
            get { return m_FEGainModeAuto; }
            set { m_FEGainModeAuto = value; }
        }

        public double Power
        {
            get { return m_Power; }
            set { m_Power = value; }
        }

        public double MixerLevelOffset
        {
            get { return m_MixerLevelOffset; }
            set { m_MixerLevelOffset = value; }
        }

        public double FEGainState
        {
            get { return m_FEGainState; }
            set { m_FEGainState = value; }
        }

        public double PeakToAverage
        {
            get { return m_PeakToAverage; }
            set { m_PeakToAverage = value; }
        }

        public SignalInput SignalInput
        {
            get { return m_SignalInput; }
            set { m_SignalInput = value; }
        }
    
        public SignalPathOptimizationMode SignalPathOptimization
        {
            get { return m_SignalPathOptimization; }
            set { m_SignalPathOptimization = value; }
        }

        /// <summary>
        /// Makes this object a copy of src, field by field, including every auto-property. src must
        /// be non-null. When src.NumPowerAccumulations is above zero, src.PowerAccumulations must
        /// hold at least that many entries, or the loop throws.
        /// </summary>
        public void copyFrom(SacqListSeqAcqConfig src)
        {
            m_AcquisitionId = src.AcquisitionId;
            m_AcquisitionPoints = src.m_AcquisitionPoints;
            AdjustedPoints = src.AdjustedPoints;
            m_SampleRate = src.m_SampleRate;
            SampleTime = src.SampleTime;
            m_CaptureSegment = src.m_CaptureSegment;

            // The new array is sized from src's count, not from src's array. With a count of 3 and
            // a src array of 5 entries, only the first 3 are copied and the copy holds 3. A
            // negative count makes this allocation throw.
            m_PowerAccumulations = new SacqListSeqPowerAccConfig[src.m_NumPowerAccumulations];
            m_NumPowerAccumulations = src.m_NumPowerAccumulations;
            for (int i = 0; i < m_NumPowerAccumulations; i++)
            {
                // A freshly allocated array starts with null slots, so every entry gets a new
                // SacqListSeqPowerAccConfig here; the copy never shares an entry with src.
                if (m_PowerAccumulations[i] == null)
                    m_PowerAccumulations[i] = new SacqListSeqPowerAccConfig();

                m_PowerAccumulations[i].copyFrom(src.m_PowerAccumulations[i]);
            }

            m_AcquisitionTime = src.m_AcquisitionTime;
            m_CaptureType = src.m_CaptureType;
            m_IFBW = src.m_IFBW;
            m_CenterFrequency = src.m_CenterFrequency;
            m_AcquisitionRecovery = src.m_AcquisitionRecovery;
            RecoveryAdjustment = src.RecoveryAdjustment;
            m_SameAsPrevFrontEnd = src.m_SameAsPrevFrontEnd;
            m_RFFlatnessPoint = src.m_RFFlatnessPoint;
            m_FeGainPoint = src.m_FeGainPoint;

            m_ChannelFilterAlpha = src.m_ChannelFilterAlpha;
            m_ChannelFilterBandwidth = src.m_ChannelFilterBandwidth;
            m_ChannelFilterDelay = src.m_ChannelFilterDelay;
            m_ChannelFilterShape = src.m_ChannelFilterShape;
            // The tap count is copied as its own value; nothing here checks it against the length
            // of the taps array copied next.
            m_ChannelFilterTapCount = src.m_ChannelFilterTapCount;

            // When src has no taps this object's taps are cleared too.
            if (src.m_ChannelFilterTapsChB != null)
            {
                // A new array holding src's values, so later edits to either object's taps do not
                // reach the other.
                m_ChannelFilterTapsChB = new double[src.m_ChannelFilterTapsChB.Length];
                Array.Copy(src.m_ChannelFilterTapsChB, m_ChannelFilterTapsChB, m_ChannelFilterTapsChB.Length);
            }
            else
            {
                m_ChannelFilterTapsChB = null;
            }

            // An existing trigger config is kept and written over rather than replaced, so any
            // holder of this object's TriggerConfig reference sees the new values.
            if (m_TriggerConfig == null)
                m_TriggerConfig = new SacqTriggerConfig();
            m_TriggerConfig.copyFrom(src.m_TriggerConfig);
            m_Trigger1Output = src.m_Trigger1Output;
            m_Trigger1OutputPolarity = src.m_Trigger1OutputPolarity;
            m_InternalTriggerOutput = src.m_InternalTriggerOutput;

            // Copied by reference: both objects then share one front end setup, and changes made
            // through one show in the other.
            m_FrontEndSetup = src.m_FrontEndSetup;

            CombinedWithNext = src.CombinedWithNext;
            CombinedWithPrevious = src.CombinedWithPrevious;
            PreApplyNeeded = src.PreApplyNeeded;
            TransitDelay0 = src.TransitDelay0;
            TransitDelay1 = src.TransitDelay1;

            m_FEGainModeAuto = src.m_FEGainModeAuto;
            m_Power = src.m_Power;
            m_MixerLevelOffset = src.m_MixerLevelOffset;
            m_FEGainState = src.m_FEGainState;
            m_PeakToAverage = src.m_PeakToAverage;
            m_SignalInput = src.m_SignalInput;
            m_SignalPathOptimization = src.m_SignalPathOptimization;
        }
    }
}
