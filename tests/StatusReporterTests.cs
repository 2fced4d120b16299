/*
 * Tests the state flags and the events of two StatusReporter classes, imported under separate
 * aliases. Both are reached through a shared Instance, so all their tests join one collection with
 * parallel runs disabled, and each test puts back in a finally block the state it changed.
 * EventCounts attaches counting handlers to a reporter's four events and detaches them on Dispose,
 * so counts cover only the using block. Many checks confirm that setting a value the reporter
 * already holds raises no event, while a real change raises a status event together with its
 * specific event.
 */
using System;
using System.Threading;
using Agilent.Physics;
using Xunit;
using AgilentStatus = Agilent.ObtPhysics.StatusReporter;
using KeysightStatus = Keysight.ObtPhysics.StatusReporter;

namespace ObtPhysics.Tests
{
    /// <summary>
    /// Tests in this collection run one after another. Each reads flags and counts on the shared
    /// Instance that a test running alongside would change.
    /// </summary>
    [CollectionDefinition("StatusReporter", DisableParallelization = true)]
    public class StatusReporterCollection
    {
    }

    /// <summary>
    /// Counts the four status events of one reporter until disposed.
    /// </summary>
    internal sealed class EventCounts : IDisposable
    {
        public int Status, Hardware, Measurement, Connection;
        /// <summary>
        /// Holds the detaching code built in the constructor, so Dispose removes exactly the
        /// handlers that were added.
        /// </summary>
        private readonly Action m_Detach;

        /// <summary>
        /// The two constructors have the same body because the two reporter types are separate
        /// classes with matching event names.
        /// </summary>
        public EventCounts(AgilentStatus r)
        {
            r.OnStatusUpdate += OnStatus; r.OnHardwareStatusEvent += OnHardware;
            r.OnMeasurementEvent += OnMeasurement; r.OnConnectionEvent += OnConnection;
            m_Detach = () =>
            {
                r.OnStatusUpdate -= OnStatus; r.OnHardwareStatusEvent -= OnHardware;
                r.OnMeasurementEvent -= OnMeasurement; r.OnConnectionEvent -= OnConnection;
            };
        }

        public EventCounts(KeysightStatus r)
        {
            r.OnStatusUpdate += OnStatus; r.OnHardwareStatusEvent += OnHardware;
            r.OnMeasurementEvent += OnMeasurement; r.OnConnectionEvent += OnConnection;
            m_Detach = () =>
            {
                r.OnStatusUpdate -= OnStatus; r.OnHardwareStatusEvent -= OnHardware;
                r.OnMeasurementEvent -= OnMeasurement; r.OnConnectionEvent -= OnConnection;
            };
        }

        private void OnStatus(object sender, EventArgs e) { Status++; }
        private void OnHardware(object sender, EventArgs e) { Hardware++; }
        private void OnMeasurement(object sender, EventArgs e) { Measurement++; }
        private void OnConnection(object sender, EventArgs e) { Connection++; }

        public void Dispose() { m_Detach(); }
    }

    [Collection("StatusReporter")]
    public class AgilentStatusReporterTests
    {
        /// <summary>
        /// Instance is shared, so anything set here lasts into other tests unless it is cleared.
        /// </summary>
        private readonly AgilentStatus m_Reporter = AgilentStatus.Instance;

        [Fact]
        public void ConditionSetFiresOnceAndClearFiresAgain()
        {
            using (EventCounts counts = new EventCounts(m_Reporter))
            {
                // The first set raises one status event and one hardware event.
                m_Reporter.SetAdcOverload();
                Assert.True(m_Reporter.GetAdcOverload());
                Assert.Equal(1, counts.Status);
                Assert.Equal(1, counts.Hardware);

                // Setting a flag that is already set raises nothing more.
                m_Reporter.SetAdcOverload();
                Assert.Equal(1, counts.Status);

                // Clearing is a change, so it raises both events again, while the measurement and
                // connection events stay silent.
                m_Reporter.ClearAdcOverload();
                Assert.False(m_Reporter.GetAdcOverload());
                Assert.Equal(2, counts.Status);
                Assert.Equal(2, counts.Hardware);
                Assert.Equal(0, counts.Measurement + counts.Connection);
            }
        }

