namespace Agilent.ObtPhysics
{
    /// <summary>
    /// The base class that controls Latch behavior.
    /// </summary>
    public class LatchBase : IPimLatchAccess
    {
        protected LatchDef m_LatchDef;
        bool m_ContinuousDataStream;
        protected bool m_Lock;
        protected int m_NumberOfBytes;

        /// <summary>
        /// Construct a default LatchBase object.
        /// </summary>
        public LatchBase()
        {
            m_Lock = false;
            m_ContinuousDataStream = false;
            // A default def has SizeInBits 0, so NumberOfBytes stays 0.
            m_LatchDef = new LatchDef();
            m_NumberOfBytes = 0;
        }

        /// <summary>
        ///  Construct a LatchBase object using info from a LatchDef
        /// </summary>
        /// <param name="ld">The LatchDef</param>
        public LatchBase(LatchDef ld)
        {
            m_Lock = false;
            m_ContinuousDataStream = false;
            // ld is kept by reference and must not be null.
            m_LatchDef = ld;
            // Rounds SizeInBits up to whole bytes. For example, 12 bits gives 1 plus 1 for the
            // remainder, so 2 bytes; 16 bits gives exactly 2; 0 bits gives 0.
            m_NumberOfBytes = ld.SizeInBits/8;
            if ((ld.SizeInBits%8) != 0)
            {
                m_NumberOfBytes++;
            }
        }

        /// <summary>
        /// True if this Latch is uses register sharing through a lock/unlock mechanism
        /// False if communication is the same as writing a value to a register that is directly accessible.
        /// </summary>
        public virtual bool Lock
        {
            get
            {
                return (m_Lock);
            }

            set
            {
                m_Lock = value;
            }
        }

        /// <summary>
        /// True if  this Latch support data streams
        /// </summary>
        public bool ContinuousDataStream
        {

            get
            {
                return (m_ContinuousDataStream);
            }

            set
            {
                m_ContinuousDataStream = value;
            }
        }

        /// <summary>
        /// The size of the Latch in bytes.
        /// </summary>
        public int NumberOfBytes
        {
            get
            {
                return (m_NumberOfBytes);
            }
        }
        /// <summary>
        /// The number of elemnts for this Latch
        /// </summary>
        public int NumberOfElements
        {
            get
            {
                // Comes straight from the definition's ElementNum and is never derived from the
                // byte size.
                return (m_LatchDef.ElementNum);
            }
        }

        /// <summary>
        /// Gets the current value of the latch.
        /// </summary>
        public virtual ulong Value 
        {
            // The base holds no hardware value: it always reads 0, and Set and Get always return
            // false. A derived latch must override these to reach real hardware.
            get
            {
                return (0);
            }

            
        }

        /// <summary>
        /// Sets a new Latch value.
        /// </summary>
        /// <param name="value">The new value to set</param>
        /// <returns>True if Successful</returns>
        public virtual bool Set(ulong value)
        {
            // Returning false is the only result here, so callers treat the base as "not
            // supported".
            return (false);
        }

        /// <summary>
        /// Set ulongs with a user supplied array.
        /// </summary>
        /// <param name="buffer">User supplied buffer</param>
        /// <returns>True if successful</returns>
        public virtual bool Set(System.UInt64[] buffer)
        {
            return (false);
        }

        /// <summary>
        /// Reads from this Latch.
        /// </summary>
        /// <param name="buffer">The buffer to retrieve this read.</param>
        /// <returns>True if sucessful.</returns>
        public virtual bool Get(System.UInt64[] buffer)
        {
            return (false);
        }

    }
}
