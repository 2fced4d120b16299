/*
 * xUnit tests for the external amplitude-correction manager and its table data. The Guid that
 * added a table can replace, modify and remove it by ID. Other owners' data changes throw, and
 * they may change only the description. RxModifedSinceLoad is set by changes and cleared by
 * SetRxLoadedTables. GetTableOffset clips outside the table's frequency range, interpolates
 * linearly between points and returns 0 for an empty table.
 */
using System;
using Agilent.SAPhysics.ExternalAmpCorSetup;
using Xunit;

namespace ObtPhysics.Tests
{
    public class AmpCorTests
    {
        /// <summary>
        /// Points 1 GHz→1, 2 GHz→3 and 3 GHz→4, used by the interpolation checks below.
        /// </summary>
        private static readonly double[] Freq = { 1e9, 2e9, 3e9 };
        private static readonly double[] Amp = { 1, 3, 4 };

        [Fact]
        public void OwnerAddsReplacesModifiesAndRemoves()
        {
            Guid owner = Guid.NewGuid();
            ExternalAmpCorManager manager = new ExternalAmpCorManager();
            manager.AddAmpCorData(owner, "cable", "Cable loss", Freq, Amp);
            Assert.True(manager.RxModifedSinceLoad);
            manager.SetRxLoadedTables();
            Assert.False(manager.RxModifedSinceLoad);

            // Adding the same ID again from the same owner replaces both table and description and
            // marks the data modified. The one-point table returns its 7 even at 5 GHz.
            manager.AddAmpCorData(owner, "cable", "Cable loss 2", new[] { 1e9 }, new[] { 7.0 });
            Assert.Equal(7.0, manager.GetAmpCorDataByID("cable").GetTableOffset(5e9));
            Assert.Equal("Cable loss 2", manager.GetAmpCorInfo()["cable"]);
            Assert.True(manager.RxModifedSinceLoad);

            manager.ModifyAmpCorData(owner, "cable", Freq, Amp);
            // 1.5 GHz lies halfway between 1 and 3, giving 2.
            Assert.Equal(2.0, manager.GetAmpCorDataByID("cable").GetTableOffset(1.5e9));

            manager.RemoveAmpCorData(owner, "cable");
            Assert.Null(manager.GetAmpCorDataByID("cable"));
            Assert.Empty(manager.GetAmpCorInfo());
        }

        [Fact]
        public void OtherOwnersMayOnlyChangeTheDescription()
        {
            Guid owner = Guid.NewGuid();
            Guid other = Guid.NewGuid();
            ExternalAmpCorManager manager = new ExternalAmpCorManager();
            manager.AddAmpCorData(owner, "cable", "Cable loss", Freq, Amp);

            // Each rejected call throws a plain Exception and leaves the entry as it was; the
            // stored amplitude array is the very one passed in.
            Assert.Throws<Exception>(() => manager.AddAmpCorData(other, "cable", "Mine", Freq, Freq));
            Assert.Throws<Exception>(() => manager.ModifyAmpCorData(other, "cable", Freq, Freq));
            Assert.Throws<Exception>(() => manager.RemoveAmpCorData(other, "cable"));
            Assert.Same(Amp, manager.GetAmpCorDataByID("cable").GetAmpCorAmplitude);
            Assert.Equal("Cable loss", manager.GetAmpCorInfo()["cable"]);

            // Another owner may rename the entry: the description changes and there is still one
            // entry.
            manager.ModifyAmpCorData(other, "cable", "Renamed");
            Assert.Equal("Renamed", manager.GetAmpCorInfo()["cable"]);
            Assert.Single(manager.GetAmpCorInfo());

            // Unknown IDs throw for both kinds of modify and for remove.
            Assert.Throws<Exception>(() => manager.ModifyAmpCorData(owner, "none", "x"));
            Assert.Throws<Exception>(() => manager.ModifyAmpCorData(owner, "none", Freq, Amp));
            Assert.Throws<Exception>(() => manager.RemoveAmpCorData(owner, "none"));
        }

        [Fact]
        public void TableOffsetIsClippedAndInterpolated()
        {
            AmplitudeCorrectionData data = new AmplitudeCorrectionData(Guid.Empty, "id", "", Freq, Amp);
            // Below 1 GHz the result clips to 1 and above 3 GHz to 4. 2.5 GHz, halfway between 3
            // and 4, gives 3.5, and an exact point returns its own value.
            Assert.Equal(1.0, data.GetTableOffset(1e6));
            Assert.Equal(4.0, data.GetTableOffset(10e9));
            Assert.Equal(2.0, data.GetTableOffset(1.5e9));
            Assert.Equal(3.5, data.GetTableOffset(2.5e9));
            Assert.Equal(3.0, data.GetTableOffset(2e9));
            Assert.Equal(0.0, new AmplitudeCorrectionData(Guid.Empty, "id", "", new double[0], new double[0]).GetTableOffset(1e9));
        }
    }
}
