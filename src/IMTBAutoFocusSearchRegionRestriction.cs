namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Base of the restrictions that a component puts on a kind of search region.
    /// </summary>
    public interface IMTBAutoFocusSearchRegionRestriction
    {
    }
}