        [Fact]
        public void LOUnlockArmsAnAbortThatTimesOutOnceAfterTwoSeconds()
        {
            try
            {
                // Setting LO unlock also arms an abort. LOUnlockTimedOut reads false until the two
                // seconds have passed.
                m_Reporter.SetLOUnlock();
                Assert.True(m_Reporter.GetLOUnlock());
                Assert.True(m_Reporter.GetLOUnlockAbortPending());
                Assert.False(m_Reporter.LOUnlockTimedOut());

                // Sleeping 2.1 s leaves a margin past the limit. The first query after expiry
                // returns true and disarms the abort, so the next query is false while the unlock
                // flag stays set.
                Thread.Sleep(2100);
                Assert.True(m_Reporter.LOUnlockTimedOut());
                Assert.False(m_Reporter.LOUnlockTimedOut());
                Assert.False(m_Reporter.GetLOUnlockAbortPending());
                Assert.True(m_Reporter.GetLOUnlock());

                // Clearing and setting again re-arms with a fresh start, so there is no timeout
                // yet. Clearing then disarms it, and even after waiting past two seconds no
                // timeout is reported.
                m_Reporter.ClearLOUnlock();
                m_Reporter.SetLOUnlock();
                Assert.False(m_Reporter.LOUnlockTimedOut());
                m_Reporter.ClearLOUnlock();
                Assert.False(m_Reporter.GetLOUnlockAbortPending());
                Thread.Sleep(2100);
                Assert.False(m_Reporter.LOUnlockTimedOut());
            }
            finally
            {
                m_Reporter.ClearLOUnlock();
            }
        }

        [Fact]
        public void UsbConnectsAreCounted()
        {
            using (EventCounts counts = new EventCounts(m_Reporter))
            {
                // Connects behave like a count: two connects need two clears before the flag reads
                // false, and a third clear leaves it false. All five calls raise the connection
                // event, including the last clear, which changes nothing visible.
                m_Reporter.SetUSBDeviceConnected();
                m_Reporter.SetUSBDeviceConnected();
                m_Reporter.ClearUSBDeviceConnected();
                Assert.True(m_Reporter.GetUSBDeviceConnected());
                m_Reporter.ClearUSBDeviceConnected();
                Assert.False(m_Reporter.GetUSBDeviceConnected());
                m_Reporter.ClearUSBDeviceConnected();
                Assert.False(m_Reporter.GetUSBDeviceConnected());
                Assert.Equal(5, counts.Connection);
            }
        }

        [Fact]
        public void ProbeArraysResizeAndFireOnlyOnChange()
        {
            // Clones keep the starting arrays so that finally can put them back.
            bool[] original = (bool[])m_Reporter.GetProbeConnected().Clone();
            bool[] originalChange = (bool[])m_Reporter.GetProbeConnectionChange().Clone();
            try
            {
                // Arrays two elements longer than the current ones check that the reporter takes
                // on the new length.
                bool[] connected = new bool[original.Length + 2];
                connected[0] = true;
                bool[] change = new bool[original.Length + 2];
                change[1] = true;
                using (EventCounts counts = new EventCounts(m_Reporter))
                {
                    // A change raises one connection event and one status event.
                    m_Reporter.SetProbeConnectionsChange(connected, change);
                    Assert.Equal(connected, m_Reporter.GetProbeConnected());
                    Assert.Equal(change, m_Reporter.GetProbeConnectionChange());
                    Assert.Equal(1, counts.Connection);
                    Assert.Equal(1, counts.Status);

                    // Fresh clones with equal contents raise nothing, so the arrays are compared
                    // element by element, not by reference.
                    m_Reporter.SetProbeConnectionsChange((bool[])connected.Clone(), (bool[])change.Clone());
                    Assert.Equal(1, counts.Connection);

                    // Flipping one element of the change array raises the connection event again.
                    change[1] = false;
                    m_Reporter.SetProbeConnectionsChange(connected, change);
                    Assert.Equal(2, counts.Connection);
                }
            }
            finally
            {
                m_Reporter.SetProbeConnectionsChange(original, originalChange);
            }
        }

