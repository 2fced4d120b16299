using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using Agilent.Physics;
using Agilent.SAPhysics;
using Agilent.SAPhysics.PowerRanging;

namespace Agilent.ObtPhysics
{
    /// <summary>
    /// A container for the hardware capabilities class
    /// </summary>
    public class HWCapabilitiesContainer
    {
        #region Inner variables

        /// <summary>
        /// DIF capabilities list
        /// </summary>
        List<DifCapabilitiesContainer> m_DIFCapabilities;

        /// <summary>
        /// Trigger capabilities list
        /// </summary>
        List<TriggerConfigurationCapabilityContainer> m_TriggerConfigurationCapabilities;

        /// <summary>
        /// Count trigger objects
        /// </summary>
        List<BaseTriggerCapabilities> m_TriggerCapabilities;

        private List<TriggerCapabilitiesContainer> m_TrigCapabilitiesContainers;

        /// <summary>
        /// Swept DIF Capabilities
        /// </summary>
        private SweptDifCapabilitiesContainer m_SweptDifCapabilities;

        /// <summary>
        /// SynthcapabilitiesContainer
        /// </summary>
        Hashtable m_SynthCapabilities;

        /// <summary>
        /// Frequency reference capabilities container
        /// </summary>
        private FrequencyRefCapabilitiesContainer m_FreqRefCapabilitiesContainer;

        /// <summary>
        /// internalSourceCapabilitiesContainer
        /// </summary>
        private InternalSourceCapabilitiesContainer m_InternalSourceCapabilitiesContainer;

        #region Instrument Capability settings
        /// <summary>
        /// Capability to calculate the maximum FE gain in AutoGain Mode
        /// </summary>
        double m_MaxAutoFeGain;
        /// <summary>
        /// Capability to calculate the minimum FE gain in AutoGain Mode
        /// </summary>
        double m_MinAutoFeGain;
        /// <summary>
        /// Capability to calculate the FE gain step in AutoGain Mode
        /// </summary>
        double m_AutoFeGainStep;
        /// <summary>
        /// Internal Source capability.
        /// </summary>
        bool m_InternalSourcePresent;
        /// <summary>
        /// Acq Playback Mode capability
        /// </summary>
        bool m_AcqPlayback;
        /// <summary>
        /// AutoLock Reference Mode capability
        /// </summary>
        bool m_ExtRefAutoSense;
        /// <summary>
        /// Freq Resolution capability - used
        /// </summary>
        double m_FreqStep;
        /// <summary>
        /// Min Rbw capability
        /// </summary>
        double m_MinRbw;
        /// <summary>
        /// Max Rbw capability
        /// </summary>
        double m_MaxRbw;
        /// <summary>
        /// Min Vbw capability
        /// </summary>
        double m_MinVbw;
        /// <summary>
        /// Max Vbw capability
        /// </summary>
        double m_MaxVbw;
        /// <summary>
        /// Min IFBW Gaussian capability
        /// </summary>
        double m_MinIFBWGaussian;
        /// <summary>
        /// Max IFBW Gaussian capability
        /// </summary>
        double m_MaxIFBWGaussian;
        /// <summary>
        /// Rf input impedance
        /// </summary>
        double[] m_RFInputImpedance;

        private string m_RFInputImpedanceStrings;

        /// <summary>
        /// Max Preamp level.
        /// </summary>
        double m_MaxRFPreampLevel;
        /// <summary>
        /// RF input coupling
        /// </summary>
        bool m_RFInputCoupling;
        #endregion

        #region Input Capability settings
        /// <summary>
        /// SignalInputs capability
        /// </summary>
        SignalInput[] m_SignalInputs;
        /// <summary>
        /// Min Frequency capability
        /// </summary>
        double m_MinFreq;
        /// <summary>
        /// Max Frequency capability
        /// </summary>
        double m_MaxFreq;
        /// <summary>
        /// Min IFBW flat capability
        /// </summary>
        double m_MinIFBWFlat;
        /// <summary>
        /// Max IFBW flat capability
        /// </summary>
        double m_MaxIFBWFlat;
        /// <summary>
        /// Max RF input level
        /// </summary>
        double m_MaxRFInputLevel;
        /// <summary>
        /// AC Input Coupling
        /// </summary>
        bool m_ACInputCoupling;
        /// <summary>
        /// DC Input Coupling
        /// </summary>
        bool m_DCInputCoupling;
        #endregion

        #region Attenuator Capability settings
        /// <summary>
        /// Min mechanical attenuation
        /// </summary>
        double m_MinMechAtten;
        /// <summary>
        /// Max mechanical attenuation
        /// </summary>
        double m_MaxMechAtten;
        /// <summary>
        /// Mechanical Attenuator Step
        /// </summary>
        double m_MechAttenStep;
        /// <summary>
        /// Electrical Attenuation present
        /// </summary>
        bool m_ElecAttenPresent;
        /// <summary>
        /// Min Atten In dB for Atten Values
        /// </summary>
        double m_ElecAttenMinInDB;
        /// <summary>
        /// Max Atten In dB for Atten Values
        /// </summary>
        double m_ElecAttenMaxInDB;
        /// <summary>
        /// Attenuation step in dB
        /// </summary>
        double m_ElecAttenStepInDB;
        /// <summary>
        /// Maximum Electrical Atten Frequency
        /// </summary>
        double m_EAttenMaxFreq;
        #endregion

        #region RF Preamp capability
        /// <summary>
        /// RF preamp status
        /// </summary>
        bool m_RFPreampPresent;
        /// <summary>
        /// Max RF Preamp Freq
        /// </summary>
        double m_MaxRFPreampFreq;
        /// <summary>
        /// Min RF Freq
        /// </summary>
        double m_MinRFPreampFreq;
        /// <summary>
        /// Min RF Preamp Gain
        /// </summary>
        double m_MinRFPreampGain;
        /// <summary>
        /// Max RF Preamp Gain
        /// </summary>
        double m_MaxRFPreampGain;
        /// <summary>
        /// Gain Step gain
        /// </summary>
        double m_RFPreampGainStep;
        #endregion

        #region UW Perapm Capability
        /// <summary>
        /// RF uwpreamp status
        /// </summary>
        bool m_UWPreampPresent;
        /// <summary>
        /// Max uw preamp freq
        /// </summary>
        double m_MaxUWPreampFreq;
        /// <summary>
        /// Min uwpreamp gain
        /// </summary>
        double m_MinUWPreampGain;
        /// <summary>
        /// Max uwpreamp gain
        /// </summary>
        double m_MaxUWPreampGain;
        /// <summary>
        /// uw preamp gain step
        /// </summary>
        double m_UWPreampGainStep;
        #endregion

