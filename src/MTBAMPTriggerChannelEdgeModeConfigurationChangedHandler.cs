/*
 * Callback for a changed channel edge mode, carrying the signal edge, pulse duration and pulse
 * delay.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBAMPTriggerChannelEdgeModeConfigurationChangedHandler(MTBAMPTriggerEdgeDetection signalEdge, uint pulseDuration, uint pulseDelay);
}
