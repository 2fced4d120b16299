/*
 * Defines the callback delegates, hardware and filter enums, and resolved-settings structs shared
 * by the acquisition interfaces and their implementations. The delegates type the receiver's
 * settable trigger and error callbacks. The two structs carry what a preview resolves back to the
 * caller before setup.
 */
using System;

namespace HADS.SigAcq
{
    public delegate void AcquisitionCompleteDelegate(int currentAcq);

    /// <summary>
    /// Receives the current and completed acquisition indices with the list-sequence result and
    /// returns an int to the raiser.
    /// </summary>
    public delegate int DataAvailableDelegate(int currentAcq, int completedAcq, SacqListSeqResult result);

    public delegate void FireTriggerDelegate(object sender, EventArgs args);

    public delegate void FireWaitForTriggerDelegate(object sender, object args);

    public delegate void FireWaitingToArmTriggerDelegate(object sender, EventArgs args);

    public delegate void InsertErrorDelegate(Agilent.Physics.ReportEnumType whichReport, string optionalText);

    public enum HardwareType
    {
        Generic,
        Moonstone,
        Bbiq,
        Dif40,
        Wbdif,
        Scb
    }

    public enum ReceiverExternalTrigger
    {
        IntSweep,
        Trig1,
        Trig2,
        Trig3
    }

    public enum AuxiliaryMuxConnections
    {
        None,
        FromFeldA_ToExt0,
        FromFeldB_ToExt1
    }

    public enum DIFHwTypes
    {
        UnknownHW,
        BorisHWConfig,
        FeldsparHWConfig
    }

    public enum FilterShapeSelect
    {
        None,
        RaisedCosine,
        RootCosine,
        Nyquist,
        RootNyquist,
        Gaussian,
        FFTUniform,
        FFTGaussTop,
        FFTFlatTop,
        Custom,
        Shared
    }

    /// <summary>
    /// This enum is internal and its values are not contiguous (0, 1, 4, 5, 8), so code must use
    /// the named members rather than count through them.
    /// </summary>
    internal enum FilterShareModes
    {
        ChannelA = 0,
        Alternating = 1,
        Independent = 4,
        ChannelB = 5,
        None = 8,
    }
    public enum SacqCopyType
    {
        Deep,
        Shallow,
        ShallowNoSignal
    }
    public enum SacqReqTypes
    {
        UnknownAcq,
        ADCAcq,
        IQAcq,
        SAAcq,
        FFTAcq,
        FreqCountAcq,
        BBIQAcq,
        ListSeqAcq,
        HardwareFFTAcq,
        IQStreamAcq,
        RealTimeSAAcq,
        EMCTimeDomainAcq,
        EMCMonitorSpectrumAcq,
        ApdAcq,
        ChirpCalAlignmentAcq,
    };

    /// <summary>
    /// Filled by PreviewPowerAcquisition through its out parameter and then passed into
    /// SetupSignalPathForPowerAcquistion.
    /// </summary>
    public struct PowAcqResolvedSettings
    {
        public double AcquisitionBW;
        public int AcquisitionPoints;
        public double AcquisitionTime;
        public double ChanFilterBW;
        public double ChanFilterAlpha;
        public FilterShapeSelect ChanFilterShape;
        public double SampleRate;
        public int Samples;
        public int Decimation;
    }

    /// <summary>
    /// Written by PreviewIQ through ref and then passed by value to SetupIQPairs.
    /// </summary>
    public struct SacqResolvedSettings
    {
        public int NumberOfPoints;
        public double AcquisitionTime;
        public double SamplePeriod;
        public double IfBandwidth;
        public double PrefilterBandwidth;
        public Agilent.Physics.IFTypes IfType;
    }
}
