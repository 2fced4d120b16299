/*
 * Adds a time record signal and an array of acquisition results to the base result. copyFrom uses
 * the copy type to choose whether the array and signal are cloned or shared, then always copies
 * the base fields. SetDataBufferSize resizes the signal to the total power accumulation count in a
 * config.
 */
using Agilent.SAPhysics;
using Agilent.SAPhysics.PowerRanging;
using Agilent.SAPhysics.DSPSignal;
using Keysight.M9000.PowerSpectralEngine;
using Agilent.Physics;

namespace HADS.SigAcq
{
    public class SacqListSeqResult : SacqBaseResult
    {
        private SacqListSeqAcqResult[] m_Acquisitions;

        private TimeRecordSignal m_Signal;
        public TimeRecordSignal Signal
        {
            get { return m_Signal; }
            set { m_Signal = value; }
        }

        public SacqListSeqAcqResult[] Acquisitions
        {
            get { return m_Acquisitions; }
            set {m_Acquisitions = value; }
        }

        /// <summary>
        /// A source that is not a SacqListSeqResult still gets its base fields copied. Deep builds
        /// new acquisition results, each filled by the base copyFrom only. It copies the signal
        /// into this object's existing Signal, which must therefore be non-null. ShallowNoSignal
        /// shares the array and leaves Signal untouched. Any other copy type shares both.
        /// </summary>
        public override void copyFrom(SacqBaseResult source, SacqCopyType copyType)
        {
            SacqListSeqResult l_Source = source as SacqListSeqResult;
            if (l_Source != null)
            {
                if (copyType == SacqCopyType.Deep)
                {
                    Acquisitions = new SacqListSeqAcqResult[l_Source.Acquisitions.Length];
                    for (int i = 0; i < Acquisitions.Length; i++)
                    {
                        Acquisitions[i] = new SacqListSeqAcqResult();
                        Acquisitions[i].copyFrom(l_Source.Acquisitions[i], copyType);
                    }
                }
                else
                {
                    Acquisitions = l_Source.Acquisitions;
                }

                if (copyType != SacqCopyType.ShallowNoSignal)
                {
                    if (copyType == SacqCopyType.Deep)
                    {
                        if(!m_Signal.CopyFrom(l_Source.m_Signal))
                        {
                        }
                    }
                    else
                    {
                        m_Signal = l_Source.m_Signal;
                    }
                }
            }

            base.copyFrom(source, copyType);
        }

        /// <summary>
        /// config must be a SacqListSeqConfig or the cast throws. Example: three acquisitions with
        /// 2, 4 and 1 power accumulations give Resize(7); with no Signal, nothing is resized.
        /// </summary>
        public override void SetDataBufferSize(SacqBaseConfig config)
        {
            int totolPowerAccumulations = 0;
            SacqListSeqConfig l_config = (SacqListSeqConfig) config;
            
            for (int i=0;i<l_config.NumAcquisitions;i++)
            {
                totolPowerAccumulations += l_config.Acquisitions[i].NumPowerAccumulations;
            }

            if ((l_config!=null) && (m_Signal != null))
                m_Signal.Resize(totolPowerAccumulations);
        }

    }
}