        [Fact]
        public void FrequencyReferenceStatusDerivesSourceAndLockStates()
        {
            try
            {
                // Starts from a known internal, all-false state before any counting begins.
                m_Reporter.SetFrequencyReferenceStatus(FrequencyReferenceType.FrequencyReferenceInternal, false, false, false);
                using (EventCounts counts = new EventCounts(m_Reporter))
                {
                    // With all three flags true, detection reads external, the external reference
                    // is valid, and both lock states read unlocked. This raises one status event
                    // and one hardware event.
                    m_Reporter.SetFrequencyReferenceStatus(FrequencyReferenceType.FrequencyReferenceExternal, true, true, true);
                    Assert.Equal(FrequencyReferenceType.FrequencyReferenceExternal, m_Reporter.GetSelectedTimebaseState());
                    Assert.Equal(FrequencyReferenceType.FrequencyReferenceExternal, m_Reporter.GetExternalFrequencyRefereceSourceDetection());
                    Assert.True(m_Reporter.GetExtFreqRefValid());
                    Assert.Equal(FrequencyReferenceLockStatus.FrequencyReferenceUnlocked, m_Reporter.GetFreqRefLockStatus());
                    Assert.Equal(FrequencyReferenceLockStatus.osc100MHzReferenceUnlocked, m_Reporter.Get100MHzFreqRefLockStatus());
                    Assert.Equal(1, counts.Status);
                    Assert.Equal(1, counts.Hardware);

                    // Repeating the same arguments raises no further status event.
                    m_Reporter.SetFrequencyReferenceStatus(FrequencyReferenceType.FrequencyReferenceExternal, true, true, true);
                    Assert.Equal(1, counts.Status);

                    // Turning the last two flags from true to false switches detection to internal
                    // and both lock states to locked, which counts as a second status event.
                    m_Reporter.SetFrequencyReferenceStatus(FrequencyReferenceType.FrequencyReferenceExternal, true, false, false);
                    Assert.Equal(FrequencyReferenceType.FrequencyReferenceInternal, m_Reporter.GetExternalFrequencyRefereceSourceDetection());
                    Assert.Equal(FrequencyReferenceLockStatus.FrequencyReferenceLocked, m_Reporter.GetFreqRefLockStatus());
                    Assert.Equal(FrequencyReferenceLockStatus.osc100MHzReferenceLocked, m_Reporter.Get100MHzFreqRefLockStatus());
                    Assert.Equal(2, counts.Status);
                }
            }
            finally
            {
                m_Reporter.SetFrequencyReferenceStatus(FrequencyReferenceType.FrequencyReferenceInternal, false, false, false);
            }
        }

        /// <summary>
        /// Throws so the test can watch what the reporter does when a subscriber fails.
        /// </summary>
        private static void FailingHandler(object sender, EventArgs e)
        {
            throw new InvalidOperationException("broken");
        }

        [Fact]
        public void ThrowingSubscriberDoesNotStopTheOthers()
        {
            EventHandler failing = FailingHandler;
            // Subscribed before EventCounts, so it comes first in the handler order.
            m_Reporter.OnHardwareStatusEvent += failing;
            try
            {
                using (EventCounts counts = new EventCounts(m_Reporter))
                {
                    // The counting handler still ran once, and the flag is still set. The reporter
                    // then throws a plain Exception whose message includes the failing method's
                    // name and its message.
                    Exception e = Assert.Throws<Exception>(() => m_Reporter.SetCRFSourceDACOverload());
                    Assert.Contains("FailingHandler: broken", e.Message);
                    Assert.Equal(1, counts.Hardware);
                    Assert.True(m_Reporter.GetCRFSourceDACOverload());
                }
            }
            finally
            {
                // The throwing handler is detached and the flag cleared here, so later tests on
                // the shared Instance are unaffected.
                m_Reporter.OnHardwareStatusEvent -= failing;
                m_Reporter.ClearCRFSourceDACOverload();
            }
        }
    }

