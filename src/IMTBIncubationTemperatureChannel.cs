namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Incubation channel that controls a temperature.
    /// </summary>
    public interface IMTBIncubationTemperatureChannel : IMTBIncubationChannel
    {
    }
}
