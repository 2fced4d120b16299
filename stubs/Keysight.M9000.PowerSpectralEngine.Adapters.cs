// Stand-in for the maker's Keysight.M9000.PowerSpectralEngine.Adapters assembly, which can't be had here.
// Written from this project's callers: only the types that they name.
namespace Keysight.M9000.PowerSpectralEngine.Adapters
{
    public interface ISteppedSpectrumAdapter
    {
    }
}
