/*
 * Callback carrying the mask operation and the ushort input mask of a trigger output.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBAMPTriggerOutputChannelInputChangedHandler(MTBAMPTriggerMaskOperation operation, ushort mask);
}
