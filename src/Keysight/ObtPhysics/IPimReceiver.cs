using System.Collections.Generic;
using Agilent.SAPhysics.IQPairs;
using Keysight.ObtPhysics.SigAcq;
using Agilent.Physics;

namespace Keysight.ObtPhysics
{
    /// <summary>
    /// Return code for the Signal generation.
    /// </summary>
    public enum SigGenReturnCode
    {
        /// <summary>
        /// Configuration was successful without any issues
        /// </summary>
        Success,
        /// <summary>
        /// The configuration setup had a general failure
        /// </summary>
        Failure,
        /// <summary>
        /// The configuration setup was aborted
        /// </summary>
        Aborted,
        /// <summary>
        /// The configuration setup timed out.
        /// </summary>
        Timeout,
        /// <summary>
        /// The configuration setup could not complete because of missing resources
        /// </summary>
        ResourceMissing,
        /// <summary>
        /// The configuration setup does not support the requested mode.
        /// </summary>
        UnsupportedMode
    }

    /// <summary>
    /// IPimReceiver is an interface implemented by PIM modules that support Signal capture using ADC
    /// </summary>
    public interface IPimReceiver
    {
        /// <summary>
        /// Query/control whether synchronization is required for the receiver
        /// </summary>
        bool SyncRequiredForRx { get; set; }

        /// <summary>
        /// Validate and constrain the parameters for IQPairs
        /// </summary>
        /// <param name="input">IQPairs Parameters</param>
        /// <param name="errorList">Error list</param>
        /// <returns>True when the operation was successful</returns>
        bool ValidateAndConstrainIQPairsParameters(IQPairsParameters input, List<string> errorList);

        /// <summary>
        /// Validate to see if source is licenced or not.
        /// </summary>
        /// <param name="input">>IQPairs Parameters.</param>
        /// <returns>True when successful.</returns>
        bool ValidateLicencedFreq(IQPairsParameters input);

        /// <summary>
        /// Do the preview results of the IQPairs parameters on PIM
        /// </summary>
        /// <param name="previewConfig">Preview IQPairs settings.</param>
        /// <param name="calculateResultSizes">Calculate the output sizes of the arrays.</param>
        /// <param name="resolvedSettings">Resolved settings on the PIM</param>
        void PreviewIQ(IQPairsParameters previewConfig, bool calculateResultSizes, out SacqResolvedSettings resolvedSettings);

        /// <summary>
        /// Configure IQ Pairs on the PIM with the input parameters
        /// </summary>
        /// <param name="input">Input IQPairs parameters.</param>
        /// <param name="resolvedSettings">Resolved Settings</param>
        /// <param name="errorList">Error list when configuration fails</param>
        void SetupIQPairs(IQPairsParameters input, SacqResolvedSettings resolvedSettings, List<string> errorList);

        /// <summary>
        /// Setup of an acquisition. Before an acquisition can be triggered the acquisition must be set up.
        /// </summary>
        /// <param name="acquisitionID">On return the acquisition ID allowed for further usage
        /// with the module is returned.</param>
        SacqReturnCODE SetupIQAcquisition(ref int acquisitionID, IUserAbort abortHandler);

        /// <summary>
        /// Arming of an acquisition. Method is non-blocking (arm meaning, do a preparation step to start the acquisition).
        /// </summary>
        /// <param name="acquisitionID">The acquisition ID returned by module from preceeding setup.</param>
        SacqReturnCODE ArmIQAcquisition(int acquisitionID, IUserAbort abortHandler);

        /// <summary>
        /// Verify whether trigger is valid or not.
        /// </summary>
        /// <param name="acquisitionID">The acquisition ID.</param>
        SacqReturnCODE VerifyTrigger(int acquisitionID, IUserAbort abortHandler);

        /// <summary>
        /// Read I/Q Results and convert to double, read in unscaled form
        /// </summary>
        /// <param name="acquisitionID">The ID of the acquisition.</param>
        /// <param name="result">the result class</param>
        /// <param name="preliminary">if the result of the data is preliminary or final</param>
        /// <param name="abortHandler">the user abort</param>
        /// <param name="insertError">an error handler hook</param>
        /// <returns>the result of the acquisition</returns>
        SacqReturnCODE RetrieveIQResults(int acquisitionID, SacqIQResult result, bool preliminary, IUserAbort abortHandler, 
            InsertErrorDelegate insertError);

        /// <summary>
        /// Stores the unscaled IQ results in CM
        /// </summary>
        /// <param name="cm">the capture manager</param>
        void StoreIQResultsToCaptureManager(ICaptureManager cm);

        /// <summary>
        /// Get the timestamps of the data from ADC
        /// </summary>
        void GetTimeStamps();

        /// <summary>
        /// Acquire the Rx port resource lock. Call before reserving the resource.
        /// </summary>
        /// <returns>returns true if Rx port resoursce was acquired,false otherwise</returns>
        bool AcquireRxPortResourceLock(IQPairsParameters input);

        /// <summary>
        /// Release the Rx port resource lock. Call after discopsing the resource.
        /// </summary>
        void ReleaseRxPortResourceLock();

        /// <summary>
        /// Reads data already captured into the result object, using the channel, offset and length
        /// in the settings.
        /// </summary>
        SacqReturnCODE ReadCaptureData(CapturePlaybackSettings settings, CapturePlaybackResults results);

        /// <summary>
        /// Get the DANL of the PIM for a given frequency and power.
        /// </summary>
        /// <param name="Frequency">Carrier frequency</param>
        /// <param name="PeakPower">Peak power</param>
        double GetDanlValue(double Frequency, double PeakPower, SignalInput signalInput);

        /// <summary>
        /// Both limits depend on the signal input, so call this again whenever the input changes.
        /// </summary>
        void GetPeakPowerLimits(SignalInput sigInput, out double min, out double max);

        /// <summary>
        /// If the PIM is in sim mode or not
        /// </summary>
        bool IsSimulation
        {
            // Read-only, so a caller cannot switch simulation mode through this interface.
            get;
        }

        /// <summary>
        /// Scale factor for the results
        /// </summary>
        double ScaleFactor
        {
            // Factor for scaling the unscaled IQ values that RetrieveIQResults returns.
            get;
        }

        /// <summary>
        /// Holds a reference to the FireWaitForTrigger method delegate.
        /// </summary>
        FireWaitForTriggerDelegate FireWaitForTriggerMethod
        {
            // Set by the caller and invoked by the PIM when it starts waiting for a trigger.
            get; set;
        }

        /// <summary>
        /// Set by the caller and invoked by the PIM when the trigger arrives.
        /// </summary>
        FireTriggerDelegate FireTriggerMethod
        {
            get; set;
        }

        /// <summary>
        /// Set by the caller and invoked by the PIM while it waits to arm the trigger.
        /// </summary>
        FireWaitingToArmTriggerDelegate FireWaitingToArmTriggerMethod
        {
            get; set;
        }
    }
}
