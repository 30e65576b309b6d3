using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Base of the features that an LED array 3 hands out through GetFeature.
    /// </summary>
    [ComVisible(false)]
    public interface IMTBLEDArray3Feature
    {
    }
}
