/*
 * Holds one set of DIF hardware capability values as typed properties and mirrors each value into
 * a Hashtable keyed by the property's name, so code that looks capabilities up by string key and
 * code that reads the properties see the same data. Every setter first writes its backing field,
 * then passes that field, its key and the table by ref to HWCapablitiesUtility.SetValue. The five
 * list capabilities exist twice: as a delimited string that XML serialization reads and writes,
 * and as an XmlIgnore array. The string setters rebuild the array and publish it under the array's
 * key. Copy replaces only the table with a clone of another instance's table, and GetHashTable
 * returns the live table.
 */
namespace Agilent.ObtPhysics
{
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using System.Linq;

    /// <summary>
    /// This class acts as a container for DIF capabilities.
    /// This is to aid in setting and retrieving.
    ///
    /// NOTE: these properties should just be a mirror of what is in the DIF structure
    ///
    /// NOTE2: These properties should go into the HashTable, to provide backward compatibility 
    ///         with anything that may get these capability values from the hashtable.  This is 
    ///         not as elegant as it should be, but allows for backwards compatibility.
    /// </summary>
    public class DifCapabilitiesContainer
    {
        /// <summary>
        /// Created in the constructor and replaced outright by Copy; it is protected and is passed
        /// by ref to SetValue, so derived classes and that helper can reach the instance itself. It
        /// starts with no entries and a key appears only once its property setter has run, so code
        /// reading the table must cope with a missing key for any capability never assigned.
        /// </summary>
        protected Hashtable m_HashTable = null;

        private string m_Name= "";
        private string m_DigitalIQOutputBus= "";
        private string m_IFType = "";

        private int m_MinCaptureSamples = 0;
        /// <summary>
        /// The int and UInt64 capture maxima are independent: each setter writes only its own field
        /// and its own key, so setting one never updates the other.
        /// </summary>
        private int m_MaxCaptureSamples = 0;
        private UInt64 m_MaxCaptureSamples64 = 0;

        private double m_MinCenterFrequency = 0d;
        private double m_MaxCenterFrequency = 0d;

        private bool m_ExtAmpCorSupportedInHw = false;
        private bool m_ADCDitherHighAvailable = false;
        private bool m_SampleRateEnabled = false;
        private bool m_IFWideMax = false;
        private bool m_ExtendIfFlatness = false;

        private int m_MinIQPoints = 0;
        private int m_MaxIQPoints = 0;
        private int m_FastCaptureSize = 0;
        private double m_IFGainStep = 0d;

        private double m_MaxRamAccumulatorRate = 0d;
        private double m_MaxIFBw = 0d;
        private bool m_HardwareDBFS = false;
        private bool m_SyncSupported = false;
        private double m_MinIFGain = 0d;
        private double m_MaxIFGain = 0d;

        private double m_MaxSampleRate = 0d;
        private double m_MinSampleRate = 0d;
        private double m_OverSampleRatio = 0d;
        private bool m_HardwareCorrectionsSupported = false;
        private bool m_UseMaxCaptureForPreTriggerLimit = false;
        private bool m_CapturePlaybackSupported = false;
        private int m_MaxPwrAccSamples = 0;
        private double m_IFFreq = 0d;

        private bool m_SyncPXIeSupported = false;
        private int m_SyncPXIeID = 0;

        private bool m_SyncMultipleChassisSupported = false;

        private int m_ADCScaleBits = 0;

        private double m_MaxTriggerInterpolatorInSamples = 0d;

        /// <summary>
        /// String forms of the list capabilities; they have no initializer and the constructor does
        /// not set them, so each reads null until its setter runs. Their public properties are the
        /// ones XML serialization sees, because the matching array properties carry XmlIgnore.
        /// </summary>
        private string m_SupportedFilterShapeStrings;
        private string m_SupportedChannelFilterShapeStrings;
        private string m_SupportedAcquisitionRequestStrings;
        private string m_SupportedCaptureBitPackingStrings;
        private string m_SupportedAccumulatorModeStrings;