        #region RF Preselector
        /// <summary>
        /// Preselector bypass
        /// </summary>
        bool m_PreselectorBypass;
        #endregion

        #region SA and Signal ID
        /// <summary>
        /// LowBandSwitch Bypass
        /// </summary>
        bool m_LowBandSwitchBypass;
        #endregion

        #region Trigger capability
        /// <summary>
        /// Trigger 2 present state
        /// </summary>
        bool m_Trigger2Present;
        #endregion

        #region Mechanical Attenuator capability
        /// <summary>
        /// Mechanical atten supported
        /// </summary>
        bool m_MechAttenPresent;
        private bool m_RFIOControlPresent;
        #endregion

        #region Noise Correction setting
        /// <summary>
        /// Noise Correction setting
        /// </summary>
        string m_NoiseCorrectionCapabilityStrings;
        /// <summary>
        /// Noise Correction setting
        /// </summary>
        string[] m_NoiseCorrectionCapability;
        #endregion

        #region Internal Traffic Generator
        /// <summary>
        /// Status of the internal traffic generator
        /// </summary>
        bool m_InternalTGState;
        /// <summary>
        /// RF on state of the internal TG
        /// </summary>
        bool m_InternalTGRFOn;
        /// <summary>
        /// Min Internal TG output level
        /// </summary>
        double m_MinInternalTGOutputLevel;
        /// <summary>
        /// Max Internal TG output level
        /// </summary>
        double m_MaxInternalTGOutputLevel;
        /// <summary>
        /// Min atten
        /// </summary>
        int m_MinInternalTGAtten;
        /// <summary>
        /// Max atten
        /// </summary>
        int m_MaxInternalTGAtten;
        /// <summary>
        /// Min Internal TG Freq
        /// </summary>
        double m_MinInternalTGFreq;
        /// <summary>
        /// Max Internal TG Freq
        /// </summary>
        double m_MaxInternalTGFreq;
        /// <summary>
        /// Min TG Sweep time
        /// </summary>
        double m_MinInternalTGSweepTime;
        /// <summary>
        /// Max TG Sweep time
        /// </summary>
        double m_MaxInternalTGSweepTime;
        /// <summary>
        /// Min TGDAC Value
        /// </summary>
        int m_MinInternalTGDACValue;
        /// <summary>
        /// Max TGDAC Value
        /// </summary>
        int m_MaxInternalTGDACValue;
        /// <summary>
        /// Cut Off point for the TG.
        /// </summary>
        double m_TGCutOffPoint;
        /// <summary>
        /// LO over swept limit frequency.
        /// </summary>
        double m_LOOverSweptLimitFreq;
        bool m_FastPowerEnabled;
        bool m_ChirpSweepEnabled;
        #endregion

        /// <summary>
        /// Max IF Gain
        /// </summary>
        double m_MaxIFGain;
        /// <summary>
        /// Min IF Gain
        /// </summary>
        double m_MinIFGain;
        /// <summary>
        /// IF Gain Step
        /// </summary>
        double m_IFGainStep;

        bool m_RFPreselectorHWPresent;
        bool m_TGPresent;
        bool m_PreselectorPresent;
        bool m_AuxIFOutPresent;
        bool m_AnalogOutPresent;
        bool m_SVideoOnlyAvailable;
        bool m_ExternalMixingSupported;
        bool m_AutoFeGainModePresent;
        bool m_AutoRfRangePresent;
        string[] m_HwReportedOptions;
        double[][] m_AllowedFreqRanges;

        /// <summary>
        /// Ranging modes
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public PowerRangingMode[] RangingModes { get; set; }

        #region Hashtable setters
        /// <summary>
        /// Dictionary to hold RBW Noise BW details
        /// </summary>
        Hashtable m_rbwNoiseBW = new Hashtable();
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public HWCapabilitiesContainer()
        {
            m_MaxAutoFeGain = 0d;
            m_MinAutoFeGain = 0d;
            m_AutoFeGainStep = 0d;
            m_InternalSourcePresent = false;
            m_AcqPlayback = false;
            m_ExtRefAutoSense = false;
            m_FreqStep = 0d;
            m_MinRbw = 0d;
            m_MaxRbw = 0d;
            m_MinVbw = 0d;
            m_MaxVbw = 0d;
            m_MinIFBWGaussian = 0d;
            m_MaxIFBWGaussian = 0d;
            m_RFInputImpedance = null;
            m_RFInputImpedanceStrings = "";
            m_MaxRFPreampLevel = 0d;
            m_RFInputCoupling = false;
            // The sub-containers are created here so the delegating properties and the Copy-based
            // setters never meet a null container.
            m_SweptDifCapabilities = new SweptDifCapabilitiesContainer();
            m_SynthCapabilities = new Hashtable();
            m_DIFCapabilities = new List<DifCapabilitiesContainer>();
            m_TriggerConfigurationCapabilities = new List<TriggerConfigurationCapabilityContainer>();
            m_TriggerCapabilities = new List<BaseTriggerCapabilities>();
            m_FreqRefCapabilitiesContainer = new FrequencyRefCapabilitiesContainer();
            m_InternalSourceCapabilitiesContainer = new InternalSourceCapabilitiesContainer();
            m_TrigCapabilitiesContainers = new List<TriggerCapabilitiesContainer>();
            m_MinFreq = 0d;
            m_MaxFreq = 0d;
            m_MinIFBWFlat = 0d;
            m_MaxIFBWFlat = 0d;
            m_MaxRFInputLevel = 0d;
            // The XML serializer calls this constructor and then sets only the elements present in
            // the document. These defaults therefore stand for any capability the XML leaves out.
            // AC coupling, the electrical attenuator, both preamps, RF IO control, LO dither,
            // frequency conversion and phase-noise optimization default to present or enabled;
            // other flags default to false.
            m_ACInputCoupling = true;
            m_DCInputCoupling = false;
            m_MinMechAtten = 0d;
            m_MaxMechAtten = 0d;
            m_MechAttenStep = 0d;
            m_ElecAttenPresent = true;
            m_ElecAttenMinInDB = 0d;
            m_ElecAttenMaxInDB = 0d;
            m_ElecAttenStepInDB = 0d;
            m_EAttenMaxFreq = 0d;
            m_RFPreampPresent = true;
            m_MaxRFPreampFreq = 0d;
            m_MinRFPreampFreq = 0d;
            m_MinRFPreampGain = 0d;
            m_MaxRFPreampGain = 0d;
            m_RFPreampGainStep = 0d;
            m_UWPreampPresent = true;
            m_MaxUWPreampFreq = 0d;
            m_MinUWPreampGain = 0d;
            m_MaxUWPreampGain = 0d;
            m_UWPreampGainStep = 0d;
            m_PreselectorBypass = false;
            m_LowBandSwitchBypass = false;
            m_Trigger2Present = false;
            m_MechAttenPresent = false;
            m_RFIOControlPresent = true;
            m_InternalTGState = false;
            m_InternalTGRFOn = false;
            m_MinInternalTGOutputLevel = 0d;
            m_MaxInternalTGOutputLevel = 0d;
            m_MinInternalTGAtten = 0;
            m_MaxInternalTGAtten = 0;
            m_MinInternalTGFreq = 0d;
            m_MaxInternalTGFreq = 0d;
            m_MinInternalTGSweepTime = 0d;
            m_MaxInternalTGSweepTime = 0d;
            m_MinInternalTGDACValue = 0;
            m_MaxInternalTGDACValue = 0;
            m_TGCutOffPoint = 0d;
            m_LOOverSweptLimitFreq = 0d;
            m_FastPowerEnabled = false;
            m_ChirpSweepEnabled = false;
            m_MaxIFGain = 0d;
            m_MinIFGain = 0d;
            m_IFGainStep = 0d;
            m_RFPreselectorHWPresent = false;
            m_TGPresent = false;
            m_PxiTriggerSuppported = false;
            m_PreselectorPresent = false;
            m_AuxIFOutPresent = false;
            m_AnalogOutPresent = false;
            m_SVideoOnlyAvailable = false;
            m_ExternalMixingSupported = false;
            m_AutoFeGainModePresent = false;
            m_AutoRfRangePresent = false;
            m_LODitherEnable = true;
            m_FreqConversionEnable = true;
            m_PhaseNoiseOptimizationEnable = true;
            // The lock object is created with the instance.
            m_USBDevicesLock = new object();
        }

