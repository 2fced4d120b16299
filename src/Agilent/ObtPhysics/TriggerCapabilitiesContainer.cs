/*
 * Holds the trigger sources and DIF names that are supported, plus default trigger wiring between
 * a source and an analyzer. TriggerCapabilitiesContainer keeps one Hashtable with two kinds of
 * key. TriggerSource values map to per-source capability tables through SetHashTable, and string
 * keys such as "Name" and "SupportedDIFs" are written by property setters. Each list property has
 * a string form, which XML serialization carries, and an array form marked XmlIgnore that the
 * string setters rebuild. TriggerConfigurationCapabilityContainer copies its four trigger settings
 * into its own table in the same way.
 */
using System;
using Agilent.Physics;
using System.Collections;
using System.Xml.Serialization;

namespace Agilent.ObtPhysics
{
    public class TriggerCapabilitiesContainer
    {
        private Hashtable m_HashTable;

        private TriggerSource[] m_SupportedTriggers;
        private string[] m_SupportedDIFs;

        private string m_SupportedTriggerSources;
        private string m_Name;
        private string m_SupportedDifStrings;
        public TriggerCapabilitiesContainer()
        {
            m_HashTable = new Hashtable();
            m_SupportedTriggerSources = "";
            m_Name = "";
            m_SupportedDifStrings = "";
        }

        public virtual Hashtable GetHashTable() { return m_HashTable; }

        /// <summary>
        /// Adds or replaces the entry for ts, so a second call with the same source overwrites the
        /// first. The value is stored as given, with no type check.
        /// </summary>
        public void SetHashTable(TriggerSource ts, object triggerCapabilitiesHashTable)
        {
            if (m_HashTable.ContainsKey(ts))
            {
                m_HashTable[ts] = triggerCapabilitiesHashTable;
            }
            else
            {
                m_HashTable.Add(ts, triggerCapabilitiesHashTable);
            }
        }

        /// <summary>
        /// Each name is parsed with ignoreCase false, so it must match a TriggerSource member
        /// exactly, including case. Enum.Parse throws ArgumentException on an unknown name.
        /// m_SupportedTriggers has already been replaced by then, so it is left partly filled.
        /// </summary>
        protected virtual void CreateSupportedTriggerSources()
        {
            // Create TrigerSource[] from supported TriggerSources list (string)
            string[] tmpArray = null;
            HWCapablitiesUtility.ConvertStringToArray(ref tmpArray, m_SupportedTriggerSources);
            m_SupportedTriggers = new TriggerSource[tmpArray.Length];
            for (int i = 0; i < tmpArray.Length; i++)
            {
                m_SupportedTriggers[i] = (TriggerSource)Enum.Parse(
                    typeof(TriggerSource), tmpArray[i], false);
            }
        }

        /// <summary>
        /// Excluded from XML serialization; the serializer sets SupportedTriggerSources instead,
        /// whose setter rebuilds this array. Assigning this property directly changes neither the
        /// string form nor the hash table.
        /// </summary>
        [XmlIgnore]
        public TriggerSource[] SupportedTriggers
        {
            get { return m_SupportedTriggers; }
            set { m_SupportedTriggers = value; }
        }
        [XmlIgnore]
        public string[] SupportedDIFs
        {
            get { return m_SupportedDIFs; }
            set
            {
              
                    // Writes the same "SupportedDIFs" key as SupportedDifStrings but leaves
                    // m_SupportedDifStrings unchanged, so the two forms can disagree.
                    m_SupportedDIFs = value;
                    HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedDIFs", m_SupportedDIFs);
            }
        }

        /// <summary>
        /// Unlike the other setters, this one does not touch the hash table. It only reparses the
        /// string into SupportedTriggers.
        /// </summary>
        public string SupportedTriggerSources
        {
            get { return m_SupportedTriggerSources; }
            set 
            { 
                m_SupportedTriggerSources = value;
                CreateSupportedTriggerSources();
            }
        }
        public string Name
        {
            get { return m_Name; }
            set
            {
                m_Name = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "Name", m_Name);
            }
        }
        public string SupportedDifStrings
        {
            get { return m_SupportedDifStrings; }
            set
            {
                m_SupportedDifStrings = value;
                // The string is converted before SetValue runs, so the table receives the newly
                // built array rather than the previous one.
                HWCapablitiesUtility.ConvertStringToArray(ref m_SupportedDIFs, m_SupportedDifStrings);
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SupportedDIFs", m_SupportedDIFs);
            }
        }
    }

    public class TriggerConfigurationCapabilityContainer
    {
        private Hashtable m_HashTable;

        // src trig in/out of CRFS
        private CRFSTriggerSource m_SourceTrigIn;
        private CRFSTriggerOutput m_SourceTrigOut;

        // src trig in/out of Peach
        private TriggerSource m_AnalyzerTrigIn;
        private TriggerOutput m_AnalyzerTrigOut;

        /// <summary>
        /// Defaults are set on the fields only, so the hash table stays empty until a property is
        /// assigned.
        /// </summary>
        public TriggerConfigurationCapabilityContainer()
        {
            m_HashTable = new Hashtable();
            m_SourceTrigIn = CRFSTriggerSource.FrameEndOut;
            m_SourceTrigOut = CRFSTriggerOutput.StepEnd;

            m_AnalyzerTrigIn = TriggerSource.ExtFront_Trig;
            m_AnalyzerTrigOut = TriggerOutput.NoTriggerOut;
        }

        public Hashtable GetHashTable() { return m_HashTable; }

        public CRFSTriggerSource SourceTrigIn
        {
            get { return m_SourceTrigIn; }
            set {
                m_SourceTrigIn = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SourceTrigIn", m_SourceTrigIn);
            }
        }
        public CRFSTriggerOutput SourceTrigOut
        {
            get { return m_SourceTrigOut; }
            set {
                m_SourceTrigOut = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SourceTrigOut", m_SourceTrigOut);
            }
        }

        public TriggerSource AnalyzerTrigIn
        {
            get { return m_AnalyzerTrigIn; }
            set
            {
                m_AnalyzerTrigIn = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "AnalyzerTrigIn", m_AnalyzerTrigIn);
            }
        }
        public TriggerOutput AnalyzerTrigOut
        {
            get { return m_AnalyzerTrigOut; }
            set
            {
                m_AnalyzerTrigOut = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "AnalyzerTrigOut", m_AnalyzerTrigOut);
            }
        }

    }
}
