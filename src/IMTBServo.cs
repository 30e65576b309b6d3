namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// A motorized servo axis.
    /// </summary>
    public interface IMTBServo : IMTBMove
    {
    }
}
