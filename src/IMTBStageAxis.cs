namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// One axis of a stage.
    /// </summary>
    public interface IMTBStageAxis : IMTBAxis
    {
    }
}
