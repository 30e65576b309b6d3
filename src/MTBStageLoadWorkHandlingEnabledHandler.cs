/*
 * Callback signature reporting whether stage load-work handling is now enabled.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBStageLoadWorkHandlingEnabledHandler(bool enabled);
}
