/*
 * Holds the trigger settings an acquisition may use, mostly as plain fields behind properties:
 * source, level, slope and holdoff, frame sync, TV and frequency-mask values, routing and sync
 * scope. It also reports trigger state changes to three attached callbacks. The Signal methods
 * fire a callback only when a state actually changes. When DelayTriggerEvents is set, the
 * wait-for-trigger and triggered notifications are held as pending flags until
 * SignalDelayedTriggerEvents releases them. copyFrom turns this object into a copy of another,
 * including its callbacks and recorded states, and the ExpandableObjectConverter attribute lets a
 * property grid show an instance as an expandable node.
 */
using System;
using Agilent.SAPhysics;
using Agilent.SAPhysics.FrequencyMaskTrigger;
using Agilent.Physics;

namespace HADS.SigAcq
{
	/// <summary>
	/// Summary description for SacqTriggerConfig.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class SacqTriggerConfig
	{
	    #region delayed trigger events
	    /// <summary>
	    /// When true, SignalWaitForTriggerState and SignalTriggeredState set one of the two pending
	    /// flags below instead of calling their callbacks, and SignalDelayedTriggerEvents later
	    /// fires whatever is pending.
	    /// </summary>
	    bool m_DelayTriggerEvents            = false;
	    bool m_DelayFireTriggeredState    = false;
	    bool m_DelayFireWaitForTriggerState = false;
	    #endregion
	    
		#region Base trigger config parameters
		/// <summary>
		/// The defaults are an immediate source, a level of 0.5 for both the active and the user
		/// level, auto-trigger 1.0 and no holdoff.
		/// </summary>
		private TriggerSource triggerType = TriggerSource.Immediate;
		private bool triggerSlopeInvert = false;
		private double triggerLevel = 0.5;
		/// <summary>
		/// userTriggerLevel is stored apart from triggerLevel. Nothing here keeps the two in step,
		/// and copyFrom copies each one separately.
		/// </summary>
		private double userTriggerLevel = 0.5;
		private double autoTrigger = 1.0;
		private double triggerHoldoff = 0.0;
	    private double m_SwpFramePeriod = 0.0;
		private double m_SwpFrameTrigOffset = 0.0;
		private double m_FrameGlitchMaskHigh = 0.0;
		private double m_FrameGlitchMaskLow = 0.0;
		private double videoScale = 1.0;
		private double videoOffset = 0.0;
		private bool m_ForceFrameTrigSync = false;
        private PeriodTrigSyncSource m_SwpFrameSyncMode = PeriodTrigSyncSource.None;
		/// <summary>
		/// The members carry explicit numbers 0 to 4, so reordering or inserting names does not
		/// change the value of an existing member.
		/// </summary>
		public enum TrigDataType
		{
			ADC = 0,
			LogMag = 1,
			Phase = 2,
			Freq = 3,
			Video = 4
		}
		/// <summary>
		/// Defaults to LogMag, not to ADC, the zero member.
		/// </summary>
		private TrigDataType m_SwpTrigDataType = TrigDataType.LogMag;
		private bool useSettled = true;
		private bool vbwActive = false;	
		#endregion bas etrigger config parameters

		#region SA-specific trigger config parameters
		private double glitchMaskHigh = 0.0;
		private double glitchMaskLow = 0.0;
	    /// <summary>
	    /// Has no initializer, so it starts as the enum's default, numeric 0.
	    /// </summary>
	    private SourceTriggerSource tGTriggerType;
		#endregion SA-specific trigger config parameters

		#region ScalarLossNA trigger routing
		/// <summary>
		/// m_TriggerControlRoute holds a value of this type and defaults to ToronadoTrigger, the
		/// first member.
		/// </summary>
		public enum TriggerControlRouteType 
		{ 
			ToronadoTrigger, 
			ToronadoTriggerNoSync,
			ToFeldsparRxTrig,
			FeldsparReceiver,
			ToCardCageTrigger1
		}

		#endregion

		#region SAAnalog-specific trigger config parameters
		private uint m_BucketLength;
		#endregion SAAnalog-specific trigger config parameters

        #region SpectrumAnalog specific parameters
        /// <summary>
        /// Backed by m_TriggerDelaySec, which is declared further down with the latency fields and
        /// defaults to 0.
        /// </summary>
        public double TriggerDelaySec
        {
            get { return m_TriggerDelaySec; }
            set { m_TriggerDelaySec = value; }
        }
        #endregion

        #region Vector/Scalar-network class parameters

	    /// <summary>
	    /// m_TriggerMode has no initializer, so it starts as the enum's default value; the four
	    /// level compensations start at 0.
	    /// </summary>
	    private TriggerModeEnum m_TriggerMode;
	    private double          m_ReceiverALevelComp      = 0.0;
	    private double          m_ReceiverBLevelComp      = 0.0;
	    private double          m_Input1LevelComp         = 0.0;
	    private double          m_Input2LevelComp         = 0.0;
        private bool            m_EnableAuxTriggerDelay   = false;

		public TriggerModeEnum TriggerMode
		{
			get { return m_TriggerMode; }
			set { m_TriggerMode = value; }
		}
		public double ReceiverALevelCompensation
		{
			get { return m_ReceiverALevelComp; }
			set { m_ReceiverALevelComp = value; }
		}
		public double ReceiverBLevelCompensation
		{
			get { return m_ReceiverBLevelComp; }
			set { m_ReceiverBLevelComp = value; }
		}
		public double Input1LevelCompensation
		{
			get { return m_Input1LevelComp; }
			set { m_Input1LevelComp = value; }
		}
		public double Input2LevelCompensation
		{
			get { return m_Input2LevelComp; }
			set { m_Input2LevelComp = value; }
		}
        public bool EnableAuxTriggerDelay
        {
            get { return m_EnableAuxTriggerDelay; }
            set { m_EnableAuxTriggerDelay = value; }
        }
		#endregion

		#region FJX trigger parameters
		// Trigger to sweep or pulses to datapoint.
		private bool m_RxDrivesIntSwp = false;
        private bool m_InternalFreeRun = false;
		private bool m_WaitForLOSettled = true;

		#endregion FJX trigger parameters

        #region needed by sync and free run
        public enum SyncScopeType
		{ 
			Local,  
            LocalMultiChannel,  
			Instrument,  
			Global
		}
		
		/// <summary>
		/// The sync defaults are Local scope, no forced arming and the ToronadoPXIbus route.
		/// m_IsFirstAcquisition starts true and changes only through its setter or copyFrom.
		/// </summary>
		private SyncScopeType m_SyncScope     = SyncScopeType.Local;
		private bool          m_ForceTriggerArm = false;
		private SyncConfig    m_SyncConfig   = SyncConfig.ToronadoPXIbus;
		private bool m_IsFirstAcquisition = true; 
		#endregion needed bu sync and free run

		#region Continuous capture parameters
		bool m_ContinuousCapture = false;
		#endregion Continuous capture parameters

		#region StripChart parameters
		bool m_StripChartMode = false;
		bool m_ClickMode = false;
		private double m_StripChartUISweepTime = 0.0;
		#endregion StripChart parameters

		#region rfpreselStepMode
		private bool m_rfpreselStepMode = false;
		#endregion rfpreselStepMode

		#region TG trigger
		bool m_TGState = false;
		#endregion

		#region Wideband Burst Relative Trigger
		private bool   m_RelativeWBBurstTrigger = false;
		/// <summary>
		/// The peak hold time defaults to 100e-3, that is 0.1.
		/// </summary>
		private double m_RelativeWBBurstTriggerPeakHoldTime = 100e-3;
		#endregion

		#region TV Trigger
		private double m_TvTrigLine = 0;
		private TVTriggerField m_TvTrigField = TVTriggerField.None;
		private TVTriggerSource m_TvTrigSource = TVTriggerSource.None;
		private TVTriggerStandard m_TvTrigStandard = TVTriggerStandard.None;
        #endregion

        #region fast INT swp selection
        /// <summary>
        /// T2IntSweep is the first member and also the field's default.
        /// </summary>
        public enum IntSweepSourceSelect
	    {
	        T2IntSweep , ExtSync, IntSync
        }
	    private IntSweepSourceSelect m_IntSweepSourceSelect = IntSweepSourceSelect.T2IntSweep;
	    #endregion

        #region FastSwpCntrl and FidChecker
	    /// <summary>
	    /// These three callbacks are the targets of the Signal methods, and each is called only
	    /// while it is non-null. copyFrom copies them by reference, so a config and its copy notify
	    /// the same targets.
	    /// </summary>
	    private FireWaitForTriggerDelegate         fireWaitForTriggerMethod;
		private FireTriggerDelegate                fireTriggerMethod;
		private FireWaitingToArmTriggerDelegate    fireWaitingToArmTriggerMethod;
		/// <summary>
		/// These hold the last state passed to each Signal method. They are compared against to
		/// suppress repeats and are updated only while the matching callback is attached.
		/// </summary>
		bool m_WaitForTriggerState = false;
		bool m_TriggeredState = false;
		bool m_WaitingToArmTriggerState = false;

		public FireWaitForTriggerDelegate FireWaitForTriggerMethod
		{
			get { return fireWaitForTriggerMethod; }
			set { fireWaitForTriggerMethod = value; }
		}
		public FireTriggerDelegate FireTriggerMethod
		{
			get { return fireTriggerMethod; }
			set { fireTriggerMethod = value; }
		}
		public FireWaitingToArmTriggerDelegate FireWaitingToArmTriggerMethod
		{
			get { return fireWaitingToArmTriggerMethod; }
			set { fireWaitingToArmTriggerMethod = value; }
		}
        #endregion

        #region trigger delay and latency components w/o config section.
        /// <summary>
        /// m_TriggerDelaySec backs TriggerDelaySec above. The filter delay adjust is an int, while
        /// the other two values are doubles.
        /// </summary>
        double m_TriggerDelaySec     = 0.0;
	    double m_TriggerLatencyAdjust = 0.0;
	    int    m_TriggerFilterDelayAdjust = 0;
	    #endregion
        
		TriggerControlRouteType m_TriggerControlRoute = TriggerControlRouteType.ToronadoTrigger;
		SharedCardCageTrigger m_CurrentCardCageTrigger = SharedCardCageTrigger.None;
		/// <summary>
		/// These are two independent values: setting the flag neither computes nor alters the
		/// delay.
		/// </summary>
		private double m_PredictedTriggerDelay = 0.0;
		private bool m_ApplyPredictedTriggerDelay = false;

        #region frequency mask trigger
		/// <summary>
		/// Has no initializer, so it starts as the type's default; copyFrom assigns it straight
		/// from the source.
		/// </summary>
		private FrequencyMaskTriggerSetup m_FrequencyMaskTriggerSpecification;
		public  FrequencyMaskTriggerSetup FrequencyMaskTriggerSpecification
		{
			get { return m_FrequencyMaskTriggerSpecification; }
			set { m_FrequencyMaskTriggerSpecification = value; }
		}

		private double m_CenterFrequency;
		public double CenterFrequency
		{
			get { return m_CenterFrequency; }
			set { m_CenterFrequency = value; }
		}

		private double m_AmplitudeOffset;
		/// <summary>Gets or sets the amplitude offset used in the frequency mask trigger.  Set to 0 to reset.</summary>
		public double AmplitudeOffset
		{
			get { return m_AmplitudeOffset; }
			set { m_AmplitudeOffset = value; }
		}

		/// <summary>
		/// Nothing is computed here: the getter returns the last value set, which is 0 until a
		/// value is set.
		/// </summary>
		private double m_AmplitudeScale;
		/// <summary>Returns the amplitude scale value based on current instrument settings.</summary>
		public double AmplitudeScale
		{
			get { return m_AmplitudeScale;  }
			set { m_AmplitudeScale = value; }
		}

        private double m_InputImpedance;
        /// <summary>Returns the Input Impedance of the selected measurment receiver.</summary>
	    public double InputImpedance	    
        {
            get { return m_InputImpedance;  }
            set { m_InputImpedance = value; }
        }

		private bool m_LinearMode;
		/// <summary>Returns true if frequency mask trigger is in linear mode.</summary>
		public bool LinearMode
		{
			get { return m_LinearMode; }
			set { m_LinearMode = value; }
		}

		#endregion frequency mask trigger

        
	    private bool m_ApplyReceiverOnly = false;
		/// <summary>Gets the boolean value indicating whether to set the transition states of SCPI_CONFIGURE_analog, first channel only.</summary>
		public bool ApplyReceiverOnly
		{
			get { return m_ApplyReceiverOnly; }
			set { m_ApplyReceiverOnly = value; }
		}
	    
        public TriggerOutType Trigger1Output
		{
			get { return m_Trigger1Output; }
			set { m_Trigger1Output = value; }
		}

		/// <summary>
		/// Declared after its property. It defaults to Pulse, and the polarity below defaults to
		/// Low.
		/// </summary>
		private TriggerOutType m_Trigger1Output = TriggerOutType.Pulse;

		public TriggerOutPolarity Trigger1OutputPolarity
		{
			get { return m_Trigger1OutputPolarity; }
			set { m_Trigger1OutputPolarity = value; }
		}

		private TriggerOutPolarity m_Trigger1OutputPolarity = TriggerOutPolarity.Low;


		#region Getters and Setters
	    public TriggerSource TriggerType
		{
			get {return triggerType;}
			set {triggerType = value;}
		}
		public bool TriggerSlopeInvert
		{
			get {return triggerSlopeInvert;}
			set {triggerSlopeInvert = value;}
		}
		public double TriggerLevel
		{
			get {return triggerLevel;}
			set {triggerLevel = value;}
		}
		public double UserTriggerLevel
		{
			get {return userTriggerLevel;}
			set {userTriggerLevel = value;}
		}
		public double AutoTrigger
		{
			get {return autoTrigger;}
			set {autoTrigger = value;}
		}
		public double TriggerHoldoff
		{
			get {return triggerHoldoff;}
			set {triggerHoldoff = value;}
		}
		public double FramePeriod
		{
			get {return m_SwpFramePeriod;}
			set {m_SwpFramePeriod = value;}
		}
		public PeriodTrigSyncSource FrameSyncMode
		{
			get {return m_SwpFrameSyncMode;}
			set {m_SwpFrameSyncMode = value;}
		}
		///<summary>This property is applicable only for measurements that support sweep sync</summary>
		public bool ForceFrameTrigSync
		{
			get {return m_ForceFrameTrigSync;}
			set {m_ForceFrameTrigSync = value;}
		}
		public double FrameTrigOffset
		{
			get {return m_SwpFrameTrigOffset;}
			set {m_SwpFrameTrigOffset = value;}
		}
		public double FrameGlitchMaskHigh
		{
			get {return m_FrameGlitchMaskHigh;}
			set {m_FrameGlitchMaskHigh = value;}
		}
		public double FrameGlitchMaskLow
		{
			get {return m_FrameGlitchMaskLow;}
			set {m_FrameGlitchMaskLow = value;}
		}
		public bool UseSettled
		{
			get {return useSettled;}
			set {useSettled = value;}
		}
		public TrigDataType TrigData
		{
			get {return m_SwpTrigDataType;}
			set {m_SwpTrigDataType = value;}
		}
		public bool VbwActive
		{
			get {return vbwActive;}
			set {vbwActive = value;}
		}
		public double VideoScale
		{
			get {return videoScale;}
			set {videoScale = value;}
		}
		public double VideoOffset
		{
			get {return videoOffset;}
			set {videoOffset = value;}
		}
		public double GlitchMaskHigh
		{
			get {return glitchMaskHigh;}
			set {glitchMaskHigh = value;}
		}
		public double GlitchMaskLow
		{
			get {return glitchMaskLow;}
			set {glitchMaskLow = value;}
		}
		public SourceTriggerSource TGTriggerType
		{
			get {return tGTriggerType;}
			set {tGTriggerType = value;}
		}
	    
		public uint BucketLength
		{
			get { return m_BucketLength; }
			set { m_BucketLength = value; }
		}

        #region ScalarLoss
	    public bool ClickMode
		{
			get { return m_ClickMode; }
			set { m_ClickMode = value; }
		}
		public bool StripChartMode
		{
			get { return m_StripChartMode; }
			set { m_StripChartMode = value; }
		}
		public double StripChartUISweepTime
		{
			get { return m_StripChartUISweepTime; }
			set { m_StripChartUISweepTime = value; }
		}
        #endregion 

        #region sync and free run var
        public SyncScopeType SyncScope
		{
			get { return m_SyncScope; }
			set { m_SyncScope = value; }
		}
		public bool ForceTriggerArm
		{
			get { return m_ForceTriggerArm; }
			set { m_ForceTriggerArm = value; }
		}
		
		public bool InternalFreeRun
		{ 
			get {return m_InternalFreeRun;}
            set {m_InternalFreeRun = value;}
		}
        #endregion 
        
        #region BBIQ RF processor delay
        public double TriggerLatencyAdjust
		{
			get {return m_TriggerLatencyAdjust;}
			set {m_TriggerLatencyAdjust = value;}
		}

		public int TriggerFilterDelayAdjust
		{
			get {return m_TriggerFilterDelayAdjust;}
			set {m_TriggerFilterDelayAdjust = value;}
		}

        public double PredictedTriggerDelay
        {
            get { return m_PredictedTriggerDelay; }
            set { m_PredictedTriggerDelay = value; }
        }

        public bool ApplyPredictedTriggerDelay
        { 
            get {return m_ApplyPredictedTriggerDelay;}
            set {m_ApplyPredictedTriggerDelay = value;}
        }
        #endregion

        #region continuous vs non-continuous capture
        public bool ContinuousCapture
		{
			get { return m_ContinuousCapture; }
			set { m_ContinuousCapture = value; }
		}

		public bool IsFirstAcquisition
		{
			get { return m_IsFirstAcquisition; }
			set { m_IsFirstAcquisition = value; }
		}
        #endregion
       
        #region rfpreselStep
        public bool RFPreselStepMode
		{
			get { return m_rfpreselStepMode; }
			set { m_rfpreselStepMode = value; }
		}
		#endregion rafterTune

		#region TG trigger
		public bool TGState
		{
			get { return m_TGState; }
			set { m_TGState = value; }
		}
		#endregion TG trigger

		#region Wideband Burst Relative Trigger
		public bool RelativeWBBurstTrigger
		{
			get { return m_RelativeWBBurstTrigger; }
			set { m_RelativeWBBurstTrigger = value; }
		}

		public double RelativeWBBurstTriggerPeakHoldTime
		{
			get { return m_RelativeWBBurstTriggerPeakHoldTime; }
			set { m_RelativeWBBurstTriggerPeakHoldTime = value; }
		}
		#endregion Wideband Burst Relative Trigger

		#region TV Trigger
		public double TvTrigLine
		{
			get { return m_TvTrigLine; }
			set { m_TvTrigLine = value; }
		}

		public TVTriggerSource TvTrigSource
		{
			get { return m_TvTrigSource; }
			set { m_TvTrigSource = value; }
		}
		public TVTriggerStandard TvTrigStandard
		{
			get { return m_TvTrigStandard; }
			set { m_TvTrigStandard = value; }
		}
		public TVTriggerField TvTrigField
		{
			get { return m_TvTrigField; }
			set { m_TvTrigField = value; }
		}
        #endregion

        #region Vector/Scalar routing
	    public TriggerControlRouteType TriggerControlRoute
		{
			get { return m_TriggerControlRoute; }
			set { m_TriggerControlRoute = value; }
		}
		public SharedCardCageTrigger CurrentCardCageTrigger
		{
			get { return m_CurrentCardCageTrigger; }
			set { m_CurrentCardCageTrigger = value; }
		}
        public bool RxDrivesIntSwp
        {
            get { return m_RxDrivesIntSwp; }
            set { m_RxDrivesIntSwp = value; }
        }
		public bool WaitForLOSettled
		{
			get { return m_WaitForLOSettled; }
			set { m_WaitForLOSettled = value; }
		}
        #endregion

        #region SCPI state properties
        /// <summary>
        /// Turning this off neither fires nor clears held notifications. A held flag is cleared
        /// only when a later change fires directly with delaying off.
        /// </summary>
        public bool DelayTriggerEvents
		{
			get { return m_DelayTriggerEvents; }
			set { m_DelayTriggerEvents = value; }
		}

		/// <summary>This is used in FastProcesserSweepController. </summary>
		public SyncConfig CurrentSyncRoute
		{
			get
			{
				return m_SyncConfig;
			}
			set
			{
				m_SyncConfig = value;
			}
		}

        public IntSweepSourceSelect IntSweepSource
        {
            get{return m_IntSweepSourceSelect;}
            set{m_IntSweepSourceSelect = value;}
        }
        #endregion SCPI state properties
        #endregion Getters and Setters

        #region methods
        /// <summary>
        /// Releases held notifications, but only while DelayTriggerEvents is still true:
        /// wait-for-trigger goes first with the latest recorded state, then triggered. The pending
        /// flags are not reset here, so a second call before any direct fire sends the same
        /// notifications again. Example: with delaying on, SignalWaitForTriggerState(true) followed
        /// by (false) leaves one pending flag with recorded state false, so this call fires once
        /// with false.
        /// </summary>
        public virtual void SignalDelayedTriggerEvents()
        {
            if (m_DelayTriggerEvents)
            {
                if (fireWaitForTriggerMethod != null)
                {
                    if (m_DelayFireWaitForTriggerState)
                    {
                        fireWaitForTriggerMethod(this, new WaitForTriggerEventArgs(m_WaitForTriggerState));
                    }
                }
                if (fireTriggerMethod != null)
                {
                    if (m_DelayFireTriggeredState)
                    {
                        fireTriggerMethod(this, new EventArgs());
                    }
                }
                
            }
        }
		/// <summary>
		/// A repeat of the recorded state does nothing. With delaying off, the callback fires at
		/// once with newState and the pending flag is cleared; with delaying on, only the flag is
		/// set. With no callback attached nothing is recorded, so a callback attached later
		/// compares against the older state.
		/// </summary>
		public virtual void SignalWaitForTriggerState(bool newState)
		{
		    if ((fireWaitForTriggerMethod != null) && (newState != m_WaitForTriggerState))
			{
			    if (!m_DelayTriggerEvents)
			    {
                    fireWaitForTriggerMethod(this, new WaitForTriggerEventArgs(newState));
                    m_DelayFireWaitForTriggerState = false;
			    }
			    else
			    {
					m_DelayFireWaitForTriggerState = true;
			    }
		        // The state is recorded even when delayed, so the held notification later carries
		        // the newest state rather than the one that first set the flag.
		        m_WaitForTriggerState = newState;
			}
		}
		/// <summary>
		/// Only the rising edge to true notifies, either at once or as a pending flag. A change
		/// back to false just records false, so the next true counts as a new edge. The callback
		/// receives a plain EventArgs, not the state.
		/// </summary>
		public virtual void SignalTriggeredState(bool newState)
		{
		    if ((fireTriggerMethod != null) && (newState != m_TriggeredState))
			{			
				if (newState == true)
				{
                    if (!m_DelayTriggerEvents)
                    {
				        fireTriggerMethod(this, new EventArgs());
                        m_DelayFireTriggeredState = false;
				    }
                    else
                    {
				        m_DelayFireTriggeredState = true;
                    }
				}
				m_TriggeredState = newState;
			}
		}
		/// <summary>
		/// This method has no delayed path: a change fires the callback at once even while
		/// DelayTriggerEvents is true. The state is recorded only when the callback is attached.
		/// </summary>
		public virtual void SignalWaitingToArmTriggerState(bool newState)
		{
			if ((fireWaitingToArmTriggerMethod != null) && (newState != m_WaitingToArmTriggerState))
			{
				fireWaitingToArmTriggerMethod(this, new WaitingToArmTriggerEventArgs(newState));
				m_WaitingToArmTriggerState = newState;
			}
		}
        #endregion methods

        #region copyFrom
        /// <summary>
        /// Copies every field except the two pending delayed-event flags, which keep this object's
        /// values. It requires a non-null source, because the first line dereferences it.
        /// </summary>
        public virtual void copyFrom(SacqTriggerConfig source)
		{
				this.triggerType    = source.triggerType;
				this.triggerSlopeInvert = source.triggerSlopeInvert;
				this.triggerLevel = source.triggerLevel;
				this.userTriggerLevel = source.userTriggerLevel;
				this.autoTrigger = source.autoTrigger;
				this.triggerHoldoff = source.triggerHoldoff;
				this.m_SwpFramePeriod    = source.m_SwpFramePeriod;
				this.m_SwpFrameTrigOffset = source.m_SwpFrameTrigOffset;
				this.videoScale = source.videoScale;
				this.videoOffset = source.videoOffset;
				this.m_SwpFrameSyncMode = source.m_SwpFrameSyncMode;
		        // Some values are read through properties and others through fields. The
		        // properties shown here are plain accessors, so both give the same result.
		        this.m_ForceFrameTrigSync = source.ForceFrameTrigSync;
				this.m_FrameGlitchMaskHigh = source.m_FrameGlitchMaskHigh;
				this.m_FrameGlitchMaskLow = source.m_FrameGlitchMaskLow;

				this.m_SwpTrigDataType = source.m_SwpTrigDataType; //type is enum
				this.useSettled = source.useSettled;
				this.vbwActive = source.vbwActive;

				this.FireWaitForTriggerMethod = source.FireWaitForTriggerMethod;
				this.FireTriggerMethod = source.FireTriggerMethod;
				this.FireWaitingToArmTriggerMethod = source.FireWaitingToArmTriggerMethod;

				this.glitchMaskHigh =source.glitchMaskHigh;
				this.glitchMaskLow = source.glitchMaskLow;
				this.tGTriggerType = source.tGTriggerType;//enum type

				this.BucketLength = source.BucketLength;
		    
			    this.m_TriggerMode             = source.m_TriggerMode;
			    this.m_ReceiverALevelComp      = source.m_ReceiverALevelComp;
			    this.m_ReceiverBLevelComp      = source.m_ReceiverBLevelComp;
			    this.m_Input1LevelComp         = source.m_Input1LevelComp;
			    this.m_Input2LevelComp         = source.m_Input2LevelComp;
                this.m_EnableAuxTriggerDelay   = source.m_EnableAuxTriggerDelay;
			    this.m_InternalFreeRun         = source.m_InternalFreeRun;
                // The flag comes from the source, so a copy takes on whatever the source's
                // first-acquisition flag holds at copy time.
                this.m_IsFirstAcquisition      = source.m_IsFirstAcquisition;

			    this.m_ContinuousCapture       = source.m_ContinuousCapture;
			    // StripChart
			    this.m_StripChartMode          = source.m_StripChartMode;
			    this.m_ClickMode               = source.m_ClickMode;

				this.m_rfpreselStepMode		= source.m_rfpreselStepMode;		

				//TG trigger
				this.m_TGState              = source.m_TGState;
		    
			    this.m_StripChartUISweepTime   = source.m_StripChartUISweepTime;

				this.m_TriggerDelaySec = source.TriggerDelaySec;
			    this.m_RelativeWBBurstTrigger = source.RelativeWBBurstTrigger;
			    this.m_RelativeWBBurstTriggerPeakHoldTime = source.RelativeWBBurstTriggerPeakHoldTime;

				// FJX/FSX trigger
                this.m_TvTrigLine = source.TvTrigLine;
				this.m_TvTrigField = source.TvTrigField;
			    this.m_TvTrigSource = source.TvTrigSource;
				this.m_TvTrigStandard = source.TvTrigStandard;

				// Trigger routing.
				this.m_TriggerControlRoute = source.m_TriggerControlRoute;
			    // FastProcessorSweep	
				this.m_WaitForTriggerState = source.m_WaitForTriggerState;
				this.m_TriggeredState = source.m_TriggeredState;
				this.m_WaitingToArmTriggerState = source.m_WaitingToArmTriggerState;
			    // CardTimebaseSacqTrigger
				this.m_CurrentCardCageTrigger = source.m_CurrentCardCageTrigger;
				this.m_TriggerLatencyAdjust = source.m_TriggerLatencyAdjust;
				this.m_TriggerFilterDelayAdjust = source.m_TriggerFilterDelayAdjust;

				// FJX
				this.m_RxDrivesIntSwp = source.RxDrivesIntSwp;
				this.m_WaitForLOSettled = source.m_WaitForLOSettled;

		        // SyncController
				this.m_SyncScope = source.m_SyncScope;
				this.m_ForceTriggerArm = source.m_ForceTriggerArm;
		    
		    // sync,FRCntrl,FidChkr
		    this.m_DelayTriggerEvents = source.DelayTriggerEvents;

		    this.m_SyncConfig = source.CurrentSyncRoute;
            this.m_IntSweepSourceSelect = source.IntSweepSource;
            this.m_PredictedTriggerDelay = source.PredictedTriggerDelay;
			this.m_ApplyPredictedTriggerDelay = source.ApplyPredictedTriggerDelay;

            // fmt
			this.m_FrequencyMaskTriggerSpecification = source.FrequencyMaskTriggerSpecification;
			this.m_CenterFrequency = source.CenterFrequency;
			this.m_AmplitudeOffset = source.AmplitudeOffset;
			this.m_AmplitudeScale = source.AmplitudeScale;
            this.m_InputImpedance = source.InputImpedance;
			this.m_LinearMode = source.LinearMode;

			this.m_ApplyReceiverOnly = source.ApplyReceiverOnly;
			this.m_Trigger1Output = source.Trigger1Output;
			this.m_Trigger1OutputPolarity = source.Trigger1OutputPolarity;

		}
		#endregion copyFrom
    }
}
