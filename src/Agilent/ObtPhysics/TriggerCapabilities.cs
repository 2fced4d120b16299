/*
 * Describes the capability limits of each trigger source as a small class hierarchy, with each
 * level adding properties. Every setter stores its field and then copies the value into the single
 * m_HashTable owned by BaseTriggerCapabilities, under a key spelled like the property.
 * GetHashTable therefore shows only the values assigned through properties after construction.
 * TriggerCapabilities adds glitch-mask, holdoff, delay, level and slope settings, and
 * CRFSourceTriggerCapabilities and RFBurstTriggerCapabilities both extend it.
 * ExtFrontTriggerCapabilities extends the RF burst class, while FrameTriggerCapabilities derives
 * straight from the base with period and offset ranges only.
 */
using System.Collections;
namespace Agilent.ObtPhysics
{
 /* Base trigger capabilities */
    public class BaseTriggerCapabilities
    {
        /// <summary>
        /// Created in the base constructor, which runs before any derived constructor, so the table
        /// exists before any setter in the hierarchy writes to it. All levels of one object share
        /// this table.
        /// </summary>
        protected Hashtable m_HashTable;
        private string m_TrigerName;
        public BaseTriggerCapabilities()
        {
            m_HashTable = new Hashtable();
            m_TrigerName = "";
        }
        /// <summary>
        /// Returns the live table rather than a copy.
        /// </summary>
        public Hashtable GetHashTable() { return m_HashTable; }

      	/// <summary>
      	/// Stored under the key "TrigerName", spelled as in the property.
      	/// </summary>
      	public string TrigerName
		{
			get {return m_TrigerName; }
			set 
			{
				m_TrigerName = value;
				HWCapablitiesUtility.SetValue(ref m_HashTable, "TrigerName", m_TrigerName);
			} 
		}
    }

    /* Control Execution Trigger Capabilities*/
    public class TriggerCapabilities: BaseTriggerCapabilities
    {
        private bool m_GlitchMaskSupported;
        private double m_GlitchMaskMax;
        private double m_GlitchMaskMin;

        private bool m_HoldoffSupported;
        private double m_HoldoffMax;
        private double m_HoldoffMin;

        private bool m_DelaySupported;
        private double m_DelayMax;
        private double m_DelayMin;

        private bool m_LevelSupported;

        private bool m_SlopeSupported;

        /// <summary>
        /// Defaults are written straight into the fields, skipping the setters, so none of these
        /// keys is in the hash table until its property is assigned. A missing key means the
        /// property was never set, not that its value is false or zero.
        /// </summary>
        public TriggerCapabilities()
            : base()
        {
            m_GlitchMaskSupported = false;
            m_GlitchMaskMax = 0.0;
            m_GlitchMaskMin = 0.0;

            m_HoldoffSupported = false;
            m_HoldoffMax = 0.0;
            m_HoldoffMin = 0.0;

            m_DelaySupported = false;
            m_DelayMax = 0.0;
            m_DelayMin = 0.0;

            m_LevelSupported = false;

            m_SlopeSupported = false;
        }
        
