// Stand-in for the maker's Agilent.SAPhysics.ListSequence assembly, which can't be had here.
// Written from this project's callers: only the types that they name.
namespace Agilent.SAPhysics.ListSequence
{
    public class ListSequenceParameters
    {
    }

    public class CompleteEventArgs
    {
    }
}
