using System.Collections;
using System.Collections.Generic;

namespace Keysight.ObtPhysics
{
    /// <summary>
    /// Gives service access to a PIM's calibration files and single calibration values.
    /// </summary>
    public interface IPimCRFSServiceSupport
    {
        /// <summary>
        /// Clears any set cal overrides on the PIM. This method also resets the cal overrides to the values in the cal file.
        /// </summary>
        void ClearCalOverrides();

        /// <summary>
        /// Only cal files numbered at or above the given minimum with the given prefix are
        /// returned.
        /// </summary>
        Hashtable GetCalFileMap(int pimCalFileOffsetMinimum, string prefix);

        List<int> GetCalFileIds(int pimCalFileOffsetMinimum, string prefix);

        /// <summary>
        /// Size of one cal file, looked up by its number.
        /// </summary>
        int GetCalFileSize(int calFileNumber);

        /// <summary>
        /// The command string picks the calibration entry that is read or written.
        /// </summary>
        void SetValueInCalibration(string cmd, double input);

        double GetValueInCalibration(string cmd);
    }
}