        /// <summary>
        /// Parsed array forms; only m_SupportedFilterShapes is protected, the rest are private.
        /// Assigning an array property directly does not touch the matching string field, so the
        /// string and the array can disagree until the string property is set again.
        /// </summary>
        protected string[] m_SupportedFilterShapes = null;
        private string[] m_SupportedChannelFilterShapes = null;
        private string[] m_SupportedAcquisitionRequests = null;
        private string[] m_SupportedCaptureBitPacking = null;
        private string[] m_SupportedAccumulatorModes = null;

        /// <summary>
        /// Public contructor for this class.  Initializes properties to default values.
        /// </summary>
        public DifCapabilitiesContainer()
        {
            // The constructor assigns fields but calls no setter, so the new table stays empty: a
            // fresh instance and one whose setters were given zero or false return the same values
            // through the properties but differ in the table. MaxCaptureSamples64, the SyncPXIe
            // fields, SyncMultipleChassisSupported and ADCScaleBits are not reset here and keep
            // their field initializers.
            m_HashTable = new Hashtable();

            m_SupportedFilterShapes = null;
            m_SupportedChannelFilterShapes = null;
            m_SupportedAcquisitionRequests = null;
            m_SupportedCaptureBitPacking = null;
            m_SupportedAccumulatorModes = null;

            m_Name = "";
            m_DigitalIQOutputBus = "";
            m_IFType = "";

            m_MinCaptureSamples = 0;
            m_MaxCaptureSamples = 0;

            m_MinCenterFrequency = 0d;
            m_MaxCenterFrequency = 0d;

            m_ExtAmpCorSupportedInHw = false;
            m_ADCDitherHighAvailable = false;
            m_SampleRateEnabled = false;
            m_IFWideMax = false;
            m_ExtendIfFlatness = false;

            m_MinIQPoints = 0;
            m_MaxIQPoints = 0;
            m_FastCaptureSize = 0;
            m_IFGainStep = 0d;

            m_MaxRamAccumulatorRate = 0d;
            m_MaxIFBw = 0d;
            m_HardwareDBFS = false;
            m_SyncSupported = false;
            m_MinIFGain = 0d;
            m_MaxIFGain = 0d;

            m_MaxSampleRate = 0d;
            m_MinSampleRate = 0d;
            m_OverSampleRatio = 0d;
            m_HardwareCorrectionsSupported = false;
            m_UseMaxCaptureForPreTriggerLimit = false;
            m_CapturePlaybackSupported = false;
            m_MaxPwrAccSamples = 0;
            m_IFFreq = 0d;

            m_MaxTriggerInterpolatorInSamples = 0d;
        }

        /// <summary>
        /// Returns the live table, not a copy: entries a caller adds or removes change this
        /// instance, and a later Copy from this instance clones whatever the table holds at that
        /// moment.
        /// </summary>
        public Hashtable GetHashTable()
        {
            return m_HashTable;
        }

        /// <summary>
        /// Only the table is replaced; the backing fields keep their values, so after Copy the
        /// properties still return this instance's earlier values while the table holds the entries
        /// of copyFrom. A null copyFrom throws NullReferenceException before the table is touched.
        /// </summary>
        public void Copy(DifCapabilitiesContainer copyFrom)
        {
            // Hashtable.Clone is shallow, so reference values such as the supported-list arrays
            // are shared with copyFrom, not duplicated.
            m_HashTable = (Hashtable)copyFrom.GetHashTable().Clone();
        }

        #region properties
        public double MaxTriggerInterpolatorInSamples
        {
            get 
            { 
                return m_MaxTriggerInterpolatorInSamples; 
            }
            set 
            { 
                m_MaxTriggerInterpolatorInSamples = value;
                // The key is the property name spelled exactly; renaming a property does not
                // rename its key, and table readers look values up by that string.
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxTriggerInterpolatorInSamples", m_MaxTriggerInterpolatorInSamples);
            }
        }

