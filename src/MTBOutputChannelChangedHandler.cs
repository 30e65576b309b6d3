/*
 * Callback signature passing the newly selected output channel's integer ID.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBOutputChannelChangedHandler(int outputChannelId);
}
