/*
 * Declares releasing shared resources and querying the current trigger user.
 */
namespace Agilent.ObtPhysics
{
    public interface IPimSharingResources
    {
        void ReleaseResources();
        string GetWdifTrigger1User();
    }
}
