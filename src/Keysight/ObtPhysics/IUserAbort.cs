using System.Threading;

namespace Keysight.ObtPhysics
{
   /// <summary>
   /// IUserAbort is a a class/interface that can be passed into  applications so long running methods can allow the user to abort the method in progress
   /// </summary>
   public interface IUserAbort
   {
      /// <summary>
      /// returns the current state of the IUserAbort indicating whether an abort is requested or not
      /// </summary>
      /// <returns>state of IUserAbort</returns>
      bool abortRequested();
      
      /// <summary>
      /// gets the Abort event to be used by PIM functions that need an abort event
      /// </summary>
      /// <param name="abortState">returns the current state of the abort event</param>
      /// <returns>Abort event</returns>
      AutoResetEvent getAbortEvent(ref bool abortState);
      
      /// <summary>
      /// clears the release abort event of IUserAbort and resets the IUserAbort instance for the next use
      /// this method must be called by the PIM that successfully calls getAbortEvent to clear up the abort
      /// for the next PIM to use
      /// </summary>
      void releaseAbortEvent();
   }
}
