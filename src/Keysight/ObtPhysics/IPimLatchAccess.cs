namespace Keysight.ObtPhysics
{
    /// <summary>
    /// Access to one hardware register latch; writes go through Set, reads through Value.
    /// </summary>
    public interface IPimLatchAccess
    {
        /// <summary>
        /// Query/control if the latch should mechanically update with a new value whenever set is called or leave the
        /// existing memory lock disabled.
        /// </summary>
        bool Lock { get; set; }

        /// <summary>
        /// The number of elements in the array value. A return value of 0 means today this particular latch has just
        /// one value and Value should be used to read it or Set/Get method can be called with no index for compatibility. Today any latch that has
        /// at least one real value should return at least 1 and any element of Value can also be read/written with Set and Get by setting
        /// an index. If a latch has more than one element then Set and Get and no longer compatible and should not be called without an index.
        /// </summary>
        int NumberOfElements { get; }

        /// <summary>
        /// Returns true of the latch is an element of a concatenated data stream, continuation from the previous latch, that is  routed to PIM PSG for playback
        /// </summary>
        bool ContinuousDataStream { get; }

        /// <summary>
        /// Query latch value
        /// </summary>
        ulong Value { get; }

        /// <summary>
        /// Set value to latch
        /// </summary>
        /// <param name="value">value to be set to latch</param>
        bool Set(ulong value);
    }
}
