using Agilent.Physics;

namespace Keysight.ObtPhysics
{
   /// <summary>
   /// IStatusReporter is an interface implemented by PIM modules to report status events and warnings
   /// </summary>
   public interface IStatusReporter
   {
      /// <summary>
      /// Indicate through BIT that PIM is aligning (by request)
      /// </summary>
      void SetAligning();

      /// <summary>
      /// Indicate through BIT th at PIM is no aligning
      /// </summary>
      void ClearAligning();

      /// <summary>
      /// get the aligning status
      /// </summary>
      /// <returns>ture of the aligning status</returns>
      bool GetAligning();

      /// <summary>
      /// Set the current alignment number
      /// </summary>
      void SetCurrentAlignment(string whichAlignment);

      /// <summary>
      /// get the current alignment number
      /// </summary>
      /// <returns>The current active alignment</returns>
      string GetCurrentAlignment();
      
      /// <summary>
      /// Indicate that the PIM lost a local oscillator lock.
      /// </summary>
      void SetLOUnlock();

      /// <summary>
      /// reset the LO unlock state
      /// </summary>
      void ClearLOUnlock();

      /// <summary>
      /// Gte the LO lock status
      /// </summary>
      /// <returns>the LO unlock status</returns>
      bool GetLOUnlock();
     
      /// <summary>
      /// Indicate the presence of an external frequency reference or not on a particual Freqrence supply port.
      /// </summary>
      void SetExtFreqRefSourceDetection(FrequencyReferenceType source);

      /// <summary>
      /// Returns the reference source last recorded by SetExtFreqRefSourceDetection.
      /// </summary>
      FrequencyReferenceType GetExtFreqRefSourceDetection();

      /// <summary>
      /// Returns the source selected in BIOS timebase status register.
      /// </summary>
      FrequencyReferenceType GetSelectedTimebaseState();

      /// <summary>
      /// Indicate the presence of a valid external freqency reference or not.
      /// </summary>
      void SetExtFreqRefValid(bool arg);

      /// <summary>
      /// Returns the flag last recorded by SetExtFreqRefValid.
      /// </summary>
      bool GetExtFreqRefValid();


      /// <summary>
      /// Frequency reference status setter
      /// </summary>
      /// <param name="selectedFrequencyReferenceType">The Frequency reference type selected</param>
      /// <param name="validExternalReference">If there is a valid external reference</param>
      /// <param name="extRefDetected">If external frequency reference source detected</param>
      /// <param name="unlocked">Indicate the unlocked state</param>
      void SetFrequencyReferenceStatus(FrequencyReferenceType selectedFrequencyReferenceType, 
          bool validExternalReference, bool extRefDetected, bool unlocked);

      /// <summary>
      /// This method is used once during pim's initialization to set the initial values of extrefdetected and the reflock in the frequencyReferenceStatus object.
      /// </summary>
      /// <param name="selectedFrequencyReferenceType">The Frequency reference type selected</param>
      void InitFrequencyReferenceStatus(FrequencyReferenceType selectedFrequencyReferenceType, FrequencyReferenceLockStatus refLockStatus = FrequencyReferenceLockStatus.Undefined, FrequencyReferenceLockStatus reflock100MHz = 
          FrequencyReferenceLockStatus.NotAvailable);

      /// <summary>
      /// This method is used to update the values of extrefdetected, refLockStatus and validdextref in the freqreferencestatus object.
      /// </summary> 
      void UpdateFrequencyReferenceStatus(bool validExternalReference, bool extRefDetected, FrequencyReferenceLockStatus refLockStatus, FrequencyReferenceLockStatus reflock100MHz);
      
      /// <summary>
      /// This method is used to associate a false correlation to the FREQ:REF:EXT:SOUR. EXTERNALMODEISNOTSWITCHED which means that there is no statment of the  frequeceExternalMode found in the IHWAccess object.
      /// </summary>
      void UpdateManualExternalModeNotSwitched();

      /// <summary>
      /// when doing explict control of 80998A's int or ext clocks we need to set the ref lock strucutre too.
      /// </summary>
      void SetFreqRefLockStatus(FrequencyReferenceLockStatus status);

      /// <summary>
      /// Getter method for private memeber refLockStatus
      /// </summary>
      FrequencyReferenceLockStatus GetFreqRefLockStatus();

      /// <summary>
      /// When doing an explicit external control of the 80998A's ext clock use this to 'convert' the 
      /// low result to (locked or notavaillable)
      /// </summary>
      void Set100MHzFreqRefLockStatus(FrequencyReferenceLockStatus status);

      /// <summary>
      /// Indicate that the PIM has gone in compression due to input signal
      /// </summary>
      void SetAdcOverload();

      /// <summary>
      /// Re-set the PIM compression state
      /// </summary>
      void ClearAdcOverload();

      /// <summary>
      /// Get the Analog-to-Digital converter overload status
      /// </summary>
      /// <returns>true if there is an overload</returns>
      bool GetAdcOverload();

      /// <summary>
      /// Indicate that the PIM is armed and waiting for trigger
      /// </summary>
      /// <param name="arg">Set if true</param> 
      void SetWaitingForTrigger(bool arg);

      /// <summary>
      /// Get the Waiting for trigger state
      /// </summary>
      /// <returns>true if waiting for the trigger</returns>
      bool GetWaitingForTrigger();

        /// <summary>
        /// Source side of the flag; it is kept apart from the receiver's SetWaitingForTrigger.
        /// </summary>
        void SetSourceWaitingForTrigger(bool arg);

        bool GetSourceWaitingForTrigger();

        /// <summary>
        /// Records whether the source is currently part of a control stream.
        /// </summary>
        void SetSourceInControlStream(bool arg);

        bool GetSourceInControlStream();

        /// <summary>
        /// Indication that the source is indicating a problem associated with frequency unlock
        /// </summary>
        void SetCRFSourceFreqUnlock();

        /// <summary>
        /// Clears the unlock problem flag in the source
        /// </summary>
        void ClearCRFSourceFreqUnlock();

        /// <summary>
        /// Gets the source unlock status
        /// </summary>
        /// <returns>True if there is an unlock problem</returns>
        bool GetCRFSourceFreqUnlock();
        /// <summary>
        /// Indication that the source is indicating a problem associated with the output level being unlevelled.
        /// </summary>
        void SetCRFSourceALCUnlevelled();

        /// <summary>
        /// Clears the source unlevel problem flag
        /// </summary>
        void ClearCRFSourceALCUnlevelled();

        /// <summary>
        /// Gets the source unleveleld status flag
        /// </summary>
        bool GetCRFSourceALCUnlevelled();

        /// <summary>
        /// Indication that the source is indicating a problem associated with overload on it's output DAC
        /// </summary>
        void SetCRFSourceDACOverload();

        /// <summary>
        /// Clears the source overload stat
        /// </summary>
        void ClearCRFSourceDACOverload();

        /// <summary>
        /// Gets the source overload status
        /// </summary>
        /// <returns>True if the source is overloaded</returns>
        bool GetCRFSourceDACOverload();
      
      
   }
}
