// Stand-in for the maker's Agilent.SAPhysics.PowerRanging assembly, which can't be had here.
// Written from this project's callers: only the types that they use.
namespace Agilent.SAPhysics.PowerRanging
{
    /// <summary>
    /// Power ranging modes; the names are parsed from HWCapabilities.xml.
    /// </summary>
    public enum PowerRangingMode
    {
        Off,
        Auto,
        Manual
    }

    public interface IFrontEndSetup
    {
    }
}
