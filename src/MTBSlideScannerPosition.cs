/*
 * Named slide scanner positions in value ranges: Safe and Load at 1 and 2, Prescan 16 to 19, Scan
 * 32 to 35, Adjust 80 and 81.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E52027F9-98DD-45AE-ADE4-28826E877274")]
    public enum MTBSlideScannerPosition
    {
        Unknown = 0,
        Safe = 1,
        Load = 2,
        Prescan1 = 16,
        Prescan2 = 17,
        Prescan3 = 18,
        Prescan4 = 19,
        Scan1 = 32,
        Scan2 = 33,
        Scan3 = 34,
        Scan4 = 35,
        Adjust1 = 80,
        Adjust2 = 81
    }
}
