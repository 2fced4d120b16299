/*
 * xUnit tests for the signal-acquisition configuration, result and setting classes. They check how
 * copyFrom duplicates nested list-sequence acquisitions while sharing the front-end and capture
 * objects, and how results copy their signals according to the copy type. Other tests cover how
 * trigger notifications are filtered or held back, how sample counts come out, and which fields
 * the settings' Equals compares. Helpers build acquisitions with a chosen number of power
 * accumulations, wrap samples in a time-record signal, capture trace lines and log trigger
 * callbacks. The one test that adds a listener to the global Trace.Listeners removes it again in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Agilent.Physics;
using Agilent.SAPhysics.CapturePlayback;
using Agilent.SAPhysics.DSPSignal;
using Agilent.SAPhysics.PowerRanging;
using Agilent.SAPhysics.PowerServo;
using HADS.SigAcq;
using HADS.SigGen;
using Xunit;

namespace ObtPhysics.Tests
{
    public class AcquisitionTests
    {
        /// <summary>
        /// An empty front-end setup, so a copy can be checked for holding the same instance.
        /// </summary>
        private sealed class FrontEnd : IFrontEndSetup
        {
        }

        /// <summary>
        /// Keeps each line passed to WriteLine so a test can search the trace output; Write is
        /// ignored.
        /// </summary>
        private sealed class RecordingListener : TraceListener
        {
            public readonly List<string> Lines = new List<string>();
            public override void Write(string message) { }
            public override void WriteLine(string message) { Lines.Add(message); }
        }

        /// <summary>
        /// Every filter tap and the trigger level hold tap, and accumulation i gets PwrAccTime tap
        /// + i. For example, Acquisition(2, 1.0) gives times 1.0 and 2.0, which tests can tell
        /// apart from the 99 they write into the source later.
        /// </summary>
        private static SacqListSeqAcqConfig Acquisition(int powerAccumulations, double tap)
        {
            SacqListSeqAcqConfig acq = new SacqListSeqAcqConfig
            {
                NumPowerAccumulations = powerAccumulations,
                PowerAccumulations = new SacqListSeqPowerAccConfig[powerAccumulations],
                ChannelFilterTaps = new[] { tap },
                TriggerConfig = new SacqTriggerConfig { TriggerLevel = tap },
                FrontEndSetup = new FrontEnd(),
                CaptureSegment = new object()
            };
            for (int i = 0; i < powerAccumulations; i++)
            {
                acq.PowerAccumulations[i] = new SacqListSeqPowerAccConfig { PwrAccTime = tap + i, ChannelFilterTaps = new[] { tap } };
            }
            return acq;
        }

        private static TimeRecordSignal Signal(params double[] samples)
        {
            return new TimeRecordSignal { Samples = samples };
        }

        [Fact]
        public void ListSequenceConfigCopiesAcquisitionsAndSharesFrontEnd()
        {
            // Two acquisitions with two and one accumulations; the chained assignment on the next
            // line sets all three switch flags to true.
            SacqListSeqConfig source = new SacqListSeqConfig { NumAcquisitions = 2, Acquisitions = new[] { Acquisition(2, 1.0), Acquisition(1, 2.0) }, InternalTriggerOutput = true };
            source.SequencedInputEnabled = source.SequencedOutPutEnabled = source.UseExternalSwitchBox = true;
            // The first acquisition's front-end fields get distinct values so each one can be
            // checked on its own in the copy.
            SacqListSeqAcqConfig frontEnd = source.Acquisitions[0];
            frontEnd.FEGainModeAuto = true;
            frontEnd.Power = -20;
            frontEnd.MixerLevelOffset = 3;
            frontEnd.FEGainState = 2;
            frontEnd.PeakToAverage = 10;
            frontEnd.SignalInput = SignalInput.BasebandIQ;
            SacqListSeqConfig copy = new SacqListSeqConfig();
            copy.copyFrom(source);

            // Changing the source after the copy shows which parts were duplicated. The
            // accumulations, their taps, the acquisition taps and the trigger config must keep 2.0
            // and 1.0 in the copy.
            source.Acquisitions[0].PowerAccumulations[1].PwrAccTime = 99;
            source.Acquisitions[0].PowerAccumulations[0].ChannelFilterTaps[0] = 99;
            source.Acquisitions[0].ChannelFilterTaps[0] = 99;
            source.Acquisitions[0].TriggerConfig.TriggerLevel = 99;

            SacqListSeqAcqConfig first = copy.Acquisitions[0];
            Assert.Equal(2, copy.NumAcquisitions);
            Assert.True(copy.InternalTriggerOutput);
            Assert.True(copy.SequencedInputEnabled && copy.SequencedOutPutEnabled && copy.UseExternalSwitchBox);
            Assert.True(first.FEGainModeAuto);
            Assert.Equal(new[] { -20.0, 3, 2, 10 }, new[] { first.Power, first.MixerLevelOffset, first.FEGainState, first.PeakToAverage });
            Assert.Equal(SignalInput.BasebandIQ, first.SignalInput);
            Assert.Equal(2.0, first.PowerAccumulations[1].PwrAccTime);
            Assert.Equal(1.0, first.PowerAccumulations[0].ChannelFilterTaps[0]);
            Assert.Equal(1.0, first.ChannelFilterTaps[0]);
            Assert.Equal(1.0, first.TriggerConfig.TriggerLevel);
            // The trigger config is a new object, while the front-end setup and the capture
            // segment are the very instances the source holds.
            Assert.NotSame(source.Acquisitions[0].TriggerConfig, first.TriggerConfig);
            Assert.Same(source.Acquisitions[0].FrontEndSetup, first.FrontEndSetup);
            Assert.Same(source.Acquisitions[0].CaptureSegment, first.CaptureSegment);
        }

        [Fact]
        public void ListSequenceConfigTracesAndSkipsAnotherSourceType()
        {
            RecordingListener listener = new RecordingListener();
            Trace.Listeners.Add(listener);
            try
            {
                SacqListSeqConfig config = new SacqListSeqConfig { NumAcquisitions = 1, Acquisitions = new[] { Acquisition(1, 1.0) } };
                // Copying from a plain base config leaves the existing acquisition untouched and
                // traces a line containing "source not same type".
                config.copyFrom(new SacqBaseConfig());
                Assert.Equal(1, config.NumAcquisitions);
                Assert.Equal(1.0, config.Acquisitions[0].ChannelFilterTaps[0]);
                Assert.Contains(listener.Lines, line => line.Contains("source not same type"));
            }
            finally
            {
                // The listener is removed even when an assertion fails, so later tests don't write
                // into it.
                Trace.Listeners.Remove(listener);
            }
        }

        [Fact]
        public void ReceiverChannelConfigCountsBlockSizeAdjustOnceAndCopiesTaps()
        {
            // Setting BlockSizeAdjust adds it into BlockSize once: 2048 + 16 = 2064 on the source.
            // The copy is also 2064, not 2080, so copying does not apply the adjustment again.
            SacqReceiverChannelConfig source = new SacqReceiverChannelConfig { BlockSize = 2048, BlockSizeAdjust = 16, ChannelFilterTaps = new[] { 1.0, 2.0 } };
            SacqReceiverChannelConfig copy = new SacqReceiverChannelConfig();
            copy.copyFrom(source);
            // Writing into the source taps after the copy shows that the copy holds its own tap
            // array.
            source.ChannelFilterTaps[0] = 99;

            Assert.Equal(2064, source.BlockSize);
            Assert.Equal(2064, copy.BlockSize);
            Assert.Equal(new[] { 1.0, 2.0 }, copy.ChannelFilterTaps);
        }

        [Fact]
        public void BaseResultCopiesEveryField()
        {
            SacqBaseResult source = new SacqBaseResult();
            int n = 1;
            // Each public property gets a value from a running counter, with 0.5 added for
            // doubles; bools get true and enums their second member. An enum property with fewer
            // than two members would make GetValue(1) throw.
            foreach (PropertyInfo property in typeof(SacqBaseResult).GetProperties())
            {
                Type t = property.PropertyType;
                object value = t == typeof(bool) ? true
                    : t.IsEnum ? Enum.GetValues(t).GetValue(1)
                    : Convert.ChangeType(n++ + 0.5 * (t == typeof(double) ? 1 : 0), t);
                property.SetValue(source, value);
            }
            SacqBaseResult copy = new SacqBaseResult();
            // After a shallow copy every property must read back equal, and a failure names the
            // property.
            copy.copyFrom(source, SacqCopyType.Shallow);

            foreach (PropertyInfo property in typeof(SacqBaseResult).GetProperties())
            {
                Assert.True(Equals(property.GetValue(source), property.GetValue(copy)), property.Name);
            }
        }

        [Fact]
        public void ListSequenceResultCopiesBySignalCopyType()
        {
            SacqListSeqResult source = new SacqListSeqResult
            {
                Acquisitions = new[] { new SacqListSeqAcqResult { ActualIFBW = 5 } },
                Signal = Signal(1, 2, 3),
                SyncTriggerDelayInSecs = 0.25
            };

            // A deep copy keeps the target's own signal object and copies the samples into it, so
            // the later write to the source samples does not show. Acquisition results become new
            // objects with equal values.
            TimeRecordSignal own = Signal(9);
            SacqListSeqResult deep = new SacqListSeqResult { Signal = own };
            deep.copyFrom(source, SacqCopyType.Deep);
            source.Signal.Samples[0] = 42;
            Assert.Same(own, deep.Signal);
            Assert.Equal(new double[] { 1, 2, 3 }, deep.Signal.Samples);
            Assert.NotSame(source.Acquisitions[0], deep.Acquisitions[0]);
            Assert.Equal(5, deep.Acquisitions[0].ActualIFBW);
            Assert.Equal(0.25, deep.SyncTriggerDelayInSecs);

            // A shallow copy takes the source's signal and its acquisitions array by reference.
            SacqListSeqResult shallow = new SacqListSeqResult { Signal = Signal(9) };
            shallow.copyFrom(source, SacqCopyType.Shallow);
            Assert.Same(source.Signal, shallow.Signal);
            Assert.Same(source.Acquisitions, shallow.Acquisitions);

            // ShallowNoSignal shares the acquisitions array but leaves the target's signal in
            // place.
            SacqListSeqResult noSignal = new SacqListSeqResult { Signal = own };
            noSignal.copyFrom(source, SacqCopyType.ShallowNoSignal);
            Assert.Same(own, noSignal.Signal);
            Assert.Same(source.Acquisitions, noSignal.Acquisitions);
        }

        [Fact]
        public void ListSequenceResultSizesItsSignalToAllPowerAccumulations()
        {
            // Only the first NumAcquisitions entries count toward the buffer size: 4 + 2 = 6, and
            // the third acquisition's 3 is left out.
            SacqListSeqConfig config = new SacqListSeqConfig { NumAcquisitions = 2, Acquisitions = new[] { Acquisition(4, 0), Acquisition(2, 0), Acquisition(3, 0) } };
            SacqListSeqResult result = new SacqListSeqResult { Signal = Signal() };
            result.SetDataBufferSize(config);
            Assert.Equal(6, result.Signal.Samples.Length);
        }

        [Fact]
        public void SignalResultsCopyIntoTheirOwnSignalOnlyWhenDeep()
        {
            // An IQ deep copy fills the target's own signal with a separate samples array and
            // carries the gain compensation.
            SacqIQResult iqSource = new SacqIQResult { Signal = new IQSignal { Samples = new double[] { 1, 2 } }, ReceiverGainCompensation = 3 };
            IQSignal ownIq = new IQSignal();
            SacqIQResult iq = new SacqIQResult { Signal = ownIq };
            iq.copyFrom(iqSource, SacqCopyType.Deep);
            Assert.Same(ownIq, iq.Signal);
            Assert.Equal(new double[] { 1, 2 }, iq.Signal.Samples);
            Assert.NotSame(iqSource.Signal.Samples, iq.Signal.Samples);
            Assert.Equal(3, iq.ReceiverGainCompensation);

            // An ADC result with no signal takes the source's signal object on a deep copy, while
            // ShallowNoSignal leaves an assigned signal alone.
            SacqADCResult adcSource = new SacqADCResult { Signal = new ADCSignal { Samples = new double[] { 4 } } };
            SacqADCResult adc = new SacqADCResult();
            adc.copyFrom(adcSource, SacqCopyType.Deep);
            Assert.Same(adcSource.Signal, adc.Signal);
            ADCSignal ownAdc = new ADCSignal();
            adc.Signal = ownAdc;
            adc.copyFrom(adcSource, SacqCopyType.ShallowNoSignal);
            Assert.Same(ownAdc, adc.Signal);
        }

        [Fact]
        public void BucketResultPointsAreTheFirstSignalsPoints()
        {
            SacqBucketResult bucket = new SacqBucketResult { Signal = new BucketSignal() };
            // AcquiredPoints reads and sets the signal's point count, so a result without a signal
            // throws NullReferenceException.
            bucket.AcquiredPoints = 401;
            Assert.Equal(401, bucket.Signal.NumberOfPoints);
            Assert.Throws<NullReferenceException>(() => new SacqBucketResult().AcquiredPoints);
        }

        /// <summary>
        /// Logs each trigger callback as a string, casting the event args to the type each delegate
        /// is handed.
        /// </summary>
        private sealed class TriggerLog
        {
            public readonly List<string> Events = new List<string>();

            public void Attach(SacqTriggerConfig config)
            {
                config.FireWaitForTriggerMethod = (s, a) => Events.Add("wait:" + ((WaitForTriggerEventArgs)a).State);
                config.FireTriggerMethod = (s, a) => Events.Add("triggered");
                config.FireWaitingToArmTriggerMethod = (s, a) => Events.Add("arm:" + ((WaitingToArmTriggerEventArgs)a).State);
            }
        }

        [Fact]
        public void TriggerNotificationsFireOnEachChange()
        {
            TriggerLog log = new TriggerLog();
            SacqTriggerConfig config = new SacqTriggerConfig();
            log.Attach(config);

            // A notification fires only when a state turns true. The repeated wait and triggered
            // calls fire nothing, the false call fires nothing, and the true after it fires again.
            config.SignalWaitForTriggerState(true);
            config.SignalWaitForTriggerState(true);
            config.SignalTriggeredState(true);
            config.SignalTriggeredState(true);
            config.SignalTriggeredState(false);
            config.SignalTriggeredState(true);
            config.SignalWaitingToArmTriggerState(true);

            Assert.Equal(new[] { "wait:True", "triggered", "triggered", "arm:True" }, log.Events);
        }

        [Fact]
        public void DelayedTriggerNotificationsWaitForTheDelayedSignal()
        {
            TriggerLog log = new TriggerLog();
            // With DelayTriggerEvents set, the wait state goes true, false, true and triggered
            // goes true, yet nothing fires. SignalDelayedTriggerEvents then fires one wait and one
            // triggered.
            SacqTriggerConfig config = new SacqTriggerConfig { DelayTriggerEvents = true };
            log.Attach(config);

            config.SignalWaitForTriggerState(true);
            config.SignalWaitForTriggerState(false);
            config.SignalWaitForTriggerState(true);
            config.SignalTriggeredState(true);
            Assert.Empty(log.Events);

            config.SignalDelayedTriggerEvents();
            Assert.Equal(new[] { "wait:True", "triggered" }, log.Events);
        }

        [Fact]
        public void TriggerConfigCopyCarriesHandlersAndSettings()
        {
            TriggerLog log = new TriggerLog();
            SacqTriggerConfig source = new SacqTriggerConfig { TriggerLevel = -20, DelayTriggerEvents = true };
            log.Attach(source);
            SacqTriggerConfig copy = new SacqTriggerConfig();
            // The copy carries the level, the delay flag and the source's handlers. With delay
            // turned off on the copy, its triggered signal lands in the source's log.
            copy.copyFrom(source);

            Assert.Equal(-20, copy.TriggerLevel);
            Assert.True(copy.DelayTriggerEvents);
            copy.DelayTriggerEvents = false;
            copy.SignalTriggeredState(true);
            Assert.Equal(new[] { "triggered" }, log.Events);
        }

        [Fact]
        public void AcquisitionSampleCounts()
        {
            RxChannleFilterSetting filter = new RxChannleFilterSetting(1e6, 0.22);
            // With IFBW 10 MHz and 1 ms the expected count is 12500, which is 1.25 times IFBW ×
            // time.
            Assert.Equal(12500, new IQAcqSetting { IFBW = 10e6, AcqTime = 1e-3 }.Samples);
            Assert.Equal(25, new FFTAcqSetting(filter, 10e6, 1e-3, FFTAcquisitionLength.Points512).Samples);
        }

        [Fact]
        public void ReceiverSettingsEquality()
        {
            ReceiverTriggerInSetting trigger = new ReceiverTriggerInSetting { VsaTrigLevel = -10 };
            // Clone gives an equal object, changing the glitch mask breaks equality, and comparing
            // with null gives false.
            ReceiverTriggerInSetting triggerClone = (ReceiverTriggerInSetting)trigger.Clone();
            Assert.True(trigger.Equals(triggerClone));
            triggerClone.TriggerGlitchMaskLow = 1e-6;
            Assert.False(trigger.Equals(triggerClone));
            Assert.False(trigger.Equals((ReceiverTriggerInSetting)null));

            VsaSetup vsa = new VsaSetup { CenterFreq = 1e9, InputPower = -10 };
            // Equals ignores the new center frequency and noise-figure path but not input power,
            // while EqualsAll tells the retuned setup apart.
            VsaSetup retuned = (VsaSetup)vsa.Clone();
            retuned.CenterFreq = 2e9;
            retuned.NoiseFigurePath = true;
            Assert.True(vsa.Equals(retuned));
            Assert.False(vsa.EqualsAll(retuned));
            retuned.InputPower = 0;
            Assert.False(vsa.Equals(retuned));
            Assert.False(vsa.Equals((VsaSetup)null));

            RxChannleFilterSetting filter = new RxChannleFilterSetting(3.84e6, 0.22);
            IQAcqSetting iq = new IQAcqSetting { FilterSetting = filter };
            PwrAcqSetting power = new PwrAcqSetting(filter, 1e6, 1e-3);
            // PwrAcqSetting keeps its own filter copy, so FilterBW stays 3.84e6 there, while
            // IQAcqSetting holds the instance it was given.
            filter.FilterBW = 1;
            Assert.Equal(3.84e6, power.FilterSetting.FilterBW);
            Assert.Same(filter, iq.FilterSetting);

            CapturePlaybackDataSourceEnum source = (CapturePlaybackDataSourceEnum)1;
            // The fourth constructor argument comes back as DataSource.
            Assert.Equal(source, new CapturePlaybackSettings(0, 0, 10, source, 1, null, null, null, default(DataType)).DataSource);
        }

        [Fact]
        public void SignalGeneratorSettingsEquality()
        {
            // PATestVsgSetup equality ignores center frequency but not output power.
            PATestVsgSetup vsg = new PATestVsgSetup { TestWaveform = "wave", OutputPower = -10 };
            PATestVsgSetup vsgCenter = new PATestVsgSetup { TestWaveform = "wave", OutputPower = -10, CenterFreq = 1e9 };
            PATestVsgSetup vsgPower = new PATestVsgSetup { TestWaveform = "wave", OutputPower = 0 };
            Assert.True(vsg.Equals(vsgCenter));
            Assert.False(vsg.Equals(vsgPower));
            Assert.False(vsg.Equals((PATestVsgSetup)null));

            SigGenTriggerOutSetup triggerOut = new SigGenTriggerOutSetup { Enable = true, TrigOutPulseWidth = 1e-6 };
            Assert.True(triggerOut.Equals(new SigGenTriggerOutSetup { Enable = true, TrigOutPulseWidth = 1e-6 }));
            Assert.False(triggerOut.Equals(new SigGenTriggerOutSetup { Enable = true, TrigOutPulseWidth = 2e-6 }));
            Assert.False(triggerOut.Equals((SigGenTriggerOutSetup)null));

            // Default trigger-in settings are equal, and setting ArbRestart on one makes them
            // differ.
            SourceTriggerInSetting triggerIn = new SourceTriggerInSetting();
            Assert.True(triggerIn.Equals(new SourceTriggerInSetting()));
            Assert.False(triggerIn.Equals(new SourceTriggerInSetting { ArbRestart = true }));
            Assert.False(triggerIn.Equals((SourceTriggerInSetting)null));
        }
    }
}
