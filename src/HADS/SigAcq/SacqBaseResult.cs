using Agilent.SAPhysics;
using Agilent.SAPhysics.DSPSignal;
using Agilent.SAPhysics.CapturePlayback;
using Agilent.Physics;
using M900x = Keysight.M9000;
using PSA = Keysight.M9000.PowerSpectralEngine;
//! Analog FPGA Interface Definition

namespace HADS.SigAcq
{
    /// <summary>
    /// Status and timing common to every signal acquisition result. Subclasses add their own data
    /// and override copyFrom and SetDataBufferSize.
    /// </summary>
    public class SacqBaseResult
    {
        private int m_AcquiredPoints;
        private bool m_PreviewOnly;
        private bool m_AcqWasAutoTrig;
        private double m_ActualIFBW;
        private bool m_SpectralInversion;
        private int m_DecimationRatio;
        private int m_IfBwDelay;
        private bool m_ADCOverRange;
        private double m_TriggerInterpTimeInSecs;
        private double m_TriggerDelayRemainderInSecs;
        private double m_SyncTriggerDelayInSecs;
        private SacqStatusCODE m_SacqStatus;
        private ulong m_SweepLength;
        private double m_AuxTriggerDelayInSecs;
        private double m_ActualSamplePeriod;
        private IFTypes m_ActualIFType;
        private bool m_RFPreselOverloaded;
        private bool m_BitPacking32Bits;
        private bool m_IFFlatnessExtended;
        /// <summary>
        /// True if the acquired data was for a preview acquisition 
        /// and can only be fetched from the back end's memory
        /// </summary>
        public bool PreviewOnly
        {
            get {return m_PreviewOnly;}
            set {m_PreviewOnly = value;}
        }

        /// <summary>
        ///  Number of points in"FetchBufferStart"
        /// </summary>
        public virtual int AcquiredPoints
        {
            get { return m_AcquiredPoints; }
            set { m_AcquiredPoints = value; }
        }

        public double ActualIFBW
        {
            get { return m_ActualIFBW; }
            set { m_ActualIFBW = value; }
        }

        public int DecimationRatio
        {
            get { return m_DecimationRatio; }
            set { m_DecimationRatio = value; }
        }

        public int IfBwDelay
        {
            get { return m_IfBwDelay; }
            set { m_IfBwDelay = value; }
        }

        public bool AcqWasAutoTrig
        {
            get { return m_AcqWasAutoTrig; }
            set { m_AcqWasAutoTrig = value; }
        }

        public SacqStatusCODE SacqStatus
        {
            get { return m_SacqStatus; }
            set { m_SacqStatus = value; }
        }

        /// <summary>
        /// Flag to indicate whether there was spectral inversion present in the result.
        /// </summary>
        public bool SpectralInversion
        {
            get { return m_SpectralInversion; }
            set { m_SpectralInversion = value; }
        }

        /// <summary>
        /// Flag to indicate whether an ADC overrange condition occurred during the acquisition.
        /// </summary>
        public bool ADCOverRange
        {
            get { return m_ADCOverRange; }
            set { m_ADCOverRange = value; }
        }

        /// <summary>
        /// Amount of time interpolation assumed by the backend.
        /// 
        /// This is the time relative to the start of the data.  The interpolation is huge
        /// for IF 2.0 or MSA capture.  The bulk of this is stripped out for MSA; for IF2.0
        /// it is &lt; 1/AcquisitionIFBW.
        /// </summary>
        public double TriggerInterpTimeInSecs
        {
            get { return m_TriggerInterpTimeInSecs; }
            set { m_TriggerInterpTimeInSecs = value; }
        }

        /// <summary>
        /// The additional time delay that was done to restore the data alignment that was reported
        /// in the setup fields AcquisitionTime and FFTLength to the vicinity of the trigger event.
        /// 
        /// This is possible because the required time alignment is still being reported properly
        /// in the waveform time stamp and the extra time advancement is still being accounted for in
        /// the reported time stamps that contributed to the waveform time stamp.
        /// </summary>
        public double TriggerDelayRemainderInSecs
        {
            get { return m_TriggerDelayRemainderInSecs; }
            set { m_TriggerDelayRemainderInSecs = value; }
        }

