/*
 * Declares how the frequency reference source is selected and whether it can be controlled.
 */
using Agilent.Physics;

namespace Agilent.ObtPhysics
{
    public interface IPimReference
    {
        void Setup(FrequencyReferenceType referenceSource, double externalReferenceFrequency);
        bool CanControlReference { get; set; }
    }
}
