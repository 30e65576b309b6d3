/*
 * Callback signature reporting the slide scanner's new named position.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBSlideScannerPositionChangedHandler(MTBSlideScannerPosition position);
}