        /// <summary>
        /// Each Supported flag is independent of its Min/Max range. Setting GlitchMaskSupported to
        /// false leaves GlitchMaskMin, GlitchMaskMax and their table entries as they were.
        /// </summary>
        public bool GlitchMaskSupported
        {
            get { return m_GlitchMaskSupported; }
            set {
                m_GlitchMaskSupported = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "GlitchMaskSupported", m_GlitchMaskSupported);
            }
        }
        public double GlitchMaskMax
        {
            get { return m_GlitchMaskMax; }
            set
            { m_GlitchMaskMax = value;
            HWCapablitiesUtility.SetValue(ref m_HashTable, "GlitchMaskMax", m_GlitchMaskMax); }
        }
        /// <summary>
        /// No ordering between Min and Max is enforced, here or in the other range pairs; each
        /// value is stored as given.
        /// </summary>
        public double GlitchMaskMin
        {
            get { return m_GlitchMaskMin; }
            set
            {
                m_GlitchMaskMin = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "GlitchMaskMin", m_GlitchMaskMin);
            }
        }

        public bool HoldoffSupported
        {
            get { return m_HoldoffSupported; }
            set
            {
                m_HoldoffSupported = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "HoldoffSupported", m_HoldoffSupported);
            }
        }
        public double HoldoffMax
        {
            get { return m_HoldoffMax; }
            set
            {
                m_HoldoffMax = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "HoldoffMax", m_HoldoffMax);
            }
        }
        public double HoldoffMin
        {
            get { return m_HoldoffMin; }
            set
            {
                m_HoldoffMin = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "HoldoffMin", m_HoldoffMin);
            }
        }

        public bool DelaySupported
        {
            get { return m_DelaySupported; }
            set
            {
                m_DelaySupported = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "DelaySupported", m_DelaySupported);
            }
        }
        public double DelayMax
        {
            get { return m_DelayMax; }
            set
            {
                
            m_DelayMax = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "DelayMax", m_DelayMax);
            }
        }
        public double DelayMin
        {
            get { return m_DelayMin; }
            set
            {
                m_DelayMin = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "DelayMin", m_DelayMin);
            }
        }

        /// <summary>
        /// This level has only a flag; RFBurstTriggerCapabilities adds the LevelMin and LevelMax
        /// range.
        /// </summary>
        public bool LevelSupported
        {
            get { return m_LevelSupported; }
            set
            {
                m_LevelSupported = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "LevelSupported", m_LevelSupported);
            }
        }

        public bool SlopeSupported
        {
            get { return m_SlopeSupported; }
            set
            {
                m_SlopeSupported = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "SlopeSupported", m_SlopeSupported);
            }
        }
    }

    /* CRFS trigger Capabilities */
    public class CRFSourceTriggerCapabilities: TriggerCapabilities
    {
        /// <summary>
        /// This is a separate field from the same-named one in ExtFrontTriggerCapabilities, though
        /// both setters write the key "PeriodSupported". Each object has its own table, so the two
        /// never collide.
        /// </summary>
        private bool m_PeriodSupported;

        public CRFSourceTriggerCapabilities()
            : base()
        {
            m_PeriodSupported = false;
        }

        public bool PeriodSupported
        {
            get { return m_PeriodSupported; }
            set
            {
                m_PeriodSupported = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "PeriodSupported", m_PeriodSupported);
            }
        }
    }

    /* RF burst Trigger Capabilities */
    public class RFBurstTriggerCapabilities: TriggerCapabilities
    {
        /// <summary>
        /// Numeric level limits that go with the LevelSupported flag inherited from
        /// TriggerCapabilities.
        /// </summary>
        private double m_LevelMax;
        private double m_LevelMin;

        public RFBurstTriggerCapabilities()
            : base()
        {
            m_LevelMax = 0.0;
            m_LevelMin = 0.0;
        }

        public double LevelMax
        {
            get { return m_LevelMax; }
            set
            {
                m_LevelMax = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "LevelMax", m_LevelMax);
            }
        }
        public double LevelMin
        {
            get { return m_LevelMin; }
            set
            {
                m_LevelMin = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "LevelMin", m_LevelMin);
            }
        }
    }

    /* EXT FRONT Trigger Capabilities */
    public class ExtFrontTriggerCapabilities: RFBurstTriggerCapabilities
    {
        /// <summary>
        /// ExtFront inherits the level range from RFBurstTriggerCapabilities and adds its own
        /// period flag.
        /// </summary>
        private bool m_PeriodSupported;
        
        public ExtFrontTriggerCapabilities()
            : base()
        {
            m_PeriodSupported = false;
        }

        public bool PeriodSupported
        {
            get { return m_PeriodSupported; }
            set
            {
                m_PeriodSupported = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "PeriodSupported", m_PeriodSupported);
            }
        }
    }

    /* Frame Trigger Capabilities */
    public class FrameTriggerCapabilities: BaseTriggerCapabilities
    {
        /// <summary>
        /// Frame triggers have ranges only and no Supported flags, because this class does not
        /// derive from TriggerCapabilities.
        /// </summary>
        private double m_PeriodMax;
        private double m_PeriodMin;

        private double m_OffsetMax;
        private double m_OffsetMin;

        /// <summary>
        /// As in the other classes, these zeros reach only the fields, not the hash table.
        /// </summary>
        public FrameTriggerCapabilities()
            : base()
        {
            m_PeriodMax = 0.0;
            m_PeriodMin = 0.0;

            m_OffsetMax = 0.0;
            m_OffsetMin = 0.0;
        }

        public double PeriodMax
        {
            get { return m_PeriodMax; }
            set
            {
                m_PeriodMax = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "PeriodMax", m_PeriodMax);
            }
        }
        public double PeriodMin
        {
            get { return m_PeriodMin; }
            set
            {
                m_PeriodMin = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "PeriodMin", m_PeriodMin);
            }
        }

        public double OffsetMax
        {
            get { return m_OffsetMax; }
            set
            {
                m_OffsetMax = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "OffsetMax", m_OffsetMax);
            }
        }
        public double OffsetMin
        {
            get { return m_OffsetMin; }
            set
            {
                m_OffsetMin = value;
                HWCapablitiesUtility.SetValue(ref m_HashTable, "OffsetMin", m_OffsetMin);
            }
        }
        
    }


}
