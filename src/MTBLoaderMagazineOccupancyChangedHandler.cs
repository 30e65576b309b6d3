/*
 * Callback signature reporting a numbered loader magazine's occupancy as an integer.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLoaderMagazineOccupancyChangedHandler(ushort magazineNumber, int occupancy);
}
