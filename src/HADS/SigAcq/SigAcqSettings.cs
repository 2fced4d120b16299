/*
 * Holds the setting objects used to configure receiver acquisitions: ACPR measurement inputs,
 * trigger input, channel filter, VSA front-end setup, spectrum averaging and per-acquisition IF
 * bandwidth and time. The trigger and VSA setups offer Clone and a typed Equals, so a
 * configuration can be copied and later compared field by field with a new one. GeneralAcqSetting
 * holds a filter, IF bandwidth and acquisition time; its IQ, power and FFT subclasses add a
 * derived sample count or FFT size and window. Its three-argument constructor copies the filter,
 * while every FilterSetting setter stores the reference it is given.
 */
using System;
using Agilent.Physics;
using Agilent.SAPhysics.PowerServo;

namespace HADS.SigAcq
{
    /// <summary>
    /// Only the span and the filter get non-zero defaults; offset frequency, FFT size, duration and
    /// the VSA-offset flag start at zero or false.
    /// </summary>
    public class AcprMeasSettings
    {
        private double m_AcprOffsetFreq;
        /// <summary>
        /// Default span of 2.5e+07, kept until AcprSpan is set.
        /// </summary>
        private double m_AcprSpan = 2.5e+07;
        private int m_FftSize;
        private bool m_UseVsaOffsetFreq;
        private double m_AcprDuration;
        /// <summary>
        /// Built with the two-argument constructor, so bandwidth is 3.84e+06 and alpha 0.22 while
        /// the filter shape stays at its type's default; each instance gets its own filter object.
        /// </summary>
        private RxChannleFilterSetting m_FilterSetting = new RxChannleFilterSetting(3.84e+06, 0.22);

        public double AcprOffsetFreq
        {
            get { return m_AcprOffsetFreq; }
            set { m_AcprOffsetFreq = value; }
        }

        public double AcprSpan
        {
            get { return m_AcprSpan; }
            set { m_AcprSpan = value; }
        }

        public int FftSize
        {
            get { return m_FftSize; }
            set { m_FftSize = value; }
        }

        public bool UseVsaOffsetFreq
        {
            get { return m_UseVsaOffsetFreq; }
            set { m_UseVsaOffsetFreq = value; }
        }

        public double AcprDuration
        {
            get { return m_AcprDuration; }
            set { m_AcprDuration = value; }
        }

        /// <summary>
        /// Stores the given reference as is, so later changes to that object show here, and null is
        /// accepted.
        /// </summary>
        public RxChannleFilterSetting FilterSetting
        {
            get { return m_FilterSetting; }
            set { m_FilterSetting = value; }
        }
    }

    /// <summary>
    /// Trigger input configuration for the receiver, with Clone and a typed Equals over all fifteen
    /// fields.
    /// </summary>
    public class ReceiverTriggerInSetting
    {
        private TriggerSource m_TriggerSelection;
        private double m_TriggerDelay;
        private double m_TrigHoldoff;
        private int m_TrigTimeout;
        private TriggerTimeoutMode m_TrigTimeoutMode;
        private double m_TrigLevel;
        private TriggerSlope m_TrigSlope;
        private bool m_TrigEnable;
        private TriggerTermination m_TrigTermination;
        private TriggerMode m_TrigType;
        private double m_TriggerDuration;
        private double m_TriggerGlitchMaskHigh;
        private double m_TriggerGlitchMaskLow;
        private TriggerRouteDestination m_VsaTrigRouteOutDestination;
        private TriggerSource m_VsaTrigRouteInSource;

        public TriggerSource VsaTriggerSelection
        {
            get { return m_TriggerSelection; }
            set { m_TriggerSelection = value; }
        }

        public double VsaTriggerDelay
        {
            get { return m_TriggerDelay; }
            set { m_TriggerDelay = value; }
        }

        public double VsaTrigHoldOff
        {
            get { return m_TrigHoldoff; }
            set { m_TrigHoldoff = value; }
        }

        public int VsaTrigTimeout
        {
            get { return m_TrigTimeout; }
            set { m_TrigTimeout = value; }
        }

        public TriggerTimeoutMode VsaTrigTimeoutMode
        {
            get { return m_TrigTimeoutMode; }
            set { m_TrigTimeoutMode = value; }
        }

