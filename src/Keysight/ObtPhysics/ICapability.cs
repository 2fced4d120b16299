using Agilent.SAPhysics.HWCapability;

namespace Keysight.ObtPhysics
{
   /// <summary>
   /// ICapability is an interface defining method GetCapability  
   /// </summary>
   public interface ICapability
   {
      /// <summary>
      /// GetCapability indicates the capabilities that used by classes that displayed different than on other PIMs
      /// </summary>
      /// <param name="eventArgs">capability instance</param>
      void GetCapability(CompleteEventArgs eventArgs);
   }
}
