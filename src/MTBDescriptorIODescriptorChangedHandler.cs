/*
 * Callback carrying a changed descriptor: a permanence flag, block and entry IDs, and the data.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBDescriptorIODescriptorChangedHandler(bool permanent, ushort blockID, ushort entryID, object data);
}
