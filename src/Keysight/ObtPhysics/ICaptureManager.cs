using System;

namespace Keysight.ObtPhysics
{
    /// <summary>
    /// Registers captures by ID so stored receiver results can be found again later.
    /// </summary>
    public interface ICaptureManager
    {
        /// <summary>
        /// Add a Single Channel Capture to the CaptureManager
        /// </summary>
        /// <param name="actualPoints">the number of points captured</param>
        /// <param name="captureID">The Id of the capture to be added</param>
        /// <param name="captureName">the name of the capture</param>
        /// <param name="resourceHandle">the resource handle to associate the capture with</param>
        bool AddSingleChannelCapture(int actualPoints, Guid captureID, string captureName, Guid resourceHandle);
    }
}
