using Agilent.Physics;

namespace Keysight.ObtPhysics
{
   /// <summary>
   /// IPimReference is an interface implemented by PIM modules that has support for FreqReferenceSettings
   /// </summary>
   public interface IPimReference
    {
        /// <summary>
        /// Option to allow the user to set the explicit FreqReferenceSettings
        /// </summary>
        bool CanControlReference { get; set; }

        /// <summary>
        /// Setup the frequency reference setting for internal/auto/external/ etc modes.
        /// </summary>
        /// <param name="referenceSource">FreqReferenceSettings flag <see cref="FrequencyReferenceType"/></param>
        /// <param name="externalReferenceFrequency">Provide the external frequency in case of External/Auto mode.</param>
        void SetupFrequencyReference(FrequencyReferenceType referenceSource, double externalReferenceFrequency);
    }
}
