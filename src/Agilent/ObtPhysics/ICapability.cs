using Agilent.SAPhysics;
using Agilent.SAPhysics.PowerServo;

namespace Agilent.ObtPhysics
{
    /// <summary>
    /// Interface for receiving capability for VSA physics object.
    /// Available to other OBT components, which can put the results into Data Notebook.
    /// </summary>
    public interface ICapability
    {
        /// <summary>
        /// Fills capability data into the supplied event arguments.
        /// </summary>
        void GetCapability(Agilent.SAPhysics.HWCapability.CompleteEventArgs eventArgs);
        /// <summary>
        /// Passed by ref, so the implementation may replace the container object.
        /// </summary>
        void GetCapabilities(ref HWCapabilitiesContainer hwCapabilities, HWConstructInfo hwConstructInfo);
        bool IsMimoSupported { get; set; }
    }//end interface
}//end namespace
