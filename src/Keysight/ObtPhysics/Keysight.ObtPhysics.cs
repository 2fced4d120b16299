using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Security.AccessControl;
using System.Security.Permissions;
using System.Text;
using System.Threading;

using Agilent.Physics;
using Agilent.SAPhysics.AssemblyUpdate;

namespace Keysight.ObtPhysics
{
    /// <summary>
    /// Chooses the on-disk folders from the process mode and which drives are present. The flags
    /// are static and shared by the whole process.
    /// </summary>
    public static class ConfigDir
    {
        // Flag for specifying whether this processes is a X-Series analyser or for SIGAN.
        ////////////////////////////////////////////////////////////////////////////////////////////////////
        // When setting true, it does not create alignment names nor create alignment folder.
        //                    It does not try to write out the ampcor data to the SIGAN folder when it is changed.
        //                    It writes the ampcor file with the new SIGAN location.
        ////////////////////////////////////////////////////////////////////////////////////////////////////
        public static Boolean StandaloneApp = false;

        // Flag for specifying whether to use the C: drive when the E: drive is missing.
        public static Boolean AlignmentFallbackToCDrive = true;

        public static string GetInstrumentFolder()
        {
            string instrumentFolder = string.Empty;
            // StandaloneApp is read on every call, so it must be set before any folder is
            // requested, or paths already handed out will differ.
            if (StandaloneApp)
            {
                instrumentFolder = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Keysight\X Application Series");
            }
            else
            {
                // The presence of E:\AlignDataStorage selects the E: drive layout for both the
                // instrument folder and the alignment folder. The two methods must keep the same
                // test so the folders stay on the same drive.
                if (Directory.Exists(@"E:\AlignDataStorage"))
                    instrumentFolder = Path.GetFullPath(Path.Combine(@"E:\", @"Keysight\Instrument"));
                else
                    instrumentFolder = Path.GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Keysight\X-Series Instrument"));
            }

            return instrumentFolder;
        }

        public static string GetAlignDataStorageFolder()
        {
            string alignDataStorageFolder = string.Empty;
            if (StandaloneApp)
                alignDataStorageFolder = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Keysight\X Application Series\AlignDataStorage");
            else
            {
                // The C: drive fallback applies only to the alignment folder. The instrument
                // folder goes to common application data whenever E: is absent.
                if (Directory.Exists(@"E:\AlignDataStorage"))
                    alignDataStorageFolder = @"E:\AlignDataStorage";
                else if (AlignmentFallbackToCDrive)
                    alignDataStorageFolder = @"C:\AlignDataStorage";
                else
                    alignDataStorageFolder = Path.GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Keysight\X-Series Instrument\AlignDataStorage"));
            }

            return alignDataStorageFolder;
        }

        /// <summary> Set up a folder for the instrument at startup.</summary>
        /// <param name="folderPath">Full-path to the folder required.</param>
        /// <returns>Error message if one occurred, empty string otherwise.</returns>
        public static string VerifyFolder(string folderPath)
        {
            string errMsg = "";

            // An existing folder is left as it is; its attributes and access rules are changed
            // only when this call creates it.
            if (!Directory.Exists(folderPath))
            {
                try
                {
                    Directory.CreateDirectory(folderPath);
                    DirectoryInfo info = new DirectoryInfo(folderPath);
                    info.Attributes &= ~FileAttributes.ReadOnly;
                    DirectorySecurity sec = info.GetAccessControl();
                    // The rule is inherited by child folders and files. NoPropagateInherit limits
                    // it to direct children and stops it passing further down.
                    sec.AddAccessRule(new FileSystemAccessRule("everyone", FileSystemRights.FullControl,
                        InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                    info.SetAccessControl(sec);
                }
                catch (Exception e)
                {
                    // Failures are returned as text instead of thrown, so start-up can go on and
                    // report every folder problem together.
                    errMsg = string.Format("Error setting up folder: {0}. {1}: {2}", folderPath, e.GetType().Name, e.Message);
                }
            }

            return errMsg;
        }

        public static void StartupVerifyBaseFolders(List<String> errList)
        {
            string errMsg;

            // Both folders are always attempted, and a failure on one does not skip the other.
            // Messages are added in this order.
            errMsg = VerifyFolder(ConfigDir.GetAlignDataStorageFolder());
            if (!string.IsNullOrEmpty(errMsg))
                errList.Add(errMsg);

            errMsg = VerifyFolder(ConfigDir.GetInstrumentFolder());
            if (!string.IsNullOrEmpty(errMsg))
                errList.Add(errMsg);
        }

        public static string GetOverrideFileName(string filename)
        {
            // Override files always resolve inside the alignment folder of the current layout, so
            // the result changes with StandaloneApp and the E: drive test.
            return Path.Combine(ConfigDir.GetAlignDataStorageFolder(), filename);
        }
    }

    //**********************************************************************************************************************************
    //* NAME                                                                                                 EventHelper class
    //* LED  : 29-Mar-2007
    //* FUNCTION  : Class simplifying the handling of events
    //*
    //* SYNOPSIS  :   A collection of usefull function to handle events.
    //*
    //**********************************************************************************************************************************
    public abstract class EventHelper
    {
        /// <summary>  Generic function to fire an event. Handle exceptions that could be caused by event handling methods.</summary>
        ///<param name="eventHandler">Event handler</param>
        /// <param name="obj">object trigerring the event</param>
        public static void FireEvent(EventHandler eventHandler, Object obj)
        {
            if (eventHandler != null)
            {
                // Handlers are invoked one by one so that one throwing does not stop the rest.
                // Every handler runs before a single combined exception is raised.
                lock (eventHandler)
                {
                    StringBuilder errorMess = new StringBuilder();
                    foreach (EventHandler currentEventHandler in eventHandler.GetInvocationList())
                    {
                        try
                        {
                            // Handlers always receive null event args; all the information is read
                            // back from the sender.
                            currentEventHandler.Invoke(obj, null);
                        }
                        catch (Exception exc)   // Deliberate catch-all here - event recipient may raise any exception
                        {
                            // we must prevent an exception to stop event handling to entire class
                            // so we continue firing events to all objects
                            errorMess.Append(currentEventHandler.Method.Name);
                            errorMess.Append(": ");
                            errorMess.Append(exc.Message);
                            errorMess.Append(", ");
                        }
                    }
                    if (errorMess.Length > 0)
                    {
                        // The combined exception escapes the Set method after the status field has
                        // already changed. In SetAligning and similar methods, the second signal
                        // is then not fired.
                        throw new Exception("LogicalMeasHW.FireEvent()" + errorMess.ToString());
                    }
                }
            }
        }
    }

    //*************************************************************************************************
    /// LED  : 18-03-2010
    /// FUNCTION  : Exception Definition for problems with resource arbitration.
    //*************************************************************************************************
    [Serializable()]
    public class PortResourceArbitrationException : Exception
    {/* ************ API ************** */

        //*************************************************************************************************
        /// LED  : 18-03-2010
        /// FUNCTION  : Constructor for the exception
        /// <param name="msg">alarm message</param>
        //*************************************************************************************************
        public PortResourceArbitrationException(String msg) : base(msg) 
        {
        }

        //*************************************************************************************************
        /// LED  : 18-03-2010
        /// FUNCTION  : Constructor for the exception
        /// <param name="msg">alarm message</param>
        /// <param name="inner">inner exception object</param>
        //*************************************************************************************************
        public PortResourceArbitrationException(String msg, Exception inner) : base(msg, inner) 
        {
        }
    }

    /// <summary>
    /// A process-wide store of USB device info, keyed by driver name. All access goes through
    /// m_UsbDevicesLock.
    /// </summary>
    public class UsbDevicesContainer
    {
        /// Singleton block
        private static volatile UsbDevicesContainer m_Instance = null;
        private static object m_SyncRoot = new object();
        private static object m_UsbDevicesLock = new object();

        /// <summary> Provide singleton pattern so only a single instance of this class can exit.</summary>
        /// <returns>The instance of this class.</returns>
        public static UsbDevicesContainer Instance
        {
            get
            {
                // Check if Singleton Instance has ever been created only this has not been created
                if (m_Instance == null)
                {
                    // Lock concurrent threads
                    lock (m_SyncRoot)
                    {
                        //  Check if Some other thread has not created the Singleton Instance
                        if (m_Instance == null)
                        {
                            //Create the Singleton instance of USB devices container
                            m_Instance = new UsbDevicesContainer();
                        }
                    }
                }

                return m_Instance;
            }
        }

        // Stores all available D32/D34 USB Devices (Key: USB Driver name, Value: Hashtable with device info)
        private Hashtable m_Devices;

        /// <summary>  Singleton: create only one instance for each application process.</summary>
        private UsbDevicesContainer()
        {
            m_Devices = new Hashtable();
        }

        public void AddUsbDevicesInfo(object key, Hashtable deviceInfo)
        {
            // One lock covers add, remove and snapshot, so the enumeration below never sees the
            // table change mid-walk.
            lock (m_UsbDevicesLock)
            {
                // Null keys and keys already present are ignored silently, so the first info added
                // for a key is kept until that key is removed.
                if (key != null && !m_Devices.ContainsKey(key))
                {
                    m_Devices.Add(key, deviceInfo);
                }
            }
        }

        public void RemoveUsbDevicesInfo(object key)
        {
            lock (m_UsbDevicesLock)
            {
                if (key != null && m_Devices.ContainsKey(key))
                {
                    m_Devices.Remove(key);
                }
            }
        }

        public Hashtable[] GetUsbDevicesInfo(bool isReadOnly = true)
        {
            Hashtable[] arrayDevices;
            lock (m_UsbDevicesLock)
            {
                int idx = 0;
                // The array is sized to the full count, but null or empty device entries are
                // skipped. Trailing slots can then stay null, and callers must allow for that.
                arrayDevices = new Hashtable[m_Devices.Count];
                IDictionaryEnumerator enm = m_Devices.GetEnumerator();
                while (enm.MoveNext())
                {
                    Hashtable device = (Hashtable)enm.Value;
                    if (device != null && device.Count > 0)
                    {
                        // Read-only callers get a shallow clone per device, so adding or removing
                        // keys does not affect the store, but values held by reference are still
                        // shared.
                        arrayDevices[idx] = isReadOnly ? device.Clone() as Hashtable : device;
                        idx++;
                    }
                }
            }

            return arrayDevices;
        }
    }

    public class AlignmentInstanceInformation
    {
        public int AlignmentID;             // Alignment Type identification number (ID)
        public string AlignmentName;        // Alignment Type name (unique)
        public string AlignmentGroup;       // Group of which alignment Type belongs to
        public bool IsAlignNowAll;          // Determines if when AlignNow is called by default,
        // this alignment will be executed as part of the suite
        public bool IsPowerUpAlign;         // Determines if when power-up calibration is initiated,
        /// <summary>
        /// This reference ties an alignment entry back to the PIM that runs it.
        /// </summary>
        public IPimAlignment Pim;           // Reference to the PIM that contains the alignment
        public int Setup;                   // Setup number that the algorithm is associated with
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////////
    ///
    /// DynamicPlatform.cs: Runtime platform interface. implement in derived class in runtime DLL
    /// 
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class DynamicPlatform
    {

        /********************************** API CONSTRUCTION ***********************************/

        /// <summary>  Construct the object</summary>
        protected DynamicPlatform() { }

        /**********************************  IMPLEMENTATIONS  ***********************************/
        /// <summary> Create the hardware platform - (PIMs, SIMs, Latch field structures etc)</summary>
        /// <param name="path">Parent folder for Latchname conversion file</param>
        /// <param name="errors">List of errors arising in this function</param>
        /// <param name="debugLevelSource">Global debug level source for the trace switch.</param>
        /// <param name="options">Options passed in from outside</param>
        /// <param name="modelName">The model name to be used to build the platform : X or Lsx</param>
        /// <returns>True if no errors occured</returns>
        abstract public bool BuildHardwarePlatform(string path, List<string> errors, SourceLevels debugLevelSource, string[] options, string modelName = "");

        /// <summary> Any cleanup needed before program exit</summary>
        /// 
        abstract public void PlatformFinalShutdown();


        /// <summary> Return an instance of the latch given its name</summary>
        /// <param name="latchName">The name of the latch to return</param>
        abstract public IPimLatchAccess GetLatch(String latchName);

        /// <summary> Return a List of all latch names in the platform</summary>
        /// <returns> a List of all latch field names</returns>
        abstract public List<string> GetAllLatchNames();

        /// <summary> Return an instance of the Cal Data Access given its number</summary>
        /// <param name="calFileNumber">The number of the cal table</param>
        abstract public IPimDiagCalDataAccess GetCalDataAccess(int calFileNumber);


        /// <summary> Reset all the cal data.</summary>
        abstract public void ResetAllCalData(CalFileResetType level);


        /// <summary> Get the list of HardwareAssemblies</summary>
        /// <param name="hardwareAssemblies">The list of assemblies (pre filled through serialisation - you only need to update versions</param>
        abstract public void GetHardwareAssemblies(ArrayList hardwareAssemblies);

        /// <summary> Update the firmware version of a hardware assembly object</summary>
        /// <param name="assembly">The assembly to fill in</param>
        abstract public void UpdateAssemblyHeader(HardwareAssembly assembly);

        /// <summary> Find the available targets (SIMs, components with downloadable flash)</summary>
        /// <param name="errList">Errors list to fill</param>
        /// <param name="potentialTargets">The list of downloadable targets</param>
        abstract public void FindProgramableAssemblies(List<string> errList, ArrayList potentialTargets);


        /// <summary> Program the flash</summary>
        /// <param name="target">Target part</param>
        /// <param name="fileName">Image file containing bit stream</param>
        /// <returns>True if programming success</returns>
        abstract public bool ProgramFpga(TargetAssembly target, string fileName);


        /// <summary> Finds all the implemented testpoints</summary>
        /// <returns>A string array of all the testpoint names (to be used in MasMeasureTestPoint)</returns>
        abstract public string[] FindAllTestPoints();

        /// <summary> Measures an analog input testpoint</summary>
        /// <param name="tp">The testpoint to be measured</param>
        /// <param name="value">The acquired value</param>
        abstract public bool MeasureTestPoint(string tp, out double value);


        /// <summary> Update all the thermometers and temperature parameters</summary>
        /// <param name="thermometerList">Filled by returned array of thermometers</param>
        /// <param name="tempSensorShadowValueList">Filled by returned array of temperatures</param>
        abstract public void UpdateThermometersAndTemperatures(out string[] thermometerList, out double[] tempSensorShadowValueList);

        /// <summary> Run platform embedded self-tests on request of factory</summary>
        /// <param name="level">Level of self test depth required</param>
        /// <param name="reportName">Name of test report file to write (*.html)</param>
        abstract public bool RunSelfTests(int level, string reportName);

        /// <summary> Late call to initialise after all the pims have been created</summary>
        /// <param name="errors">list of errors arising in this function</param>
        virtual public void LateInit(List<string> errors)
        {
            // Each PIM is initialised on its own. A failure is recorded with the PIM name, and the
            // rest still run.
            foreach (PimObject pim in GetAllPims())
            {
                try
                {
                    pim.LateInit();
                }
                catch (Exception e)
                {
                    errors.Add(pim.Name + ": " + e.Message);
                }
            }
        }

        /// <summary> Check this platform for any mismatch conditions between firmwares across the hardware</summary>
        virtual public void CheckForSpecificErrors(out bool fpgaVersionMismatch)
        {
            // By default no mismatch is reported; platforms with several firmware parts override
            // this.
            fpgaVersionMismatch = false;
        }

        /// <summary> Get a pim of a specific type</summary>
        /// <param name="type">Type of Pim required</param>
        /// <returns>Null if not found</returns>
        virtual public PimObject GetPim(HwDeploymentType type)
        {
            // The base platform has no PIMs, so callers must allow for null from any platform that
            // does not override this.
            return null;
        }

        /// <summary> Get a complete list of all the PIMS in this platform</summary>
        /// <returns>List of Pims</returns>
        virtual public IEnumerable<PimObject> GetAllPims()
        {
            // The default is an empty list, so the base LateInit does nothing unless a derived
            // platform overrides this.
            return new List<PimObject>();
        }
        

        /// <summary> Adjust trace level during runtime</summary>
        /// <param name="debugLevelSource">Trace level to apply</param>
        virtual public void SetTraceLevel(SourceLevels debugLevelSource)
        {

        }

    }

    abstract public class PimObject
    {
        //  Class constructor
        /// <param name="type">  Deployment type of this instance </param>
        public PimObject(HwDeploymentType type)
        {
            // The name defaults to the deployment type text, so two PIMs of the same type share a
            // name unless a derived class sets its own.
            this.Name = type.ToString();
            this.Type = type;
            // All PIMs report into the one shared status object.
            this.StatusReporter = Keysight.ObtPhysics.StatusReporter.Instance;
        }

        /// <summary>    
        /// Unique name of this instance
        /// </summary>
        public String Name { get; protected set; }

        public string GetPrefix()
        {
            return this.Type.ToString();
        }

        public HwDeploymentType Type { get; protected set; }

        /// <summary> Late call to initialise after all the pims have been created</summary>
        virtual public void LateInit() { }

        public IStatusReporter StatusReporter { get; private set; }

    }

    //**********************************************************************************************************************************
    //* NAME                                                                                                 StatusReporter class
    //* FUNCTION  : Class that contains internal status information 
    //*

    //**********************************************************************************************************************************

    public class StatusReporter : IStatusReporter
    {
        /// <summary>
        /// Created eagerly in the static initialiser, so every PimObject shares this one instance
        /// from construction on.
        /// </summary>
        private static StatusReporter m_Instance = new StatusReporter();

        // holds a lock object utilised to lock setting of any of the status fields
        // , this will prevent Set methods corrupting each other
        private object m_SetStatusLockObject;

        private bool m_Aligning;
        private string m_CurrentAlignment;
        private bool m_LOUnlock;
        private FrequencyReferenceType m_TimebaseSource;
        private FrequencyReferenceType m_TimebaseDetected;
        private FrequencyReferenceLockStatus m_FrequencyReferenceStatus;
        private FrequencyReferenceLockStatus m_100MHzRefOscStatus;
        private bool m_ExtFreqRefValid;
        private bool m_AdcOverload;
        private bool m_WaitingForTrigger;
        private bool m_SourceWaitingForTrigger;
        private bool m_SourceInControlStream;
        private bool m_CRFSourceALCUnlevelled;
        private bool m_CRFSourceFreqUnlock;
        private bool m_CRFSourceDACOverload;
        private bool m_USBDeviceConnected;
        private bool m_DiscoveringHardware;
        private UInt32 m_TimebaseDacValue;
        private UInt32 m_USBDeviceCounter;

        public event EventHandler OnConnectionEvent;

        public event EventHandler OnHardwareStatusEvent;

        public event EventHandler OnMeasurementEvent;

        public event EventHandler OnStatusUpdate;

        public static StatusReporter Instance
        {
            get { return StatusReporter.m_Instance; }
        }

        private StatusReporter()
        {
            m_SetStatusLockObject = new object();
            m_Aligning = false;
            m_CurrentAlignment = "";
            m_LOUnlock = false;
            m_TimebaseSource = FrequencyReferenceType.ftINTERNAL;
            m_TimebaseDetected = FrequencyReferenceType.ftINTERNAL;
            // Start-up assumes an internal, locked reference with an undetermined 100 MHz state
            // until hardware reports otherwise.
            m_FrequencyReferenceStatus = FrequencyReferenceLockStatus.frlsLocked;
            m_100MHzRefOscStatus = FrequencyReferenceLockStatus.frlsIndeterminate;
            m_ExtFreqRefValid = false;
            m_AdcOverload = false;
            m_WaitingForTrigger = false;
            m_SourceWaitingForTrigger = false;
            m_SourceInControlStream = false;
            m_CRFSourceALCUnlevelled = false;
            m_CRFSourceFreqUnlock = false;
            m_CRFSourceDACOverload = false;
            m_USBDeviceConnected = false;
            m_DiscoveringHardware = false;

            m_TimebaseDacValue = 0;
            m_USBDeviceCounter = 0;
        }

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetAligning| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetAligning()
        {
            // Unlike most setters, this signals on every call, even when already aligning.
            lock (m_SetStatusLockObject)
            {
                m_Aligning = true;
                SignalStatusUpdate();
                SignalMeasurementEvent();
            }
        } //P0P:709

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|ClearAligning| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void ClearAligning()
        {
            lock (m_SetStatusLockObject)
            {
                // The alignment name is cleared together with the flag, so GetCurrentAlignment is
                // empty whenever no alignment is running.
                m_CurrentAlignment = "";
                m_Aligning = false;
                SignalStatusUpdate();
                SignalMeasurementEvent();
            }
        } //P0P:722

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetAligning| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public bool GetAligning()
        {
            // Getters read without the lock. Each field is a single value, but a reader may see
            // one field updated and a related one not yet updated.
            return m_Aligning;
        } //P0P:735

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetCurrentAlignment| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetCurrentAlignment(String whichAlignment)
        {
            // The name is stored and signalled even if unchanged. The aligning flag is not
            // touched, so callers set it separately.
            lock (m_SetStatusLockObject)
            {
                m_CurrentAlignment = whichAlignment;
                SignalStatusUpdate();
                SignalMeasurementEvent();
            }
        } //P0P:751

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetCurrentAlignment| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public String GetCurrentAlignment()
        {
            return m_CurrentAlignment;
        } //P0P:764

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetLOUnlock| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetLOUnlock()
        {
            lock (m_SetStatusLockObject)
            {
                // The Set and Clear pairs for the fault flags signal only on a transition, so a
                // repeated hardware report raises one event.
                if (!m_LOUnlock)
                {
                    m_LOUnlock = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:777

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|ClearLOUnlock| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void ClearLOUnlock()
        {
            lock (m_SetStatusLockObject)
            {
                if (m_LOUnlock)
                {
                    m_LOUnlock = false;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:791

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetLOUnlock| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public bool GetLOUnlock()
        {
            return m_LOUnlock;
        } //P0P:805

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <param name="source">store value</param>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetExtFreqRefSourceDetection| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetExtFreqRefSourceDetection(FrequencyReferenceType source)
        {
            lock (m_SetStatusLockObject)
            {
                if (m_TimebaseDetected != source)
                {
                    m_TimebaseDetected = source;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:182

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetExtFreqRefSourceDetection| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public FrequencyReferenceType GetExtFreqRefSourceDetection()
        {
            return m_TimebaseDetected;
        } //P0P:204

        /// <summary>   Return the selected source</summary>
        /// <returns>enum frequency reference source</returns>
        /// <!--Auto commented : LED_BGN|29-Mar-2007|No known writes..|GetSelectedTimebaseState| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList|-->
        public FrequencyReferenceType GetSelectedTimebaseState()
        {
            return m_TimebaseSource;
        } //P3P:159

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetFrequencyReferenceStatus| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetFrequencyReferenceStatus(
            FrequencyReferenceType selectedFrequencyReferenceType,
            Boolean validExternalReference,
            Boolean extRefDetected,
            Boolean unlocked)
        {
            lock (m_SetStatusLockObject)
            {
                FrequencyReferenceLockStatus refLockStatus = unlocked ? FrequencyReferenceLockStatus.frlsUnlocked : FrequencyReferenceLockStatus.frlsLocked;
                FrequencyReferenceType extDect = extRefDetected ? FrequencyReferenceType.ftEXTERNAL : FrequencyReferenceType.ftINTERNAL;

                // Events fire only when at least one of the four derived values differs. Repeated
                // identical calls stay silent.
                if (m_TimebaseSource != selectedFrequencyReferenceType
                    || m_ExtFreqRefValid != validExternalReference
                    || m_TimebaseDetected != extDect
                    || m_FrequencyReferenceStatus != refLockStatus)
                {
                    m_TimebaseSource = selectedFrequencyReferenceType;
                    m_ExtFreqRefValid = validExternalReference;

                    m_FrequencyReferenceStatus = refLockStatus;

                    // The 100 MHz status is derived, not passed in. Unlocked gives NotDetected and
                    // locked gives Indeterminate, and this overwrites any value set earlier
                    // through Set100MHzFreqRefLockStatus.
                    m_100MHzRefOscStatus = unlocked ? FrequencyReferenceLockStatus.frlsNotDetected : FrequencyReferenceLockStatus.frlsIndeterminate;

                    m_TimebaseDetected = extDect;

                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:227

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|InitFrequencyReferenceStatus| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void InitFrequencyReferenceStatus(
            FrequencyReferenceType selectedFrequencyReferenceType,
            FrequencyReferenceLockStatus refLockStatus = FrequencyReferenceLockStatus.frlsLocked,
            FrequencyReferenceLockStatus reflock100MHz = FrequencyReferenceLockStatus.frlsIndeterminate)
        {
            lock (m_SetStatusLockObject)
            {
                // This overload leaves the external-valid flag and the detected source as they
                // are; only the selected source and both lock states are set.
                if (m_TimebaseSource != selectedFrequencyReferenceType
                    || m_FrequencyReferenceStatus != refLockStatus
                    || m_100MHzRefOscStatus != reflock100MHz)
                {
                    m_TimebaseSource = selectedFrequencyReferenceType;
                    m_FrequencyReferenceStatus = refLockStatus;
                    m_100MHzRefOscStatus = reflock100MHz;

                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:258

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|UpdateFrequencyReferenceStatus| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void UpdateFrequencyReferenceStatus(Boolean validExternalReference, Boolean extRefDetected, FrequencyReferenceLockStatus refLockStatus, FrequencyReferenceLockStatus reflock100MHz)
        {
            lock (m_SetStatusLockObject)
            {
                FrequencyReferenceType extDect = extRefDetected ? FrequencyReferenceType.ftEXTERNAL : FrequencyReferenceType.ftINTERNAL;

                if (m_ExtFreqRefValid != validExternalReference
                    || m_TimebaseDetected != extDect
                    || m_FrequencyReferenceStatus != refLockStatus
                    || m_100MHzRefOscStatus != reflock100MHz)
                {
                    m_ExtFreqRefValid = validExternalReference;
                    m_FrequencyReferenceStatus = refLockStatus;
                    m_100MHzRefOscStatus = reflock100MHz;

                    m_TimebaseDetected = extDect;

                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:297

        public void UpdateManualExternalModeNotSwitched()
        {
            lock (m_SetStatusLockObject)
            {
                // Forces the state to "no valid external reference, locked" and signals only if
                // that is a change.
                if ( m_ExtFreqRefValid ||
                     m_FrequencyReferenceStatus != FrequencyReferenceLockStatus.frlsLocked)
                {
                    m_ExtFreqRefValid = false;
                    m_FrequencyReferenceStatus = FrequencyReferenceLockStatus.frlsLocked;

                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:297



        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <param name="arg">store value</param>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetExtFreqRefValid| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetExtFreqRefValid(bool arg)
        {
            lock (m_SetStatusLockObject)
            {
                if (m_ExtFreqRefValid != arg)
                {
                    m_ExtFreqRefValid = arg;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:339

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetExtFreqRefValid| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public bool GetExtFreqRefValid()
        {
            return m_ExtFreqRefValid;
        } //P0P:360

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <param name="status">store value</param>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetFreqRefLockStatus| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetFreqRefLockStatus(FrequencyReferenceLockStatus status)
        {
            lock (m_SetStatusLockObject)
            {
                if (m_FrequencyReferenceStatus != status)
                {
                    m_FrequencyReferenceStatus = status;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:372

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetFreqRefLockStatus| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public FrequencyReferenceLockStatus GetFreqRefLockStatus()
        {
            return m_FrequencyReferenceStatus;
        } //P0P:392

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <param name="status">store value</param>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|Set100MHzFreqRefLockStatus| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void Set100MHzFreqRefLockStatus(FrequencyReferenceLockStatus status)
        {
            lock (m_SetStatusLockObject)
            {
                if (m_100MHzRefOscStatus != status)
                {
                    m_100MHzRefOscStatus = status;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:402

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|Get100MHzFreqRefLockStatus| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public FrequencyReferenceLockStatus Get100MHzFreqRefLockStatus()
        {
            return m_100MHzRefOscStatus;
        } //P0P:419

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <param name="arg">new value</param>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetWaitingForTrigger| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetWaitingForTrigger(bool arg)
        {
            lock (m_SetStatusLockObject)
            {
                if (m_WaitingForTrigger != arg)
                {
                    m_WaitingForTrigger = arg;
                    SignalStatusUpdate();
                    SignalMeasurementEvent();
                }
            }
        } //P2P:132

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <returns>value</returns>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetWaitingForTrigger| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public bool GetWaitingForTrigger()
        {
            return m_WaitingForTrigger;
        } //P2P:56

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetAdcOverload| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetAdcOverload()
        {
            lock (m_SetStatusLockObject)
            {
                if (!m_AdcOverload)
                {
                    m_AdcOverload = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:80

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|ClearAdcOverload| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void ClearAdcOverload()
        {
            lock (m_SetStatusLockObject)
            {
                if (m_AdcOverload)
                {
                    m_AdcOverload = false;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:94

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetAdcOverload| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public bool GetAdcOverload()
        {
            return m_AdcOverload;
        } //P0P:108

        public void SetSourceWaitingForTrigger(bool arg)
        {
            lock (m_SetStatusLockObject)
            {
                if (m_SourceWaitingForTrigger != arg)
                {
                    m_SourceWaitingForTrigger = arg;
                    SignalStatusUpdate();
                    SignalMeasurementEvent();
                }
            }
        } //P2P:132

        public bool GetSourceWaitingForTrigger()
        {
            return m_SourceWaitingForTrigger;
        } //P2P:56


        public void SetSourceInControlStream(bool arg)
        {
            lock (m_SetStatusLockObject)
            {
                if (m_SourceInControlStream != arg)
                {
                    m_SourceInControlStream = arg;
                    // Only the measurement event fires here; status-update listeners are not told
                    // of this change.
                    SignalMeasurementEvent();
                }
            }
        } //P2P:132


        public bool GetSourceInControlStream()
        {
            return m_SourceInControlStream;
        } //P2P:56

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetCRFSourceFreqUnlock| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetCRFSourceFreqUnlock()
        {
            lock (m_SetStatusLockObject)
            {
                if (!m_CRFSourceFreqUnlock)
                {
                    m_CRFSourceFreqUnlock = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:80

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|ClearCRFSourceFreqUnlock| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void ClearCRFSourceFreqUnlock()
        {
            lock (m_SetStatusLockObject)
            {
                if (m_CRFSourceFreqUnlock)
                {
                    m_CRFSourceFreqUnlock = false;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:94

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetCRFSourceFreqUnlock| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public bool GetCRFSourceFreqUnlock()
        {
            return m_CRFSourceFreqUnlock;
        } //P0P:108

        public void SetCRFSourceALCUnlevelled()
        {
            lock (m_SetStatusLockObject)
            {
                if (!m_CRFSourceALCUnlevelled)
                {
                    m_CRFSourceALCUnlevelled = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:80

        public void ClearCRFSourceALCUnlevelled()
        {
            lock (m_SetStatusLockObject)
            {
                if (m_CRFSourceALCUnlevelled)
                {
                    m_CRFSourceALCUnlevelled = false;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:94

        public bool GetCRFSourceALCUnlevelled()
        {
            return m_CRFSourceALCUnlevelled;
        } //P0P:108

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetCRFSourceDACOverload| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetCRFSourceDACOverload()
        {
            lock (m_SetStatusLockObject)
            {
                if (!m_CRFSourceDACOverload)
                {
                    m_CRFSourceDACOverload = true;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:80

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|ClearCRFSourceDACOverload| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void ClearCRFSourceDACOverload()
        {
            lock (m_SetStatusLockObject)
            {
                if (m_CRFSourceDACOverload)
                {
                    m_CRFSourceDACOverload = false;
                    SignalStatusUpdate();
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:94

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetCRFSourceDACOverload| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public bool GetCRFSourceDACOverload()
        {
            return m_CRFSourceDACOverload;
        } //P0P:108

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetUSBDeviceConnected| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetUSBDeviceConnected()
        {
            lock (m_SetStatusLockObject)
            {
                // The counter acts as a reference count: each connect adds one, and the flag stays
                // true until the matching disconnects bring it back to zero.
                m_USBDeviceCounter++;
                m_USBDeviceConnected = true;
                SignalConnectionEvent();
            }
        } //P0P:80

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|ClearUSBDeviceConnected| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void ClearUSBDeviceConnected()
        {
            lock (m_SetStatusLockObject)
            {
                // The counter never goes below zero, so an extra disconnect leaves it at zero
                // instead of wrapping the unsigned value.
                if (m_USBDeviceCounter > 0)
                {
                    m_USBDeviceCounter--;
                }
                if (m_USBDeviceCounter == 0)
                {
                    m_USBDeviceConnected = false;
                }
                // The connection event fires on every disconnect, even when other devices remain
                // and the flag does not change.
                SignalConnectionEvent();
            }
        } //P0P:94

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetUSBDeviceConnected| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public bool GetUSBDeviceConnected()
        {
            return m_USBDeviceConnected;
        } //P0P:108

        /// <summary>    Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetDiscoveringHardware| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetDiscoveringHardware()
        {
            lock (m_SetStatusLockObject)
            {
                // Discovery is a plain flag, not counted: overlapping discoveries end at the first
                // clear. The event fires on every call.
                m_DiscoveringHardware = true;
                SignalConnectionEvent();
            }
        } //P0P:80

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|ClearDiscoveringHardware| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void ClearDiscoveringHardware()
        {
            lock (m_SetStatusLockObject)
            {
                m_DiscoveringHardware = false;
                SignalConnectionEvent();
            }
        } //P0P:94

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetDiscoveringHardware| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public bool GetDiscoveringHardware()
        {
            return m_DiscoveringHardware;
        } //P0P:108

        /// <summary>  Method implementation of IProvideHwStatus</summary>
        /// <param name="value">new value</param>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SetTimebaseDacValue| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public void SetTimebaseDacValue(UInt32 value)
        {
            lock (m_SetStatusLockObject)
            {
                if (m_TimebaseDacValue != value)
                {
                    m_TimebaseDacValue = value;
                    // The DAC value raises only the hardware status event, with no general status
                    // update.
                    SignalHardwareStatusEvent();
                }
            }
        } //P0P:123

        /// <summary>   Method implementation of IProvideHwStatus</summary>
        /// <returns>Current timebase DAC value</returns>
        /// <seealso cref=IProvideHwStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|GetTimebaseDacValue| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        public UInt32 GetTimebaseDacValue()
        {
            return m_TimebaseDacValue;
        } //P0P:141

        /// <summary>   Method implementation of IProvidesStatus</summary>
        /// <seealso cref=IProvidesStatus></seealso>
        /// <!--Auto commented : LED_BGN|29-Mar-2007|No known writes..|SignalConnectionEvent| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList|-->
        private void SignalConnectionEvent()
        {
            // lock connection event calls to prevent collisions with other
            // threads, this prevents exceptions being produced between the
            // event raising threads
            Monitor.Enter(this);
            // Monitor on this is taken while the caller already holds m_SetStatusLockObject. Any
            // new path must take the two locks in the same order, status lock first, to avoid
            // deadlock.
            try
            {
                // Handlers run with both locks held, so a handler calling back into a Set method
                // on another thread would block. Calling back on the same thread re-enters,
                // because monitors are reentrant.
                EventHelper.FireEvent(OnConnectionEvent, this);
            }
            finally
            {
                Monitor.Exit(this);
            }
        } //P5P:54

        /// <summary>   Method implementation of IProvidesStatus</summary>
        /// <seealso cref=IProvidesStatus></seealso>
        /// <!--Auto commented : LED_BGN|29-Mar-2007|No known writes..|SignalHardwareStatusEvent| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList|-->
        private void SignalHardwareStatusEvent()
        {
            // lock connection event calls to prevent collisions with other
            // threads, this prevents exceptions being produced between the
            // event raising threads
            Monitor.Enter(this);
            try
            {
                EventHelper.FireEvent(OnHardwareStatusEvent, this);
            }
            finally
            {
                Monitor.Exit(this);
            }
        } //P5P:72

        /// <summary>   Method implementation of IProvidesStatus</summary>
        /// <seealso cref=IProvidesStatus></seealso>
        /// <!--Auto commented : LED_BGN|29-Mar-2007|No known writes..|SignalMeasurementEvent| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList|-->
        private void SignalMeasurementEvent()
        {
            // lock connection event calls to prevent collisions with other
            // threads, this prevents exceptions being produced between the
            // event raising threads
            Monitor.Enter(this);
            try
            {
                EventHelper.FireEvent(OnMeasurementEvent, this);
            }
            finally
            {
                Monitor.Exit(this);
            }
        } //P5P:90

        /// <summary>    Method implementation of IProvidesStatus</summary>
        /// <seealso cref=IProvidesStatus></seealso>
        /// <!--| LED_BGN|31-Mar-2021|.NET2.0|SignalStatusUpdate| |figGUI_WizNS_QI figGUI_WizDbgArg figGUI_WizDbgClsVar_ArrList| -->
        private void SignalStatusUpdate()
        {
            // lock connection event calls to prevent collisions with other
            // threads, this prevents exceptions being produced between the
            // event raising threads
            Monitor.Enter(this);
            try
            {
                EventHelper.FireEvent(OnStatusUpdate, this);
            }
            finally
            {
                Monitor.Exit(this);
            }
        } //P5P:108
    }

    /// <summary>
    ///  Helper class for conversion between various date and time representations.
    /// </summary>
    public static class DateUtil
    {
        /// <summary>
        /// <para>Returns the specified DateTime value as a Double. This function encodes the specified time and date information into
        /// decimal digits that can be read, traced and archived fairly convenient</para>
        /// <para>The [year, month, day] portion of the Date value is encoded as //20121114.1521000// Time format is 24H.</para>
        /// </summary>
        /// <param name="time">Any valid DateTime value</param>
        /// <returns>Any valid Double value</returns>
        public static double DateToDouble(DateTime time)
        {
            double dbl;

            // Encodes the date in the integer part and hhmmss in the fraction. For example, 14 Nov
            // 2012 at 15:21:00 gives 20121114.1521. Milliseconds are dropped, and the 14
            // significant digits fit within double precision.
            dbl = time.Year * 10000 + time.Month * 100 + time.Day
                + time.Hour / 100.0
                + time.Minute / 10000.0
                + time.Second / 1000000.0;
            return dbl;
        } // DateToDouble

        public static DateTime DoubleToDateTime(double value)
        {
            // The conversion to decimal rounds to about 15 significant digits, so 20121114.1521 is
            // recovered as .152100 and not as .152099. The sign is discarded.
            decimal absValue = (decimal)Math.Abs(value);
            int iValue = (int)absValue;
            // Six fractional digits hold hhmmss. For example, .1521 becomes 152100, which gives
            // hour 15, minute 21 and second 0.
            int dpValue = (int)((absValue - iValue) * 1000000m);

            int year = iValue / 10000;
            iValue -= year * 10000;
            int month = iValue / 100;
            iValue -= month * 100;
            int day = iValue;

            int hour = dpValue / 10000;
            dpValue -= hour * 10000;
            int minute = dpValue / 100;
            int second = dpValue - minute * 100;

            // Each field is clamped to its own range, the day to the length of its month, so
            // out-of-range input such as 0 gives year 1, month 1 and day 1 instead of throwing.
            if (year < 1)
                year = 1;
            if (year > 9999)
                year = 9999;

            if (month < 1)
                month = 1;
            else if (month > 12)
                month = 12;

            if (day < 1)
                day = 1;
            else if (day > DateTime.DaysInMonth(year, month))
                day = DateTime.DaysInMonth(year, month);

            if (hour > 23)
                hour = 23;
            if (minute > 59)
                minute = 59;
            if (second > 59)
                second = 59;

            DateTime time = new DateTime(year, month, day, hour, minute, second);

            return time;
        } // DoubleToDateTime
    }

}
