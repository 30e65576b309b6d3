namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Base of the features that a camera hands out through GetFeature.
    /// </summary>
    public interface IMTBCameraFeature
    {
    }
}
