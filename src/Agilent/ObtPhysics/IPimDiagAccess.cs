using System;
using System.Collections.Generic;
using System.Collections;
using Agilent.SAPhysics;
using Agilent.SAPhysics.PhysicsHardwareStatistics;

namespace Agilent.ObtPhysics
{
    /// <summary>
    /// Hardware deployment types.
    /// </summary>
    /// <remarks>
    /// These are used to embed the 'hardware deployment type' into
    /// a particular VXT config.
    /// See OBT.Common.Definitions/ObtDefinitions.cs/HwDeploymentType
    /// </remarks>
    public enum HwDeploymentType
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        None = 0,
        /// <summary>
        /// Local oscillator card.
        /// </summary>
        RefLo = 1,
        /// <summary>
        /// Source card.
        /// </summary>
        Source = 2,
        /// <summary>
        /// Receiver card.
        /// </summary>
        Receiver = 3,
        /// <summary>
        /// Value 4 sits between the receiver and chassis types.
        /// </summary>
        RFIO8 = 4,
        /// <summary>
        /// Chassis in a PXI mainframe.
        /// </summary>
        /// <remarks>
        /// This is used to prevent instrument functions
        /// that would conflict with the instrument.
        /// </remarks>
        PxiChassis = 5
    };

    /// <summary>
    /// Diagnostic access to hardware: headers, calibration files, alignments, FPGA, latches, test
    /// points and statistics.
    /// </summary>
    public interface IPimDiagAccess
    {
        bool IsOpen { get; }

        #region Header functions for hardware
        bool SetAssemblyHeader(string headerString);
        /// <summary>
        /// Function to fetch the hardware header from EEPROM.
        /// Aggregates the header for all the cards containing hardware EEPROMs.
        /// </summary>
        /// <param name="headerString">
        /// An array of strings containing the card specific headers.
        /// </param>
        /// <returns>
        /// Operation status.
        /// </returns>
        bool GetAssemblyHeader(out string[] headerString);
        string AssemblyHeaderName { get; }
        /// <summary>
        /// Writes chassis identity; the id is limited to the ushort range.
        /// </summary>
        bool SetChassisID(ushort usbID, string serialNumber, string description);
        #endregion

        #region Controlling the cal interface
        
        /// <summary>
        /// Direct calibration file access by file number; the Direct pair works on raw int data.
        /// </summary>
        void WriteEECalFileDirect(int fileN, int[] newData);
        void ReadEECalFileDirect(int fileN, out int[] newData);
        void ClearCalFile(int fileN);
        void ReloadCalData();
        void WriteCalFile(int fileN);
        void ReadCalFile(int fileN);
        bool SetCalFileValue(int fileN, int index, double value);
        /// <summary>
        /// Writes the value array across startindex to endindex; the bool reports success.
        /// </summary>
        bool SetCalFileRangeValue(int fileN, int startindex, int endindex, double[] value);
        bool GetCalFileValue(int fileN, int index, out double value);
        bool GetCalFileRangeValue(int fileN, int startindex, int endindex, out double[] value);

        /// <summary>
        /// With userOnly set, only user alignments are returned; keys are calibration ids.
        /// </summary>
        System.Collections.Generic.IDictionary<int, string> GetAlignments(bool userOnly);
        System.Collections.Generic.IDictionary<int, AlignmentInstanceInformation> GetAlignmentInfos(bool userOnly);
        bool RunSingleAlignment(int calId, int setup);
        /// <summary>
        /// Results come through out parameters; temperature and time belong to the last run of that
        /// alignment.
        /// </summary>
        void GetTimeandTemperatureOfAlignment(int calId, out double temperature, out DateTime time);
        #endregion

        #region FPGA functions
        /// <summary>
        /// To test if a specific hardware is capabiltiy to apply a FGPA update.
        /// </summary>
        /// <param name="boardIndex">The boardID, referring to Receiver, Local Oscillator.</param>
        /// <returns>Ture: the system is able to update FGPA for the hardware.
        /// False -: Not able to update FGPA.
        /// </returns>
        bool IsFpgaReprogramable(int boardIndex);

        /// <summary>
        /// Re-programs the FPGA with the specified file.
        /// </summary>
        /// <param name="BoardIndex">Board index to re-program FPGA for.</param>
        /// <param name="srcFile">Full path to the bit-file to use.</param>
        void FpgaReprogram(int BoardIndex, string srcFile);

        /// <summary>
        /// Reprogram FPGA of specific hardware.
        /// </summary>
        /// <param name="hardwareId">Hardware ID for the hardware you want to reprogram</param>
        /// <param name="srcFile">Full path to FPGA image file</param>
        /// <returns>Operation result</returns>
        bool FpgaReprogram(string hardwareId, string srcFile);

        /// <summary>
        /// Returns the version code of the specified FPGA.
        /// </summary>
        /// <param name="boardIndex">Board index to get the FPGA version for.</param>
        /// <returns>Version code of the specified FPGA.</returns>
        string GetFPGAVersionCode(int boardIndex);

        /// <summary>
        /// Extension of the FPGA file.
        /// </summary>
        string GetFpgaFileExtension();
        #endregion

        /// <summary>
        /// Name must be one of GetSupportedLatchNames.
        /// </summary>
        IPimLatchAccess GetLatch(string latchName);
        
        IEnumerable <int> GetSupportedCalFiles();
        IEnumerable<string> GetSupportedLatchNames();
        
        #region Measure TestPoint function
        /// <summary>
        /// Returns the measurement from all test points
        /// </summary>
        System.Collections.Generic.IDictionary<string, double> GetAllTestPoints();
        
        //Measure a specific TestPoint by name
        double MeasureTestPoint(string Name);
        #endregion
        double GetTemperatorSensorShadowValue(string thermometerName);
        string[] GetListOfThermometers();
        ArrayList GetHardwareStatistics();
        void StoreHardwareStatistics();
        void DefaultHardwareStatistics(ResetHardwareStats arg);

        #region new implement for querying hw cap in NXN/MIMO
        /// <summary>
        /// Only files at or above the minimum offset and matching the prefix are included.
        /// </summary>
        Hashtable GetCalFileMap(int pimCalFileOffsetMinimum, string prefix);
        List<int> GetCalFileIds(int pimCalFileOffsetMinimum, string prefix);
        int GetCalFileSize(int calFileNumber);
        #endregion

        #region Spectrum Analyzer Calibration
        void SetValueInCalibration(string cmd, double input);
        double GetValueInCalibration(string cmd);
        void ClearCalOverrides();
        #endregion

        string GetAlignmentFileHistoryName();
        bool RunSelfTest(string logFileName, bool closeLog);
    }//end interface
}//end namespace