    [Collection("StatusReporter")]
    public class KeysightStatusReporterTests
    {
        /// <summary>
        /// The second reporter class has a singleton Instance of its own, tested the same way.
        /// </summary>
        private readonly KeysightStatus m_Reporter = KeysightStatus.Instance;

        /// <summary>
        /// Minimal pim that only passes a deployment type to the base constructor.
        /// </summary>
        private sealed class TestPim : Keysight.ObtPhysics.PimObject
        {
            public TestPim() : base(Keysight.ObtPhysics.HwDeploymentType.Receiver)
            {
            }
        }

        [Fact]
        public void FrequencyReferenceStatusDerivesLockStates()
        {
            try
            {
                m_Reporter.SetFrequencyReferenceStatus(FrequencyReferenceType.ftINTERNAL, false, false, false);
                // After the all-false reset, this reporter reads the 100 MHz lock as
                // indeterminate.
                Assert.Equal(FrequencyReferenceLockStatus.frlsIndeterminate, m_Reporter.Get100MHzFreqRefLockStatus());
                using (EventCounts counts = new EventCounts(m_Reporter))
                {
                    // The same all-true arguments give different results on this reporter:
                    // unlocked for the main lock, but not-detected for the 100 MHz lock. A repeat
                    // call raises no second event.
                    m_Reporter.SetFrequencyReferenceStatus(FrequencyReferenceType.ftEXTERNAL, true, true, true);
                    Assert.Equal(FrequencyReferenceLockStatus.frlsUnlocked, m_Reporter.GetFreqRefLockStatus());
                    Assert.Equal(FrequencyReferenceLockStatus.frlsNotDetected, m_Reporter.Get100MHzFreqRefLockStatus());
                    Assert.Equal(FrequencyReferenceType.ftEXTERNAL, m_Reporter.GetExtFreqRefSourceDetection());
                    Assert.Equal(FrequencyReferenceType.ftEXTERNAL, m_Reporter.GetSelectedTimebaseState());
                    Assert.True(m_Reporter.GetExtFreqRefValid());
                    m_Reporter.SetFrequencyReferenceStatus(FrequencyReferenceType.ftEXTERNAL, true, true, true);
                    Assert.Equal(1, counts.Status);
                    Assert.Equal(1, counts.Hardware);
                }
            }
            finally
            {
                m_Reporter.SetFrequencyReferenceStatus(FrequencyReferenceType.ftINTERNAL, false, false, false);
            }
        }

