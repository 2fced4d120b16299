using Agilent.SAPhysics.CRFSArbMemoryConfigure;
using Agilent.SAPhysics.CRFSPlay;
using System.Collections.Generic;

namespace Keysight.ObtPhysics
{
   /// <summary>
   /// IPimSource is an interface implemented by PIM modules that support Signal generation using DAC
   /// </summary>
   public interface IPimSource
   {
        /// <summary>
        /// Validate and constrain the parameters for CRFSPlay
        /// </summary>
        /// <param name="input">CRFSPlay Parameters</param>
        /// <param name="errorList">Error list.</param>
        /// <returns>True when successful</returns>
        bool ValidateAndConstrainCRFSPlayParameters(CRFSPlayParameters input, List<string> errorList);

        /// <summary>
        /// Validate to see if source is licenced or not.
        /// </summary>
        /// <param name="input">>CRFSPlay Parameters.</param>
        /// <returns>True when successful.</returns>
        bool ValidateLicencedFreq(CRFSPlayParameters input);
        
        /// <summary>
        /// Does the preview results of the source settle times results on PIM
        /// </summary>
        /// <param name="config">Preview CRFS parameters</param>
        /// <param name="sourceSettleTimes">output setttime times - Reference to array parameters</param>
        void PreviewStepSettleTimes(CRFSPlayParameters config, float[] sourceSettleTimes);

        /// <summary>
        /// Sets up the signal generation.
        /// </summary>
        /// <param name="config">CRFSPlayParameters</param>
        /// <returns>The return code of type enum SigGenReturnCode</returns>
        SigGenReturnCode InitiateSignalGeneration(CRFSPlayParameters config);

        /// <summary>
        /// Sets up signal generation
        /// </summary>
        /// <param name="errorList">Error list when error occures.</param>
        void SetupSignalGeneration(List<string> errorList);

        /// <summary>
        /// Starts the signal generation.
        /// </summary>
        void StartSignalGeneration();

        /// <summary>
        /// trigger a software trigger to start the source.
        /// </summary>
        void SwTrigger();

        /// <summary>
        /// Validate CRFS memconfigure parameters
        /// </summary>
        /// <param name="parameters">The CRFSMemoryConfigureParameters as input.</param>
        string ValidateMemConfigHwSpecifics(CRFSArbMemoryConfigureParameters parameters);

        /// <summary>
        /// Load the arb with given waveform
        /// </summary>
        /// <param name="parameters">The CRFS mem config parameters.</param>
        ulong LoadArb(CRFSArbMemoryConfigureParameters parameters);

        /// <summary>
        /// Use the already loaded ARB to create a waveform
        /// </summary>
        /// <param name="parameters">Configuration for the waveform.</param>
        bool InitiateArbWaveform(CRFSArbMemoryConfigureParameters parameters);

        /// <summary>
        /// Deletes the Arb with the given ID
        /// </summary>
        /// <param name="id">The id of waveform which needs to be deleted.</param>
        bool DeleteArb(string id);

        /// <summary>
        /// Deletes all the Arb of the HW.
        /// </summary>
        string[] DeleteAllArb();

        /// <summary>
        /// Checks if arb is present inside the HW.
        /// </summary>
        /// <param name="id">Id of waveform for which check of its existence needs to be done.</param>
        bool ContainsArb(string id);

        /// <summary>
        /// Queries the free memory inside ARB of the PIM
        /// </summary>
        /// <returns>Free Bytes inside the ARB memory.</returns>
        ulong GetFreeBytesInArbMemory();

        /// <summary>
        /// Queries the content of the memory
        /// -key : id of the waveform in touchstone
        /// -value : actual name on module
        /// </summary>
        Dictionary<string, ulong> ViewCurrentMemoryContent();

        /// <summary>
        /// Stops the Source
        /// </summary>
        void StopSource();

        /// <summary>
        /// Release resources for port Tx, upon other instruments request to use.
        /// </summary>
        void ReleaseTxPortResources();
    }
}
