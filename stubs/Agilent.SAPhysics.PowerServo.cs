// Stand-in for the maker's Agilent.SAPhysics.PowerServo assembly, which can't be had here.
// Written from this project's callers: only the types and members that they use.
namespace Agilent.SAPhysics.PowerServo
{
    public enum TriggerTimeoutMode
    {
        AutomaticAperture
    }

    public enum TriggerTermination
    {
        Open_Drain
    }

    public enum TriggerMode
    {
        Edge
    }

    public enum ArbPlayStartEvent
    {
        OnPalRollOver
    }

    public enum TriggerRouteDestination
    {
        TRIG_OFF
    }

    /// <summary>
    /// FFT lengths; each value is its point count.
    /// </summary>
    public enum FFTAcquisitionLength
    {
        Points512 = 512
    }

    public enum VsgModulationType
    {
    }

    public enum PeerToPeerDataFormatEnum
    {
    }

    public enum BasebandPowerMode
    {
    }

    public enum WorkOptimization
    {
    }

    public enum SigGenSyncTriggerOut
    {
    }

    public enum SigGenMarker
    {
    }

    public enum TriggerOutRoute
    {
    }

    public enum FFTWindowShapeEnum
    {
    }

    public enum SpectrumAveragesType
    {
    }

    public enum IFFilterType
    {
    }

    public enum AcquisitionMode
    {
    }

    public enum IQUnitsEnum
    {
    }

    public class PeerToPeerPort
    {
    }
}
