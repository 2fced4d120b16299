namespace Agilent.ObtPhysics.Mpa
{
    /// <summary>
    /// The MPA that a receiver or source PIM is given; implemented by the hardware drivers.
    /// </summary>
    public interface IMpa
    {
    }//end interface
}//end namespace
