// Stand-in for the maker's Agilent.SAPhysics.AssemblyUpdate assembly, which can't be had here.
// Written from this project's callers: only the types that they name.
namespace Agilent.SAPhysics.AssemblyUpdate
{
    public class HardwareAssembly
    {
    }

    public class TargetAssembly
    {
    }
}
