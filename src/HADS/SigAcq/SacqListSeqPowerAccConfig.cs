/*
 * Holds power-accumulation and channel-filter settings: accumulation delay, time, offset and
 * sample count, IF bandwidth, sample rate and sample time, the filter's shape, bandwidth, alpha,
 * delay and taps, plus gap and combined sample counts. Each value is a plain stored field behind a
 * property, with nothing computed or checked. copyFrom makes this object a copy of another and
 * gives it its own duplicate of the tap array instead of sharing the source's.
 */
using Agilent.Physics;
namespace HADS.SigAcq
{
    public class SacqListSeqPowerAccConfig
    {
        private double  m_PwrAccDelay;
        private double  m_PwrAccTime;
        private int     m_PwrAccOffset;
        private int     m_PwrAccSamples;
        private double  m_IFBW;
        private double  m_SampleRate;
        private double  m_ChannelFilterAlpha;
        private double  m_ChannelFilterBandwidth;
        private double  m_ChannelFilterDelay;
        private ChannelFilterShapeEnum m_ChannelFilterShape;
        /// <summary>
        /// Stored on its own and never derived from or checked against the length of the tap array,
        /// so the two can disagree.
        /// </summary>
        private int     m_ChannelFilterTapCount;
        /// <summary>
        /// This is the only reference-type field. The ChannelFilterTaps property hands out this
        /// same array, so any change a caller makes to its elements shows up in this object.
        /// </summary>
        private double[] m_ChannelFilterTapsChA;
        private int     m_GapCount;
        private int     m_CombinedInSampleCount;
        private int     m_CombinedOutSampleCount;
        private int     m_OutSampleCount;

        #region Getter/setter.
        public double  PwrAccDelay
        {
            get { return m_PwrAccDelay;}
            set { m_PwrAccDelay = value;}
        }
        public double  PwrAccTime
        {
            get { return m_PwrAccTime;}
            set { m_PwrAccTime = value;}
        }
        public int PwrAccOffset
        {
            get { return m_PwrAccOffset;}
            set { m_PwrAccOffset = value;}
        }
        public int PwrAccSamples
        {
            get { return m_PwrAccSamples;}
            set { m_PwrAccSamples = value;}
        }
        public double IFBW
        {
            get { return m_IFBW;}
            set { m_IFBW = value;}
        }
        public double SampleRate
        {
            get { return m_SampleRate;}
            set { m_SampleRate = value;}
        }
        /// <summary>
        /// An auto-property with no m_ backing field; copyFrom copies it through the property.
        /// </summary>
        public double SampleTime { get; set; }
        public double ChannelFilterAlpha
        {
            get { return m_ChannelFilterAlpha;}
            set { m_ChannelFilterAlpha = value;}
        }
        public double ChannelFilterBandwidth
        {
            get { return m_ChannelFilterBandwidth;}
            set { m_ChannelFilterBandwidth = value;}
        }
        public double ChannelFilterDelay
        {
            get { return m_ChannelFilterDelay;}
            set { m_ChannelFilterDelay = value;}
        }
        public ChannelFilterShapeEnum ChannelFilterShape
        {
            get { return m_ChannelFilterShape;}
            set { m_ChannelFilterShape = value;}
        }
        public int ChannelFilterTapCount
        {
            get { return m_ChannelFilterTapCount;}
            set { m_ChannelFilterTapCount = value;}
        }

        public double[] ChannelFilterTaps
        {
            get { return m_ChannelFilterTapsChA; }
            set { m_ChannelFilterTapsChA = value; }
        }

        public int GapCount
        {
            get { return m_GapCount;}
            set { m_GapCount = value;}
        }
        public int CombinedInSampleCount
        {
            get { return m_CombinedInSampleCount;}
            set { m_CombinedInSampleCount = value;}
        }
        public int CombinedOutSampleCount
        {
            get { return m_CombinedOutSampleCount;}
            set { m_CombinedOutSampleCount = value;}
        }
        public int OutSampleCount
        {
            get { return m_OutSampleCount;}
            set { m_OutSampleCount = value;}
        }
        #endregion

        /// <summary>
        /// Requires a non-null src, because it reads src's fields at once. Scalars and the enum are
        /// copied by value, so later changes to src do not reach this object.
        /// </summary>
        public void copyFrom(SacqListSeqPowerAccConfig src)
        {
            m_PwrAccDelay = src.m_PwrAccDelay;
            m_PwrAccTime = src.m_PwrAccTime;
            m_PwrAccOffset = src.m_PwrAccOffset;
            m_PwrAccSamples = src.m_PwrAccSamples;
            m_IFBW = src.m_IFBW;
            m_SampleRate = src.m_SampleRate;
            this.SampleTime = src.SampleTime;
            m_ChannelFilterAlpha = src.m_ChannelFilterAlpha;
            m_ChannelFilterBandwidth = src.m_ChannelFilterBandwidth;
            m_ChannelFilterDelay = src.m_ChannelFilterDelay;
            m_ChannelFilterShape = src.m_ChannelFilterShape;
            m_ChannelFilterTapCount = src.m_ChannelFilterTapCount;

            // When src has no taps, this object's current taps are cleared too.
            if (src.m_ChannelFilterTapsChA != null)
            {
                // The new array takes its size from the source array's length, not from
                // ChannelFilterTapCount. A 64-element source array gives a fresh 64-element array
                // here even if the tap count says 32.
                m_ChannelFilterTapsChA = new double[src.m_ChannelFilterTapsChA.Length];
                System.Array.Copy(src.m_ChannelFilterTapsChA, m_ChannelFilterTapsChA, m_ChannelFilterTapsChA.Length);
            }
            else
            {
                m_ChannelFilterTapsChA = null;
            }
            
            // The gap and sample counts are copied as given, with no check against the sample rate
            // or against each other.
            m_GapCount = src.m_GapCount;
            m_CombinedInSampleCount = src.m_CombinedInSampleCount;
            m_CombinedOutSampleCount = src.m_CombinedOutSampleCount;
            m_OutSampleCount = src.m_OutSampleCount;
        }
    }
}
