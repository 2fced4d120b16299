using System;

namespace Keysight.ObtPhysics.SigAcq
{
   /// <summary>
   /// Call signature for an event trigger function
   /// </summary>
   /// <param name="sender">Instance of object calling the delegate function</param>
   /// <param name="args">the event arguments</param>
   public delegate void FireTriggerDelegate( object sender, EventArgs args );
}
