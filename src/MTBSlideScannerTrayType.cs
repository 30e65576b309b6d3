/*
 * Slide scanner tray types: None is 0, trays run 1 to 6, then Parking is 152 and Unknown is 153.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202848-98DD-45AE-ADE4-28826E877274")]
    public enum MTBSlideScannerTrayType
    {
        None = 0,
        Scan1x3 = 1,
        Scan2x3 = 2,
        Scan1x3_2x3 = 3,
        CalibrationStage = 4,
        Scan1x3_Basic = 5,
        Scan4x3 = 6,
        Parking = 152,
        Unknown = 153
    }
}
