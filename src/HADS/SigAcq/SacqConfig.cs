/*
 * Holds the settings for a list-sequence acquisition: a counted array of per-acquisition settings,
 * trigger and sequencing flags, and three callbacks. SacqBaseConfig supplies a virtual copyFrom
 * that does nothing. SacqListSeqConfig overrides it to copy another instance's state into this one
 * in place, reusing its own acquisition objects where it can, and then calls the base.
 */
using System;
using Agilent.Physics;
using Agilent.Physics.Logging;

namespace HADS.SigAcq
{
	public class SacqBaseConfig
	{
		public SacqBaseConfig()
		{			
		}

		#region CopyFrom
		/// <summary>
		/// Has no effect here; SacqListSeqConfig's override calls it after copying its own state.
		/// </summary>
		public virtual void copyFrom(SacqBaseConfig source)
		{
		}
		#endregion copyFrom

	}

	public class SacqListSeqConfig:SacqBaseConfig
	{	
		/// <summary>
		/// These are plain delegate fields rather than events, so copyFrom replaces them outright,
		/// null included.
		/// </summary>
		public DataAvailableDelegate DataAvailableMethod = null;
		public AcquisitionCompleteDelegate AcquisitionCompleteMethod = null;
		public EventHandler SequencePreparedMethod = null;

		/// <summary>
		/// m_NumAcquisitions counts the used entries of m_Acquisitions, and the array may be
		/// longer; each setter changes one without touching the other.
		/// </summary>
		private int m_NumAcquisitions = 0;
		private SacqListSeqAcqConfig[] m_Acquisitions = null;
		private bool m_InternalTriggerOutput = false;
		private bool m_SequencedInputEnabled = false;
		private bool m_SequencedOutPutEnabled = false;

		#region Copy from
		public override void copyFrom(SacqBaseConfig source)
		{
			// A null source, or one of another type, makes the as-cast yield null, so only a trace
			// is written and this object's fields keep their values.
			SacqListSeqConfig cfgSource = source as SacqListSeqConfig;
			if(cfgSource != null)
			{
				// Reallocate dynamic list if source is larger
				if(this.m_NumAcquisitions < cfgSource.m_NumAcquisitions)
				{
					// Example: with 2 used entries here and 5 in the source, a new array of 5 null
					// entries replaces the old one. With 5 here and 3 in the source the array is
					// kept, the first 3 entries are overwritten, and entries 3 and 4 stay in
					// place.
					this.m_Acquisitions = new SacqListSeqAcqConfig[cfgSource.m_NumAcquisitions];
				}

				this.m_NumAcquisitions = cfgSource.m_NumAcquisitions;
				for(int acqIndx = 0; acqIndx < this.m_NumAcquisitions; acqIndx++)
				{
					// Instantiate if not done already
					if(this.m_Acquisitions[acqIndx] == null)
					{
						this.m_Acquisitions[acqIndx] = new SacqListSeqAcqConfig();
					}

					this.m_Acquisitions[acqIndx].copyFrom(cfgSource.m_Acquisitions[acqIndx]);
				}

				this.m_InternalTriggerOutput = cfgSource.m_InternalTriggerOutput;
				this.m_SequencedInputEnabled = cfgSource.m_SequencedInputEnabled;
				this.m_SequencedOutPutEnabled = cfgSource.m_SequencedOutPutEnabled;
				this.UseExternalSwitchBox = cfgSource.UseExternalSwitchBox;

				//Allow detaching callbacks
				this.DataAvailableMethod = cfgSource.DataAvailableMethod;
				this.AcquisitionCompleteMethod = cfgSource.AcquisitionCompleteMethod;
				this.SequencePreparedMethod = cfgSource.SequencePreparedMethod;

			}
			else
			{
				PhysicsTrace.Trace(System.Diagnostics.TraceEventType.Information, "SacqListSeqConfig::copyFrom()source not same type." );
			}

			base.copyFrom (source);
		}
		#endregion Copyfrom

		public SacqListSeqConfig()
		{
			this.m_NumAcquisitions = 0;
		}

		public int NumAcquisitions
		{
			get{ return this.m_NumAcquisitions; }
			set{ this.m_NumAcquisitions = value; }
		}
		public SacqListSeqAcqConfig[] Acquisitions
		{
			get{ return this.m_Acquisitions; }
			set{ this.m_Acquisitions = value; }
		}
		public bool InternalTriggerOutput
		{
			get{ return this.m_InternalTriggerOutput; }
			set{ this.m_InternalTriggerOutput = value; }
		}
        public bool SequencedInputEnabled
        {
            get { return this.m_SequencedInputEnabled; }
            set { this.m_SequencedInputEnabled = value; }
        }
        public bool SequencedOutPutEnabled
        {
            get { return this.m_SequencedOutPutEnabled; }
            set { this.m_SequencedOutPutEnabled = value; }
        }
		public bool UseExternalSwitchBox{ get; set; }
	}
}