        /// <summary>
        /// The additional time delay when SignalPlayer fires its sync trigger. The time is in seconds and
        /// can only be positive.
        /// </summary>
        public double SyncTriggerDelayInSecs
        {
            get { return m_SyncTriggerDelayInSecs; }
            set { m_SyncTriggerDelayInSecs = value; }
        }
        /// <summary>
        /// The Length of the Sweep.
        /// </summary>
        public ulong SweepLength
        {
            get { return m_SweepLength; }
            set { m_SweepLength = value; }
        }

        /// <summary>
        /// The additional time delay relating to the low frequency trigger path.  This only occurs for triggers
        /// of low enough frequency, and will not depend upon any port configuration or signal routing.
        /// </summary>
        public double AuxTriggerDelayInSecs
        {
            get { return m_AuxTriggerDelayInSecs; }
            set { m_AuxTriggerDelayInSecs = value; }
        }

        /// <summary>
        /// Actual sample period of the sample frame
        /// </summary>
        public double ActualSamplePeriod
        { 
            get { return m_ActualSamplePeriod; } 
            set { m_ActualSamplePeriod = value; } 
        }

        /// <summary>
        /// The actual IF type of the last acquisition
        /// </summary>
        public IFTypes ActualIFType
        {
            get { return m_ActualIFType; }
            set { m_ActualIFType = value; }
        }

        /// <summary>
        ///  Indicates whether the RF Presel was overloaded
        /// </summary>
        public bool RFPreselOverloaded
        {
            get { return m_RFPreselOverloaded; }
            set { m_RFPreselOverloaded = value; }
        }

        /// <summary>
        /// Indicates 32-bits of bit packing is selected
        /// </summary>
        public bool BitPacking32Bits
        {
            get { return m_BitPacking32Bits; }
            set { m_BitPacking32Bits = value; }
        }

        /// <summary>
        /// Indicates whether the IF flatness stretches outside the specified IF flatness frequency range
        /// </summary>
        public bool IFFlatnessExtended
        {
            get { return m_IFFlatnessExtended; }
            set { m_IFFlatnessExtended = value; }
        }

        /// <summary>
        /// Copies only value fields, so every copy type gives the same result here; subclasses
        /// decide how their reference data is shared.
        /// </summary>
        public virtual void copyFrom(SacqBaseResult source, SacqCopyType copyType)
        {
            m_PreviewOnly = source.m_PreviewOnly;
            m_AcquiredPoints = source.m_AcquiredPoints;
            m_AcqWasAutoTrig = source.m_AcqWasAutoTrig;
            m_ActualIFBW = source.m_ActualIFBW;
            m_DecimationRatio = source.m_DecimationRatio;
            m_IfBwDelay = source.m_IfBwDelay;
            m_SpectralInversion = source.m_SpectralInversion;
            m_SacqStatus = source.m_SacqStatus;
            m_ADCOverRange = source.m_ADCOverRange;
            m_TriggerInterpTimeInSecs = source.m_TriggerInterpTimeInSecs;
            m_TriggerDelayRemainderInSecs = source.m_TriggerDelayRemainderInSecs;
            m_SyncTriggerDelayInSecs = source.m_SyncTriggerDelayInSecs;
            m_SweepLength = source.SweepLength;
            m_AuxTriggerDelayInSecs = source.m_AuxTriggerDelayInSecs;
            m_ActualIFType = source.m_ActualIFType;
            m_ActualSamplePeriod = source.m_ActualSamplePeriod;
            m_RFPreselOverloaded = source.m_RFPreselOverloaded;
            m_BitPacking32Bits = source.m_BitPacking32Bits;
            m_IFFlatnessExtended = source.m_IFFlatnessExtended;
        }

        /// <summary>
        /// This method sets the data buffer size using the config data
        /// it is used to load list sequence datasets
        /// </summary>
        /// <param name="config">an object of type SacqBaseConfig</param>
        public virtual void SetDataBufferSize(SacqBaseConfig config)
        { } 
    }
}
