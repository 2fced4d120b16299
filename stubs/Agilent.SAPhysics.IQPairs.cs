// Stand-in for the maker's Agilent.SAPhysics.IQPairs assembly, which can't be had here.
// Written from this project's callers: only the types that they name.
namespace Agilent.SAPhysics.IQPairs
{
    public class IQPairsParameters
    {
    }
}
