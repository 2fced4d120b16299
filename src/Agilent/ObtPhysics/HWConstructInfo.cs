namespace Agilent.ObtPhysics
{
    /// <summary>
    /// A settable bag handed to hardware construction. Every member is null until assigned, so
    /// readers must allow null strings and a null Options array.
    /// </summary>
    public class HWConstructInfo
    {
        /// <summary>
        /// Full path to the hardware file
        /// </summary>
        public string HadsPath { get; set; }

        /// <summary>
        /// Used by EXA to construct USB_Box hardware: location info
        /// </summary>
        public string InstrumentModelNumber { get; set; }

        /// <summary>
        /// Discovery mechanism provides identity of found module
        /// Currently used with Keysight.TMConsolidatedHardware drop in assembly
        /// Can be left blank if finding module identity is not relevant
        /// </summary>
        public string ModuleIdentifier { get; set; }

        public string Family { get; set; }

        /// <summary>
        /// Options available in this instrument
        /// </summary>
        public string[] Options { get; set; }
    }
}
