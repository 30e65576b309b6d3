using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Base of the handlers that stage the settings of single LED array elements.
    /// </summary>
    [ComVisible(false)]
    public interface IMTBLEDArrayElementSettingsHandler
    {
    }
}
