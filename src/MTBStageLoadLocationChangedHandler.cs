/*
 * Callback signature passing a stage load location with its X and Y positions.
 */
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBStageLoadLocationChangedHandler(MTBStageLoadLocation stageLoadLocation, double xPosition, double yPosition);
}