        /// <summary>
        /// No range check is made on ADCScaleBits, so zero or negative counts reach the field and
        /// SetValue unchanged.
        /// </summary>
        public int ADCScaleBits
        {
            get 
            { 
                return m_ADCScaleBits; 
            }
            set 
            { 
                m_ADCScaleBits = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "ADCScaleBits", m_ADCScaleBits);
            }
        }

        /// <summary>
        /// XmlIgnore keeps SyncPXIeSupported, SyncPXIeID and SyncMultipleChassisSupported out of
        /// XML, so after deserializing they keep false, 0 and false and have no table entries until
        /// code sets them.
        /// </summary>
        [XmlIgnore] 
        public bool SyncPXIeSupported
        {
            get 
            { 
                return m_SyncPXIeSupported; 
            }
            set 
            { 
                m_SyncPXIeSupported = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SyncPXIeSupported", m_SyncPXIeSupported);
            }
        }

        [XmlIgnore] 
        public int SyncPXIeID
        {
            get 
            { 
                return m_SyncPXIeID; 
            }
            set 
            { 
                m_SyncPXIeID = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SyncPXIeID", m_SyncPXIeID);
            }
        }

        [XmlIgnore]
        public bool SyncMultipleChassisSupported
        {
            get
            {
                return m_SyncMultipleChassisSupported;
            }
            set
            {
                m_SyncMultipleChassisSupported = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SyncMultipleChassisSupported", m_SyncMultipleChassisSupported);
            }
        }


        /// <summary>
        /// Setting the array directly writes the same key as SupportedFilterShapeStrings but leaves
        /// m_SupportedFilterShapeStrings untouched, so serializing afterwards writes the older
        /// string, not this array.
        /// </summary>
        [XmlIgnore]
        public string[] SupportedFilterShapes
        {
            get 
            { 
                return m_SupportedFilterShapes; 
            }
            set 
            { 
                m_SupportedFilterShapes = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedFilterShapes", m_SupportedFilterShapes);
            }
        }

        [XmlIgnore]
        public string[] SupportedChannelFilterShapes
        {
            get
            {
                return m_SupportedChannelFilterShapes;
            }
            set
            {
                m_SupportedChannelFilterShapes = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedChannelFilterShapes", m_SupportedChannelFilterShapes);
            }
        }

        /// <summary>
        /// As with the filter shapes, the key SupportedCaptureBitPacking is shared with
        /// SupportedCaptureBitPackingStrings, and whichever of the two setters ran last decides
        /// what SetValue was given for that key.
        /// </summary>
        [XmlIgnore]
        public string[] SupportedCaptureBitPacking
        {
            get 
            { 
                return m_SupportedCaptureBitPacking; 
            }
            set 
            { 
                m_SupportedCaptureBitPacking = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedCaptureBitPacking", m_SupportedCaptureBitPacking);
            }
        }

        [XmlIgnore]
        public string[] SupportedAcquisitionRequests
        {
            get 
            { 
                return m_SupportedAcquisitionRequests; 
            }
            set 
            { 
                m_SupportedAcquisitionRequests = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedAcquisitionRequests", m_SupportedAcquisitionRequests);
            }
        }

        [XmlIgnore]
        public string[] SupportedAccumulatorModes
        {
            get 
            { 
                return m_SupportedAccumulatorModes; 
            }
            set 
            { 
                m_SupportedAccumulatorModes = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedAccumulatorModes", m_SupportedAccumulatorModes);
            }
        }

