/*
 * Declares a shared status board for alignment, LO lock, frequency reference, overload,
 * trigger-wait, source and temperature conditions. Most conditions have a Set/Clear/Get triple
 * backed by a boolean flag. Trigger-wait and control-stream states instead take a bool in one
 * setter, while lock and reference states carry enum values. SetFrequencyReferenceStatus records
 * the selected reference, its validity, detection and unlock in one call.
 */
using Agilent.Physics;

namespace Agilent.ObtPhysics
{
    public interface IStatusReporter
    {
        void SetAligning();
        void ClearAligning();
        bool GetAligning();
        void SetCurrentAlignment(string whichAlignment);
        string GetCurrentAlignment();
        void SetLOUnlock();
        void ClearLOUnlock();
        bool GetLOUnlock();
        void Set4800MHzSecondLOLockStatus(FrequencyReferenceLockStatus status);
        FrequencyReferenceLockStatus Get4800MHzSecondLOLockStatus();
        void SetExternalFrequencyRefereceSourceDetection(FrequencyReferenceType source);
        FrequencyReferenceType GetExternalFrequencyRefereceSourceDetection();
        FrequencyReferenceType GetSelectedTimebaseState();
        bool GetExtFreqRefValid();
        void SetFrequencyReferenceStatus(FrequencyReferenceType selectedFrequencyReferenceType, bool validExternalReference, bool extRefDetected, bool unlocked);
        void SetFreqRefLockStatus(FrequencyReferenceLockStatus status);
        FrequencyReferenceLockStatus GetFreqRefLockStatus();
        void SetAdcOverload();
        void ClearAdcOverload();
        bool GetAdcOverload();
        void SetWaitingForTrigger(bool arg);
        bool GetWaitingForTrigger();
        void SetRFPreselOverload();
        void ClearRFPreselOverload();
        bool GetRFPreselOverload();
        void SetSourceWaitingForTrigger(bool arg);
        bool GetSourceWaitingForTrigger();
        void SetSourceInControlStream(bool arg);
        bool GetSourceInControlStream();
        void SetCRFSourceFreqUnlock();
        void ClearCRFSourceFreqUnlock();
        bool GetCRFSourceFreqUnlock();
        void SetCRFSourceALCUnlevelled();
        void ClearCRFSourceALCUnlevelled();
        bool GetCRFSourceALCUnlevelled();
        void SetCRFSourceDACOverload();
        void ClearCRFSourceDACOverload();
        bool GetCRFSourceDACOverload();

        void SetTemperatureAlarm();
        void ClearTemperatureAlarm();
        bool GetTemperatureAlarm();

        /// <summary>
        /// Unlike the temperature alarm, the over-temperature condition has no Clear member here.
        /// </summary>
        void SetTemperatureOverDetected();          // Detected too hot
        bool GetTemperatureOverDetected();          // Returns true when too hot       
        
    }
}
