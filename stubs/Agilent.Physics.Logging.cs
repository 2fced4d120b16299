// Stand-in for the maker's Agilent.Physics.Logging assembly, which can't be had here.
// Written from this project's callers: only the members that they use.
using System.Diagnostics;

namespace Agilent.Physics.Logging
{
    public static class PhysicsTrace
    {
        /// <summary>
        /// Hands the message on to System.Diagnostics tracing, with the event type as its category.
        /// </summary>
        public static void Trace(TraceEventType eventType, string message)
        {
            System.Diagnostics.Trace.WriteLine(message, eventType.ToString());
        }
    }
}
