using Agilent.SAPhysics.DSPSignal;

namespace Keysight.ObtPhysics.SigAcq
{
    /// <summary>
    /// Stores the results of an IQ acquisition.
    /// </summary>
    public class SacqIQResult : SacqBaseResult
    {
        /// <summary>
        /// Contains the result of type IQSignal.
        /// </summary>
        public IQSignal Signal { get; set; }

        /// <summary>
        /// Gain compensation that goes with this result, kept apart from the raw Signal.
        /// </summary>
        public double ReceiverGainCompensation { get; set; }
    }
}
