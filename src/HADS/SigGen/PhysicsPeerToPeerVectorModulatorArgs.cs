using System;
using Agilent.SAPhysics.PowerServo;

namespace HADS.SigGen
{
	/// <summary>
	/// Implementation of IPhysicsPeerToPeerVectorModulatorArgs
	/// </summary>
    public class PhysicsPeerToPeerVectorModulatorArgs : IPhysicsPeerToPeerVectorModulatorArgs, IPhysicsPeerToPeerArgs
    {
        /// <summary>
        /// ReferenceId of the digitizer that requested vector modulator data
        /// </summary>
        public String ReferenceName { get; set; }

        /// <summary>
        /// Modulation type of the transferred data
        /// </summary>
        public VsgModulationType ModulationType { get; set; }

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
