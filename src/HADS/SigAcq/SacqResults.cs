/*
 * Holds acquisition results that carry a signal: ADC samples, IQ data with a receiver gain
 * compensation, and a four-slot array of bucket signals. The ADC and IQ results copy from another
 * result by copy type: the signal is shared, copied into the existing object, or kept. They then
 * always call the base copy.
 */
using Agilent.SAPhysics.DSPSignal;

namespace HADS.SigAcq
{
    public class SacqADCResult : SacqBaseResult
    {
        public ADCSignal Signal { get; set; }

        /// <summary>
        /// Fields here change only when the source is also an SacqADCResult; for any other type
        /// only base.copyFrom runs.
        /// </summary>
        public override void copyFrom(SacqBaseResult source, SacqCopyType copyType)
        {
            SacqADCResult adcSource = source as SacqADCResult;
            if (adcSource != null)
            {
                ActualSamplePeriod = adcSource.ActualSamplePeriod;
                if (copyType != SacqCopyType.ShallowNoSignal)
                {
                    // Deep copies into this result's own Signal; if that is still null, even Deep
                    // falls back to sharing the source's reference.
                    if (copyType == SacqCopyType.Deep && Signal != null)
                        Signal.CopyFrom(adcSource.Signal);
                    else
                        Signal = adcSource.Signal;
                }
            }
            base.copyFrom(source, copyType);
        }
    }

    public class SacqIQResult : SacqBaseResult
    {
        private IQSignal m_Signal;

        public IQSignal Signal
        {
            get { return m_Signal; }
            set { m_Signal = value; }
        }

        public double ReceiverGainCompensation { get; set; }

        public override void copyFrom(SacqBaseResult source, SacqCopyType copyType)
        {
            SacqIQResult iqSource = source as SacqIQResult;
            if (iqSource != null)
            {
                ActualSamplePeriod = iqSource.ActualSamplePeriod;
                ReceiverGainCompensation = iqSource.ReceiverGainCompensation;
                if (copyType != SacqCopyType.ShallowNoSignal)
                {
                    if (copyType == SacqCopyType.Deep && Signal != null)
                        Signal.CopyFrom(iqSource.Signal);
                    else
                        Signal = iqSource.Signal;
                }
            }
            base.copyFrom(source, copyType);
        }
    }

    public class SacqBucketResult : SacqBaseResult
    {
        private double m_ActualAcquisitionTime;
        private BucketSignal[] m_Signals;

        public SacqBucketResult()
        {
            // All four slots start null, and Signal is slot 0.
            m_Signals = new BucketSignal[4];
        }

        public double ActualAcquisitionTime
        {
            get { return m_ActualAcquisitionTime; }
            set { m_ActualAcquisitionTime = value; }
        }

        public override int AcquiredPoints
        {
            // Reads and writes slot 0, so Signal must be assigned before AcquiredPoints is used.
            get { return m_Signals[0].NumberOfPoints; }
            set { m_Signals[0].NumberOfPoints = value; }
        }

        public BucketSignal Signal
        {
            get { return m_Signals[0]; }
            set { m_Signals[0] = value; }
        }

        public BucketSignal[] Signals
        {
            get { return m_Signals; }
            set { m_Signals = value; }
        }
    }
}
