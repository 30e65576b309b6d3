/*
 * Callback signature reporting whether a numbered loader magazine is available.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLoaderMagazineAvailabilityChangedHandler(ushort magazineNumber, bool available);
}
