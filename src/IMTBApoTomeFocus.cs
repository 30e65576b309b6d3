namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// The focus servo axis of the ApoTome.
    /// </summary>
    public interface IMTBApoTomeFocus : IMTBApoTomeServo
    {
    }
}