        public double VsaTrigLevel
        {
            get { return m_TrigLevel; }
            set { m_TrigLevel = value; }
        }

        public double VsaTrigDuration
        {
            get { return m_TriggerDuration; }
            set { m_TriggerDuration = value; }
        }

        public TriggerSlope VsaTrigSlope
        {
            get { return m_TrigSlope; }
            set { m_TrigSlope = value; }
        }

        public bool VsaTrigEnable
        {
            get { return m_TrigEnable; }
            set { m_TrigEnable = value; }
        }

        public TriggerTermination VsaTrigTermination
        {
            get { return m_TrigTermination; }
            set { m_TrigTermination = value; }
        }

        public TriggerMode VsaTrigType
        {
            get { return m_TrigType; }
            set { m_TrigType = value; }
        }

        public double TriggerGlitchMaskHigh
        {
            get { return m_TriggerGlitchMaskHigh; }
            set { m_TriggerGlitchMaskHigh = value; }
        }

        public double TriggerGlitchMaskLow
        {
            get { return m_TriggerGlitchMaskLow; }
            set { m_TriggerGlitchMaskLow = value; }
        }

        public TriggerRouteDestination VsaTrigRouteOutDestination
        {
            get { return m_VsaTrigRouteOutDestination; }
            set { m_VsaTrigRouteOutDestination = value; }
        }

        public TriggerSource VsaTrigRouteInSource
        {
            get { return m_VsaTrigRouteInSource; }
            set { m_VsaTrigRouteInSource = value; }
        }

        /// <summary>
        /// Most fields start at zero, false or their type's default; only the level, the trigger
        /// type and the duration get explicit non-zero values.
        /// </summary>
        public ReceiverTriggerInSetting()
        {
            m_TriggerSelection = default(TriggerSource);
            m_TriggerDelay = 0.0;
            m_TrigHoldoff = 0.0;
            m_TrigTimeout = 0;
            m_TrigTimeoutMode = default(TriggerTimeoutMode);
            // Default trigger level of 1.2.
            m_TrigLevel = 1.2;
            m_TrigSlope = default(TriggerSlope);
            m_TrigEnable = false;
            m_TrigTermination = default(TriggerTermination);
            // Edge is the one enum field set to a named member rather than to its default.
            m_TrigType = TriggerMode.Edge;
            // Default trigger duration of 1e-06.
            m_TriggerDuration = 1e-06;
            m_TriggerGlitchMaskHigh = 0.0;
            m_TriggerGlitchMaskLow = 0.0;
            m_VsaTrigRouteOutDestination = default(TriggerRouteDestination);
            m_VsaTrigRouteInSource = default(TriggerSource);
        }

        /// <summary>
        /// MemberwiseClone builds an object of the runtime type and copies every field, so the cast
        /// always succeeds and subclass fields are copied as well.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone() as ReceiverTriggerInSetting;
        }

