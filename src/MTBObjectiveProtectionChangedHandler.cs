/*
 * Callback signature reporting whether objective protection is now active.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBObjectiveProtectionChangedHandler(bool active);
}