        /// <summary>
        /// Max Auto FE Gain
        /// </summary>
        public double MaxAutoFeGain
        {
            get
            {
                return m_MaxAutoFeGain;
            }
            set
            {
                m_MaxAutoFeGain = value;
            }
        }
        /// <summary>
        /// Min Auto FE Gain
        /// </summary>
        public double MinAutoFeGain
        {
            get
            {
                return m_MinAutoFeGain;
            }
            set
            {
                m_MinAutoFeGain = value;
            }
        }
        /// <summary>
        /// Auto FE Gain Step
        /// </summary>
        public double AutoFeGainStep
        {
            get
            {
                return m_AutoFeGainStep;
            }
            set
            {
                m_AutoFeGainStep = value;
            }
        }

        /// <summary>
        /// SyncPXIeSupported
        /// </summary>
        public bool SyncPXIeSupported
        {
            // This value is stored in the internal source container, so
            // SetInternalSourceCapabilitiesContainer overwrites it.
            get { return m_InternalSourceCapabilitiesContainer.SyncPXIeSupported; }
            set { m_InternalSourceCapabilitiesContainer.SyncPXIeSupported = value; }
        }

        /// <summary>
        /// SyncPXIeID
        /// </summary>
        public int SyncPXIeID
        {
            get { return m_InternalSourceCapabilitiesContainer.SyncPXIeID; }
            set { m_InternalSourceCapabilitiesContainer.SyncPXIeID = value; }
        }

        /// <summary>
        /// Flag to show presence of an internal source.
        /// </summary>
        public bool InternalSourcePresent
        {
            get
            {
                return m_InternalSourcePresent;
            }
            set
            {
                m_InternalSourcePresent = value;
            }
        }

        /// <summary>
        /// SourceArbMemorySizeBytes
        /// </summary>
        public UInt64 SourceArbMemorySizeBytes
        {
            get { return m_InternalSourceCapabilitiesContainer.SourceArbMemorySizeBytes; }
            set { m_InternalSourceCapabilitiesContainer.SourceArbMemorySizeBytes = value; }
        }

        /// <summary>
        /// SourceArbSampleRateMaximum
        /// </summary>
        public double SourceArbSampleRateMaximum
        {
            get { return m_InternalSourceCapabilitiesContainer.SourceArbSampleRateMaximum; }
            set { m_InternalSourceCapabilitiesContainer.SourceArbSampleRateMaximum = value; }
        }

        /// <summary>
        /// SourceListSequence
        /// </summary>
        public bool SourceListSequence
        {
            get { return m_InternalSourceCapabilitiesContainer.SourceListSequence; }
            set { m_InternalSourceCapabilitiesContainer.SourceListSequence = value; }
        }

        /// <summary>
        /// SourcePowerSearch
        /// </summary>
        public bool SourcePowerSearch
        {
            get { return m_InternalSourceCapabilitiesContainer.SourcePowerSearch; }
            set { m_InternalSourceCapabilitiesContainer.SourcePowerSearch = value; }
        }

