/*
 * Callback signature reporting a load result with its magazine and slot numbers.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLoaderContainerLoadHandler(bool loaded, ushort magazineNumber, ushort slotNumber);
}
