/*
 * Callback signature passing an array of maximum focus positions as doubles.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLiveCellScannerMaximumFocusPositionsChangedHandler(double[] maximumFocusPositions);
}
