/*
 * Callback signature passing a safe flag and an IList of unsafe components; it has no
 * ComVisible(false) attribute.
 */
using System.Collections;

namespace ZENLELIO.MTB.Api
{
    public delegate void MTBSafetyWatcherStatusChangedHandler(bool isSafe, IList unsafeComponents);
}
