namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// A port of the microscope, such as an eyepiece or a camera port.
    /// </summary>
    public interface IMTBPort : IMTBComponent
    {
    }
}
