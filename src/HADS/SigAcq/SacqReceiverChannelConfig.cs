/*
 * Holds the setup of one receiver channel: input mode, block sizing, sample rate, center
 * frequency, output type, gain compensation, channel and input filter parameters, deep capture,
 * auxiliary mux, accumulation and bit packing. The constructor fills in defaults, and copyFrom
 * copies the raw fields from another instance. Only two properties hold logic. BlockSize reports
 * the stored size plus BlockSizeAdjust, and ChannelFilterTaps copies incoming arrays rather than
 * keeping them.
 */
using System;
using System.Collections.Generic;
using Agilent.SAPhysics;
using Agilent.SAPhysics.BBIQ;
using Agilent.Physics;

namespace HADS.SigAcq
{
    public class SacqReceiverChannelConfig
    {
        /// <summary>
        /// The zero field initializers further down run before this body, so the values set here
        /// win. AccumulationMode, AccumulationCount and AccumulationPeriod are not set here and
        /// start at their type defaults.
        /// </summary>
        public SacqReceiverChannelConfig()
        {
            m_ChannelDataInput = InputModeEnum.Normal;
            // Defaults: block size 1024 with no adjustment, one block per capture, 50e6 sample
            // rate, center 0, float output and unit gain compensation.
            m_BlockSize = 1024;
            m_BlockSizeAdjust = 0;
            m_BlocksPerCapture = 1;
            m_SampleRate = 50e6;
            m_CenterFrequency = 0;
            m_OutputDataType = OutputDataTypeEnum.Float;
            m_GainCompensation = 1.0;

            // Both filters default to alpha 0.2, bandwidth 0.8, no delay, 256 taps, Auto shape and
            // no explicit taps.
            m_ChannelFilterAlpha = 0.2;
            m_ChannelFilterBandwidth = 0.8;
            m_ChannelFilterDelay = 0.0;
            m_ChannelFilterTapCount = 256;
            m_ChannelFilterShape = ChannelFilterShapeEnum.Auto;
            m_ChannelFilterTaps = null;
            m_InputFilterAlpha = 0.2;
            m_InputFilterBandwidth = 0.8;
            m_InputFilterDelay = 0.0;
            m_InputFilterTapCount = 256;
            m_InputFilterShape = ChannelFilterShapeEnum.Auto;
            m_InputFilterTaps = null;
            m_DeepCapture = false;
            m_AuxiliaryMuxConnection = AuxiliaryMuxConnections.None;
            m_BitPacking = CaptureBitPackingEnum.ADCPacking;
        }

        private InputModeEnum m_ChannelDataInput;
        public InputModeEnum ChannelDataInput
        {
            get { return m_ChannelDataInput; }
            set { m_ChannelDataInput = value; }
        }
        private int m_BlockSize;
        /// <summary>
        /// The getter returns the stored size plus BlockSizeAdjust, while the setter stores the
        /// value as given. With size 1024 and adjust 16, BlockSize reads 1040, and writing that
        /// 1040 back makes it read 1056.
        /// </summary>
        public int BlockSize
        {
            get { return m_BlockSize + m_BlockSizeAdjust; }
            set { m_BlockSize = value; }
        }

        /// <summary>
        /// Added by BlockSize on every read. A negative value shrinks the reported size: 1024 with
        /// -24 reads 1000.
        /// </summary>
        private int m_BlockSizeAdjust;

        public int BlockSizeAdjust
        {
            get { return m_BlockSizeAdjust; }
            set { m_BlockSizeAdjust = value; }
        }

        private int m_BlocksPerCapture;

        public int BlocksPerCapture
        {
            get { return m_BlocksPerCapture; }
            set { m_BlocksPerCapture = value; }
        }

        private double m_SampleRate;
        public double SampleRate
        {
            get { return m_SampleRate; }
            set { m_SampleRate = value; }
        }

        private double m_CenterFrequency;
        public double CenterFrequency
        {
            get { return m_CenterFrequency; }
            set { m_CenterFrequency = value; }
        }

        private OutputDataTypeEnum m_OutputDataType;
        public OutputDataTypeEnum OutputDataType
        {
            get { return m_OutputDataType; }
            set { m_OutputDataType = value; }
        }

        private double m_GainCompensation;
        public double GainCompensation
        {
            get { return m_GainCompensation; }
            set { m_GainCompensation = value; }
        }

        private double m_ChannelFilterAlpha = 0;
        public double ChannelFilterAlpha
        {
            get { return m_ChannelFilterAlpha; }
            set { m_ChannelFilterAlpha = value; }
        }

        private double m_ChannelFilterBandwidth = 0;
        public double ChannelFilterBandwidth
        {
            get { return m_ChannelFilterBandwidth; }
            set { m_ChannelFilterBandwidth = value; }
        }

        private double m_ChannelFilterDelay = 0;
        public double ChannelFilterDelay
        {
            get { return m_ChannelFilterDelay; }
            set { m_ChannelFilterDelay = value; }
        }
        /// <summary>
        /// Stored separately; setting ChannelFilterTaps does not change it, and changing it does
        /// not resize the taps.
        /// </summary>
        private int m_ChannelFilterTapCount = 0;
        public int ChannelFilterTapCount
        {
            get { return m_ChannelFilterTapCount; }
            set { m_ChannelFilterTapCount = value; }
        }

        private ChannelFilterShapeEnum m_ChannelFilterShape;
        public ChannelFilterShapeEnum ChannelFilterShape
        {
            get { return m_ChannelFilterShape; }
            set { m_ChannelFilterShape = value; }
        }

