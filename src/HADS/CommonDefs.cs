//
// Common definitions for Pim and Physics layer
//  


namespace HADS
{
#pragma warning disable CA1027 // Mark enums with FlagsAttribute  // Keep as is because this breaks the correct interpretation.

    /// <summary>
    /// The members are plain ordinals and are not bit flags; their numeric values are 0, 1 and 2.
    /// </summary>
    public enum SacqDmaChannelTYPE
    {
        sdmaONE_CHANNEL,
        sdmaTWO_CHANNEL,
        sdmaFOUR_CHANNEL
    };

    public enum SacqDmaPackMODE
    {
        sacqDmaPackFULLWORD,             // fullword on fullword boundaries
        sacqDmaPackHALFWORD,	    // halfword on halfword boundaries
        sacqDmaPackTHREEWORD,	    // 3bytes on fullword boundaries
        sacqDmaPackDEFAULT,		    // default mode
        sacqDmaPack24DEFAULT		// default mode for 24 bit capture
    };

    public enum SacqAdcGainSELECT
    {                          //     power (to ADC)
        /// <summary>
        /// Each step adds 6 dB of power into the ADC, which doubles the amplitude, so P18DB is a
        /// factor of 8.
        /// </summary>
        sacqAdcGainP0DB,            //        0 db (* = 1)
        sacqAdcGainP6DB,            //        6 db (* = 2)
        sacqAdcGainP12DB,           //       12 db (* = 4)
        sacqAdcGainP18DB            //       18 db (* = 8)
    };

    public enum SacqAdcRamPageUSAGE
    {
        sacqAdcRamPageALWAYS_ALIGNED,      // for SA/FFT use these pages always:   7,15,23
        // for Band (I/Q) shift these too:      3,11,18,19
        sacqAdcRamPageUNITYforLOCKDOWN,    // for in production testing    unity   7,15,23
        sacqAdcRamPageASIS                 // do what is in FPGA ADC RAM   unity   7,15,23
    };

    public enum SacqReconSrcSELECT
    {
        sacqReconSrcOff,            // use clean signal generator if avail.
        sacqReconSrcRx0,            // use rx0 for external reconstruction
        sacqReconSrcRx1,            // use rx1
        sacqReconSrcDif             // use DIF
    }



    public enum SacqCaptureSELECT
    {
        sacqADCcapture,
        sacqIQcapture,
        sacqWBIQcapture,
        sacqBUCKETcapture,
        sacqGATEcapture,
        sacqFreqCountcapture
    };


    public enum SacqDataScaleTYPE
    {
        /// <summary>
        /// For the 2^-15 scalings a full-scale 16-bit sample of 32767 comes out at about 1.0 before
        /// the gain and reference terms are applied.
        /// </summary>
        sacqScaleVOLTS_FRONTEND,            // sample*2^-15*2^(-attn/20)*rx0RefV*OverRatioFactor
        sacqScaleVOLTS_DIGIF,               // sample*2^-15*digifRefV*2^(digifGain/20)*rx0RefV
        sacqScaleVOLTS_ADC,                 // sample*2^-15*adcRefV*2^(adcGain/20)*rx0RefV
        sacqScaleUNITY_FULLSCALE_ADC,       // sample*2^-15
        /// <summary>
        /// The coarse and raw scalings use 2^-12, which is 8 times the 2^-15 scaling given the same
        /// sample.
        /// </summary>
        sacqScaleCOARSEVOLTS_FRONTEND,      // sample*2^-12*2^(-attn/20)*rx0RefV*OverRatioFactor
        sacqScaleRAWVOLTS_FRONTEND,         // sample*2^-12*2^(-attn/20)*rx0RefV
        sacqScaleVIRTUAL_VOLTS_FRONTEND_0DB_ATT   // sample*2^-15*rx0RefV*10^(-3/20)
    };


    /// <summary>
    /// The order of the members fixes their integer values, with sacqReturnOK equal to 0. Inserting
    /// a member renumbers every member after it.
    /// </summary>
    public enum SacqReturnCODE
    {



        sacqReturnOK,
        sacqReturnABORTED,
        sacqReturnACQID_UNAVAILABLE,  //  No acquisition with that ID is in progress
        sacqReturnACQID_INVALID,      //  No such creator or caller is licensed for that.
        sacqReturnSPEC_INVALID,
        sacqReturnCALLORDER_INVALID,  // e.g., calling ObtainData when no data is ready
        sacqReturnRESOURCE_MISSING,
        sacqReturnTRIGCONFIG_FAILURE,
        sacqReturnTRIGGER_FAILURE,
        sacqReturnTRIGGER_TIMEOUT,
        sacqReturnACQ_FAILURE,
        sacqReturnFAILURE,           // don't bother to distinguish causes
        /// <summary>
        /// This is listed apart from TRIGGER_TIMEOUT, so a capture can finish without the expected
        /// trigger and still return this code.
        /// </summary>
        sacqReturnAUTOTRIGGERED
    };


    public enum SacqStatusCODE
    {



        sacqStatusUNKNOWN,
        sacqStatusINITIATED,
        sacqStatusAWAITING_TRIGGER,
        sacqStatusTRIGGERED_RUNNING,
        sacqStatusNEW_DATA_READY,
        sacqStatusCOMPLETE,
        sacqStatusSIGNAL_OVERLOAD,
        sacqStatusABORTED,
        sacqStatusFIFO_OVERFLOW,
        sacqStatusEARLY_SWEEPEND,				// Last FFT before the sweep end completed.(2)
        sacqStatusDMA_TIMEOUT,
        sacqStatusTRIG_SETUP_FAILED
    };



    /// <summary>
    /// tailHint only has meaning when fftLenHint is greater than 0.
    /// </summary>
    public struct TimeCorrParms
    {
        public bool active;
        public int fftLenHint; //0=noSubBand >0=(len.nthSubBandFft);
        public int tailHint;  // ignored if fftlenHint=0;
    };

    public enum SacqGenTYPE
    {
        sGenMEAS,
        sGenCAL,
        sGenSA,
        sGenPISA,
        sGenFreqCount,
        sGenUNKNOWN
    };

    public enum IfBwTypeSELECT
    {
        ifbwGAUSSIAN,
        ifbwFLATTOP,
        ifbwCUSTOM,
        ifbwUNKNOWN
    };

#pragma warning restore CA1027 // Mark enums with FlagsAttribute
}
