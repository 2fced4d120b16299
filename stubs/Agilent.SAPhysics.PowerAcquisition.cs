// Stand-in for the maker's Agilent.SAPhysics.PowerAcquisition assembly, which can't be had here.
// Written from this project's callers: only the types that they name.
namespace Agilent.SAPhysics.PowerAcquisition
{
    public class PowerAcquisitionParameters
    {
    }
}
