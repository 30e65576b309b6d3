/*
 * Callback signature receiving the newly set logging level; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBLoggingLevelChangedEventHandler(MTBLoggingLevel newLoggingLevel);
}
