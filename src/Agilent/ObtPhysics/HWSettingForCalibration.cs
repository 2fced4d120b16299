namespace Agilent.ObtPhysics
{
    public class HWSettingForCalibration
    {
        /// <summary>
        /// Feldspar Gain Control I
        /// </summary>
        public double FeldsparIGain
        {
            get;
            set;
        }
        /// <summary>
        /// Feldspar Gain Control Q
        /// </summary>
        public double FeldsparQGain
        {
            get;
            set;
        }
        /// <summary>
        /// DAC Gain I
        /// </summary>
        public ulong IGainDac
        {
            get;
            set;
        }
        /// <summary>
        /// DAC Gain Q
        /// </summary>
        public ulong QGainDac
        {
            get;
            set;
        }
        /// <summary>
        /// DAC DC offset I
        /// </summary>
        public ulong IDacOffset
        {
            get;
            set;
        }
        /// <summary>
        /// DAC DC offset Q
        /// </summary>
        public ulong QDacOffset
        {
            get;
            set;
        }
        /// <summary>
        /// DAC Constant I
        /// </summary>
        public double DacConstantI
        {
            get;
            set;
        }
        /// <summary>
        /// DAC Constant Q
        /// </summary>
        public double DacConstantQ
        {
            get;
            set;
        }
        /// <summary>
        /// Center Frequency
        /// </summary>
        public double CenterFrequency
        {
            get;
            set;
        }
        /// <summary>
        /// IQ imbalance
        /// </summary>
        public double IQImbalance
        {
            get;
            set;
        }

        /// <summary>
        /// Starts at 1.0 as a neutral multiplier, while every other value starts at zero.
        /// </summary>
        public double VirtualGain
        {
            get;
            set;
        }

        public double IQRmsTarget
        {
            get;
            set;
        }

        public HWSettingForCalibration()
        {
            FeldsparIGain = 0;
            FeldsparQGain = 0;
            IGainDac = 0;
            QGainDac = 0;
            IDacOffset = 0;
            QDacOffset = 0;
            DacConstantI = 0;
            DacConstantQ = 0;
            CenterFrequency = 0;
            IQImbalance = 0;
            VirtualGain = 1.0;
            IQRmsTarget = 0;
        }
    }
}
