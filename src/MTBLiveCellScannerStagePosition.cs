/*
 * Named stage positions of the live cell scanner, grouped by value range: Load at 2, prescan and
 * adjust from 16, slide and well plate scans from 32, and Petri dish scans from 80; values are
 * exclusive, not flags.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [Guid("E5202838-98DD-45AE-ADE4-28826E877274")]
    public enum MTBLiveCellScannerStagePosition
    {
        Unknown = 0,
        Load = 2,
        Prescan = 16,
        /// <summary>
        /// ScanBegin and Adjust share the value 17, so they compare equal and a stored 17 cannot
        /// tell which one was meant.
        /// </summary>
        ScanBegin = 17,
        Adjust = 17,
        ScanWellPlate = 32,
        ScanSlide76Left = 33,
        ScanSlide76Center = 34,
        ScanSlide76Right = 35,
        ScanSlide58Left = 36,
        ScanSlide58Right = 37,
        ScanSlide76RowA = 38,
        ScanSlide76RowB = 39,
        ScanSlide76x52 = 40,
        ScanPetri1x65 = 80,
        ScanPetri1x35 = 81,
        ScanPetri6x35RowACol1 = 82,
        ScanPetri6x35RowACol2 = 83,
        ScanPetri6x35RowACol3 = 84,
        ScanPetri6x35RowBCol1 = 85,
        ScanPetri6x35RowBCol2 = 86,
        ScanPetri6x35RowBCol3 = 87,
        ScanSlide76TightLeft = 41,
        ScanSlide76TightCenter = 42,
        ScanSlide76TightRight = 43
    }
}