        /// <summary>
        /// This overloads Equals for this type and does not override object.Equals, so a caller
        /// holding the values as object gets the reference comparison of object.Equals.
        /// </summary>
        public virtual bool Equals(ReceiverTriggerInSetting prevTrigSettings)
        {
            // In a normal instance call this is never null, so a null argument yields false.
            if (prevTrigSettings == null)
                return this == null;

            bool sameSelection = m_TriggerSelection == prevTrigSettings.m_TriggerSelection;
            bool sameDelay = m_TriggerDelay == prevTrigSettings.m_TriggerDelay;
            bool sameHoldoff = m_TrigHoldoff == prevTrigSettings.m_TrigHoldoff;
            bool sameTimeout = m_TrigTimeout == prevTrigSettings.m_TrigTimeout;
            bool sameTimeoutMode = m_TrigTimeoutMode == prevTrigSettings.m_TrigTimeoutMode;
            bool sameSlope = m_TrigSlope == prevTrigSettings.m_TrigSlope;
            bool sameLevel = m_TrigLevel == prevTrigSettings.m_TrigLevel;
            bool sameEnable = m_TrigEnable == prevTrigSettings.m_TrigEnable;
            bool sameTermination = m_TrigTermination == prevTrigSettings.m_TrigTermination;
            bool sameType = m_TrigType == prevTrigSettings.m_TrigType;
            bool sameDuration = m_TriggerDuration == prevTrigSettings.m_TriggerDuration;
            bool sameGlitchHigh = m_TriggerGlitchMaskHigh == prevTrigSettings.m_TriggerGlitchMaskHigh;
            // Unlike the == tests above, double.Equals treats two NaN values as equal, so a NaN
            // glitch-mask low matches NaN, while a NaN in any field compared with == never
            // matches.
            bool sameGlitchLow = m_TriggerGlitchMaskLow.Equals(prevTrigSettings.m_TriggerGlitchMaskLow);
            bool sameRouteOut = m_VsaTrigRouteOutDestination.Equals(prevTrigSettings.m_VsaTrigRouteOutDestination);
            bool sameRouteIn = m_VsaTrigRouteInSource.Equals(prevTrigSettings.m_VsaTrigRouteInSource);

            // All fifteen comparisons must hold; one differing field, such as a delay of 0.0
            // against 1e-06, makes the result false.
            return sameSelection && sameDelay && sameHoldoff && sameTimeout && sameTimeoutMode && sameSlope
                && sameLevel && sameEnable && sameTermination && sameType && sameDuration
                && sameGlitchHigh && sameGlitchLow && sameRouteOut && sameRouteIn;
        }
    }

    /// <summary>
    /// Channel filter shape, bandwidth and alpha; the parameterless constructor leaves all three at
    /// zero or their default.
    /// </summary>
    public class RxChannleFilterSetting
    {
        private double m_FilterAlpha;
        private double m_FilterBW;
        private ChannelFilterShapeEnum m_FilteType;

        public double FilterAlpha
        {
            get { return m_FilterAlpha; }
            set { m_FilterAlpha = value; }
        }

        public double FilterBW
        {
            get { return m_FilterBW; }
            set { m_FilterBW = value; }
        }

        public ChannelFilterShapeEnum FilteType
        {
            get { return m_FilteType; }
            set { m_FilteType = value; }
        }

        public RxChannleFilterSetting()
        {
        }

        public RxChannleFilterSetting(ChannelFilterShapeEnum shape, double bw, double alpha)
        {
            FilterBW = bw;
            FilteType = shape;
            FilterAlpha = alpha;
        }

        /// <summary>
        /// The shape is not given here, so FilteType keeps its default value.
        /// </summary>
        public RxChannleFilterSetting(double bw, double alpha)
        {
            FilterBW = bw;
            FilterAlpha = alpha;
        }

        /// <summary>
        /// Copy constructor: the argument must be non-null, since its properties are read directly,
        /// and the result is a separate object, so later changes to either side don't affect the
        /// other.
        /// </summary>
        public RxChannleFilterSetting(RxChannleFilterSetting setting)
        {
            FilterBW = setting.FilterBW;
            FilteType = setting.FilteType;
            FilterAlpha = setting.FilterAlpha;
        }
    }

    /// <summary>
    /// VSA front-end setup, with a Clone and two comparisons of different scope.
    /// </summary>
    public class VsaSetup
    {
        private double m_CenterFreq;
        private double m_OffsetFreq;
        private double m_InputPower;
        private SignalInput m_SignalInput;
        private double m_PeakToAverage;
        private double m_MixerLevelOffset;
        private WorkOptimization m_OptimizationMode;
        private bool m_IFBandWidthAutoMdoe;
        private IFFilterType m_IfFilter;
        private bool m_NoiseFigurePath;
        private bool m_ApplyOptimize;

        public bool ApplyOptimize
        {
            get { return m_ApplyOptimize; }
            set { m_ApplyOptimize = value; }
        }

        public bool NoiseFigurePath
        {
            get { return m_NoiseFigurePath; }
            set { m_NoiseFigurePath = value; }
        }

        public double CenterFreq
        {
            get { return m_CenterFreq; }
            set { m_CenterFreq = value; }
        }

        public double InputPower
        {
            get { return m_InputPower; }
            set { m_InputPower = value; }
        }

        public double OffsetFreq
        {
            get { return m_OffsetFreq; }
            set { m_OffsetFreq = value; }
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

        public double MixerLevelOffset
        {
            get { return m_MixerLevelOffset; }
            set { m_MixerLevelOffset = value; }
        }

        public WorkOptimization OptimizationMode
        {
            get { return m_OptimizationMode; }
            set { m_OptimizationMode = value; }
        }

        public bool IFBandWidthAutoMdoe
        {
            get { return m_IFBandWidthAutoMdoe; }
            set { m_IFBandWidthAutoMdoe = value; }
        }

        public IFFilterType IfFilter
        {
            get { return m_IfFilter; }
            set { m_IfFilter = value; }
        }

        /// <summary>
        /// Shallow copy of every field into a new object of the runtime type.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone() as VsaSetup;
        }

        /// <summary>
        /// Compares only input power, peak-to-average, mixer level offset, signal input,
        /// optimization mode, IF bandwidth auto flag and IF filter; center and offset frequency,
        /// noise-figure path and ApplyOptimize are ignored. A null argument yields false.
        /// </summary>
        public virtual bool Equals(VsaSetup preSettings)
        {
            if (preSettings == null)
                return this == null;

            return preSettings.m_InputPower == m_InputPower
                && preSettings.m_PeakToAverage == m_PeakToAverage
                && preSettings.m_MixerLevelOffset == m_MixerLevelOffset
                && preSettings.SignalInput == SignalInput
                && preSettings.OptimizationMode == OptimizationMode
                && preSettings.IFBandWidthAutoMdoe == IFBandWidthAutoMdoe
                && preSettings.IfFilter == IfFilter;
        }

        /// <summary>
        /// Adds center frequency, offset frequency and the noise-figure path to the Equals checks;
        /// ApplyOptimize is still not compared.
        /// </summary>
        public virtual bool EqualsAll(VsaSetup preSettings)
        {
            if (preSettings == null)
                return this == null;

            // Two setups that differ only in CenterFreq are equal under Equals but not under
            // EqualsAll.
            return preSettings.m_CenterFreq == m_CenterFreq
                && preSettings.m_OffsetFreq == m_OffsetFreq
                && preSettings.m_InputPower == m_InputPower
                && preSettings.m_PeakToAverage == m_PeakToAverage
                && preSettings.m_MixerLevelOffset == m_MixerLevelOffset
                && preSettings.SignalInput == SignalInput
                && preSettings.OptimizationMode == OptimizationMode
                && preSettings.IFBandWidthAutoMdoe == IFBandWidthAutoMdoe
                && preSettings.IfFilter == IfFilter
                && preSettings.NoiseFigurePath == NoiseFigurePath;
        }
    }

    /// <summary>
    /// Averaging type, time, count and overlap for spectrum acquisition; the parameterless
    /// constructor leaves all four at zero or their default.
    /// </summary>
    public class SpecAcqAverageSettings
    {
        private SpectrumAveragesType m_AvgType;
        private double m_AvgTime;
        private int m_AvgNum;
        private double m_Overlap;

        public int AvgNum
        {
            get { return m_AvgNum; }
            set { m_AvgNum = value; }
        }

        public double Overlap
        {
            get { return m_Overlap; }
            set { m_Overlap = value; }
        }

        public double AvgTime
        {
            get { return m_AvgTime; }
            set { m_AvgTime = value; }
        }

        public SpectrumAveragesType AvgType
        {
            get { return m_AvgType; }
            set { m_AvgType = value; }
        }

        public SpecAcqAverageSettings()
        {
        }

        /// <summary>
        /// The type goes through its property and the rest straight to the fields; both routes just
        /// store the value, so the result is the same.
        /// </summary>
        public SpecAcqAverageSettings(SpectrumAveragesType type, double time, int num, double overlap)
        {
            AvgType = type;
            m_AvgTime = time;
            m_AvgNum = num;
            m_Overlap = overlap;
        }
    }

    /// <summary>
    /// Shared base of the IQ, power and FFT acquisition settings; fields are protected so
    /// subclasses can read them directly.
    /// </summary>
    public class GeneralAcqSetting
    {
        protected double m_IFBW;
        protected double m_AcqTime;
        protected RxChannleFilterSetting m_FilterSetting;

        public RxChannleFilterSetting FilterSetting
        {
            get { return m_FilterSetting; }
            set { m_FilterSetting = value; }
        }

        public double IFBW
        {
            get { return m_IFBW; }
            set { m_IFBW = value; }
        }

        public double AcqTime
        {
            get { return m_AcqTime; }
            set { m_AcqTime = value; }
        }

        /// <summary>
        /// Gives an empty filter rather than null, so FilterSetting can be read at once; its
        /// bandwidth and alpha are zero until set.
        /// </summary>
        public GeneralAcqSetting()
        {
            FilterSetting = new RxChannleFilterSetting();
        }

        /// <summary>
        /// Copies the filter through the copy constructor, so a null filter fails here, and later
        /// changes to the caller's filter don't reach this setting.
        /// </summary>
        public GeneralAcqSetting(RxChannleFilterSetting filter, double ifBw, double acqTime)
        {
            FilterSetting = new RxChannleFilterSetting(filter);
            AcqTime = acqTime;
            IFBW = ifBw;
        }
    }

    /// <summary>
    /// Has no constructors of its own, so it always starts from the parameterless base, and IFBW
    /// and AcqTime must be set before Samples means anything.
    /// </summary>
    public class IQAcqSetting : GeneralAcqSetting
    {
        public int Samples
        {
            // Sample count is IF bandwidth times acquisition time times 1.25, rounded up: IFBW
            // 1000 and AcqTime 0.5 give ceil(625.0) = 625. A zero bandwidth or time gives 0, and
            // the product must stay within int range for the cast to give a usable count.
            get { return (int)Math.Ceiling(IFBW * AcqTime * 1.25); }
        }
    }

    /// <summary>
    /// Adds nothing to the base; both constructors pass through to it.
    /// </summary>
    public class PwrAcqSetting : GeneralAcqSetting
    {
        /// <summary>
        /// Implicitly runs the parameterless base constructor, so it starts with an empty filter.
        /// </summary>
        public PwrAcqSetting()
        {
        }

        public PwrAcqSetting(RxChannleFilterSetting filter, double ifBw, double acqTime)
            : base(filter, ifBw, acqTime)
        {
        }
    }

    /// <summary>
    /// Adds FFT size and window shape to the base settings.
    /// </summary>
    public class FFTAcqSetting : GeneralAcqSetting
    {
        private FFTAcquisitionLength m_FFTSize;
        private FFTWindowShapeEnum m_FFTWindowShape;

        public FFTWindowShapeEnum FFTWindowShape
        {
            get { return m_FFTWindowShape; }
            set { m_FFTWindowShape = value; }
        }

        public int Samples
        {
            // Number of FFT records: the IQ-style count AcqTime times IFBW times 1.25, divided by
            // FFTSize's integer value, then rounded up. With 625 samples and a divisor of 100 this
            // is ceil(6.25) = 7. A zero divisor gives infinity or NaN before the int cast.
            get { return (int)Math.Ceiling(AcqTime * IFBW * 1.25 / (int)FFTSize); }
        }

        public FFTAcquisitionLength FFTSize
        {
            get { return m_FFTSize; }
            set { m_FFTSize = value; }
        }

        public FFTAcqSetting()
        {
            // Default FFT size is Points512 when the parameterless constructor is used.
            m_FFTSize = FFTAcquisitionLength.Points512;
        }

        public FFTAcqSetting(RxChannleFilterSetting filter, double ifBw, double acqTime, FFTAcquisitionLength size)
            : base(filter, ifBw, acqTime)
        {
            m_FFTSize = size;
        }
    }

    /// <summary>
    /// Spectrum acquisition settings: span, resolution bandwidth, FFT window and averaging.
    /// </summary>
    public class SpecAcqSettings
    {
        private double m_Span;
        private double m_Rbw;
        private FFTWindowShapeEnum m_FFTWindowShape;
        private SpecAcqAverageSettings m_Average;

        public double Span
        {
            get { return m_Span; }
            set { m_Span = value; }
        }

        public double RBW
        {
            get { return m_Rbw; }
            set { m_Rbw = value; }
        }

        public FFTWindowShapeEnum FFTWindowShape
        {
            get { return m_FFTWindowShape; }
            set { m_FFTWindowShape = value; }
        }

        public SpecAcqAverageSettings Average
        {
            get { return m_Average; }
            set { m_Average = value; }
        }

        public SpecAcqSettings()
        {
            // Creates a default averaging object, so Average isn't null unless a caller sets it to
            // null.
            m_Average = new SpecAcqAverageSettings();
        }
    }
}
