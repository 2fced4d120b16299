using System;
namespace Agilent.ObtPhysics
{
    /// <summary>
    /// Describes one alignment and the settings that decide when it runs and for how long it stays
    /// valid.
    /// </summary>
    public class AlignmentInstanceInformation
    {
        /// <summary>
        /// Alignment ID, Alignment IDs are assigned in ANALYZER_SETUP.XML
        /// </summary>
        public int AlignmentID;
        /// <summary>
        /// Alignment Name, Alignment names are assigned in ANALYZER_SETUP.XML 
        /// </summary>
        public string AlignmentName;
        /// <summary>
        /// Alignment Group
        /// </summary>
        public string AlignmentGroup;
        /// <summary>
        /// Alignment All Now (true = Yes, false = No)
        /// </summary>
        public bool IsAlignNowAll;
        /// <summary>
        /// Alignment IsPowerUp (true = Yes PowerUp, false = No)
        /// </summary>
        public bool IsPowerUpAlign;
        /// <summary>
        /// Alignment IsFactoryOnly (true = Yes FactoryOnly, false = No)
        /// </summary>
        public bool IsFactoryOnly;

        /// <summary>
        /// Defines valid temperature change for this alignment, If zero the alignment is not set to
        /// auto validate 
        /// </summary>
        public double ValidTemperatureChange;

        /// <summary>
        /// Defines valid time until this alignment is OBSOLETE, If TimeSpan.Ticks = 0 then the 
        /// alignment is not set to auto validate.  
        /// </summary>
        public TimeSpan ValidTimeChange;

        /// <summary>
        /// Alignment PIM object - helps simplify and consolidate code from all clients
        /// that used to do this sort of thing up front - Peach
        /// </summary>
        public PimObject Pim;

        /// <summary>
        /// Setup value from ALIGN_SETUP.XML (set to 0 if not defined)
        /// </summary>
        public int Setup;

        // Index of the Ref Temperature for TR, if TR not enabled then index will define -1
        public int RefTemperatureIndex;
    }
}
