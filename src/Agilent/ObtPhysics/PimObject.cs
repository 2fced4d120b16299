using System;
using System.Diagnostics;

namespace Agilent.ObtPhysics
{
    /// <summary>
    /// The abstract class representing any PIM object.
    /// </summary>
    public abstract class PimObject
    {
        /// <summary>
        /// Location, Address and CalibrationDataPath store whatever is assigned, with no checks,
        /// and stay null until set.
        /// </summary>
        private string m_location;
        private string m_address;
        private string m_calibrationDataPath;

        /// <summary>
        /// Instance of IStatusReporter that allows PIM Objects to get hardware and state status information
        /// The StatusReporter Object must be set before the object is opened
        /// </summary>
        private IStatusReporter m_StatusReporter;

        /// <summary>
        /// Model name of PIM object
        /// </summary>
        public abstract string ModelName { get; }

        /// <summary>
        ///  The full module name
        /// </summary>
        public string Name
        {
            // Concatenating a null Location yields nothing after the colon, so an unplaced module
            // reads "Model:".
            get { return ModelName + ":" + Location; }
        }

        /// <summary>
        /// The Serial number of the PIM object
        /// </summary>
        public abstract string SerialNumber { get; }

        /// <summary>
        /// The location this object in the enclosure.
        /// </summary>
        public string Location
        {
            get
            {
                return (m_location);
            }
            set
            {
                m_location = value;
            }
        }

        /// <summary>
        /// The address of this object.
        /// </summary>
        public string Address
        {
            get
            {
                return (m_address);
            }
            set
            {
                m_address = value;
            }
        }

        /// <summary>
        /// The location in the file system of the calibration data.
        /// </summary>
        public string CalibrationDataPath
        {
            get
            {
                return (m_calibrationDataPath);
            }
            set
            {
                m_calibrationDataPath = value;
            }
        }

        /// <summary>
        /// Returns the type of object that this is.  Standard/Option, unknown type, standard, etc.
        /// </summary>
        public abstract HwDeploymentType Type{ get; }

        /// <summary>
        /// This is a plain field, and nothing here checks that it was assigned before Open; derived
        /// classes read null until a reporter is set.
        /// </summary>
        public IStatusReporter StatusReporter
        {
            get { return m_StatusReporter; }
            set { m_StatusReporter = value; }
        }
        /// <summary>
        /// Open the Resource and initialize everything necessary to talk to the hardware.
        /// </summary>
        public abstract void Open();

        /// <summary>
        /// A probe for having valid hardware.  This includes verifying that the correct
        /// FPGA is loaded, ADS9 calibration data have been loaded, etc.
        /// 
        /// Use FpgaVersionMismatch and SendEventEnabled for specific data
        /// </summary>
        public abstract bool OFCalDataMissingFromEE { get; }

        // overridden by subclasses to implement controlled shutdown
        public abstract void Shutdown();

        /// <summary>
        /// Abstract, like Open and Shutdown. This class fixes no calling order between them.
        /// </summary>
        public abstract void Initialize();

        /// <summary>
        /// check fpga version against what is hardwired into the PIM
        /// </summary>
        public abstract bool FpgaVersionMismatch { get; }

        /// <summary>
        /// Sets the debug trace level according to a SourceLevels enum
        /// </summary>
        public virtual void SetTraceLevel(SourceLevels debugLevelSource)
        {
        }
    }
}
