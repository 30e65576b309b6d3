/*
 * Named focus positions of the live cell scanner, with Unknown as the zero default.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202841-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLiveCellScannerFocusPosition
    {
        Unknown = 0,
        ObjectiveChange = 1,
        TubelensChange = 2,
        Scan = 3
    }
}
