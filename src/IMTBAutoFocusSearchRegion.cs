namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Base of the search regions that an autofocus computes the image sharpness in.
    /// </summary>
    public interface IMTBAutoFocusSearchRegion
    {
    }
}
