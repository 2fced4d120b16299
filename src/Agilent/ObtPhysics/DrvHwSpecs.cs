using System;

namespace Agilent.ObtPhysics
{
    /// <summary>
    /// These values are bit flags and can be combined with OR, for example RW | Flash gives 0x021.
    /// The short underlying type limits the set to 16 bits.
    /// </summary>
    public enum LatchAccessType : short
    {
        None = 0x000,     // not used
        RW = 0x001,
        RO = 0x002,
        WO = 0x004,
        Feldspar = 0x008,
        Cmd = 0x010,
        Flash = 0x020,
        Event = 0x040,
        Int = 0x080,
        VolatileRw = 0x100,
        Buffer = 0x200,
        NoValueFilter = 0x400,     // do not use value-based filter
        NoValue = 0x800,     // entry has no value (but has order, e.g, PlanFunction)
        NoForce = 0x1000    // do not use value override force
    }

    /// <summary>
    /// Names whether a latch is a whole register, a bit field, or a value held only in software.
    /// </summary>
    public enum LatchType
    {
        Register = 0,
        BitField = 1,
        Software = 2
    }
    /// <summary>
    /// A set of integer flags that corresponds one-to-one to 
    /// (a category of) server job queues.
    /// Also used to identify instances of client libraries.
    /// <remarks>
    /// Server job queues are intended to handle jobs issued by
    /// different instances of client libraries that run in the same
    /// process.  Such instances should use different queue id's to avoid
    /// conflicts in usage of FPGA resources (which are shared across
    /// frontend IDs and queue instances).
    /// </remarks>
    /// </summary>
    public enum ServerQueueId
    {
        /// <summary>
        /// Instances that share the process need different IDs, because FPGA resources are shared
        /// across all queues.
        /// </summary>
        Source = 1
    }
}
