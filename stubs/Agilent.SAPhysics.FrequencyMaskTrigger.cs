// Stand-in for the maker's Agilent.SAPhysics.FrequencyMaskTrigger assembly, which can't be had here.
// Written from this project's callers: only the types that they name.
namespace Agilent.SAPhysics.FrequencyMaskTrigger
{
    public class FrequencyMaskTriggerSetup
    {
    }
}
