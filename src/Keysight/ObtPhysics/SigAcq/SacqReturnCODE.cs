using System;

namespace Keysight.ObtPhysics.SigAcq
{
    /// <summary>
    /// Enum that describes the result of an IQ Acquisition.
    /// </summary>
    public enum SacqReturnCODE
    {
        /// <summary>
        /// The acquisition was fine
        /// </summary>
        sacqReturnOK,
        /// <summary>
        /// The acquisition was aborted
        /// </summary>
        sacqReturnABORTED,
        /// <summary>
        /// The acquisition was not possible due to missing resources. Has to be retried
        /// after a reconfiguration of the acquisition.
        /// </summary>
        sacqReturnRESOURCE_MISSING,
        /// <summary>
        /// The trigger did not arrive in time
        /// </summary>
        sacqReturnTRIGGER_TIMEOUT,
        /// <summary>
        /// Some other problem occurred during the acquisition. The input parameters
        ///	have not caused this, the hardware has returned an error or the control
        /// software has returned an unknown error. This is typically the case when
        /// the acquisition is not configured correctly, happens after a hardware software
        /// communication failure or due to an internal software implementation error.
        /// </summary>
        sacqReturnACQ_FAILURE,
        /// <summary>
        /// The acquisition process failed in the first place. Before the acquisition signal
        /// properties are checked. This is the result of failing checks. In most cases this
        /// indicates a real software or hardware failure (e.g. hardware not reachable)
        /// </summary>
        sacqReturnFAILURE,
        /// <summary>
        /// Acquisition result is ok, but the (tunable) trigger could not be set
        /// to the desired level and therefore the acquisition was done with
        /// an automatically determined trigger level.
        /// </summary>
        sacqReturnAUTOTRIGGERED
    }
}
