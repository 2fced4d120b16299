using Agilent.Physics;
using System;
using System.Collections.Generic;

namespace Keysight.ObtPhysics
{
   /// <summary>
   /// Interface to be implemented by all PIMs that support alignments in an engineered "Spectrum Tune" type of measurement model. Not expected on all PIMs
   /// </summary>
   public interface IPimAlignment
   {
      /// <summary>
      /// Query whether the alignment process has been initiated and requires call to WrapUp when done
      /// </summary>
      bool IsOpen { get; }

      /// <summary>
      /// Return dictionary of AlignmentInstanceInformation for all alignments to be presented to user
      /// </summary>
      /// <param name="userOnly">true to return only user alignments, false to return all alignments</param>
      /// <remarks>On PIMs that only have engineering alignments return empty dictionary. A user alignment is one 
      /// that can be run on the user's request.  A non-user alignment will run only as necessary.</remarks>
      IDictionary<int, AlignmentInstanceInformation> GetAlignmentInfos(bool userOnly);

      /// <summary>
      /// Run the requested alignment either calibrate or plan.  Sequence must be opened with a call to Open first.
      /// </summary>
      /// <param name="calId">calibrarion Id from dictionary populated by call to GetAlignmentInfos</param>
      /// <param name="setup">Alignment setup identifier depending on the alignment type. Typically 0 or 1.</param>
      /// <param name="messages">list of output messages from the process or null</param>
      /// <returns>true if align was required and started to run, otherwise false</returns>
      bool RunSingleAlignment(int calId, int setup, out List<String> messages);

      /// <summary>
      /// Perform any wrapup required after a Calibrate or Plan sequence
      /// </summary>
      /// <param name="calId">calibrarion Id for the current alignment</param>
      /// <param name="alignmentPassed">indicate whether the calibrate was successful</param>
      void WrapupSingleAlignment(int calId, bool alignmentPassed);
      
      /// <summary>
      /// Pass current alignment to PIM so it can be aborted
      /// </summary>
      /// <param name="calId">calibrarion Id for the current alignment to be aborted</param>
      void AbortAlignment(int calId);

      /// <summary>
      /// Return true if alignment is required
      /// </summary>
      /// <returns>true if align was required and started to run, otherwise false</returns>
      bool AlignmentRequired(int calId);

      /// <summary>
      /// Get the name to use in the alignment history
      /// </summary>
      /// <returns>The name to use in the alignment history</returns>
      string GetAlignmentFileHistoryName();
   }
}
