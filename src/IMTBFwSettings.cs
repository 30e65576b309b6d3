namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Base settings of the firmware, handed out by the connection.
    /// </summary>
    public interface IMTBFwSettings
    {
    }
}