        /// <summary>
        /// Order matters here: the string is stored, then converted into m_SupportedFilterShapes
        /// through ConvertStringToArray, and only then is the array, not the string, sent to
        /// SetValue. Table readers under SupportedFilterShapes therefore get the array built from
        /// this string; swapping the last two calls would publish the previous array.
        /// </summary>
        public string SupportedFilterShapeStrings
        {
            get 
            { 
                return m_SupportedFilterShapeStrings; 
            }
            set 
            { 
                m_SupportedFilterShapeStrings = value;
                HWCapablitiesUtility.ConvertStringToArray(ref m_SupportedFilterShapes, m_SupportedFilterShapeStrings);
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedFilterShapes", m_SupportedFilterShapes);
            }
        }

        /// <summary>
        /// Publishes under SupportedChannelFilterShapes; the string itself never gets a key of its
        /// own, so code that reads only the table cannot recover the original text.
        /// </summary>
        public string SupportedChannelFilterShapeStrings
        {
            get
            {
                return m_SupportedChannelFilterShapeStrings;
            }
            set
            {
                m_SupportedChannelFilterShapeStrings = value;
                HWCapablitiesUtility.ConvertStringToArray(ref m_SupportedChannelFilterShapes, m_SupportedChannelFilterShapeStrings);
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedChannelFilterShapes", m_SupportedChannelFilterShapes);
            }
        }

        /// <summary>
        /// XML deserialization goes through this setter, so loading is what rebuilds
        /// SupportedAcquisitionRequests and its table entry from the stored text.
        /// </summary>
        public string SupportedAcquisitionRequestStrings
        {
            get 
            { 
                return m_SupportedAcquisitionRequestStrings; 
            }
            set 
            { 
                m_SupportedAcquisitionRequestStrings = value;
                HWCapablitiesUtility.ConvertStringToArray(ref m_SupportedAcquisitionRequests, m_SupportedAcquisitionRequestStrings);
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedAcquisitionRequests", m_SupportedAcquisitionRequests);
            }
        }

        public string SupportedCaptureBitPackingStrings
        {
            get 
            { 
                return m_SupportedCaptureBitPackingStrings; 
            }
            set 
            { 
                m_SupportedCaptureBitPackingStrings = value;
                HWCapablitiesUtility.ConvertStringToArray(ref m_SupportedCaptureBitPacking, m_SupportedCaptureBitPackingStrings);
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedCaptureBitPacking", m_SupportedCaptureBitPacking);
            }
        }

        /// <summary>
        /// Like the other four string properties, this publishes under the array's key,
        /// SupportedAccumulatorModes, not under its own property name.
        /// </summary>
        public string SupportedAccumulatorModeStrings
        {
            get 
            { 
                return m_SupportedAccumulatorModeStrings; 
            }
            set 
            { 
                m_SupportedAccumulatorModeStrings = value; 
                HWCapablitiesUtility.ConvertStringToArray(ref m_SupportedAccumulatorModes, m_SupportedAccumulatorModeStrings);
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedAccumulatorModes", m_SupportedAccumulatorModes);
            }
        }

