/*
 * Declares the receiver contract that the physics layer drives for IQ, ADC, power, list-sequence,
 * spectrum, FFT and swept acquisitions, along with peer-to-peer streaming and string key/value
 * settings. The signatures imply a staged flow. Settings are previewed or adjusted first, then
 * hardware is set up and an acquisition ID is produced or passed in. The acquisition is then
 * armed, and results are retrieved into result objects the caller supplies. Staged calls mostly
 * take an AbortHandler and return a SacqReturnCODE. Trigger progress and errors go back to the
 * owner through delegate properties that the owner assigns.
 */
using System;
using Agilent.Physics;
using HADS;
using HADS.SigAcq;
using HADS.SigGen;
using Agilent.ObtPhysics.Mpa;
using Agilent.SAPhysics.FixedTunedAcquisition;
using Agilent.SAPhysics.PowerAcquisition;
using Agilent.SAPhysics.PowerServo;
using Agilent.SAPhysics.ListSequence;
using Agilent.SAPhysics.SteppedBuckets;
using Keysight.M9000.PowerSpectralEngine.Adapters;

namespace Agilent.ObtPhysics
{
    public interface IPimReceiver
    {
        void AdjustIQInput(FixedTunedAcquisitionParameters input);
        /// <summary>
        /// resolvedSettings is passed by ref so the preview can write the resolved point count,
        /// times and bandwidths into the caller's struct, which SetupIQPairs then receives by
        /// value.
        /// </summary>
        void PreviewIQ(FixedTunedAcquisitionParameters previewConfig, ref SacqResolvedSettings resolvedSettings); 
        SacqReturnCODE SetupIQPairs(FixedTunedAcquisitionParameters input, SacqResolvedSettings resolvedSettings, AbortHandler abortHandler);
        /// <summary>
        /// acquisitionID is passed by ref so setup can hand back the ID that ArmIQAcquisition,
        /// VerifyTrigger and both Retrieve calls take afterwards.
        /// </summary>
        SacqReturnCODE SetupIQAcquisition(ref int acquisitionID, AbortHandler abortHandler);
        SacqReturnCODE ArmIQAcquisition(int acquisitionID, AbortHandler abortHandler);
        SacqReturnCODE VerifyTrigger(int acquisitionID, AbortHandler abortHandler);
        /// <summary>
        /// Only a status code is returned, so captured data reaches the caller through the result
        /// object it passes in.
        /// </summary>
        SacqReturnCODE RetrieveIQResults(int acquisitionID, SacqIQResult result, bool preliminary, AbortHandler abortHandler);
        SacqReturnCODE RetrieveADCResults(int acquisitionID, SacqADCResult result, bool preliminary, AbortHandler abortHandler);
        ulong MaxCaptureSamples();
        bool WaitForCaptureComplete(AbortHandler abortHandler);
        /// <summary>
        /// The resolved settings come back through out and are then passed into
        /// SetupSignalPathForPowerAcquistion before hardware setup and arming.
        /// </summary>
        bool PreviewPowerAcquisition(PowerAcquisitionParameters parameters, bool previewOnly, out PowAcqResolvedSettings resolvedSettings);
        SacqReturnCODE SetupSignalPathForPowerAcquistion(PowerAcquisitionParameters inputs, PowAcqResolvedSettings resolvedSettings, AbortHandler abortHandler);
        SacqReturnCODE SetupAcquisitionHWForPowerAcquisition(int acquisitionID, AbortHandler abortHandler);
        SacqReturnCODE ArmPowerAcquisition(int acquisitionID, AbortHandler abortHandler);
        SacqReturnCODE RetrievePowerAcquisitionResults(int acquisitionID, SacqBucketResult result, AbortHandler abortHandler);
        double MaxIFBw(Agilent.Physics.RBWType type);
        double MaxSampleRate { get; }
        /// <summary>
        /// The generic path starts here, and acqID is returned by ref. SetupSignalAcquisition,
        /// StartSignalAcquisition and RetrieveSignalAcquisitionResults then take that same ID.
        /// </summary>
        SacqReturnCODE InitiateSignalAcquisition(ref int acqID, SacqBaseConfig config, SacqBaseResult result, AbortHandler abortHandler);
        SacqReturnCODE SetupSignalAcquisition(int acqID, AbortHandler abortHandler);
        SacqReturnCODE SetupListSequenceHardware(ListSequenceParameters m_Inputs, object sacqListSeqConfig, SacqListSeqResult sacqListSeqResult, AbortHandler abortHandler);
        SacqReturnCODE RetrieveSignalAcquisitionResults(int acqID, AbortHandler abortHandler);
        void StartSignalAcquisition(int acqID, AbortHandler abortHandler);
        void CheckCaptureMemoryUsage(ListSequenceParameters parameters, object listSeqConfig);
        void FreeCaptureMemorySegment(object segment);
        /// <summary>
        /// Segments are typed object. A segment returned here is what FreeCaptureMemorySegment,
        /// GetTriggerAdjustments and ReadCaptureData take back, so the interface puts no type on
        /// it.
        /// </summary>
        object AllocateCaptureMemorySegment(int numberOfAcqPoints);
        void GetTriggerAdjustments(int channelIndex, object segment, object settings, out double trigOffset0, out double trigOffset1);
        SacqReturnCODE ReadCaptureData(CapturePlaybackSettings settings, CapturePlaybackResults results, object captureSegment);
        double GetDanlValue(double Frequency, double PeakPower, SignalInput signalInput);
        void GetPeakPowerLimits(SignalInput sigInput, bool useMpa, out double min, out double max);

