/*
 * Keeps the instrument's shared alignment, LO, frequency reference, overload, trigger, probe, USB
 * and temperature status in one process-wide instance and raises events when that status changes.
 * Producers call the Set and Clear methods, each of which takes m_SetStatusLockObject and updates
 * a field; most of them act only when the value actually changes. Consumers either poll the Get
 * methods or subscribe to the four events. Inside this class, every Signal call happens while the
 * status lock is still held, and each Signal method then also locks the instance, so the status
 * lock is always taken before the instance lock. The LO unlock flag also arms a DelayTimer, which
 * lets a poller learn when an unlock has stayed unhandled for LOUnlockAbortTime.
 */
using Agilent.Physics;
using Agilent.Physics.Timing;
using System;
using System.Threading;

namespace Agilent.ObtPhysics
{
    public class StatusReporter : IStatusReporter
    {
        //private instance for singleton support
        // If it fails to call the static class initializer an exception is not thrown, the PIM_Dispatcher FSM will support this condition.
        private const double LOUnlockAbortTime = 2.0;

        /// <summary>
        /// The instance is created once by the static constructor, and because the constructor is
        /// private, Instance is the only way to reach it.
        /// </summary>
        static private StatusReporter m_Instance;
        /// <summary>
        /// Serializes every state change. It is a different object from the instance itself, which
        /// the Signal methods lock separately.
        /// </summary>
        private Object m_SetStatusLockObject;
        private bool m_Aligning;
        private string m_CurrentAlignment;

        /// <summary>
        /// m_LOUnlockAbortPending stays true from SetLOUnlock until either ClearLOUnlock runs or
        /// the first LOUnlockTimedOut call that sees the timer expired.
        /// </summary>
        private bool m_LOUnlock;
        private bool m_LOUnlockAbortPending;
        private DelayTimer m_LOUnlockTimer;

        private FrequencyReferenceType m_TimebaseSource;
        private FrequencyReferenceType m_TimebaseDetected;
        private FrequencyReferenceLockStatus m_FrequencyReferenceStatus;
        private FrequencyReferenceLockStatus m_100MHzRefOscStatus;
        private FrequencyReferenceLockStatus m_4800MHzSecondLOStatus;

        private bool m_ExtFreqRefValid;
        private bool m_AdcOverload;
        private bool m_SNSConnected;
        /// <summary>
        /// Both probe arrays start with four entries. SetProbeConnectionsChange reallocates them
        /// whenever the incoming arrays have a different length.
        /// </summary>
        private bool[] m_ProbeConnected;
        private bool[] m_ProbeConnectionChange;
        private bool m_WaitingForTrigger;

        private bool m_SourceWaitingForTrigger;
        private bool m_SourceInControlStream;
        private bool m_CRFSourceALCUnlevelled;
        private bool m_CRFSourceFreqUnlock;
        private bool m_CRFSourceDACOverload;
        private bool m_RFPreselOverload;
        private bool m_TemperatureAlarm;
        private bool m_TemperatureOverDetected;

        private bool m_USBDeviceConnected;
        private bool m_DiscoveringHardware;
        private uint m_TimebaseDacValue;
        /// <summary>
        /// Counts SetUSBDeviceConnected calls that have not yet been balanced by
        /// ClearUSBDeviceConnected. m_USBDeviceConnected stays true while this count is above zero.
        /// </summary>
        private uint m_USBDeviceCounter;

        /// <summary>
        /// Connection, hardware, measurement and status-update events. Most setters raise
        /// OnStatusUpdate together with one of the other three events, but some raise only the
        /// specific one.
        /// </summary>
        public event System.EventHandler OnConnectionEvent;
        public event System.EventHandler OnHardwareStatusEvent;
        public event System.EventHandler OnMeasurementEvent;
        public event System.EventHandler OnStatusUpdate;

        public static StatusReporter Instance
        {
            get
            { return m_Instance; }
        }

        /// <summary>
        /// The static constructor runs before the first access to Instance, so Instance is never
        /// observed as null from outside the class.
        /// </summary>
        static StatusReporter()
        {
            m_Instance = new StatusReporter();
        }