        /// <summary>
        /// Name, DigitalIQOutputBus and IFType start as the empty string, not null, and each is
        /// stored under a key equal to its property name.
        /// </summary>
        public string Name
        {
            get 
            { 
                return m_Name; 
            }
            set 
            { 
                m_Name = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "Name", m_Name);
            }
        }

        public string DigitalIQOutputBus
        {
            get 
            { 
                return m_DigitalIQOutputBus; 
            }
            set 
            { 
                m_DigitalIQOutputBus = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "DigitalIQOutputBus", m_DigitalIQOutputBus);
            }
        }

        public string IFType
        {
            get 
            { 
                return m_IFType; 
            }
            set 
            { 
                m_IFType = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "IFType", m_IFType);
            }
        }

        /// <summary>
        /// Nothing ties a minimum to its maximum here or in the other min/max pairs (center
        /// frequency, IQ points, IF gain, sample rate); a minimum above its maximum is stored as
        /// given.
        /// </summary>
        public int MinCaptureSamples
        {
            get 
            { 
                return m_MinCaptureSamples; 
            }
            set 
            { 
                m_MinCaptureSamples = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MinCaptureSamples", m_MinCaptureSamples);
            }
        }

        public int MaxCaptureSamples
        {
            get 
            { 
                return m_MaxCaptureSamples; 
            }
            set 
            { 
                m_MaxCaptureSamples = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxCaptureSamples", m_MaxCaptureSamples);
            }
        }

        /// <summary>
        /// Holds capture counts above int.MaxValue (2,147,483,647), which MaxCaptureSamples cannot
        /// hold; neither setter keeps the other in step.
        /// </summary>
        public UInt64 MaxCaptureSamples64
        {
            get 
            { 
                return m_MaxCaptureSamples64; 
            }
            set 
            { 
                m_MaxCaptureSamples64 = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxCaptureSamples64", m_MaxCaptureSamples64);
            }
        }

        /// <summary>
        /// Frequencies are stored exactly as given, with no unit conversion or rounding.
        /// </summary>
        public double MinCenterFrequency
        {
            get 
            { 
                return m_MinCenterFrequency; 
            }
            set 
            { 
                m_MinCenterFrequency = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MinCenterFrequency", m_MinCenterFrequency);
            }
        }

        public double MaxCenterFrequency
        {
            get 
            { 
                return m_MaxCenterFrequency; 
            }
            set 
            { 
                m_MaxCenterFrequency = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxCenterFrequency", m_MaxCenterFrequency);
            }
        }

        /// <summary>
        /// Boolean capabilities default to false, so an instance that was never filled reports
        /// every such feature as unsupported through its properties.
        /// </summary>
        public bool ExtAmpCorSupportedInHw
        {
            get 
            { 
                return m_ExtAmpCorSupportedInHw; 
            }
            set 
            { 
                m_ExtAmpCorSupportedInHw = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "ExtAmpCorSupportedInHw", m_ExtAmpCorSupportedInHw);
            }
        }

        public bool ADCDitherHighAvailable
        {
            get 
            { 
                return m_ADCDitherHighAvailable; 
            }
            set 
            { 
                m_ADCDitherHighAvailable = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "ADCDitherHighAvailable", m_ADCDitherHighAvailable);
            }
        }

        public bool SampleRateEnabled
        {
            get 
            { 
                return m_SampleRateEnabled; 
            }
            set 
            { 
                m_SampleRateEnabled = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SampleRateEnabled", m_SampleRateEnabled);
            }
        }

        public bool IFWideMax
        {
            get 
            { 
                return m_IFWideMax; 
            }
            set 
            { 
                m_IFWideMax = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "IFWideMax", m_IFWideMax);
            }
        }

        public bool ExtendIfFlatness
        {
            get 
            { 
                return m_ExtendIfFlatness; 
            }
            set 
            { 
                m_ExtendIfFlatness = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "ExtendIfFlatness", m_ExtendIfFlatness);
            }
        }

        public int MinIQPoints
        {
            get 
            { 
                return m_MinIQPoints; 
            }
            set 
            { 
                m_MinIQPoints = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MinIQPoints", m_MinIQPoints);
            }
        }

        public int MaxIQPoints
        {
            get 
            { 
                return m_MaxIQPoints; 
            }
            set 
            { 
                m_MaxIQPoints = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxIQPoints", m_MaxIQPoints);
            }
        }

        public int FastCaptureSize
        {
            get 
            { 
                return m_FastCaptureSize; 
            }
            set 
            { 
                m_FastCaptureSize = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "FastCaptureSize", m_FastCaptureSize);
            }
        }

        /// <summary>
        /// The step is not checked against MinIFGain or MaxIFGain, and a zero or negative step is
        /// accepted.
        /// </summary>
        public double IFGainStep
        {
            get 
            { 
                return m_IFGainStep; 
            }
            set 
            { 
                m_IFGainStep = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "IFGainStep", m_IFGainStep);
            }
        }

        public double MaxRamAccumulatorRate
        {
            get 
            { 
                return m_MaxRamAccumulatorRate; 
            }
            set 
            { 
                m_MaxRamAccumulatorRate = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxRamAccumulatorRate", m_MaxRamAccumulatorRate);
            }
        }

        public double MaxIFBw
        {
            get 
            { 
                return m_MaxIFBw; 
            }
            set 
            { 
                m_MaxIFBw = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxIFBw", m_MaxIFBw);
            }
        }

        public bool HardwareDBFS
        {
            get 
            { 
                return m_HardwareDBFS; 
            }
            set 
            { 
                m_HardwareDBFS = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "HardwareDBFS", m_HardwareDBFS);
            }
        }

        public bool SyncSupported
        {
            get 
            { 
                return m_SyncSupported; 
            }
            set 
            { 
                m_SyncSupported = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SyncSupported", m_SyncSupported);
            }
        }

        public double MinIFGain
        {
            get 
            { 
                return m_MinIFGain; 
            }
            set 
            { 
                m_MinIFGain = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MinIFGain", m_MinIFGain);
            }
        }

        public double MaxIFGain
        {
            get 
            { 
                return m_MaxIFGain; 
            }
            set 
            { 
                m_MaxIFGain = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxIFGain", m_MaxIFGain);
            }
        }

        public double MaxSampleRate
        {
            get 
            { 
                return m_MaxSampleRate; 
            }
            set 
            { 
                m_MaxSampleRate = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxSampleRate", m_MaxSampleRate);
            }
        }

        public double MinSampleRate
        {
            get 
            { 
                return m_MinSampleRate; 
            }
            set 
            { 
                m_MinSampleRate = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MinSampleRate", m_MinSampleRate);
            }
        }

        /// <summary>
        /// Stored on its own; nothing here derives one sample rate from another through this ratio.
        /// </summary>
        public double OverSampleRatio
        {
            get 
            { 
                return m_OverSampleRatio; 
            }
            set 
            { 
                m_OverSampleRatio = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "OverSampleRatio", m_OverSampleRatio);
            }
        }

        public bool HardwareCorrectionsSupported
        {
            get 
            { 
                return m_HardwareCorrectionsSupported; 
            }
            set 
            { 
                m_HardwareCorrectionsSupported = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "HardwareCorrectionsSupported", m_HardwareCorrectionsSupported);
            }
        }

        public bool UseMaxCaptureForPreTriggerLimit
        {
            get 
            { 
                return m_UseMaxCaptureForPreTriggerLimit; 
            }
            set 
            { 
                m_UseMaxCaptureForPreTriggerLimit = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "UseMaxCaptureForPreTriggerLimit", m_UseMaxCaptureForPreTriggerLimit);
            }
        }

        public bool CapturePlaybackSupported
        {
            get 
            { 
                return m_CapturePlaybackSupported; 
            }
            set 
            { 
                m_CapturePlaybackSupported = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "CapturePlaybackSupported", m_CapturePlaybackSupported);
            }
        }

        /// <summary>
        /// Stored as an int with no range check; zero is also the unset default, so a reader cannot
        /// tell zero from never-set through this property.
        /// </summary>
        public int MaxPwrAccSamples
        {
            get 
            { 
                return m_MaxPwrAccSamples; 
            }
            set 
            { 
                m_MaxPwrAccSamples = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxPwrAccSamples", m_MaxPwrAccSamples);
            }
        }

        /// <summary>
        /// Last of the mirrored properties; a new capability follows the same pattern: a backing
        /// field with a default, and a setter that writes the field, then calls SetValue with the
        /// property name as key.
        /// </summary>
        public double IFFreq
        {
            get 
            { 
                return m_IFFreq; 
            }
            set 
            { 
                m_IFFreq = value; 
                HWCapablitiesUtility.SetValue(ref m_HashTable, "IFFreq", m_IFFreq);
            }
        }
        #endregion
    }  // class


}  // ns
