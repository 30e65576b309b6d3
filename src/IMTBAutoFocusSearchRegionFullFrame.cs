namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Search region that covers the whole field of view of the camera.
    /// </summary>
    public interface IMTBAutoFocusSearchRegionFullFrame : IMTBAutoFocusSearchRegion
    {
    }
}
