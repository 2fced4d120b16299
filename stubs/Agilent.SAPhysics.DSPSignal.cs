// Stand-in for the maker's Agilent.SAPhysics.DSPSignal assembly, which can't be had here.
// Written from this project's callers: each signal holds its samples, copies them and resizes them.
namespace Agilent.SAPhysics.DSPSignal
{
    public enum DataType
    {
    }

    /// <summary>
    /// The samples that each signal below holds.
    /// </summary>
    public abstract class SampledSignal
    {
        private double[] m_Samples = new double[0];

        public double[] Samples
        {
            get { return m_Samples; }
            set { m_Samples = value; }
        }

        /// <summary>
        /// Copies the source's samples into this signal; the array is not shared.
        /// </summary>
        protected bool CopySamplesFrom(SampledSignal source)
        {
            m_Samples = (double[])source.m_Samples.Clone();
            return true;
        }

        protected void ResizeSamples(int points)
        {
            System.Array.Resize(ref m_Samples, points);
        }
    }

    public class IQSignal : SampledSignal
    {
        public bool CopyFrom(IQSignal source)
        {
            return CopySamplesFrom(source);
        }
    }

    public class ADCSignal : SampledSignal
    {
        public bool CopyFrom(ADCSignal source)
        {
            return CopySamplesFrom(source);
        }
    }

    public class TimeRecordSignal : SampledSignal
    {
        public bool CopyFrom(TimeRecordSignal source)
        {
            return CopySamplesFrom(source);
        }

        /// <summary>
        /// Makes the signal hold the given number of points.
        /// </summary>
        public void Resize(int points)
        {
            ResizeSamples(points);
        }
    }

    public class BucketSignal : SampledSignal
    {
        public int NumberOfPoints
        {
            get { return Samples.Length; }
            set { ResizeSamples(value); }
        }
    }
}
