namespace Keysight.ObtPhysics.SigAcq
{
   /// <summary>
   /// Signature for error insertion from external source, eg events in UI
   /// </summary>
   public delegate void InsertErrorDelegate(string text);
}
