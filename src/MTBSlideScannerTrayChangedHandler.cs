/*
 * Callback signature passing tray type, loaded flag, slide counts and a per-slide availability
 * array.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBSlideScannerTrayChangedHandler(MTBSlideScannerTrayType type, bool isLoaded, short maxNumOfSlides, short numOfSlides, bool[] slidesAvailable);
}
