// Stand-in for the maker's Agilent.Physics assembly, which can't be had here.
// Written from this project's callers: only the types and members that they use.
namespace Agilent.Physics
{
    /// <summary>
    /// Trigger sources; the names are parsed from HWCapabilities.xml.
    /// </summary>
    public enum TriggerSource
    {
        Immediate,
        None,
        ExtFront_Trig,
        Video,
        Line,
        Periodic,
        RFBurst
    }

    public enum TriggerSlope
    {
        Rising
    }

    public enum PeriodTrigSyncSource
    {
        Internal,
        None
    }

    public enum TriggerOutType
    {
        Pulse,
        TriggerExecuted
    }

    public enum TriggerOutPolarity
    {
        Low
    }

    public enum TriggerOutput
    {
        NoTriggerOut
    }

    public enum SyncConfig
    {
        Off,
        ToronadoPXIbus
    }

    public enum RBWType
    {
        Normal,
        Flattop,
        Custom
    }

    public enum CRFSTriggerSource
    {
        FrameEndOut,
        Free_run
    }

    public enum CRFSTriggerOutput
    {
        StepEnd
    }

    public enum CRFSPlaybackMode
    {
        Single
    }

    public enum CRFSNextTriggerAction
    {
        Continue
    }

    public enum ChannelFilterShapeEnum
    {
        Auto
    }

    public enum SharedCardCageTrigger
    {
        None
    }

    public enum TVTriggerField
    {
        None
    }

    public enum TVTriggerSource
    {
        None
    }

    public enum TVTriggerStandard
    {
        None
    }

    /// <summary>
    /// Frequency reference sources; the names are parsed from HWCapabilities.xml.
    /// </summary>
    public enum FrequencyReferenceType
    {
        FrequencyReferenceInternal,
        FrequencyReferenceExternal,
        ftINTERNAL,
        ftEXTERNAL
    }

    public enum FrequencyReferenceLockStatus
    {
        Undefined,
        NotAvailable,
        FrequencyReferenceLocked,
        FrequencyReferenceUnlocked,
        osc100MHzReferenceLocked,
        osc100MHzReferenceUnlocked,
        osc4800MHzSecondLOLocked,
        frlsLocked,
        frlsUnlocked,
        frlsIndeterminate,
        frlsNotDetected
    }

    /// <summary>
    /// IF types; DIF containers name theirs by these member names.
    /// </summary>
    public enum IFTypes
    {
        Swept,
        Narrowband,
        Wideband
    }

    public enum SignalInput
    {
        RF,
        BasebandIQ
    }

    public enum ReportEnumType
    {
    }

    public enum CRFSourceRFIO
    {
    }

    public enum SignalPathOptimizationMode
    {
    }

    public enum SourceTriggerSource
    {
    }

    public enum TriggerModeEnum
    {
    }

    public class AbortHandler
    {
    }
}
