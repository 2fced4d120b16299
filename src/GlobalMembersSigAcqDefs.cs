/// <summary>
/// Upper bounds shared by signal acquisition code; each value is a count, not an index.
/// </summary>
public static class GlobalMembersSigAcqDefs
{
    public const int sacqMaxDetectorCOUNT = 4;
    public const int sacqMaxVbwCOUNT = 2;
    public const int sacqMaxAvgTypeCOUNT = 2;
    public const int sacqDetectorsPerVbw = 2;   // twin detector, to be used for calculation of actual rms error
    public const int sacqMaxAcqVecCOUNT = 4;    // number of vectors in timed trace
    public const int sacqMaxUserTraceCOUNT = 3; // for dynamic spectrogram
}
