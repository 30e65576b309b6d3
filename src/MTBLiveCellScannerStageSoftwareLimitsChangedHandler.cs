/*
 * Callback signature passing the limit shape plus lower and upper X and Y limit arrays; hidden
 * from COM.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLiveCellScannerStageSoftwareLimitsChangedHandler(MTBSoftwareLimitShape mode, double[] lowerSWLimitX, double[] lowerSWLimitY, double[] upperSWLimitX, double[] upperSWLimitY);
}
