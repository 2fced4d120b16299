/*
 * Declares access to a hardware latch: element count, lock flag, and single or buffered ulong
 * reads and writes.
 */
namespace Agilent.ObtPhysics
{
    public interface IPimLatchAccess
    {
        int NumberOfElements { get; }
        bool Lock { get; set; }
        bool ContinuousDataStream { get; }

        bool Set(ulong value);
        bool Set(ulong[] buffer);
        bool Get(ulong[] buffer);
        ulong Value { get; }
    }//end interface
}//end namespace
