/*
 * Lists hardware deployment roles; None is zero, the enum's default value.
 */
namespace Keysight.ObtPhysics
{
    public enum HwDeploymentType
    {
        None, RefLo, Source, Receiver
    }
}
