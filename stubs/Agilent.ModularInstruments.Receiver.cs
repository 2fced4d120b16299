// Stand-in for the maker's Agilent.ModularInstruments.Receiver assembly, which can't be had here.
// Written from this project's callers: only the types that they name.
namespace Agilent.ModularInstruments.Receiver
{
    public enum StartTriggerType
    {
    }
}