        bool IsSimulation { get; }
        int MaxMeasDataDelay { get; }
        Object CaptureSettings { get; }
        double ScaleFactor { get; }
        int DeepCapCnt { get; }
        bool DeepCapEnable { get; }
        IMpa Mpa { get; set; }

        /// <summary>
        /// These callbacks are settable so the owner can wire in its handlers; their delegate types
        /// are declared in HADS.SigAcq.
        /// </summary>
        FireWaitForTriggerDelegate FireWaitForTriggerMethod { get; set; }
        FireTriggerDelegate FireTriggerMethod { get; set; }
        FireWaitingToArmTriggerDelegate FireWaitingToArmTriggerMethod { get; set; }
        InsertErrorDelegate InsertError { get; set; }
        int GetZeroIndexModuleNumber();
        bool HwOptionIsAvailable(string hwOptionName);
        double SymbolRate { get; set; }
        IFFilterType IFFilterType { get; }
        void SetupVsa(VsaSetup vsaSettings, ReceiverTriggerInSetting trigIn);
        void SetTestFreq(double centerFreq, double offset, bool useOffset);
        double ReadPower(ref bool overload);
        void ReadMagnitudeData(ref bool overload, int fftSize);
        void GetRawFftData(ref double[] FftData);
        void SetupVSATrigger(ReceiverTriggerInSetting trigIn);
        double CalcPowerFromFftData(double offset, double span, RxChannleFilterSetting filterSetup, int fftSize, bool detectPeakValue);
        void ConfigureChanFilter(AcquisitionMode AcqMode, RxChannleFilterSetting filtSettings);
        void ConfigurePowerDuration(double PwrDuration);
        /// <summary>
        /// specBins and numSamples are ref so the configured count can be written back to the
        /// caller.
        /// </summary>
        void ConfigSpectrumAcquisition(SpecAcqSettings specAcqSettings, ref int specBins);
        void ConfigIqAcquisition(IQAcqSetting setting, ref int numSamples);

        /// <summary>
        /// All outputs are ref, so the receiver can supply the spectrum array together with its
        /// start frequency and bin spacing.
        /// </summary>
        void ReadPowerSpectrum(ref double[] spectrumData, ref bool overload, ref double fStart, ref double fDelta);
        void GetIqData(int numSamples, IQUnitsEnum m_IqUnits, ref double[] iqDataOut, ref bool overload);
        void SaveAcquisitionStates();
        void RecallAcquisitionStates();

        void ConfigureFFTAcquisition(FFTAcqSetting fftsetting);
        void ConfigurePowerAcquisition(PwrAcqSetting pwrSettings);

        /// <summary>
        /// The three waits share the arm-state flag, timeout mode and timeout; WaitArm alone takes
        /// no AbortHandler.
        /// </summary>
        SacqReturnCODE WaitArm(bool signalWaitingArmState, TriggerTimeoutMode timeOutmMde, double timeOut);
        SacqReturnCODE WaitTrigger(bool signalWaitingArmState, TriggerTimeoutMode timeOutmMde, double timeOut, AbortHandler abortHandler);
        SacqReturnCODE WaitDone(bool signalWaitingArmState, TriggerTimeoutMode timeOutmMde, double timeOut, AbortHandler abortHandler);

        bool IsInTriggerMode(int chanIndex);
        bool IsExtRefMissing { get; }
        /// <summary>
        /// These members follow IPhysicsPeerToPeerPort but add a PortIndex to pick a port, and
        /// StartAsync returns an int where the port version uses an out JobId.
        /// </summary>
        PeerToPeerPort[] getVsaAvailablePeerToPeerPorts();
        void PrepareMaster(PhysicsPeerToPeerDigitizerArgs args, int PortIndex);
        void Prepareslave();
        int StartAsync(int PeerVisaSessionId, short PeerSpace, ulong PeerOffset, long Length, int PortIndex);
        bool Wait(int timeoutMs, int PortIndex);
        void Stop(int PortIndex);
        ISteppedSpectrumAdapter DataAdapter { get; }
        SacqReturnCODE SetupSweep(SteppedBucketsParameters inputs, AbortHandler abortHandler);
        bool NoiseFigure { get; set; }
        void ResetTranceiver();
        void ClearFeldsparMark1();
        void SetupReceiverTrigOutput(SacqTriggerConfig TrigConfig);
        void SetValue(string key, string value);
        string GetValue(string key);
        void AbortIQPairRequest();

    }
}
