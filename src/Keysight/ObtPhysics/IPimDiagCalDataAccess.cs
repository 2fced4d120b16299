namespace Keysight.ObtPhysics
{ 
    /// <summary>
    /// Indicates what subset of the cal data should be loaded when LoadDefaultCalData() is called.
    /// </summary>
    public enum CalFileResetType
    {
        /// <summary>
        /// Reloads existing calibration data from local cal file. This operation does NOT load any default values;
        /// If no local cal file exists then no cal data will be loaded.
        /// </summary>
        ReloadData,
        /// <summary>
        /// Loads default values and updates any existing data in the local cal file that has changed. Does not
        /// purge any platform data from the local cal file, so after this method there will be some data in
        /// the cal file that does not appear in cal report output.
        /// </summary>
        LoadDefaults,
        /// <summary>
        /// All data in existing local cal file for the given temperature region is removed and all default values for
        /// entries appearing in the cal report is then loaded. After this method is called the platform local cal file
        /// will be identical to cal report output (plus the results of any FactoryCalCompiler calls later in the load process).
        /// All alignment data including user and factory alignment results are removed and must be recalculated
        /// or reloaded with LoadImportCalData at some point later in the load process.
        /// </summary>
        LoadDefaultsAndPurgeLocal,
        /// <summary>
        /// All data in existing local cal file associated with user alignments for the given temperature region is removed and all default values for
        /// entries appearing in the cal report is then loaded. After this method is called the platform local cal file
        /// will be identical to cal report output (plus the results of any FactoryCalCompiler calls later in the load process).
        /// Alignment data including user alignment results are removed and must be recalculated
        /// or reloaded with LoadImportCalData at some point later in the load process.
        /// </summary>
        LoadDefaultsAndPurgeLocalAlignmentsOnly,
        /// <summary>
        /// All data in existing local cal file associated with factory alignments for the given temperature region is removed and all default values for
        /// entries appearing in the cal report is then loaded. This results in data that does not appear in the cal report, e.g. user calibration data, 
        /// factory alignment results, etc. Data that is removed must be recalculated or reloaded from a cal data file with LoadImportCalData at some point later.
        /// </summary>
        LoadDefaultsAndPurgeLocalFactoryOnly
    };

    /// <summary>
    /// IPimDiagCalDataAccess is an interface implemented by PIM modules that give diagnostic access to their cal files
    /// </summary>
    public interface IPimDiagCalDataAccess
    {
        /// <summary>
        /// Clear the given cal file
        /// </summary>
        /// <param name="fileN">cal file number</param>
        void ClearCalFile(int fileN);

        /// <summary>
        /// Load the default cal data into the given cal file
        /// </summary>
        /// <param name="fileN">cal file number</param>
        /// <param name="purge">true to purge the existing data</param>
        void LoadDefaultCalData(int fileN, bool purge);

        /// <summary>
        /// Load imported cal data into the given cal file
        /// </summary>
        /// <param name="fileN">cal file number</param>
        void LoadImportCalData(int fileN);

        /// <summary>
        /// Reset all cal data to the given level
        /// </summary>
        /// <param name="level">what subset of the cal data is reset</param>
        void ResetAllCalData(CalFileResetType level);

        /// <summary>
        /// Write the given cal file
        /// </summary>
        /// <param name="fileN">cal file number</param>
        void WriteCalFile(int fileN);

        /// <summary>
        /// Read the given cal file
        /// </summary>
        /// <param name="fileN">cal file number</param>
        void ReadCalFile(int fileN);

        /// <summary>
        /// Set a single value in the given cal file
        /// </summary>
        /// <param name="fileN">cal file number</param>
        /// <param name="index">index of the value</param>
        /// <param name="value">value to set</param>
        /// <returns>True when successful</returns>
        bool SetCalFileValue(int fileN, int index, double value);

        /// <summary>
        /// Set a range of values in the given cal file
        /// </summary>
        /// <param name="fileN">cal file number</param>
        /// <param name="startindex">first index of the range</param>
        /// <param name="endindex">last index of the range</param>
        /// <param name="value">values to set</param>
        /// <returns>True when successful</returns>
        bool SetCalFileRangeValue(int fileN, int startindex, int endindex, double[] value);

        /// <summary>
        /// Get a single value from the given cal file
        /// </summary>
        /// <param name="fileN">cal file number</param>
        /// <param name="index">index of the value</param>
        /// <param name="value">the value read</param>
        /// <returns>True when successful</returns>
        bool GetCalFileValue(int fileN, int index, out double value);

        /// <summary>
        /// Get a range of values from the given cal file
        /// </summary>
        /// <param name="fileN">cal file number</param>
        /// <param name="startindex">first index of the range</param>
        /// <param name="endindex">last index of the range</param>
        /// <param name="value">the values read</param>
        /// <returns>True when successful</returns>
        bool GetCalFileRangeValue(int fileN, int startindex, int endindex, out double[] value);
    }
}
