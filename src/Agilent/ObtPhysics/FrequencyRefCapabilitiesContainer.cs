/*
 * Holds reference-frequency capabilities as typed properties and, like the DIF container, mirrors
 * each value set through a property into a Hashtable keyed by the property name via
 * HWCapablitiesUtility.SetValue. The list of reference sources is kept both as a delimited string,
 * which XML reads and writes, and as an XmlIgnore array of FrequencyReferenceType values. Setting
 * the string parses each token with Enum.Parse and routes the result through the RefFreqSource
 * setter so that the table receives the array. Copy clones the other instance's table and also
 * copies every field.
 */
namespace Agilent.ObtPhysics
{
    using System.Collections;
    using System;
    using System.Xml.Serialization;
    using Agilent.Physics;

	public class FrequencyRefCapabilitiesContainer
	{
        private System.Collections.Hashtable m_HashTable;

        private int m_RefTimebaseDACBitness;
        private bool m_IsExtRefLockBWPathWideAvailable;
        private bool m_IsExtRefLockBWPathXWideAvailable;
        private bool m_ExtRefPulseCapable;
        private double m_MinExtRefFreq;
        private double m_MaxExtRefFreq;

        private string m_RefFreqSourceString;
        /// <summary>
        /// The parsed form of the source list; the string form is what XML reads and writes.
        /// </summary>
        private FrequencyReferenceType[] m_RefFreqSource;

		/// <summary>
		/// Calls no setter, so the table starts empty and a key appears only once its property is
		/// assigned.
		/// </summary>
		public FrequencyRefCapabilitiesContainer()
		{
            m_HashTable = new Hashtable();

            m_RefTimebaseDACBitness = 0;
            m_IsExtRefLockBWPathWideAvailable = false;
            m_IsExtRefLockBWPathXWideAvailable = false;
            m_ExtRefPulseCapable = false;
            m_MinExtRefFreq = 0;
            m_MaxExtRefFreq = 0;
            m_RefFreqSourceString = "";
            m_RefFreqSource = null;
		}

        public void Copy(FrequencyRefCapabilitiesContainer freqRefCapabilitiesContainer)
        {
            // The new Hashtable is overwritten on the next line by the shallow clone. Unlike
            // DifCapabilitiesContainer.Copy, the backing fields are copied too, so properties and
            // table match the source afterwards.
            m_HashTable = new Hashtable();
            m_HashTable = freqRefCapabilitiesContainer.GetHashTable().Clone() as Hashtable;

            m_RefTimebaseDACBitness = freqRefCapabilitiesContainer.RefTimebaseDACBitness;
            m_IsExtRefLockBWPathWideAvailable = freqRefCapabilitiesContainer.IsExtRefLockBWPathWideAvailable;
            m_IsExtRefLockBWPathXWideAvailable = freqRefCapabilitiesContainer.IsExtRefLockBWPathXWideAvailable;
            m_ExtRefPulseCapable = freqRefCapabilitiesContainer.ExtRefPulseCapable;
            m_MinExtRefFreq = freqRefCapabilitiesContainer.MinExtRefFreq;
            m_MaxExtRefFreq = freqRefCapabilitiesContainer.MaxExtRefFreq;
            // The array reference is shared with the source, not duplicated, so changing an
            // element through either instance shows in both.
            m_RefFreqSource = freqRefCapabilitiesContainer.RefFreqSource;
            // Read from the other instance's private field, so no parsing runs during Copy.
            m_RefFreqSourceString = freqRefCapabilitiesContainer.m_RefFreqSourceString;
        }

        public Hashtable GetHashTable()
        {
            return m_HashTable;
        }

        /// <summary>
        /// Each token must match a FrequencyReferenceType name exactly, with case, or
        /// Enum.Parse throws and RefFreqSource is left unchanged.
        /// </summary>
        public string RefFreqSourceString
        {
            get { return m_RefFreqSourceString; }
            set
            {
                // The string is stored before any token is parsed, so when a token fails this
                // property already reports the new text while RefFreqSource and the table keep the
                // old array.
                m_RefFreqSourceString = value;
                string[] slitTokens = null;
                HWCapablitiesUtility.ConvertStringToArray(ref slitTokens, m_RefFreqSourceString);

                FrequencyReferenceType[] freqRefSource = new FrequencyReferenceType[slitTokens.Length];
                for (int i = 0; i < slitTokens.Length; i++)
                {
                    // Enum.Parse also accepts a numeric token and casts it to the enum even when
                    // no member has that value.
                    freqRefSource[i] = (FrequencyReferenceType)Enum.Parse(typeof(FrequencyReferenceType),
                        slitTokens[i], false);
                }
                // Goes through the property rather than the field so the parsed array also reaches
                // the table under RefFreqSource.
                this.RefFreqSource = freqRefSource;
            }
        }

        [XmlIgnore]
        public FrequencyReferenceType[] RefFreqSource
        {
            get { return m_RefFreqSource; }
            set 
            { 
                m_RefFreqSource = value; 
                // Assigning this array directly leaves m_RefFreqSourceString unchanged, so XML
                // output can differ from the array.
                HWCapablitiesUtility.SetValue(ref m_HashTable, "RefFreqSource", m_RefFreqSource);
            }
        }

        public int RefTimebaseDACBitness
        {
            get { return m_RefTimebaseDACBitness;}
            set 
            {
                m_RefTimebaseDACBitness = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "RefTimebaseDACBitness", m_RefTimebaseDACBitness);
            }
        }

        public bool IsExtRefLockBWPathWideAvailable
        {
            get { return m_IsExtRefLockBWPathWideAvailable; }
            set 
            { 
                m_IsExtRefLockBWPathWideAvailable = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "IsExtRefLockBWPathWideAvailable", m_IsExtRefLockBWPathWideAvailable);
            }
        }

        public bool IsExtRefLockBWPathXWideAvailable
        {
            get { return m_IsExtRefLockBWPathXWideAvailable; }
            set 
            { 
                m_IsExtRefLockBWPathXWideAvailable = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "IsExtRefLockBWPathXWideAvailable", m_IsExtRefLockBWPathXWideAvailable);
            }
        }

        public bool ExtRefPulseCapable
        {
            get { return m_ExtRefPulseCapable; }
            set 
            { 
                m_ExtRefPulseCapable = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "ExtRefPulseCapable", m_ExtRefPulseCapable);
            }
        }

        public double MinExtRefFreq
        {
            get { return m_MinExtRefFreq; }
            set 
            { 
                m_MinExtRefFreq = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MinExtRefFreq", m_MinExtRefFreq);
            }
        }


        public double MaxExtRefFreq
        {
            get { return m_MaxExtRefFreq; }
            set 
            { 
                m_MaxExtRefFreq = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "MaxExtRefFreq", m_MaxExtRefFreq);
            }
        }
	}

}
