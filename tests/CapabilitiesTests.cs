/*
 * Tests the hardware-capabilities XML parser and the capability container types it fills. Each
 * test gets its own temporary folder, created in the constructor and deleted in Dispose. The Parse
 * helper writes an HWCapabilities.xml into that folder, wrapping the given fragment in a Root
 * element. It then points an HWConstructInfo at the folder, with an optional module identifier,
 * and lets GetCapabilitiesByParsingXml fill a fresh container. Passing null writes no file, so the
 * parser must use the copy it reaches through the assembly. The later tests build containers
 * directly and check lookups, copies and an XML serializer round trip.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using Agilent.ObtPhysics;
using Agilent.Physics;
using Agilent.SAPhysics.PowerRanging;
using Xunit;

namespace ObtPhysics.Tests
{
    public class CapabilitiesTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, and the GUID gives each
        /// instance a folder that no other test or earlier run can share.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "hwcaps-" + Guid.NewGuid().ToString("N"));

        public CapabilitiesTests()
        {
            Directory.CreateDirectory(m_Folder);
        }

        public void Dispose()
        {
            // A recursive delete is needed because the folder still holds the XML file that Parse
            // wrote.
            Directory.Delete(m_Folder, true);
        }

        private HWCapabilitiesContainer Parse(string rootContent, string moduleIdentifier = null)
        {
            // Null content leaves the folder empty, so no capabilities file exists for the parser
            // to read.
            if (rootContent != null)
            {
                // The fragments are sibling elements, so they are wrapped in one Root element to
                // form a well-formed document.
                File.WriteAllText(Path.Combine(m_Folder, "HWCapabilities.xml"), "<Root>" + rootContent + "</Root>");
            }
            HWCapabilitiesContainer container = new HWCapabilitiesContainer();
            HWConstructInfo info = new HWConstructInfo { HadsPath = m_Folder, ModuleIdentifier = moduleIdentifier };
            // The container is passed by ref, so the value returned is whatever the parser left
            // there. The assembly argument is what the no-file test depends on to find a built-in
            // copy.
            HWCapablitiesUtility.GetCapabilitiesByParsingXml(typeof(HWCapabilitiesContainer).Assembly, ref container, info);
            return container;
        }

        [Fact]
        public void EveryElementKindLandsInTheContainer()
        {
            // The fragment holds twelve element kinds, one of each, and the checks below look for
            // each kind in its own lookup. MaxFreq is written as 3.6e9 so that exponent notation
            // is parsed too.
            HWCapabilitiesContainer caps = Parse(@"
                <LOCapabilities><Name>LO1</Name><DescriptiveLabel>Main LO</DescriptiveLabel><SweepModes>Swept</SweepModes><LOModes>Fast</LOModes></LOCapabilities>
                <HWCapabilitiesContainer><MinFreq>10</MinFreq><MaxFreq>3.6e9</MaxFreq><MaxRbw>8e6</MaxRbw>
                  <SignalInputs><SignalInput>RF</SignalInput><SignalInput>BasebandIQ</SignalInput></SignalInputs></HWCapabilitiesContainer>
                <ExtFrontTriggerCapabilities><TrigerName>ExtFront_Trig</TrigerName><LevelMax>5</LevelMax></ExtFrontTriggerCapabilities>
                <RFBurstTriggerCapabilities><TrigerName>RFBurst</TrigerName><LevelMin>-40</LevelMin></RFBurstTriggerCapabilities>
                <CRFSourceTriggerCapabilities><TrigerName>Periodic</TrigerName><PeriodSupported>true</PeriodSupported></CRFSourceTriggerCapabilities>
                <FrameTriggerCapabilities><TrigerName>Line</TrigerName><PeriodMax>1</PeriodMax></FrameTriggerCapabilities>
                <TriggerCapabilitiesContainer><Name>Main</Name><SupportedTriggerSources>ExtFront_Trig,RFBurst,Periodic,Line,None</SupportedTriggerSources></TriggerCapabilitiesContainer>
                <TriggerConfigurationCapabilityContainer><AnalyzerTrigIn>Video</AnalyzerTrigIn></TriggerConfigurationCapabilityContainer>
                <DifCapabilitiesContainer><Name>WB</Name><IFType>Wideband</IFType></DifCapabilitiesContainer>
                <SweptDifCapabilitiesContainer><Name>Swept</Name><IFType>Swept</IFType><MinRbw>1</MinRbw></SweptDifCapabilitiesContainer>
                <RBWNoiseBW><RbwType>Normal</RbwType><IfBwAndNoiseFactorStrings>1e3, 1.06, 3e3, 1.05</IfBwAndNoiseFactorStrings></RBWNoiseBW>
                <RangingMode><Mode>Auto</Mode><Mode>Manual</Mode></RangingMode>");

            Assert.Equal(10, caps.MinFreq);
            Assert.Equal(3.6e9, caps.MaxFreq);
            Assert.Equal(new[] { SignalInput.RF, SignalInput.BasebandIQ }, caps.SignalInputs);

            // Dif containers are found by their IFType text, not by Name. The swept entry is
            // reachable both this way and through its own getter, which returns its MinRbw.
            Assert.Equal("WB", caps.GetDifCapabilitiesContainer("Wideband").Name);
            Assert.Equal("Swept", caps.GetDifCapabilitiesContainer("Swept").Name);
            Assert.Equal(1.0, caps.GetSweptDifCapabilityContainer().MinRbw);

            // The trigger container lists its sources in one comma-separated string. GetHashTable
            // returns one property table per source, keyed by TriggerSource. Each table is filled
            // from the capability element whose TrigerName matches that source, so Periodic comes
            // from the CRFSource element and Line from the Frame element.
            TriggerCapabilitiesContainer main = caps.GetTriggerCapabilitiesByName("Main");
            Hashtable tables = main.GetHashTable();
            // Values come back typed: the text 5 is stored as the double 5.0, and PeriodSupported
            // as a bool.
            Assert.Equal(5.0, ((Hashtable)tables[TriggerSource.ExtFront_Trig])["LevelMax"]);
            Assert.Equal(-40.0, ((Hashtable)tables[TriggerSource.RFBurst])["LevelMin"]);
            Assert.Equal(true, ((Hashtable)tables[TriggerSource.Periodic])["PeriodSupported"]);
            Assert.Equal(1.0, ((Hashtable)tables[TriggerSource.Line])["PeriodMax"]);
            // None has no capability element of its own, so its table exists but is empty.
            Assert.Empty((Hashtable)tables[TriggerSource.None]);
            // An unknown container name returns null rather than throwing.
            Assert.Null(caps.GetTriggerCapabilitiesByName("Other"));

            Assert.Equal(TriggerSource.Video, caps.GetTrigConfigCapabilitiesContainerHashTables()[0]["AnalyzerTrigIn"]);
            // LO entries are keyed by Name and hold the descriptive label, the sweep mode and the
            // LO mode, in that order.
            Assert.Equal(new[] { "Main LO", "Swept", "Fast" }, (string[])caps.GetLOCapabilities()["LO1"]);
            // The list alternates bandwidth and factor. So "1e3, 1.06, 3e3, 1.05" gives the pairs
            // 1000 to 1.06 and 3000 to 1.05, keyed by double bandwidth, in a table stored under
            // the RbwType name.
            Assert.Equal(1.06, ((Hashtable)caps.GetRbwNoiseBWHashTable()["Normal"])[1000.0]);
            // Repeated Mode elements become an array of PowerRangingMode values in document order.
            Assert.Equal(new[] { PowerRangingMode.Auto, PowerRangingMode.Manual }, caps.RangingModes);
        }

        [Fact]
        public void ModuleValuesWinOverDefaultsAndOtherModulesAreSkipped()
        {
            // MaxFreq carries a Default and per-module Value entries selected by the ModuleNumber
            // attribute. The LO element carries the attribute itself, so it belongs only to module
            // M1.
            string xml = @"
                <HWCapabilitiesContainer><MaxFreq><Default>3e9</Default><Value ModuleNumber=""M1"">4e9</Value><Value ModuleNumber=""M2"">6e9</Value></MaxFreq></HWCapabilitiesContainer>
                <LOCapabilities ModuleNumber=""M1""><Name>LO1</Name></LOCapabilities>";

            // M2 picks its own Value (6e9) and skips the element that belongs to M1.
            HWCapabilitiesContainer m2 = Parse(xml, "M2");
            Assert.Equal(6e9, m2.MaxFreq);
            Assert.Empty(m2.GetLOCapabilities());

            // M3 has no Value entry, so it falls back to Default and reads 3e9. M1 is the only
            // module that gets the LO element.
            Assert.Equal(3e9, Parse(xml, "M3").MaxFreq);
            Assert.True(Parse(xml, "M1").GetLOCapabilities().ContainsKey("LO1"));
        }

        [Fact]
        public void EmbeddedCopyIsUsedWhenTheFolderHasNoFile()
        {
            // No file is written, so only consistency between values is checked, since exact
            // numbers depend on the built-in copy.
            HWCapabilitiesContainer caps = Parse(null);
            Assert.True(caps.MaxFreq > caps.MinFreq);
            Assert.True(caps.MaxRbw > caps.MinRbw);
            Assert.NotEmpty(caps.SignalInputs);
        }

        [Fact]
        public void UnknownTriggerSourceRaisesTheParseError()
        {
            // Bogus is not a TriggerSource name. The parser reports this as a plain Exception with
            // a fixed message and keeps the cause as InnerException.
            Exception e = Assert.Throws<Exception>(() => Parse(
                "<TriggerCapabilitiesContainer><Name>Main</Name><SupportedTriggerSources>Bogus</SupportedTriggerSources></TriggerCapabilitiesContainer>"));
            Assert.Equal("Exception caught parsing HWCapabilities.xml file.", e.Message);
            Assert.NotNull(e.InnerException);
        }

        [Fact]
        public void SweptDifNoiseBandwidthTablesAreKeyedByEnumName()
        {
            // This container is built without XML. The filter-shape string alone drives
            // CreateRbwNoiseBWHashTable, which builds one table per shape from the static IfBwInfo
            // arrays.
            SweptDifCapabilitiesContainer swept = new SweptDifCapabilitiesContainer();
            swept.SupportedFilterShapeStrings = "Gaussian,Flattop";
            swept.CreateRbwNoiseBWHashTable();
            Hashtable tables = swept.GetRbwNoiseBWHashTable();

            Assert.Equal(2, tables.Count);
            // Gaussian is stored under Normal, with one entry per m_NormalIfBw element. Flattop is
            // stored under its own name, from m_FlatIfBw, with each IfBw mapped to its
            // NoiseBWFactor.
            Assert.Equal(SweptDifCapabilitiesContainer.m_NormalIfBw.Length, ((Hashtable)tables["Normal"]).Count);
            IfBwInfo flat = SweptDifCapabilitiesContainer.m_FlatIfBw[0];
            Assert.Equal(SweptDifCapabilitiesContainer.m_FlatIfBw.Length, ((Hashtable)tables["Flattop"]).Count);
            Assert.Equal(flat.NoiseBWFactor, ((Hashtable)tables["Flattop"])[flat.IfBw]);
            // Name mapping ignores case and turns gaussian into Normal, while Custom maps to
            // itself.
            Assert.Equal(RBWType.Normal, swept.mapRBWTypeNameToEnum("gaussian"));
            Assert.Equal(RBWType.Custom, swept.mapRBWTypeNameToEnum("Custom"));
        }

        [Fact]
        public void ContainerQueriesAndCopies()
        {
            HWCapabilitiesContainer caps = new HWCapabilitiesContainer();
            DifCapabilitiesContainer wide = new DifCapabilitiesContainer { Name = "WB", IFType = "Wideband" };
            DifCapabilitiesContainer flat = new DifCapabilitiesContainer { Name = "WBF", IFType = "Wideband", ExtendIfFlatness = true };
            DifCapabilitiesContainer narrow = new DifCapabilitiesContainer { Name = "NB", IFType = "Narrowband" };
            // The flatness-extended entry is deliberately placed first in the list.
            caps.SetDifCapabilities(new System.Collections.Generic.List<DifCapabilitiesContainer> { flat, narrow, wide });
            // GetAllDifsByType leaves out the ExtendIfFlatness entry even though it comes first.
            // The two-argument lookup with true picks exactly that entry.
            Assert.Equal(new[] { wide }, caps.GetAllDifsByType(IFTypes.Wideband));
            Assert.Same(flat, caps.GetDifCapabilitiesContainer("Wideband", true));
            // Nothing swept or trigger-related was set, so both lookups return null, and index 0
            // on the empty trigger list does not throw.
            Assert.Null(caps.GetSweptDifCapabilityContainer());
            Assert.Null(caps.GetTriggerCapabilitiesByIndex(0));
            DifCapabilitiesContainer difCopy = new DifCapabilitiesContainer();
            // After Copy, the copy reports the same IFType through its own hash table, a separate
            // object from the source's table.
            difCopy.Copy(narrow);
            Assert.Equal("Narrowband", difCopy.GetHashTable()["IFType"]);
            Assert.NotSame(narrow.GetHashTable(), difCopy.GetHashTable());

            FrequencyRefCapabilitiesContainer freqRef = new FrequencyRefCapabilitiesContainer { MinExtRefFreq = 1e6, MaxExtRefFreq = 50e6, RefFreqSourceString = "FrequencyReferenceInternal" };
            // Once the reference container is set, its fields can be read through the top-level
            // container and its hash table.
            caps.SetFreqRefCapabilitiesContainer(freqRef);
            Assert.Equal(50e6, caps.MaxExtRefFreq);
            // RefFreqSourceString is split on commas into FrequencyReferenceType values, so one
            // name gives one element.
            Assert.Equal(new[] { FrequencyReferenceType.FrequencyReferenceInternal }, caps.GetFreqRefTypes());
            Assert.Equal(1e6, caps.GetFrequencyRefCapabilitiesHashTable()["MinExtRefFreq"]);
            FrequencyRefCapabilitiesContainer freqRefCopy = new FrequencyRefCapabilitiesContainer();
            // Copy carries both forms: the two-element parsed array and the original string.
            freqRefCopy.Copy(new FrequencyRefCapabilitiesContainer { RefFreqSourceString = "FrequencyReferenceInternal,FrequencyReferenceExternal" });
            Assert.Equal(2, freqRefCopy.RefFreqSource.Length);
            Assert.Equal("FrequencyReferenceInternal,FrequencyReferenceExternal", freqRefCopy.RefFreqSourceString);

            InternalSourceCapabilitiesContainer source = new InternalSourceCapabilitiesContainer { SyncPXIeSupported = true, SyncPXIeID = 7, SourceListSequence = true };
            // The internal-source flags and ID become readable both as container properties and
            // through a hash table keyed by field name.
            caps.SetInternalSourceCapabilitiesContainer(source);
            Assert.True(caps.SyncPXIeSupported);
            Assert.Equal(7, caps.SyncPXIeID);
            Assert.True(caps.SourceListSequence);
            Assert.Equal(7, caps.GetInternalSourceCapabilitiesContainerHashTable()["SyncPXIeID"]);
        }

        [Fact]
        public void FrequencyReferenceSourcesComeBackFromXml()
        {
            // Checks that RefFreqSource comes back intact after serializing to a string and
            // deserializing again with XmlSerializer.
            XmlSerializer serializer = new XmlSerializer(typeof(FrequencyRefCapabilitiesContainer));
            FrequencyRefCapabilitiesContainer original = new FrequencyRefCapabilitiesContainer
            {
                RefFreqSourceString = "FrequencyReferenceInternal,FrequencyReferenceExternal"
            };
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, original);

            FrequencyRefCapabilitiesContainer read = (FrequencyRefCapabilitiesContainer)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(new[] { FrequencyReferenceType.FrequencyReferenceInternal, FrequencyReferenceType.FrequencyReferenceExternal }, read.RefFreqSource);
        }
    }
}
