/*
 * Covers three platform helpers. The first is how DynamicPlatform.LateInit walks its pims and
 * collects failures. The second is DateUtil's packing of a DateTime into a double and back. The
 * third is ConfigDir's folder rules and folder creation. TestPlatform supplies only GetAllPims,
 * and all its other overrides throw NotSupportedException. The ConfigDir tests change static flags
 * and restore them in finally blocks, so later tests see the original mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Agilent.SAPhysics.AssemblyUpdate;
using Keysight.ObtPhysics;
using Xunit;

namespace ObtPhysics.Tests
{
    public class PlatformTests
    {
        /// <summary>
        /// Throws from LateInit when given failure text, and otherwise records that it ran.
        /// </summary>
        private sealed class TestPim : PimObject
        {
            public bool Initialised;
            private readonly string m_Failure;

            public TestPim(HwDeploymentType type, string failure) : base(type)
            {
                m_Failure = failure;
            }

            public override void LateInit()
            {
                if (m_Failure != null)
                {
                    throw new InvalidOperationException(m_Failure);
                }
                Initialised = true;
            }
        }

        private sealed class TestPlatform : DynamicPlatform
        {
            /// <summary>
            /// Public so that tests can add pims directly; GetAllPims hands this list back.
            /// </summary>
            public readonly List<PimObject> Pims = new List<PimObject>();

            public override IEnumerable<PimObject> GetAllPims() { return Pims; }
            public override bool BuildHardwarePlatform(string path, List<string> errors, SourceLevels debugLevelSource, string[] options, string modelName = "") => throw new NotSupportedException();
            public override void PlatformFinalShutdown() => throw new NotSupportedException();
            public override IPimLatchAccess GetLatch(string latchName) => throw new NotSupportedException();
            public override List<string> GetAllLatchNames() => throw new NotSupportedException();
            public override IPimDiagCalDataAccess GetCalDataAccess(int calFileNumber) => throw new NotSupportedException();
            public override void ResetAllCalData(CalFileResetType level) => throw new NotSupportedException();
            public override void GetHardwareAssemblies(ArrayList hardwareAssemblies) => throw new NotSupportedException();
            public override void UpdateAssemblyHeader(HardwareAssembly assembly) => throw new NotSupportedException();
            public override void FindProgramableAssemblies(List<string> errList, ArrayList potentialTargets) => throw new NotSupportedException();
            public override bool ProgramFpga(TargetAssembly target, string fileName) => throw new NotSupportedException();
            public override string[] FindAllTestPoints() => throw new NotSupportedException();
            public override bool MeasureTestPoint(string tp, out double value) => throw new NotSupportedException();
            public override void UpdateThermometersAndTemperatures(out string[] thermometerList, out double[] tempSensorShadowValueList) => throw new NotSupportedException();
            public override bool RunSelfTests(int level, string reportName) => throw new NotSupportedException();
        }

        [Fact]
        public void LateInitRecordsAFailingPimAndRunsTheRest()
        {
            TestPlatform platform = new TestPlatform();
            // The failing pim goes first, so the test shows that the pim after it still gets
            // initialised.
            TestPim failing = new TestPim(HwDeploymentType.Source, "no hardware");
            TestPim working = new TestPim(HwDeploymentType.Receiver, null);
            platform.Pims.Add(failing);
            platform.Pims.Add(working);
            List<string> errors = new List<string>();

            platform.LateInit(errors);

            // Each failure is reported as the deployment type name, a colon and a space, then the
            // exception message.
            Assert.Equal(new[] { "Source: no hardware" }, errors);
            Assert.True(working.Initialised);
            // GetPim still returns null for the receiver, even after its LateInit succeeded.
            Assert.Null(platform.GetPim(HwDeploymentType.Receiver));
        }

        [Fact]
        public void DatesEncodeAsDoublesAndBack()
        {
            DateTime time = new DateTime(2012, 11, 14, 15, 21, 0);
            // The integer part packs year, month and day as yyyyMMdd, and the fraction packs hour,
            // minute and second as HHmmss. The comparison uses six decimals because the decimal
            // fraction is not exact in binary.
            Assert.Equal(20121114.1521, DateUtil.DateToDouble(time), 6);
            Assert.Equal(time, DateUtil.DoubleToDateTime(20121114.1521));
            // Zero decodes to DateTime.MinValue rather than throwing.
            Assert.Equal(new DateTime(1, 1, 1), DateUtil.DoubleToDateTime(0));
            // Out-of-range fields are clamped rather than rejected. Month 13 becomes 12, day 99
            // becomes 31, and the fraction digits 99, 99, 99 become 23:59:59.
            Assert.Equal(new DateTime(2012, 12, 31, 23, 59, 59), DateUtil.DoubleToDateTime(20121399.999999));
            // The day is clamped to the length of its month, including February in a non-leap
            // year. A two-digit fraction fills only the hour.
            Assert.Equal(new DateTime(2012, 11, 30, 12, 0, 0), DateUtil.DoubleToDateTime(20121131.12));
            Assert.Equal(new DateTime(2013, 2, 28), DateUtil.DoubleToDateTime(20130230));
        }

        [Fact]
        public void ConfigDirFoldersFollowTheProcessMode()
        {
            string common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Both static flags are saved so that finally can restore them for other tests.
            bool standalone = ConfigDir.StandaloneApp;
            bool fallback = ConfigDir.AlignmentFallbackToCDrive;
            try
            {
                // In standalone mode the instrument folder sits under common application data, and
                // the alignment store is a subfolder inside it.
                ConfigDir.StandaloneApp = true;
                Assert.Equal(Path.Combine(common, @"Keysight\X Application Series"), ConfigDir.GetInstrumentFolder());
                Assert.Equal(Path.Combine(common, @"Keysight\X Application Series\AlignDataStorage"), ConfigDir.GetAlignDataStorageFolder());

                ConfigDir.StandaloneApp = false;
                // Outside standalone mode, the fallback flag moves the alignment store to a fixed
                // folder on the C drive, and override file names resolve inside it. The instrument
                // folder stays under common application data and comes back as a full path.
                ConfigDir.AlignmentFallbackToCDrive = true;
                Assert.Equal(@"C:\AlignDataStorage", ConfigDir.GetAlignDataStorageFolder());
                Assert.Equal(Path.Combine(@"C:\AlignDataStorage", "override.xml"), ConfigDir.GetOverrideFileName("override.xml"));
                Assert.Equal(Path.GetFullPath(Path.Combine(common, @"Keysight\X-Series Instrument")), ConfigDir.GetInstrumentFolder());
            }
            finally
            {
                ConfigDir.StandaloneApp = standalone;
                ConfigDir.AlignmentFallbackToCDrive = fallback;
            }
        }

        [Fact]
        public void VerifyFolderCreatesTheFolderAndReportsErrorsAsText()
        {
            string folder = Path.Combine(Path.GetTempPath(), "configdir-" + Guid.NewGuid().ToString("N"));
            try
            {
                string result = ConfigDir.VerifyFolder(folder);
                Assert.True(Directory.Exists(folder));
                // The first call creates the folder. It may still return error text afterwards, so
                // either an empty string or the prefixed message is accepted.
                Assert.True(result == "" || result.StartsWith("Error setting up folder: " + folder), result);
                // Once the folder exists, the call returns an empty string.
                Assert.Equal("", ConfigDir.VerifyFolder(folder));

                // A plain file sitting where a directory is needed makes creation fail. The
                // failure comes back as text beginning with a fixed prefix and the requested path,
                // not as an exception.
                string blocked = Path.Combine(folder, "file");
                File.WriteAllText(blocked, "");
                Assert.StartsWith("Error setting up folder: " + Path.Combine(blocked, "sub"), ConfigDir.VerifyFolder(Path.Combine(blocked, "sub")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
