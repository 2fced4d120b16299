namespace Agilent.ObtPhysics
{
    public interface IPimLedControl
    {
        /// <summary>
        /// Signals physics access on the instrument LED.
        /// </summary>
        void SetPhysicsAccessLed();
    }//end interface
}//end namespace
