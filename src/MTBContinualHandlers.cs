/*
 * Callbacks for components with continuous positions. Most of them pass a Hashtable of positions,
 * settled positions, target positions, speeds, start speeds or accelerations. The range callback
 * is the exception and passes a unit with minimum and maximum doubles.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    [ComVisible(false)]
    public delegate void MTBContinualPositionChangedHandler(System.Collections.Hashtable positions);

    /// <summary>
    /// Unlike the other callbacks, the range arrives as plain values expressed in the given unit.
    /// </summary>
    [ComVisible(false)]
    public delegate void MTBContinualPositionRangeChangedHandler(
		string   unit,
		double   minPosition,
		double   maxPosition);

    [ComVisible(false)]
    public delegate void MTBContinualPositionSettledHandler(System.Collections.Hashtable positions);

    [ComVisible(false)]
    public delegate void MTBContinualSpeedAccelerationChangedHandler(System.Collections.Hashtable accelerations);

    [ComVisible(false)]
    public delegate void MTBContinualSpeedChangedHandler(System.Collections.Hashtable speeds);

    [ComVisible(false)]
    public delegate void MTBContinualSpeedStartSpeedChangedHandler(System.Collections.Hashtable speeds);

    [ComVisible(false)]
    public delegate void MTBContinualTargetPositionChangedHandler(System.Collections.Hashtable targetPositions);
}
