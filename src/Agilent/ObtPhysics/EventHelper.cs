namespace Agilent.ObtPhysics
{
    using System;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// This is a helper class for things like safely firing events without danger of causing a crash.
    /// </summary>
    public abstract class EventHelper
    {
        /// <summary>
        /// This safely fires event.  
        /// </summary>
        /// <param name="eventHandler">The eventHandler to fire.</param>
        /// <param name="obj">The sender passed to each subscriber.</param>
        public static void FireEvent(EventHandler eventHandler, object obj)
        {
            // A null handler means no subscribers, so nothing is fired and nothing is thrown.
            if (eventHandler != null)
            {
                // The lock is taken on the delegate instance itself, so concurrent fires of the
                // same handler are serialized while different handlers never block each other.
                Monitor.Enter(eventHandler);
                try
                {
                    StringBuilder errorMessage = new StringBuilder();
                    
                    //get the list of methods attached to the on change event
                    foreach (EventHandler subscriber in eventHandler.GetInvocationList())
                    {
                        // Each subscriber gets its own try so one failing handler does not stop
                        // the rest of the invocation list from being called.
                        try
                        {
                            //send the event off
                            subscriber(obj,null);
                        }
                        catch (System.Exception exc)
                        {
                            // Failures are gathered as "MethodName: message, " pairs so every
                            // subscriber runs before a single combined error is raised.
                            errorMessage.Append(subscriber.Method.Name);
                            errorMessage.Append(": ");
                            errorMessage.Append(exc.Message);
                            errorMessage.Append(", ");
                        }
                    }
                    if (errorMessage.Length > 0)
                    {
                        // Thrown only after all subscribers have run; the original exceptions and
                        // their stack traces are not kept, only their messages.
                        throw new Exception("LogicalMeasHW.FireEvent()" + errorMessage.ToString());
                    }
                }
                finally
                {
                    // Released in finally so the lock is freed both when the combined error is
                    // thrown and when the list completes normally.
                    Monitor.Exit(eventHandler);
                }
            }
        }

    }  // class
}  // ns
