/*
 * Describes a single motorized axis built on the movement, continual and speed interfaces. It
 * groups optional abilities, several of them guarded by a Has flag: power on/off, calibration,
 * load and work positions, software limits, measurement position and origin, closed loop,
 * handwheel and analog control. Most setters come in pairs with and without a clientID, and
 * command-style calls add a command mode and an optional timeout, with matching change events
 * declared alongside.
 */
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
	[System.Runtime.InteropServices.GuidAttribute("E5202731-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAxis : IMTBMove, IMTBContinual, IMTBComponent, IMTBBase, IMTBIdent, ZENLELIO.MTB.Api.IMTBContinualSpeed
	{
		/// <summary>
		/// Check HasOnOff before switching the axis with SetOnOff; GetOnOff reads the current
		/// state.
		/// </summary>
		bool HasOnOff { get; }
		bool SetOnOff(MTBOnOff onOff);
		bool SetOnOff(string clientID, MTBOnOff onOff);
		MTBOnOff GetOnOff();
		/// <summary>
		/// CalibrationModes gives the modes the axis offers, while CalibrationMode gives the one
		/// currently in effect, both as MTBCalibrationModes values.
		/// </summary>
		MTBCalibrationModes CalibrationModes { get; }
		MTBCalibrationModes CalibrationMode { get; }
		bool Calibrate(MTBCalibrationModes calMode, MTBCmdSetModes cmdMode, int timeout);
		bool Calibrate(MTBCalibrationModes calMode, MTBCmdSetModes cmdMode);
		bool Calibrate(string clientID, MTBCalibrationModes calMode, MTBCmdSetModes cmdMode, int timeout);
		bool Calibrate(string clientID, MTBCalibrationModes calMode, MTBCmdSetModes cmdMode);
		bool HasLoadWork { get; }
		bool SetLoadWork(MTBLoadWorkPosition lwType, MTBCmdSetModes mode, int timeout);
		bool SetLoadWork(MTBLoadWorkPosition lwType, MTBCmdSetModes mode);
		bool SetLoadWork(string clientID, MTBLoadWorkPosition lwType, MTBCmdSetModes mode, int timeout);
		bool SetLoadWork(string clientID, MTBLoadWorkPosition lwType, MTBCmdSetModes mode);
		MTBLoadWorkPosition GetLoadWork();
		/// <summary>
		/// HasSWLimit reports which software limits exist as an MTBLimits value, while the setters
		/// and getters below pick the upper or the lower limit with a bool, where true selects
		/// upper.
		/// </summary>
		MTBLimits HasSWLimit { get; }
		bool SetSWLimit(bool upper, double limit, string unit);
		bool SetSWLimit(string clientID, bool upper, double limit, string unit);
		double GetSWLimit(bool upper, string unit);
		/// <summary>
		/// Setting a limit value and enabling it are separate calls, so a limit can be set and
		/// still be disabled; IsOnSWLimit reports which limit the axis currently sits on.
		/// </summary>
		MTBLimits IsOnSWLimit { get; }
		bool EnableSWLimit(bool upper, bool enable);
		bool EnableSWLimit(string clientID, bool upper, bool enable);
		bool IsSWLimitEnabled(bool upper);
		/// <summary>
		/// The measurement position and origin are each set and read in a unit named by the caller,
		/// so the same value can be requested in different units.
		/// </summary>
		bool SetMeasurementPosition(double position, string unit);
		bool SetMeasurementPosition(string clientID, double position, string unit);
		double GetMeasurementPosition(string unit);
		bool SetMeasurementOrigin(double origin, string unit);
		bool SetMeasurementOrigin(string clientID, double origin, string unit);
		double GetMeasurementOrigin(string unit);
		MTBDirection CoordinateDirection { get; }
		event MTBAxisOnOffChangedHandler MTBOnOffChangedEvent;
		event MTBAxisLoadWorkChangedHandler MTBLoadWorkChangedEvent;
		event MTBAxisSWLimitReachedHandler MTBSWLimitReachedEvent;
		event MTBAxisSWLimitChangedHandler MTBSWLimitChangedEvent;
		event MTBAxisSWLimitEnabledHandler MTBSWLimitEnabledEvent;
		event MTBAxisCalibrationChangedHandler MTBCalibrationChangedEvent;
		event MTBAxisMeasurementOriginChangedHandler MTBMeasurementOriginChangedEvent;
		event MTBAxisMeasurementPositionChangedHandler MTBMeasurementPositionChangedEvent;
		/// <summary>
		/// ClosedLoop can only be read here; its changes arrive through MTBClosedLoopChangedEvent.
		/// </summary>
		MTBOnOff ClosedLoop { get; }
		event MTBClosedLoopChangedHandler MTBClosedLoopChangedEvent;
		bool HasHandwheelOnOff { get; }
		bool SetHandwheelOnOff(MTBOnOff onOff);
		bool SetHandwheelOnOff(string clientID, MTBOnOff onOff);
		MTBOnOff GetHandwheelOnOff();
		event MTBAxisHandwheelOnOffChangedHandler MTBHandwheelOnOffChangedEvent;
		/// <summary>
		/// Returns the separate analog control interface for this axis, with its own on/off state
		/// and scale.
		/// </summary>
		IMTBAxisAnalogControl AnalogControl { get; }
	}
}
