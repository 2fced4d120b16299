// Stand-in for the maker's Agilent.SAPhysics.CapturePlayback assembly, which can't be had here.
// Written from this project's callers: only the types that they name.
namespace Agilent.SAPhysics.CapturePlayback
{
    public enum CapturePlaybackDataSourceEnum
    {
    }

    public enum CaptureType
    {
    }
}
