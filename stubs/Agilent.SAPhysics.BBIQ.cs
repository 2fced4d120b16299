// Stand-in for the maker's Agilent.SAPhysics.BBIQ assembly, which can't be had here.
// Written from this project's callers: only the types and members that they use.
namespace Agilent.SAPhysics.BBIQ
{
    public enum InputModeEnum
    {
        Normal
    }

    public enum OutputDataTypeEnum
    {
        Float
    }

    public enum CaptureBitPackingEnum
    {
        ADCPacking
    }

    public enum AccumulationModeEnum
    {
    }
}