        /// <summary>
        /// Starts with an internal, locked timebase, with both oscillators locked and every fault,
        /// overload and connection flag cleared.
        /// </summary>
        private StatusReporter()
        {
            m_SetStatusLockObject = new Object();
            m_LOUnlockTimer = new DelayTimer();

            m_Aligning = false;
            m_CurrentAlignment = "";
            m_LOUnlock = false;
            m_LOUnlockAbortPending = false;
                        
            m_TimebaseSource = FrequencyReferenceType.FrequencyReferenceInternal;
            m_TimebaseDetected = FrequencyReferenceType.FrequencyReferenceInternal;
            m_FrequencyReferenceStatus = FrequencyReferenceLockStatus.FrequencyReferenceLocked;
            m_100MHzRefOscStatus = FrequencyReferenceLockStatus.osc100MHzReferenceLocked;
            m_4800MHzSecondLOStatus = FrequencyReferenceLockStatus.osc4800MHzSecondLOLocked;

            m_ExtFreqRefValid = false;
            m_AdcOverload = false;
            m_SNSConnected = false;
            m_ProbeConnected = new bool[4];
            m_ProbeConnectionChange = new bool[4];
            m_WaitingForTrigger = false;

            m_SourceWaitingForTrigger = false;
            m_SourceInControlStream = false;
            m_CRFSourceALCUnlevelled = false;
            m_CRFSourceFreqUnlock = false;
            m_CRFSourceDACOverload = false;
            m_RFPreselOverload = false;

            m_USBDeviceConnected = false;
            m_DiscoveringHardware = false;
            m_TimebaseDacValue = 0;
            m_USBDeviceCounter = 0;

            m_TemperatureOverDetected = false;
            m_TemperatureAlarm = false;

        }

