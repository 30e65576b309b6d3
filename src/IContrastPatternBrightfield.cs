using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Brightfield contrast pattern of the LED array 3.
    /// </summary>
    [ComVisible(false)]
    public interface IContrastPatternBrightfield : IContrastPattern
    {
    }
}