        private double[] m_ChannelFilterTaps;
        /// <summary>
        /// The setter never keeps the caller's array. It copies into the current array when the
        /// lengths match, otherwise into a new one, and null clears it. So the caller can reuse its
        /// array freely, and when lengths match, any reference obtained earlier from the getter
        /// sees the new values.
        /// </summary>
        public double[] ChannelFilterTaps
        {
            get { return m_ChannelFilterTaps; }

            set 
            {
                if (value != null)
                {
                    if (m_ChannelFilterTaps != null && value.Length == m_ChannelFilterTaps.Length)
                    {
                        value.CopyTo(m_ChannelFilterTaps, 0);
                    }
                    else
                    {
                        m_ChannelFilterTaps = new double[value.Length];
                        value.CopyTo(m_ChannelFilterTaps, 0);
                    }
                }
                else
                    m_ChannelFilterTaps = null;
            }}

        private double m_InputFilterAlpha = 0;
        public double InputFilterAlpha
        {
            get { return m_InputFilterAlpha; }
            set { m_InputFilterAlpha = value; }
        }

        private double m_InputFilterBandwidth = 0;
        public double InputFilterBandwidth
        {
            get { return m_InputFilterBandwidth; }
            set { m_InputFilterBandwidth = value; }
        }

        private double m_InputFilterDelay = 0;
        public double InputFilterDelay
        {
            get { return m_InputFilterDelay; }
            set { m_InputFilterDelay = value; }
        }
        private int m_InputFilterTapCount = 0;
        public int InputFilterTapCount
        {
            get { return m_InputFilterTapCount; }
            set { m_InputFilterTapCount = value; }
        }

        private ChannelFilterShapeEnum m_InputFilterShape;
        public ChannelFilterShapeEnum InputFilterShape
        {
            get { return m_InputFilterShape; }
            set { m_InputFilterShape = value; }
        }

        private double[] m_InputFilterTaps;
        /// <summary>
        /// Unlike ChannelFilterTaps, this keeps the caller's array itself, so later changes to that
        /// array show up here.
        /// </summary>
        public double[] InputFilterTaps
        {
            get { return m_InputFilterTaps; }
            set 
            { 
                m_InputFilterTaps = value; 
            }
        }
        private bool m_DeepCapture;
        public bool DeepCapture
        {
            get { return m_DeepCapture; }
            set { m_DeepCapture = value; }
        }

        private AuxiliaryMuxConnections m_AuxiliaryMuxConnection;
        public AuxiliaryMuxConnections AuxiliaryMuxConnection
        {
            get { return m_AuxiliaryMuxConnection; }
            set { m_AuxiliaryMuxConnection = value; }
        }

        private AccumulationModeEnum m_AccumulationMode;
        public AccumulationModeEnum AccumulationMode
        {
            get { return m_AccumulationMode; }
            set { m_AccumulationMode = value; }
        }

        private int m_AccumulationCount;
        public int AccumulationCount
        {
            get { return m_AccumulationCount; }
            set { m_AccumulationCount = value; }
        }

        private int m_AccumulationPeriod;
        public int AccumulationPeriod
        {
            get { return m_AccumulationPeriod; }
            set { m_AccumulationPeriod = value; }
        }

        private CaptureBitPackingEnum m_BitPacking;
        public CaptureBitPackingEnum BitPacking
        {
            get { return m_BitPacking; }
            set { m_BitPacking = value; }
        }

        /// <summary>
        /// Copies all 26 fields. The block sizing is copied from the raw fields, not through
        /// BlockSize, so the adjustment is not folded into m_BlockSize: copying 1024 + 16 through
        /// the property would read back 1056. source must be non-null.
        /// </summary>
        public virtual void copyFrom(SacqReceiverChannelConfig source)
        {
            m_ChannelDataInput = source.m_ChannelDataInput;
            m_BlockSizeAdjust = source.m_BlockSizeAdjust;
            m_BlockSize = source.m_BlockSize;
            m_BlocksPerCapture = source.m_BlocksPerCapture;
            m_SampleRate = source.m_SampleRate;
            m_CenterFrequency = source.m_CenterFrequency;
            m_OutputDataType = source.m_OutputDataType;
            m_GainCompensation = source.m_GainCompensation;

            m_ChannelFilterAlpha = source.m_ChannelFilterAlpha;
            m_ChannelFilterBandwidth = source.m_ChannelFilterBandwidth;
            m_ChannelFilterDelay = source.m_ChannelFilterDelay;
            m_ChannelFilterShape = source.m_ChannelFilterShape;
            // Goes through the setter, so this object gets its own copy of the channel taps,
            // reusing its current array when the lengths match.
            ChannelFilterTaps = source.m_ChannelFilterTaps;
            m_ChannelFilterTapCount = source.m_ChannelFilterTapCount;
            m_InputFilterAlpha = source.m_InputFilterAlpha;
            m_InputFilterBandwidth = source.m_InputFilterBandwidth;
            m_InputFilterDelay = source.m_InputFilterDelay;
            m_InputFilterTapCount = source.m_InputFilterTapCount;
            m_InputFilterShape = source.m_InputFilterShape;
            // Input taps are copied by reference, so this object and source share one array
            // afterwards.
            m_InputFilterTaps = source.m_InputFilterTaps;
            m_DeepCapture = source.m_DeepCapture;
            m_AuxiliaryMuxConnection = source.m_AuxiliaryMuxConnection;
            m_AccumulationMode = source.m_AccumulationMode;
            m_AccumulationCount = source.m_AccumulationCount;
            m_AccumulationPeriod = source.m_AccumulationPeriod;
            m_BitPacking = source.m_BitPacking;


        }
    }
}
