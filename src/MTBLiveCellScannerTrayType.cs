/*
 * Tray types of the live cell scanner: None is 0, the known trays run 1 to 5, and Unknown stands
 * apart at 153.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202831-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLiveCellScannerTrayType
    {
        None = 0,
        Scan = 1,
        ScanIncubation = 2,
        ScanPerfusion = 3,
        UVDisinfection = 4,
        CalibrationStage = 5,
        Unknown = 153
    }
}