        /// <summary>
        /// The PIM Alignment Manager calls this method when tau alignment reset is needed.
        /// </summary>
        public void SetAligning()
        {
            // This method has no change guard, so every call raises both the status update and the
            // measurement event, even when alignment is already in progress.
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                m_Aligning = true;
                SignalStatusUpdate();
                SignalMeasurementEvent();

            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public void ClearAligning()
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Clearing alignment also resets the current alignment name, so a later
                // GetCurrentAlignment does not report a finished alignment.
                m_CurrentAlignment = "";
                m_Aligning = false;
                SignalStatusUpdate();
                SignalMeasurementEvent();

            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        /// <summary>
        /// Used by the SA application to tell if Alignment is completed or not 
        /// </summary>
        public bool GetAligning()
        {
            // Like most getters here, this reads the field directly without taking the status
            // lock.
            return (m_Aligning);
        }

        public void SetCurrentAlignment(string whichAlignment)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Records the alignment name only. m_Aligning is left as it is, so callers pair
                // this with SetAligning and ClearAligning themselves.
                m_CurrentAlignment = whichAlignment;
                SignalStatusUpdate();
                SignalMeasurementEvent();
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public string GetCurrentAlignment()
        {
            return (m_CurrentAlignment);
        }

        /// <summary>
        ///  called by local oscillator and LO physics when they detect an unlock situation.
        /// </summary>
        public void SetLOUnlock()
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Only the transition to unlocked arms the timer. Repeated reports while already
                // unlocked neither restart the delay nor raise further events, so the delay is
                // measured from the first report.
                if (m_LOUnlock == false)
                {
                    m_LOUnlock = true;
                    m_LOUnlockAbortPending = true;
                    // Starts the delay that LOUnlockTimedOut checks with DelayDone.
                    m_LOUnlockTimer.SetDelay(LOUnlockAbortTime);
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }                
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        /// <summary>
        /// Called by SA application after LO Status is called to reset event state.
        /// </summary>
        public void ClearLOUnlock()
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                if (m_LOUnlock == true)
                {
                    m_LOUnlock = false;
                    m_LOUnlockAbortPending = false;
                    // Resets the timer delay to zero when the unlock is acknowledged.
                    m_LOUnlockTimer.SetDelay(0.0);
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        /// <summary>
        /// Used to determine whether there has been a lost lock condition
        /// </summary>
        /// <returns>bool</returns>
        public bool GetLOUnlock()
        {
            return (m_LOUnlock);
        }

        /// <summary>
        /// Used by SA to determine whether the PIM software is waiting for it (SA) to handle 
        /// an LO unlock before timing out.
        /// </summary>
        public bool GetLOUnlockAbortPending()
        {
            bool returnValue = false;
            // Unlike the plain getters, this one reads the pending flag under the status lock.
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                returnValue = m_LOUnlockAbortPending;                
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
            return (returnValue);
        }

        public bool LOUnlockTimedOut()
        {
            bool returnValue = false;

            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Reports a timeout at most once per unlock. For example, after SetLOUnlock, calls
                // made before the delay is done return false, the first call after it is done
                // returns true and clears the pending flag, and later calls return false while
                // m_LOUnlock is still true, until ClearLOUnlock and a new SetLOUnlock re-arm it.
                if ( (m_LOUnlock == true) && (m_LOUnlockAbortPending == true) && (m_LOUnlockTimer.DelayDone() == true) )
                {
                    m_LOUnlockAbortPending = false;
                    returnValue = true;
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
            return (returnValue);
        }

        public void SetExternalFrequencyRefereceSourceDetection(FrequencyReferenceType source)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Events are raised only when the detected source actually changes, so reporting
                // the same source again is silent.
                if (m_TimebaseDetected != source)
                {
                    m_TimebaseDetected = source;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public FrequencyReferenceType GetExternalFrequencyRefereceSourceDetection()
        {
            return (m_TimebaseDetected);
        }

        public FrequencyReferenceType GetSelectedTimebaseState()
        {
            return (m_TimebaseSource);
        }

        /// <summary>
        /// Used by the SA application to read a summary FrequencyReference unlocked condition.
        /// by aggregating the Unlock status of #1 and #2 sources. Does NOT consider "UnknownReference"in either source.
        /// </summary>
        /// <param name="selectedFrequencyReferenceType">The timebase source</param>
        /// <param name="validExternalReference">if the external reference is valid</param>
        /// <param name="extRefDetected">if connected</param>
        /// <param name="unlocked">if unlock</param>
        public void SetFrequencyReferenceStatus(FrequencyReferenceType selectedFrequencyReferenceType, bool validExternalReference, bool extRefDetected, bool unlocked)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Converts the boolean inputs to the stored enums. For example, unlocked=true with
                // extRefDetected=false gives FrequencyReferenceUnlocked and
                // FrequencyReferenceInternal.
                FrequencyReferenceLockStatus lockStatus = unlocked ? 
                    FrequencyReferenceLockStatus.FrequencyReferenceUnlocked : 
                    FrequencyReferenceLockStatus.FrequencyReferenceLocked;

                FrequencyReferenceType detectedSource = extRefDetected ? 
                    FrequencyReferenceType.FrequencyReferenceExternal : 
                    FrequencyReferenceType.FrequencyReferenceInternal;


                // Only these four fields decide whether anything changed. The 100 MHz oscillator
                // status is not part of the check, so a value written by
                // Set100MHzFreqRefLockStatus stays as it is unless one of these four differs.
                if ((m_TimebaseSource != selectedFrequencyReferenceType) ||
                    (m_ExtFreqRefValid != validExternalReference) ||
                    (m_TimebaseDetected != detectedSource) ||
                    (m_FrequencyReferenceStatus != lockStatus))
                {
                    m_TimebaseSource = selectedFrequencyReferenceType;
                    m_ExtFreqRefValid = validExternalReference;
                    m_FrequencyReferenceStatus = lockStatus;
                    // When an update happens, the 100 MHz oscillator status is rewritten to follow
                    // the same unlocked argument as the overall reference status.
                    m_100MHzRefOscStatus = unlocked ?
                        FrequencyReferenceLockStatus.osc100MHzReferenceUnlocked : FrequencyReferenceLockStatus.osc100MHzReferenceLocked;
                    m_TimebaseDetected = detectedSource;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        /// <summary>
        ///  Used to detrmine if the external refrence signal is valid or not.
        /// </summary>
        public bool GetExtFreqRefValid()
        {
            return (m_ExtFreqRefValid);
        }

        public void SetFreqRefLockStatus(FrequencyReferenceLockStatus status)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                if (m_FrequencyReferenceStatus != status)
                {
                    m_FrequencyReferenceStatus = status;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        /// <summary>
        /// Used by the SA application to read a summary FrequencyReference Lock condition.
        /// by aggregating the Unlock status of #1 and #2 sources. This INCLUDES "UnknownReference"for both sources.
        /// </summary>
        public FrequencyReferenceLockStatus GetFreqRefLockStatus()
        {
        	FrequencyReferenceLockStatus returnValue = FrequencyReferenceLockStatus.FrequencyReferenceUnlocked;
            
            // Returns the last value stored by SetFrequencyReferenceStatus or
            // SetFreqRefLockStatus, read without the lock.
            returnValue = m_FrequencyReferenceStatus;

            return (returnValue);
        }

        public void Set100MHzFreqRefLockStatus(FrequencyReferenceLockStatus status)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // This setter is independent of SetFrequencyReferenceStatus, which may overwrite
                // the value the next time it applies a change.
                if (m_100MHzRefOscStatus != status)
                {
                    m_100MHzRefOscStatus = status;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public FrequencyReferenceLockStatus Get100MHzFreqRefLockStatus()
        {
            //EXA XRST currently writes to HW, not response for this status
            return (m_100MHzRefOscStatus);
        }

        public void Set4800MHzSecondLOLockStatus(FrequencyReferenceLockStatus status)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Events are raised only on a real change of the second LO status.
                if (m_4800MHzSecondLOStatus != status)
                {
                    m_4800MHzSecondLOStatus = status;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public FrequencyReferenceLockStatus Get4800MHzSecondLOLockStatus()
        {
            //EXA XRST currently writes to HW, not response for this status
            return (m_4800MHzSecondLOStatus);
        }


        /// <summary>
        /// Called by the various IF_Physics threads when waiting for trigger.
        /// </summary>
        public void SetWaitingForTrigger(bool arg)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Trigger waiting is reported as a measurement event rather than a hardware event,
                // and only when the flag flips.
                if (m_WaitingForTrigger != arg)
                {
                    m_WaitingForTrigger = arg;
                    SignalStatusUpdate();
                    SignalMeasurementEvent();
                }

            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public bool GetWaitingForTrigger()
        {
            return (m_WaitingForTrigger);
        }

        /// <summary>
        /// Used by the PIM ADC to set the Status bit indicating an ADC overload
        /// </summary>
        public void SetAdcOverload()
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // The overload flag is latched: further overload reports raise nothing until
                // ClearAdcOverload resets it.
                if (m_AdcOverload == false)
                {
                    m_AdcOverload = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public void ClearAdcOverload()
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                if (m_AdcOverload == true)
                {
                    m_AdcOverload = false;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }

            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public bool GetAdcOverload()
        {
            return (m_AdcOverload);
        }

        /// <summary>
        /// Used to determine whether the device pluged into the SNS connector is attached by
        /// using a hall effect sensor.
        /// </summary>
        public void SetSNSConnected()
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // SNS attachment changes are reported as connection events, and only on a
                // transition.
                if (m_SNSConnected == false)
                {
                    m_SNSConnected = true;
                    SignalStatusUpdate();
                    SignalConnectionEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }

        }

        public void ClearSNSConnected()
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                if (m_SNSConnected == true)
                {
                    m_SNSConnected = false;
                    SignalStatusUpdate();
                    SignalConnectionEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }

        }

        public bool GetSNSConnected()
        {
            return (m_SNSConnected);
        }

        public void SetProbeConnectionsChange(bool[] probeConnected, bool[] connectionChange)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Compares the incoming connection and change arrays against the stored ones and
                // raises one status update and one connection event only if something differs.
                bool changed = false;
                // A length mismatch counts as a change. For example, stored arrays of 4 and
                // incoming arrays of 2 produce fresh arrays of length 2, both filled from the
                // inputs below.
                if ((m_ProbeConnected == null) || (m_ProbeConnectionChange == null) ||
                    (probeConnected.Length != m_ProbeConnected.Length) ||
                    (connectionChange.Length != m_ProbeConnectionChange.Length))
                {
                    // array size changed, set up new arrays and set the changed flag
                    m_ProbeConnected = new bool[probeConnected.Length];
                    m_ProbeConnectionChange = new bool[probeConnected.Length];
                    changed = true;
                }
                else
                {
                    
                    // An element-wise comparison; any difference in either array sets changed.
                    for (int i = 0; i < m_ProbeConnected.Length; i++)
                    {
                        changed |= m_ProbeConnected[i] != probeConnected[i];
                        changed |= m_ProbeConnectionChange[i] != connectionChange[i];
                    }
                }
                if (changed == true)
                {
                    // These calls take the status lock again on the same thread. Monitor is
                    // reentrant, so this nests rather than blocks.
                    SetProbeConnected(probeConnected);
                    SetProbeConnectionChange(connectionChange);
                    SignalStatusUpdate();
                    SignalConnectionEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public void SetProbeConnected(bool[] arg)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Copies the values into the existing array, so arg may not be longer than that
                // array, or CopyTo throws. No event is raised here.
                arg.CopyTo(m_ProbeConnected, 0);
                
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public bool[] GetProbeConnected()
        {
            // Returns the stored array itself rather than a copy, so the caller sees later updates
            // and any write it makes changes the stored state.
            return (m_ProbeConnected);
        }

        public bool[] GetProbeConnectionChange()
        {
            return (m_ProbeConnectionChange);
        }

        public void SetProbeConnectionChange(bool[] arg)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                arg.CopyTo(m_ProbeConnectionChange, 0);
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }


        public void ResetProbeConnectionChange()
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Acknowledges the change flags by zeroing them in place, without raising any
                // event.
                Array.Clear(m_ProbeConnectionChange, 0, m_ProbeConnectionChange.Length);
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public void SetSourceWaitingForTrigger(bool arg)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                if (m_SourceWaitingForTrigger != arg)
                {
                    m_SourceWaitingForTrigger = arg;
                    SignalStatusUpdate();
                    SignalMeasurementEvent();
                }

            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public bool GetSourceWaitingForTrigger()
        {
            return (m_SourceWaitingForTrigger);
        }

        public void SetSourceInControlStream(bool arg)
        {
            Monitor.Enter(m_SetStatusLockObject);
            try
            {
                // Unlike most setters, this raises only the measurement event and no status
                // update.
                if (m_SourceInControlStream != arg)
                {
                    m_SourceInControlStream = arg;
                    SignalMeasurementEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public bool GetSourceInControlStream()
        {
            return (m_SourceInControlStream);
        }

        /// <summary>
        /// called by CRF or Presel source driver to indicate an error condition
        /// </summary>
        public void SetCRFSourceFreqUnlock()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                // Each CRF or preselector fault flag is latched on its first report and raises
                // events only on the transition, until the matching Clear method resets it.
                if (m_CRFSourceFreqUnlock == false)
                {
                    m_CRFSourceFreqUnlock = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public void ClearCRFSourceFreqUnlock()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                if (m_CRFSourceFreqUnlock == true)
                {
                    m_CRFSourceFreqUnlock = false;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public bool GetCRFSourceFreqUnlock()
        {
            return (m_CRFSourceFreqUnlock);
        }

        /// <summary>
        /// called by CRF or Presel source driver to indicate an error condition
        /// </summary>
        public void SetCRFSourceALCUnlevelled()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                if (m_CRFSourceALCUnlevelled == false)
                {
                    m_CRFSourceALCUnlevelled = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public void ClearCRFSourceALCUnlevelled()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                if (m_CRFSourceALCUnlevelled == true)
                {
                    m_CRFSourceALCUnlevelled = false;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }

        }

        public bool GetCRFSourceALCUnlevelled()
        {
            return (m_CRFSourceALCUnlevelled);
        }

        /// <summary>
        /// called by CRF or Presel source driver to indicate an error condition
        /// </summary>
        public void SetCRFSourceDACOverload()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                if (m_CRFSourceDACOverload == false)
                {
                    m_CRFSourceDACOverload = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public void ClearCRFSourceDACOverload()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                if (m_CRFSourceDACOverload == true)
                {
                    m_CRFSourceDACOverload = false;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public bool GetCRFSourceDACOverload()
        {
            return (m_CRFSourceDACOverload);
        }

        /// <summary>
        /// called by RF PreSel driver to indicate an error condition
        /// </summary>
        public void SetRFPreselOverload()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                if (m_RFPreselOverload == false)
                {
                    m_RFPreselOverload = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public void ClearRFPreselOverload()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                if (m_RFPreselOverload == true)
                {
                    m_RFPreselOverload = false;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public bool GetRFPreselOverload()
        {
            return (m_RFPreselOverload);
        }

        public void SetUSBDeviceConnected()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                // This reference-counts connections. For example, two Set calls followed by one
                // Clear leave the count at 1 and the flag true, and a second Clear drops the flag
                // to false.
                m_USBDeviceCounter++;
                m_USBDeviceConnected = true;
                SignalConnectionEvent();
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public void ClearUSBDeviceConnected()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                // The counter never goes below zero, so surplus Clear calls are harmless.
                if (m_USBDeviceCounter > 0)
                {
                    m_USBDeviceCounter--;
                }
                if (m_USBDeviceCounter == 0)
                {
                    m_USBDeviceConnected = false;
                }
                // A connection event is raised on every call, whether or not the connected flag
                // changed.
                SignalConnectionEvent();
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public bool GetUSBDeviceConnected()
        {
            return (m_USBDeviceConnected);
        }

        public void SetDiscoveringHardware()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                // There is no change guard: each call raises a connection event and no status
                // update.
                m_DiscoveringHardware = true;
                SignalConnectionEvent();
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public void ClearDiscoveringHardware()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                m_DiscoveringHardware = false;
                SignalConnectionEvent();
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }

        public bool GetDiscoveringHardware()
        {
            return (m_DiscoveringHardware);
        }

        /// <summary>
        /// Called by SA to indicate that the timebase DAC has changed values.  This method
        /// sends an event if the value passed in is different than the one that is currently
        /// stored.
        /// </summary>
        public void SetTimebaseDacValue(uint value)
        {
            // The lock statement is equivalent to the Monitor.Enter and Monitor.Exit pairs used
            // elsewhere. A changed DAC value raises only the hardware status event.
            lock (m_SetStatusLockObject)
            {
                if (m_TimebaseDacValue != value)
                {
                    m_TimebaseDacValue = value;
                    SignalHardwareStatusEvent();
                }
            }
        }

        public uint GetTimebaseDacValue()
        {
            return (m_TimebaseDacValue);
        }

        public bool GetBBIQInputOverload()
        {
            // A fixed result; no field backs this status.
            return (false);
        }

        public bool GetBBIQ100MHzDcmPllUnlock()
        {
            return (false);
        }

        public bool GetBBIQFeldsparLvdsPllUnlock()
        {
            return (false);
        }

        public bool GetBBIQFpgaPllUnlock()
        {
            return (false);
        }

        public bool GetRFPreselBypassSwitchError()
        {
            return (false);
        }

        public bool GetRFPreselRF2SwitchError()
        {
            return (false);
        }

        public void SetTemperatureAlarm()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                if (m_TemperatureAlarm == false)
                {
                    m_TemperatureAlarm = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }
        public void ClearTemperatureAlarm()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                if (m_TemperatureAlarm == true)
                {
                    m_TemperatureAlarm = false;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }
        }
        public bool GetTemperatureAlarm()
        {
            return (m_TemperatureAlarm);
        }

        public void SetTemperatureOverDetected()
        {
            Monitor.Enter(m_SetStatusLockObject);

            try
            {
                // The over-temperature flag is only ever set in this class; no method here resets
                // it to false.
                if (m_TemperatureOverDetected == false)
                {
                    m_TemperatureOverDetected = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
            finally
            {
                Monitor.Exit(m_SetStatusLockObject);
            }

        }

        public bool GetTemperatureOverDetected()
        {
            return (m_TemperatureOverDetected);
        }

        public bool GetExternalMixerUSBConnected()
        {
            // A fixed result; no field backs this status.
            return false;        
        }

        public bool GetExtMixLostLOPower()
        {
            return false;
        }

        //Signaling Methods

        //Signal that something has been connected, disconnected, active, inactive, unknown
        private void SignalConnectionEvent()
        {
            // Locks the instance while the event is raised, so the four Signal methods never run
            // concurrently with each other.
            Monitor.Enter(this);
            try
            {
                //      if this object OnConnectionEvent != null then trigger the event
                EventHelper.FireEvent(OnConnectionEvent, this);
            }
            finally
            {
                Monitor.Exit(this);
            }

        }

        private void SignalHardwareStatusEvent()
        {
            // Serialized on the instance lock like the other Signal methods. Callers already hold
            // the status lock at this point.
            Monitor.Enter(this);
            try
            {
                //      if this object OnHardwareStatusEvent != null then trigger the event
                // if the SA software doesn't subscribe to the event, then OnHardwareStatusEvent == null,  and the event shouldn't be fired.
                EventHelper.FireEvent(OnHardwareStatusEvent, this);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        //Signal measurement type event
        private void SignalMeasurementEvent()
        {

            // Called from the alignment, trigger and source control-stream setters while they hold
            // the status lock.
            Monitor.Enter(this);
            try
            {
                //      if this object OnMeasurementStatusEvent != null then trigger the event
                EventHelper.FireEvent(OnMeasurementEvent, this);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        private void SignalStatusUpdate()
        {

            // Raised alongside most specific events, so OnStatusUpdate subscribers see nearly
            // every change, except those made by the USB, discovery, source control-stream and
            // timebase DAC setters.
            Monitor.Enter(this);
            try
            {
                //      if this object OnStatusUpdate != null then trigger the event
                EventHelper.FireEvent(OnStatusUpdate, this);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