        /// <summary>
        /// SourceRuntimeScalingSupported
        /// </summary>
        public bool SourceRuntimeScalingSupported
        {
            get { return m_InternalSourceCapabilitiesContainer.RuntimeScalingSupported; }
            set { m_InternalSourceCapabilitiesContainer.RuntimeScalingSupported = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating AcqPlayback
        /// </summary>
        public bool AcqPlayback
        {
            get
            {
                return m_AcqPlayback;
            }
            set
            {
                m_AcqPlayback = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating ExtRefAutoSense
        /// </summary>
        public bool ExtRefAutoSense
        {
            get
            {
                return m_ExtRefAutoSense;
            }
            set
            {
                m_ExtRefAutoSense = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating FreqStep
        /// </summary>
        public double FreqStep
        {
            get
            {
                return m_FreqStep;
            }
            set
            {
                m_FreqStep = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MinRbw
        /// </summary>
        public double MinRbw
        {
            get
            {
                return m_MinRbw;
            }
            set
            {
                m_MinRbw = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxRbw
        /// </summary>
        public double MaxRbw
        {
            get
            {
                return m_MaxRbw;
            }
            set
            {
                m_MaxRbw = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MinVbw
        /// </summary>
        public double MinVbw
        {
            get
            {
                return m_MinVbw;
            }
            set
            {
                m_MinVbw = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxVbw
        /// </summary>
        public double MaxVbw
        {
            get
            {
                return m_MaxVbw;
            }
            set
            {
                m_MaxVbw = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MinIFBWGaussian
        /// </summary>
        public double MinIFBWGaussian
        {
            get
            {
                return m_MinIFBWGaussian;
            }
            set
            {
                m_MinIFBWGaussian = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxIFBWGaussian
        /// </summary>
        public double MaxIFBWGaussian
        {
            get
            {
                return m_MaxIFBWGaussian;
            }
            set
            {
                m_MaxIFBWGaussian = value;
            }
        }

        /// <summary>
        /// Max Preamp Level
        /// </summary>
        public double MaxRFPreampLevel
        {
            get
            {
                return m_MaxRFPreampLevel;
            }
            set
            {
                m_MaxRFPreampLevel = value;
            }
        }

        /// <summary>
        /// AC/DC coupling
        /// </summary>
        public bool RFInputCoupling
        {
            get
            {
                return m_RFInputCoupling;
            }
            set
            {
                m_RFInputCoupling = value;
            }
        }

        /// <summary>
        /// RF Impedance average input
        /// </summary>
        [XmlIgnoreAttribute]
        public double[] RFInputImpedance
        {
            get
            {
                return m_RFInputImpedance;
            }
            set
            {
                m_RFInputImpedance = value;
            }
        }

        /// <summary>
        /// RF Impedance average input
        /// </summary>
        public string RFInputImpedanceStrings
        {
            get
            {
                return m_RFInputImpedanceStrings;
            }
            set
            {
                // The string form is what the XML serializer reads and writes, since the array
                // property is ignored. Setting it rebuilds the array, one parsed double per entry,
                // so both forms stay in step.
                m_RFInputImpedanceStrings = value;
                string[] impedance = null;
                HWCapablitiesUtility.ConvertStringToArray(ref impedance, m_RFInputImpedanceStrings);
                m_RFInputImpedance = new double[impedance.Length];
                for (int i = 0; i < impedance.Length; i++)
                {
                    // Entries are trimmed before parsing, so "50, 75" yields { 50, 75 }.
                    // double.Parse uses the invariant culture, as the XML file does, and a
                    // non-numeric entry throws FormatException partway through the loop.
                    m_RFInputImpedance[i] = double.Parse(impedance[i].Trim(), CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Gets or sets SignalInputs
        /// </summary>
        public SignalInput[] SignalInputs
        {
            get
            {
                return m_SignalInputs;
            }
            set
            {
                m_SignalInputs = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MinFreq
        /// </summary>
        public double MinFreq
        {
            get
            {
                return m_MinFreq;
            }
            set
            {
                m_MinFreq = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxFreq
        /// </summary>
        public double MaxFreq
        {
            get
            {
                return m_MaxFreq;
            }
            set
            {
                m_MaxFreq = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MinIFBWFlat
        /// </summary>
        public double MinIFBWFlat
        {
            get
            {
                return m_MinIFBWFlat;
            }
            set
            {
                m_MinIFBWFlat = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxIFBWFlat
        /// </summary>
        public double MaxIFBWFlat
        {
            get
            {
                return m_MaxIFBWFlat;
            }
            set
            {
                m_MaxIFBWFlat = value;
            }
        }

        /// <summary>
        /// Max Input Level
        /// </summary>
        public double MaxRFInputLevel
        {
            get
            {
                return m_MaxRFInputLevel;
            }
            set
            {
                m_MaxRFInputLevel = value;
            }
        }

        /// <summary>
        /// Get or sets the Coupling state.
        /// </summary>
        public bool ACInputCoupling
        {
            get
            {
                return m_ACInputCoupling;
            }
            set
            {
                m_ACInputCoupling = value;
            }
        }
        /// <summary>
        /// Get or set the Coupling state.
        /// </summary>
        public bool DCInputCoupling
        {
            get
            {
                return m_DCInputCoupling;
            }
            set
            {
                m_DCInputCoupling = value;
            }
        }

        /// <summary>
        /// Gets or sets MinMechAtten
        /// </summary>
        public double MinMechAtten
        {
            get
            {
                return m_MinMechAtten;
            }
            set
            {
                m_MinMechAtten = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxMechAtten
        /// </summary>
        public double MaxMechAtten
        {
            get
            {
                return m_MaxMechAtten;
            }
            set
            {
                m_MaxMechAtten = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MechAttenStep
        /// </summary>
        public double MechAttenStep
        {
            get
            {
                return m_MechAttenStep;
            }
            set
            {
                m_MechAttenStep = value;
            }
        }

        ///  <summary>
        ///  Gets or sets a value indicating ElecAttenPresent
        /// </summary>
        public bool ElecAttenPresent
        {
            get
            {
                return m_ElecAttenPresent;
            }
            set
            {
                m_ElecAttenPresent = value;
            }
        }

        /// <summary>
        /// Gets or sets the electronic atten min
        /// </summary>
        public double ElecAttenMinInDB
        {
            get
            {
                return m_ElecAttenMinInDB;
            }
            set
            {
                m_ElecAttenMinInDB = value;
            }
        }

        /// <summary>
        /// Gets or sets the electronic atten max
        /// </summary>
        public double ElecAttenMaxInDB
        {
            get
            {
                return m_ElecAttenMaxInDB;
            }
            set
            {
                m_ElecAttenMaxInDB = value;
            }
        }

        /// <summary>
        /// Gets or sets the electronic atten step
        /// </summary>
        public double ElecAttenStepInDB
        {
            get
            {
                return m_ElecAttenStepInDB;
            }
            set
            {
                m_ElecAttenStepInDB = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating EAttenMaxFreq
        /// </summary>
        public double EAttenMaxFreq
        {
            get
            {
                return m_EAttenMaxFreq;
            }
            set
            {
                m_EAttenMaxFreq = value;
            }
        }

        /// <summary>
        /// RF Preamp Present
        /// </summary>
        public bool RFPreampPresent
        {
            get
            {
                return m_RFPreampPresent;
            }
            set
            {
                m_RFPreampPresent = value;
            }
        }

        /// <summary>
        /// Max RF Preamp Freq
        /// </summary>
        public double MaxRFPreampFreq
        {
            get
            {
                return m_MaxRFPreampFreq;
            }
            set
            {
                m_MaxRFPreampFreq = value;
            }
        }

        /// <summary>
        /// Min RF Preamp Freq
        /// </summary>
        public double MinRFPreampFreq
        {
            get
            {
                return m_MinRFPreampFreq;
            }
            set
            {
                m_MinRFPreampFreq = value;
            }
        }

        /// <summary>
        /// Min Preamp Gain
        /// </summary>
        public double MinRFPreampGain
        {
            get
            {
                return m_MinRFPreampGain;
            }
            set
            {
                m_MinRFPreampGain = value;
            }
        }

        /// <summary>
        /// Max Preamp Gain
        /// </summary>
        public double MaxRFPreampGain
        {
            get
            {
                return m_MaxRFPreampGain;
            }
            set
            {
                m_MaxRFPreampGain = value;
            }
        }

        /// <summary>
        /// Pream Gain Step
        /// </summary>
        public double RFPreampGainStep
        {
            get
            {
                return m_RFPreampGainStep;
            }
            set
            {
                m_RFPreampGainStep = value;
            }
        }

        /// <summary>
        /// UW Preamp Present
        /// </summary>
        public bool UWPreampPresent
        {
            get
            {
                return m_UWPreampPresent;
            }
            set
            {
                m_UWPreampPresent = value;
            }
        }

        /// <summary>
        /// Max uw preamp Freq
        /// </summary>
        public double MaxUWPreampFreq
        {
            get
            {
                return m_MaxUWPreampFreq;
            }
            set
            {
                m_MaxUWPreampFreq = value;
            }
        }

        /// <summary>
        /// Min Preamp Gain
        /// </summary>
        public double MinUWPreampGain
        {
            get
            {
                return m_MinUWPreampGain;
            }
            set
            {
                m_MinUWPreampGain = value;
            }
        }

        /// <summary>
        /// Max uwpreamp Gain
        /// </summary>
        public double MaxUWPreampGain
        {
            get
            {
                return m_MaxUWPreampGain;
            }
            set
            {
                m_MaxUWPreampGain = value;
            }
        }

        /// <summary>
        /// uw Preamp Gain Step
        /// </summary>
        public double UWPreampGainStep
        {
            get
            {
                return m_UWPreampGainStep;
            }
            set
            {
                m_UWPreampGainStep = value;
            }
        }

        /// <summary>
        /// Preselector Bypass
        /// </summary>
        public bool PreselectorBypass
        {
            get
            {
                return m_PreselectorBypass;
            }
            set
            {
                m_PreselectorBypass = value;
            }
        }

        /// <summary>
        /// LowBand SwitchBypass
        /// </summary>
        public bool LowBandSwitchBypass
        {
            get
            {
                return m_LowBandSwitchBypass;
            }
            set
            {
                m_LowBandSwitchBypass = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating Trigger2Present
        /// </summary>
        public bool Trigger2Present
        {
            get
            {
                return m_Trigger2Present;
            }
            set
            {
                m_Trigger2Present = value;
            }
        }

        /// <summary>
        /// Mech Atten Present
        /// </summary>
        public bool MechAttenPresent
        {
            get
            {
                return m_MechAttenPresent;
            }
            set
            {
                m_MechAttenPresent = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating InternalTGState
        /// </summary>
        public bool InternalTGState
        {
            get
            {
                return m_InternalTGState;
            }
            set
            {
                m_InternalTGState = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating InternalTGRFOn
        /// </summary>
        public bool InternalTGRFOn
        {
            get
            {
                return m_InternalTGRFOn;
            }
            set
            {
                m_InternalTGRFOn = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MinInternalTGOutputLevel
        /// </summary>
        public double MinInternalTGOutputLevel
        {
            get
            {
                return m_MinInternalTGOutputLevel;
            }
            set
            {
                m_MinInternalTGOutputLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxInternalTGOutputLevel
        /// </summary>
        public double MaxInternalTGOutputLevel
        {
            get
            {
                return m_MaxInternalTGOutputLevel;
            }
            set
            {
                m_MaxInternalTGOutputLevel = value;
            }
        }

        /// <summary>
        /// Min Atten for internal TG
        /// </summary>
        public int MinInternalTGAtten
        {
            get
            {
                return m_MinInternalTGAtten;
            }
            set
            {
                m_MinInternalTGAtten = value;
            }
        }

        /// <summary>
        /// Max Atten of internal TG
        /// </summary>
        public int MaxInternalTGAtten
        {
            get
            {
                return m_MaxInternalTGAtten;
            }
            set
            {
                m_MaxInternalTGAtten = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MinInternalTGFreq
        /// </summary>
        public double MinInternalTGFreq
        {
            get
            {
                return m_MinInternalTGFreq;
            }
            set
            {
                m_MinInternalTGFreq = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxInternalTGFreq
        /// </summary>
        public double MaxInternalTGFreq
        {
            get
            {
                return m_MaxInternalTGFreq;
            }
            set
            {
                m_MaxInternalTGFreq = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MinInternalTGSweepTime
        /// </summary>
        public double MinInternalTGSweepTime
        {
            get
            {
                return m_MinInternalTGSweepTime;
            }
            set
            {
                m_MinInternalTGSweepTime = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxInternalTGSweepTime
        /// </summary>
        public double MaxInternalTGSweepTime
        {
            get
            {
                return m_MaxInternalTGSweepTime;
            }
            set
            {
                m_MaxInternalTGSweepTime = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MinInternalTGDACValue
        /// </summary>
        public int MinInternalTGDACValue
        {
            get
            {
                return m_MinInternalTGDACValue;
            }
            set
            {
                m_MinInternalTGDACValue = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxInternalTGDACValue
        /// </summary>
        public int MaxInternalTGDACValue
        {
            get
            {
                return m_MaxInternalTGDACValue;
            }
            set
            {
                m_MaxInternalTGDACValue = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating TGCutOffPoint
        /// </summary>
        public double TGCutOffPoint
        {
            get
            {
                return m_TGCutOffPoint;
            }
            set
            {
                m_TGCutOffPoint = value;
            }
        }

        /// <summary>
        /// LO Over Swept Limit Freq
        /// </summary>
        public double LOOverSweptLimitFreq
        {
            get
            {
                return m_LOOverSweptLimitFreq;
            }
            set
            {
                m_LOOverSweptLimitFreq = value;
            }
        }

        /// <summary>
        /// Fast Power Enabled
        /// </summary>
        public bool FastPowerEnabled
        {
            get
            {
                return m_FastPowerEnabled;
            }
            set
            {
                m_FastPowerEnabled = value;
            }
        }

        /// <summary>
        /// Chirp Sweep Enabled
        /// </summary>
        public bool ChirpSweepEnabled
        {
            get
            {
                return m_ChirpSweepEnabled;
            }
            set
            {
                m_ChirpSweepEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MinExtRefFreq
        /// </summary>
        public double MinExtRefFreq
        {
            get
            {
                // This value lives in the frequency reference container and is replaced by
                // SetFreqRefCapabilitiesContainer.
                return m_FreqRefCapabilitiesContainer.MinExtRefFreq;
            }
            set
            {
                m_FreqRefCapabilitiesContainer.MinExtRefFreq = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxExtRefFreq
        /// </summary>
        public double MaxExtRefFreq
        {
            get
            {
                return m_FreqRefCapabilitiesContainer.MaxExtRefFreq;
            }
            set
            {
                m_FreqRefCapabilitiesContainer.MaxExtRefFreq = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MaxIFGain
        /// </summary>
        public double MaxIFGain
        {
            get
            {
                return m_MaxIFGain;
            }
            set
            {
                m_MaxIFGain = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating MinIFGain
        /// </summary>
        public double MinIFGain
        {
            get
            {
                return m_MinIFGain;
            }
            set
            {
                m_MinIFGain = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating IFGainStep
        /// </summary>
        public double IFGainStep
        {
            get
            {
                return m_IFGainStep;
            }
            set
            {
                m_IFGainStep = value;
            }
        }

        /// <summary>
        /// Test capabilities for RF Preselector HW, SA, and Signal ID presence
        /// </summary>
        public bool RFPreselectorHWPresent
        {
            get
            {
                return m_RFPreselectorHWPresent;
            }
            set
            {
                m_RFPreselectorHWPresent = value;
            }
        }

        /// <summary>
        /// Gets or sets a flag value indicating RFIOControl is present or not
        /// </summary>
        public bool RFIOControlPresent
        {
            get
            {
                return m_RFIOControlPresent;
            }
            set
            {
                m_RFIOControlPresent = value;
            }
        }

        /// <summary>
        /// Noise Correction Capability Strings
        /// </summary>
        public string NoiseCorrectionCapabilityStrings
        {
            get
            {
                return m_NoiseCorrectionCapabilityStrings;
            }
            set
            {
                m_NoiseCorrectionCapabilityStrings = value;
                // The array is rebuilt from the string every time it is set, so the serialized
                // string is the source of truth for NoiseCorrectionCapability.
                HWCapablitiesUtility.ConvertStringToArray(ref m_NoiseCorrectionCapability, m_NoiseCorrectionCapabilityStrings);
            }
        }

        /// <summary>
        /// Noise Correction
        /// </summary>
        [XmlIgnoreAttribute]
        public string[] NoiseCorrectionCapability
        {
            get
            {
                return m_NoiseCorrectionCapability;
            }
            set
            {
                m_NoiseCorrectionCapability = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating TGPresent
        /// </summary>
        public bool TGPresent
        {
            get
            {
                return m_TGPresent;
            }
            set
            {
                m_TGPresent = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating: SA, and Signal ID, preselector status
        /// </summary>
        public bool PreselectorPresent
        {
            get
            {
                return m_PreselectorPresent;
            }
            set
            {
                m_PreselectorPresent = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating AuxIFOutPresent
        /// </summary>
        public bool AuxIFOutPresent
        {
            get
            {
                return m_AuxIFOutPresent;
            }
            set
            {
                m_AuxIFOutPresent = value;
            }
        }   

        /// <summary>
        /// Gets or sets a value indicating AnalogOutPresent
        /// </summary>
        public bool AnalogOutPresent
        {
            get
            {
                return m_AnalogOutPresent;
            }
            set
            {
                m_AnalogOutPresent = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating SVideoOnlyAvailable
        /// </summary>
        public bool SVideoOnlyAvailable
        {
            get
            {
                return m_SVideoOnlyAvailable;
            }
            set
            {
                m_SVideoOnlyAvailable = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating ExternalMixingSupported
        /// </summary>
        public bool ExternalMixingSupported
        {
            get
            {
                return m_ExternalMixingSupported;
            }
            set
            {
                m_ExternalMixingSupported = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating AutoFeGainModePresent
        /// </summary>
        public bool AutoFeGainModePresent
        {
            get
            {
                return m_AutoFeGainModePresent;
            }
            set
            {
                m_AutoFeGainModePresent = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating AutoRfRangePresent
        /// Used to indicate that autorange rf works or not
        /// </summary>
        public bool AutoRfRangePresent
        {
            get
            {
                return m_AutoRfRangePresent;
            }
            set
            {
                m_AutoRfRangePresent = value;
            }
        }

        bool m_PxiTriggerSuppported;
        /// <summary>
        /// Gets or sets a value indicating whether supported PXI Trigger
        /// </summary>
        public virtual bool PxiTriggerSuppported
        {
            // This property is virtual, so a derived capability class may report support
            // differently from the stored field.
            get
            {
                return m_PxiTriggerSuppported;
            }

            set
            {
                m_PxiTriggerSuppported = value;
            }
        }

        bool m_LODitherEnable;

        /// <summary>
        /// Gets or sets a value indicating whether supported LODither
        /// </summary>
        public virtual bool LODitherEnable
        {
            // This defaults to true in the constructor and is virtual for the same reason.
            get
            {
                return m_LODitherEnable;
            }

            set
            {
                m_LODitherEnable = value;
            }
        }

        bool m_FreqConversionEnable;

        /// <summary>
        /// Gets or sets a value indicating whether supported FreqConversion
        /// </summary>
        public virtual bool FreqConversionEnable
        {
            get
            {
                return m_FreqConversionEnable;
            }

            set
            {
                m_FreqConversionEnable = value;
            }
        }

        bool m_PhaseNoiseOptimizationEnable;

        /// <summary>
        /// Gets or sets a value indicating whether supported PhaseNoiseOptimization
        /// </summary>
        public virtual bool PhaseNoiseOptimizationEnable
        {
            get
            {
                return m_PhaseNoiseOptimizationEnable;
            }

            set
            {
                m_PhaseNoiseOptimizationEnable = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating Hw reported options string
        /// </summary>
        public string[] HwReportedOptions
        {
            get
            {
                return m_HwReportedOptions;
            }
            set
            {
                m_HwReportedOptions = value;
            }
        }

        /// <summary>
        /// AllowedFreqRange
        /// </summary>
        public double[][] AllowedFreqRanges
        {
            get
            {
                return m_AllowedFreqRanges;
            }

            set
            {
                m_AllowedFreqRanges = value;
            }
        }

        #endregion

        #region Public API

        /// <summary>
        /// Add the LO capabilities to the list
        /// </summary>
        /// <param name="locapabilities">LO Capabilities object</param>
        public void AddLOCapabilities(LOCapabilities locapabilities)
        {
            // LO capabilities are keyed by Name. Adding a name again replaces the earlier entry
            // rather than throwing.
            string key = locapabilities.Name;
            // The value array is always ordered as descriptive label, sweep modes, then LO modes.
            // Readers of GetLOCapabilities rely on these positions.
            string[] sa = new string[] { locapabilities.DescriptiveLabel, locapabilities.SweepModes, locapabilities.LOModes };
            if (m_SynthCapabilities.ContainsKey(key))
            {
                m_SynthCapabilities[key] = sa;
            }
            else
            {
                m_SynthCapabilities.Add(key, sa);
            }
        }

        /// <summary>
        /// Get the LO Capabilities
        /// </summary>
        /// <returns>Returns a Hasttable with one to many LO source capilities informations</returns>
        public Hashtable GetLOCapabilities()
        {
            // This returns the live table, so callers' edits change this container.
            return m_SynthCapabilities;
        }
        /// <summary>
        /// Set Ref Frequencies Capabilities   
        /// </summary>
        /// <param name="freqRefCapabilitiesContainer">FrequencyRefCapabilitiesContainer</param>
        public void SetFreqRefCapabilitiesContainer(FrequencyRefCapabilitiesContainer freqRefCapabilitiesContainer)
        {
            if (freqRefCapabilitiesContainer == null)
            {
                return;
            }
            // Values are copied into the existing instance instead of replacing the reference, so
            // the delegating properties such as MinExtRefFreq keep pointing at the same object. A
            // null argument leaves the current values unchanged.
            m_FreqRefCapabilitiesContainer.Copy(freqRefCapabilitiesContainer);
        }

        /// <summary>
        /// Set Internal Source Capabilities   
        /// </summary>
        /// <param name="internalSourceCapabilitiesContainer">InternalSourceCapabilitiesContainer</param>
        public void SetInternalSourceCapabilitiesContainer(InternalSourceCapabilitiesContainer internalSourceCapabilitiesContainer)
        {
            if (internalSourceCapabilitiesContainer == null)
            {
                return;
            }
            // This copies into the existing instance. It overwrites the values behind
            // SyncPXIeSupported, SyncPXIeID and the Source* properties.
            m_InternalSourceCapabilitiesContainer.Copy(internalSourceCapabilitiesContainer);
        }

        /// <summary>
        /// Get SIR Capabilities
        /// </summary>
        /// <returns>InternalSourceCapabilitiesContainer</returns>
        public Hashtable GetInternalSourceCapabilitiesContainerHashTable()
        {
            return m_InternalSourceCapabilitiesContainer.GetHashTable();
        }

        /// <summary>
        /// Get frequency reference capabilities
        /// </summary>
        /// <returns>FrequencyRefCapabilitiesContainer</returns>
        public Hashtable GetFrequencyRefCapabilitiesHashTable()
        {
            return m_FreqRefCapabilitiesContainer.GetHashTable();            
        }

        /// <summary>
        /// Get the ext refefrence DAC bitness
        /// The returned value is only valid for those products which have extref slider presense inside the capabilities.
        /// </summary>
        /// <returns>DAC bitness</returns>
        public int GetRefTimebaseDACBitness()
        {
            // 14 is returned only when no frequency reference container exists. Otherwise the
            // container's value is used, even if it is zero.
            int bitness = 14; // safe defualt - backup incase the assisgnment is not done.
            if (m_FreqRefCapabilitiesContainer != null)
            {
                bitness = m_FreqRefCapabilitiesContainer.RefTimebaseDACBitness;
            }

            return bitness;
        }

        /// <summary>
        /// Is path wide lock bandwidth path supported
        /// </summary>
        /// <returns>true if PWB path is supported, false other wise</returns>
        public bool GetIsExtRefLockBWPathWideAvailable()
        {
            // This is false when no frequency reference container exists.
            bool isPWB = false; // safe default
            if (m_FreqRefCapabilitiesContainer != null)
            {
                isPWB = m_FreqRefCapabilitiesContainer.IsExtRefLockBWPathWideAvailable;
            }

            return isPWB;
        }
        
        /// <summary>
        /// Gets the supported frequency reference types
        /// </summary>
        /// <returns>Array of supported types</returns>
        public FrequencyReferenceType[] GetFreqRefTypes()
        {
            if (m_FreqRefCapabilitiesContainer != null)
            {
                return m_FreqRefCapabilitiesContainer.RefFreqSource;
            }

            // Null, not an empty array, is returned when no frequency reference container exists.
            return null;
        }

        /// <summary>
        /// Set trigger configuration capabilties
        /// </summary>
        /// <param name="triggerConfigCapabilities">Trigger configuration capabilities</param>
        public void SetTrigConfigCapabilities(List<TriggerConfigurationCapabilityContainer> triggerConfigCapabilities)
        {
            // This stores the caller's list by reference.
            // GetTrigConfigCapabilitiesContainerHashTables iterates it directly.
            m_TriggerConfigurationCapabilities= triggerConfigCapabilities;
        }

        /// <summary>
        /// Get triggerconfiguration capabilties hashtable
        /// </summary>
        /// <returns>Hash table</returns>
        public Hashtable[] GetTrigConfigCapabilitiesContainerHashTables()
        {
            List<Hashtable> triggers = new List<Hashtable>();
            foreach (TriggerConfigurationCapabilityContainer configurationContainer in m_TriggerConfigurationCapabilities)
            {
                // Each table is shallow-cloned. Callers can add or remove keys without touching
                // the container's own table, but shared value objects are still the same
                // instances.
                triggers.Add(configurationContainer.GetHashTable().Clone() as Hashtable);
            }
            return triggers.ToArray();           
        }
        /// <summary>
        /// Gets Rbw Noise BW hash table
        /// </summary>
        /// <returns>Hash Table</returns>
        public Hashtable GetRbwNoiseBWHashTable()
        {
            // This returns the live table, not a copy.
            return m_rbwNoiseBW;
        }
        /// <summary>
        /// Set the rbw noise bw object
        /// </summary>
        /// <param name="rbwNoiseBWInfo">RBWNoiseBW</param>
        public void SetRbwNoiseBWHashTable(List<RBWNoiseBW> rbwNoiseBWInfo)
        {
            foreach (RBWNoiseBW item in rbwNoiseBWInfo)
            {             
                // Entries are keyed by RbwType, one table per RBW type.
                HWCapablitiesUtility.SetValue(ref m_rbwNoiseBW, item.RbwType, item.GetHashTable());
            }
        }
        public void AddDifCapabilities(List<DifCapabilitiesContainer> difCapabilities)
        {
            foreach (DifCapabilitiesContainer difCapability in difCapabilities)
            {
                // This appends and keeps duplicates. Because lookups return the first match,
                // existing entries take precedence over newly added ones.
                m_DIFCapabilities.Add(difCapability);
            }
        }        
        public void SetDifCapabilities(List<DifCapabilitiesContainer> difCapabilities)
        {
            // This replaces the list by reference, so later changes the caller makes to its list
            // are visible here.
            m_DIFCapabilities = difCapabilities;
        }
        public DifCapabilitiesContainer GetDifCapabilitiesContainer(string ifType, bool extendIfFlatness)
        {
            foreach (DifCapabilitiesContainer dif in m_DIFCapabilities)
            {
                // The first entry matching both IF type and flatness flag wins. Entries added
                // later with the same pair are never returned. Null means no match.
                if (dif.IFType == ifType && dif.ExtendIfFlatness == extendIfFlatness)
                {
                    return dif;
                }
            }
            return null;   
        }
        public DifCapabilitiesContainer GetDifCapabilitiesContainer(string ifType)
        {
            foreach (DifCapabilitiesContainer dif in m_DIFCapabilities)
            {
                // This overload only returns the entry whose extended-IF-flatness flag is false.
                if (dif.IFType == ifType && dif.ExtendIfFlatness == false)
                {
                    return dif;
                }
            }
            return null;
        }
        public SweptDifCapabilitiesContainer GetSweptDifCapabilityContainer()
        {
            SweptDifCapabilitiesContainer container = null;
            foreach (DifCapabilitiesContainer capabilityContainer in m_DIFCapabilities)
            {
                // The first SweptDifCapabilitiesContainer is returned; plain DIF containers are
                // skipped. If there is none, null is returned.
                container = capabilityContainer as SweptDifCapabilitiesContainer;
                if (container != null)
                {
                    break;
                }                
            }
            return container;
        }
        public Hashtable[] GetDifCapabilitiesContainerHashTables()
        {
            List<Hashtable> difContainers = new List<Hashtable>();
            foreach (DifCapabilitiesContainer capabilityContainer in m_DIFCapabilities)
            {
                // The same shallow clone is used so the returned tables can be edited by callers.
                difContainers.Add(capabilityContainer.GetHashTable().Clone() as Hashtable);
            }
            return difContainers.ToArray();
        }
        public void SetTriggerCapabilities(List<BaseTriggerCapabilities> trigCapability)
        {
            // This replaces the lookup list used by AddTrigCapabilitiesContainers. Containers
            // added earlier keep the tables they already received.
            m_TriggerCapabilities = trigCapability;
        }

        public void AddTrigCapabilitiesContainers(TriggerCapabilitiesContainer trigContainer)
        {
            // Every supported trigger is matched against the registered base capabilities by enum
            // value. So SetTriggerCapabilities must run before containers are added, or their
            // tables stay empty.
            TriggerSource[] supportedTriggers = trigContainer.SupportedTriggers;
            for (int i = 0; i < supportedTriggers.Length; i++)
            {
                foreach (BaseTriggerCapabilities capabilities in m_TriggerCapabilities)
                {
                    // TrigerName must exactly match a TriggerSource member name, since the parse
                    // is case-sensitive. Enum.Parse throws ArgumentException for any other name.
                    TriggerSource trigSource = ((TriggerSource)Enum.Parse(typeof(TriggerSource), capabilities.TrigerName, false));

                    if (trigSource == supportedTriggers[i])
                    {
                        trigContainer.SetHashTable(trigSource, capabilities.GetHashTable());
                        // Only the first matching capability is used, so a duplicate trigger name
                        // later in the list has no effect.
                        break;
                    }
                    else if (supportedTriggers[i] == TriggerSource.None)
                    {
                        // A None entry gets an empty table instead of a lookup. This branch is
                        // reached only when the capabilities list holds at least one entry.
                        trigContainer.SetHashTable(TriggerSource.None, new Hashtable());
                        break;
                    }
                }
            }
            // The container is stored even when some of its triggers found no capability. Index
            // order follows the order of the calls.
            m_TrigCapabilitiesContainers.Add(trigContainer);
        }
        public TriggerCapabilitiesContainer GetTriggerCapabilitiesByIndex(int index)
        {
            // An index at or past the end yields null instead of throwing.
            if (index >= m_TrigCapabilitiesContainers.Count)
            {
                return null;
            }
            return m_TrigCapabilitiesContainers[index];
            
        }
        public TriggerCapabilitiesContainer GetTriggerCapabilitiesByName(string name)
        {
            foreach (TriggerCapabilitiesContainer capabilitiesContainer in m_TrigCapabilitiesContainers)
            {
                // The first container with this exact, case-sensitive name is returned, or null if
                // none matches.
                if (capabilitiesContainer.Name == name)
                {
                     return capabilitiesContainer;
                }
            }
            return null;            
        }
        public Hashtable[] GetAllTriggerCapabilitiesContainerHashtable()
        {
            Hashtable[] hashtable = new Hashtable[m_TrigCapabilitiesContainers.Count];
            for (int i = 0; i < m_TrigCapabilitiesContainers.Count; i++)
            {
                // Unlike the DIF and trigger configuration getters, these are the containers' own
                // tables, not clones.
                hashtable[i] = m_TrigCapabilitiesContainers[i].GetHashTable();
            }
            return hashtable;

        }

        public DifCapabilitiesContainer GetNewDifCapabilityContainer()
        {
            // This always returns null.
            return null;
        }

        public DifCapabilitiesContainer[] GetAllDifsByType(IFTypes ifType)
        {
            List<DifCapabilitiesContainer> difCapabilities = new List<DifCapabilitiesContainer>();
            foreach (DifCapabilitiesContainer dif in m_DIFCapabilities)
            {
                // The IF type is compared against the enum member name as a string, so stored
                // IFType values must be spelled exactly like the IFTypes members.
                if (dif.IFType == ifType.ToString() && dif.ExtendIfFlatness == false)
                {
                    difCapabilities.Add(dif);
                }
            }
            return difCapabilities.ToArray();        
        }
        /// <summary>
        /// Provide access to retrieve Usb devices info
        /// </summary>
        /// <returns>Usb device info</returns>
        public Hashtable[] GetUSBDevicesInfo()
        {
            // The data comes from the shared USB device singleton, not from this instance, so
            // every container returns the same information.
            return HADS.UsbDevicesContainer.Instance.GetUsbDevicesInfo();
        }  

        /// <summary>
        /// To provide access to m_DIFCapabilities count
        /// </summary>
        /// <returns></returns>
        public List<DifCapabilitiesContainer> DifCapabilitiesContainer()
        {
            // This returns the live list, so adding to or removing from it changes the DIF
            // lookups.
            return m_DIFCapabilities;
        }

        object m_USBDevicesLock;
        #endregion
    }
}
