/*
 * Callback signature reporting the live cell scanner stage's new named position.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLiveCellScannerStagePositionChangedHandler(MTBLiveCellScannerStagePosition position);
}