        [Fact]
        public void InitUpdateAndManualModeChangeOnlyTheirOwnFields()
        {
            try
            {
                // Starts from internal, with the first two flags true.
                m_Reporter.SetFrequencyReferenceStatus(FrequencyReferenceType.ftINTERNAL, true, true, false);
                using (EventCounts counts = new EventCounts(m_Reporter))
                {
                    // InitFrequencyReferenceStatus sets the selected type and both lock states
                    // directly. It also marks the external reference valid and detected as
                    // external. Repeating it raises nothing.
                    m_Reporter.InitFrequencyReferenceStatus(FrequencyReferenceType.ftEXTERNAL,
                        FrequencyReferenceLockStatus.frlsUnlocked, FrequencyReferenceLockStatus.frlsLocked);
                    Assert.Equal(FrequencyReferenceType.ftEXTERNAL, m_Reporter.GetSelectedTimebaseState());
                    Assert.Equal(FrequencyReferenceLockStatus.frlsUnlocked, m_Reporter.GetFreqRefLockStatus());
                    Assert.Equal(FrequencyReferenceLockStatus.frlsLocked, m_Reporter.Get100MHzFreqRefLockStatus());
                    Assert.True(m_Reporter.GetExtFreqRefValid());
                    Assert.Equal(FrequencyReferenceType.ftEXTERNAL, m_Reporter.GetExtFreqRefSourceDetection());
                    m_Reporter.InitFrequencyReferenceStatus(FrequencyReferenceType.ftEXTERNAL,
                        FrequencyReferenceLockStatus.frlsUnlocked, FrequencyReferenceLockStatus.frlsLocked);
                    Assert.Equal(1, counts.Status);

                    // UpdateFrequencyReferenceStatus keeps the selected timebase. The two false
                    // flags clear validity and turn detection to internal, and the statuses set
                    // the locks. It raises the second status event, and its repeat raises none.
                    m_Reporter.UpdateFrequencyReferenceStatus(false, false,
                        FrequencyReferenceLockStatus.frlsLocked, FrequencyReferenceLockStatus.frlsIndeterminate);
                    Assert.Equal(FrequencyReferenceType.ftEXTERNAL, m_Reporter.GetSelectedTimebaseState());
                    Assert.Equal(FrequencyReferenceType.ftINTERNAL, m_Reporter.GetExtFreqRefSourceDetection());
                    Assert.False(m_Reporter.GetExtFreqRefValid());
                    Assert.Equal(FrequencyReferenceLockStatus.frlsLocked, m_Reporter.GetFreqRefLockStatus());
                    Assert.Equal(FrequencyReferenceLockStatus.frlsIndeterminate, m_Reporter.Get100MHzFreqRefLockStatus());
                    m_Reporter.UpdateFrequencyReferenceStatus(false, false,
                        FrequencyReferenceLockStatus.frlsLocked, FrequencyReferenceLockStatus.frlsIndeterminate);
                    Assert.Equal(2, counts.Status);

                    // Validity is already false and the lock already locked, so the manual-mode
                    // call changes nothing and raises nothing.
                    m_Reporter.UpdateManualExternalModeNotSwitched();
                    Assert.Equal(2, counts.Status);
                    // Each setter changes one field and raises its own event, bringing the status
                    // count to 4.
                    m_Reporter.SetExtFreqRefValid(true);
                    m_Reporter.SetFreqRefLockStatus(FrequencyReferenceLockStatus.frlsUnlocked);
                    Assert.Equal(4, counts.Status);
                    // Now the manual-mode call sets validity back to false and the lock back to
                    // locked in one step, raising a single event, while the selected timebase
                    // stays external. Hardware events match status events throughout.
                    m_Reporter.UpdateManualExternalModeNotSwitched();
                    Assert.False(m_Reporter.GetExtFreqRefValid());
                    Assert.Equal(FrequencyReferenceLockStatus.frlsLocked, m_Reporter.GetFreqRefLockStatus());
                    Assert.Equal(FrequencyReferenceType.ftEXTERNAL, m_Reporter.GetSelectedTimebaseState());
                    Assert.Equal(5, counts.Status);
                    Assert.Equal(5, counts.Hardware);
                }
            }
            finally
            {
                m_Reporter.SetFrequencyReferenceStatus(FrequencyReferenceType.ftINTERNAL, false, false, false);
            }
        }

        [Fact]
        public void SourceInControlStreamFiresOnlyTheMeasurementEvent()
        {
            try
            {
                using (EventCounts counts = new EventCounts(m_Reporter))
                {
                    // Only the first call changes the flag, and this flag raises only the
                    // measurement event.
                    m_Reporter.SetSourceInControlStream(true);
                    m_Reporter.SetSourceInControlStream(true);
                    Assert.True(m_Reporter.GetSourceInControlStream());
                    Assert.Equal(1, counts.Measurement);
                    Assert.Equal(0, counts.Status + counts.Hardware + counts.Connection);
                }
            }
            finally
            {
                m_Reporter.SetSourceInControlStream(false);
            }
        }

        [Fact]
        public void PimObjectReportsIntoTheSharedInstance()
        {
            // The pim names itself and its prefix after its deployment type, and uses the shared
            // Instance. So its calls change the same state that the tests read.
            TestPim pim = new TestPim();
            Assert.Equal("Receiver", pim.Name);
            Assert.Equal("Receiver", pim.GetPrefix());
            Assert.Same(m_Reporter, pim.StatusReporter);
            try
            {
                pim.StatusReporter.SetAdcOverload();
                Assert.True(m_Reporter.GetAdcOverload());
            }
            finally
            {
                m_Reporter.ClearAdcOverload();
            }
        }
    }
}
