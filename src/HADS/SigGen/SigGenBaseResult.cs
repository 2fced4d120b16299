using System.Collections.Generic;

namespace HADS.SigGen
{
    /// <summary>
    /// Result from loading an arb file, replaying a state file, or otherwise handling
    /// arb memory content.
    /// </summary>
    public class SigGenBaseResult
    {
        /// <summary>
        /// All counters start at zero and the reference members start null, so a fresh result
        /// reports nothing written and no error.
        /// </summary>
        ulong m_BytesWrittenToArbMemory = 0;
        ulong m_FreeBytesInArbMemory = 0;
        string[] m_DeletedIDs = null;
        Dictionary<string, ulong> m_CurrentMemoryContent = null;
        bool m_Error = false;

        public SigGenBaseResult()
        {
        }

        /// <summary>
        /// Copies references, not contents: DeletedIDs and CurrentMemoryContent end up shared with
        /// the source object.
        /// </summary>
        void CopyFrom(SigGenBaseResult other)
        {
            m_BytesWrittenToArbMemory = other.BytesWrittenToArbMemory;
            m_FreeBytesInArbMemory = other.FreeBytesInArbMemory;
            // May be null when nothing was auto-deleted, so readers must test for null.
            m_DeletedIDs = other.DeletedIDs;
            m_CurrentMemoryContent = other.CurrentMemoryContent;
            m_Error = other.Error;
        }

        /// <summary>
        /// Number of bytes written into arbitrary memory by last write operation i.e. the size of a waveform file
        /// </summary>
        public ulong BytesWrittenToArbMemory
        {
            get { return m_BytesWrittenToArbMemory; }
            set { m_BytesWrittenToArbMemory = value; }
        }

        /// <summary>
        /// Number of free bytes in arbitrary memory of Vsg after last write operation
        /// </summary>
        public ulong FreeBytesInArbMemory
        {
            get { return m_FreeBytesInArbMemory; }
            set { m_FreeBytesInArbMemory = value; }
        }

        /// <summary>
        /// IDs of waveforms that had been deleted during auto-deletion
        /// </summary>
        public string[] DeletedIDs
        {
            get { return m_DeletedIDs; }
            set { m_DeletedIDs = value; }
        }

        /// <summary>
        /// Gets the current memory content, mapping file or waveform IDs to their size in bytes after the operation.
        /// This list might be different from the state file name or waveform files that have been loaded
        /// because older existing files might have been deleted during auto-deletion
        /// </summary>
        public Dictionary<string, ulong> CurrentMemoryContent
        {
            // Null until set. Sizes are in bytes per file or waveform ID, and entries may differ
            // from what was just loaded because older files can be auto-deleted.
            get { return m_CurrentMemoryContent; }
            set { m_CurrentMemoryContent = value; }
        }

        /// <summary>
        /// Indicates whether error occurred during loading waveforms
        /// </summary>
        public bool Error
        {
            get { return m_Error; }
            set { m_Error = value; }
        }
    }
}
