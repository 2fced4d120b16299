using Agilent.SAPhysics.PowerServo;

namespace HADS.SigGen
{
	/// <summary>
	/// Implementation of IPhysicsPeerToPeerArgs for a digitizer
	/// </summary>
    public class PhysicsPeerToPeerDigitizerArgs : IPhysicsPeerToPeerArgs
    {
        /// <summary>
        /// ID of the capture to retrieve
        /// </summary>
        public int CaptureID { get; set; }

        /// <summary>
        /// Start sample of data in bytes
        /// </summary>
        public int StartSample { get; set; }

        /// <summary>
        /// Number of samples to read from startIndex
        /// </summary>
        public int NumSamples { get; set; }

        /// <summary>
        /// Scale factor to convert to floating point values
        /// </summary>
        public double ScaleFactor { get; set; }

        /// <summary>
        /// Indicates that either digitizer is overloaded or not
        /// </summary>
        public bool Overload { get; set; }

        /// <summary>
        /// Format of the data transferred
        /// </summary>
        public PeerToPeerDataFormatEnum DataFormat { get; set; }

        /// <summary>
        /// Number of bytes transferred
        /// </summary>
        public long NumBytes { get; set; }
    }
}
