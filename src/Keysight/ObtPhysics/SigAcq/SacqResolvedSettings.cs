namespace Keysight.ObtPhysics.SigAcq
{
   /// <summary>
   /// A struct, so each copy handed out is independent of the one the PIM holds.
   /// </summary>
   public struct SacqResolvedSettings
   {
      /// <summary>
      /// Return the number of points  - point means you will get n/2 complex numbers as output.
      /// </summary>
      public int NumberOfPoints;

      /// <summary>
      /// Return the acquisition time - given by numbers *TS
      /// </summary>
      public double AcquisitionTime;

      /// <summary>
      /// Return sample period - 1/fs, the returned value is with font step.
      /// </summary>
      public double SamplePeriod;

      /// <summary>
      /// Return IF Bandwidth of the resembling bandpass. Normally ifbw=fS/2.
      /// </summary>
      public double IfBandwidth;

      /// <summary>
      /// Return the time (in number of sample points) the acquisition start is shifted
      /// before the trigger point. CenterFrequency-fS/2+(triggerdelay*TS) is the
      /// hardware tunable.
      /// </summary>
      public int TriggerDelayPoints;

      /// <summary>
      /// Return the maximum spur free BW.
      /// </summary>
      public double MaxSpurFreeBW;

      /// <summary>
      /// Return the maximum dobdable spur free BW.
      /// </summary>
      public double MaxDodgableSpurFreeBW;
   }
}
