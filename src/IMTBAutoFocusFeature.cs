namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Base of the features that an autofocus hands out through GetFeature.
    /// </summary>
    public interface IMTBAutoFocusFeature
    {
    }
}
