/*
 * Extends the base result with an actual gain compensation, per power accumulation results, a
 * capture settings object and a trigger offset. It has no copyFrom of its own, so copying through
 * the inherited copyFrom carries over only the base fields and leaves these four as they were.
 */
using Agilent.SAPhysics;
using Agilent.SAPhysics.DSPSignal;
using Agilent.SAPhysics.PowerRanging;
using Keysight.M9000.PowerSpectralEngine;
using Agilent.Physics;

namespace HADS.SigAcq
{
    public class SacqListSeqAcqResult : SacqBaseResult
    {
        private double m_ActualGainCompensation;
        private SacqListSeqPwrAccResult[] m_PwrAccResults;
        private object m_CaptureSettings;

        public double ActualGainCompensation
        {
            get { return m_ActualGainCompensation; }
            set { m_ActualGainCompensation = value; }
        }
        public SacqListSeqPwrAccResult[] PwrAccResults
        {
            get { return m_PwrAccResults; }
            set { m_PwrAccResults = value; }
        }

        public object CaptureSettings
        {
            get { return m_CaptureSettings; }
            set { m_CaptureSettings = value; }
        }
        public double TriggerOffset { get; set; }
    }
}
