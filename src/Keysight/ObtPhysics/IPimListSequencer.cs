using Agilent.SAPhysics.ListSequence;
using System.Collections.Generic;

namespace Keysight.ObtPhysics
{
   /// <summary>
   /// IPimListSequencer is an interface implemented by PIM modules that support List Sequencing
   /// </summary>
   public interface IPimListSequencer
    {
        /// <summary>
        /// Check the preview results for LS on PIM
        /// </summary>
        /// <param name="parameters">parameters used to control the configuration</param>
        /// <param name="output">output</param>
        void PreviewLs( ListSequenceParameters parameters, CompleteEventArgs output );

        /// <summary>
        /// Check the validation for LS parameters on PIM
        /// </summary>
        /// <param name="parameters">LS parameters</param>
        /// <param name="errorList">log file</param>
        bool ValidateAndConstrainLsParameters(ListSequenceParameters parameters, List<string> errorList);
    }
}
