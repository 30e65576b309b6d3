/*
 * Declares a microscope control API as interfaces only, with no implementation. Component
 * interfaces expose properties, commands and .NET events, and many of them have a companion
 * interface marked InterfaceIsIDispatch. That companion lists methods named after the component's
 * events, each with a fixed DispId, so late-bound COM clients can receive callbacks by dispatch
 * number. Component interfaces build on base interfaces such as IMTBComponent, IMTBChanger and
 * IMTBChangerElement. Many state-changing commands come as overload pairs, one of which takes a
 * leading clientID string. Members marked ComVisible(false) are kept out of COM exposure, so only
 * managed code can use them.
 */
namespace ZENLELIO.MTB.Api;

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

#region IDL_Import

/// <summary>
/// Each interface here carries a fixed Guid, and COM uses that Guid as the interface identity, so
/// changing it breaks clients built against the old one. This sink is IDispatch-only and callers
/// bind by DispId, so the numbers 1 to 18 must keep their values. Most callbacks pass an MTBOnOff.
/// The light manager, contrast manager and laser safety callbacks pass their own enum types
/// instead. Both contrast-method callbacks share the MTBContrastManagerContrastMethods type, one
/// with a plural parameter name and one with a singular.
/// </summary>
[Guid("E5202756-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBMicroscopeManagerEvents
{
    /// <summary>
    /// MTBParfocalCorrectionChangedEvent
    /// </summary>
    [DispId(1)] void MTBParfocalCorrectionChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBLightManagerModeChangedEvent
    /// </summary>
    [DispId(2)] void MTBLightManagerModeChangedEvent(MTBLightManagerModes mode);
    /// <summary>
    /// MTBLightManagerTemporaryOnOffChangedEvent
    /// </summary>
    [DispId(3)] void MTBLightManagerTemporaryOnOffChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBDazzleProtectionOnOffChangedEvent
    /// </summary>
    [DispId(4)] void MTBDazzleProtectionOnOffChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBContrastManagerContrastMethodsChangedEvent
    /// </summary>
    [DispId(5)] void MTBContrastManagerContrastMethodsChangedEvent(MTBContrastManagerContrastMethods methods);
    /// <summary>
    /// MTBContrastManagerContrastMethodChangedEvent
    /// </summary>
    [DispId(6)] void MTBContrastManagerContrastMethodChangedEvent(MTBContrastManagerContrastMethods method);
    /// <summary>
    /// MTBContrastManagerModeChangedEvent
    /// </summary>
    [DispId(7)] void MTBContrastManagerModeChangedEvent(MTBContrastManagerModes mode);
    /// <summary>
    /// MTBCondenserFocusingOnOffChangedEvent
    /// </summary>
    [DispId(8)] void MTBCondenserFocusingOnOffChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBCurrentFeedOnOffChangedEvent
    /// </summary>
    [DispId(9)] void MTBCurrentFeedOnOffChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBLoadWorkCouplingOnOffChangedEvent
    /// </summary>
    [DispId(10)] void MTBLoadWorkCouplingOnOffChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBVignettingFreeModeTemporaryOnOffChangedEvent
    /// </summary>
    [DispId(11)] void MTBVignettingFreeModeTemporaryOnOffChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBLaserSafetyChangedEvent
    /// </summary>
    [DispId(12)] void MTBLaserSafetyChangedEvent(MTBLaserSafety safety);
    /// <summary>
    /// MTBParcentralCorrectionOnOffChangedEvent
    /// </summary>
    [DispId(13)] void MTBParcentralCorrectionOnOffChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBParcentralCorrectionSilentModeOnOffChangedEvent
    /// </summary>
    [DispId(14)] void MTBParcentralCorrectionSilentModeOnOffChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBParfocalCorrectionSilentModeOnOffChangedEvent
    /// </summary>
    [DispId(15)] void MTBParfocalCorrectionSilentModeOnOffChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBObjectiveCorrFocusCorrectionChangedEvent
    /// </summary>
    [DispId(16)] void MTBObjectiveCorrFocusCorrectionChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBParPolarizationCorrectionOnOffChangedEvent
    /// </summary>
    [DispId(17)] void MTBParPolarizationCorrectionOnOffChangedEvent(MTBOnOff onOff);
    /// <summary>
    /// MTBParPolarizationCorrectionSilentModeOnOffChangedEvent
    /// </summary>
    [DispId(18)] void MTBParPolarizationCorrectionSilentModeOnOffChangedEvent(MTBOnOff onOff);
}
	
[Guid("E5202743-98DD-45AE-ADE4-28826E877274")]
public interface IMTBMirror : IMTBChangerElement, IMTBIdent
{
    /// <summary>
    /// IMTBMirror adds only this string to what it inherits from both IMTBChangerElement and
    /// IMTBIdent.
    /// </summary>
    string SuccessorID { get; }
}
	
[Guid("E52027B8-98DD-45AE-ADE4-28826E877274")]
[ComVisible(false)]
public interface IMTBMonitor
{
    /// <summary>
    /// ComVisible(false) on the whole interface keeps every IMTBMonitor member out of COM exposure,
    /// including both events, so only managed callers can reach them.
    /// </summary>
    bool IsAvailable { get; }
    /// <summary>
    /// Enable takes a flag instead of separate on and off calls, and unlike most mutators it has no
    /// clientID overload. Its state is read back through IsEnabled.
    /// </summary>
    void Enable(bool enable);
    bool IsEnabled { get; }
    void SendMessage(string message);
    event MTBMonitorEnabledHandler MTBMonitorEnabledEvent;
    event MTBMonitorMessageHandler MTBMonitorMessageEvent;
    MTBMonitorMessageTypes MessageTypes { get; }
}
	
[Guid("E5202724-98DD-45AE-ADE4-28826E877274")]
public interface IMTBMove : IMTBContinual
{
    /// <summary>
    /// Every speed is qualified by a unit string. GetSpeedUnitCount and GetSpeedUnit(index) list
    /// the unit names, which are then passed to these limits and to Move.
    /// </summary>
    double GetMinMoveSpeed(string unit);
    double GetMaxMoveSpeed(string unit);
    /// <summary>
    /// Move and Stop each have a plain overload and a clientID overload. Both return a bool that
    /// callers need to check.
    /// </summary>
    bool Move(double moveSpeed, string unit);
    bool Move(string clientID, double moveSpeed, string unit);
    bool Stop();
    bool Stop(string clientID);
    int GetSpeedUnitCount();
    string GetSpeedUnit(int index);
    /// <summary>
    /// The dispatch counterpart with this name, in IMTBMoveEvents, takes no arguments. A COM sink
    /// therefore learns only that a speed settled, not what the speed is.
    /// </summary>
    event MTBMoveSpeedSettledHandler MTBMoveSpeedSettledEvent;
}
	
[Guid("E5202737-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBMoveEvents
{
    /// <summary>
    /// MTBMoveSpeedSettledEvent
    /// </summary>
    [DispId(1)] void MTBMoveSpeedSettledEvent();
}
	
[Guid("E52027D2-98DD-45AE-ADE4-28826E877274")]
public interface IMTBMultiChannelAOTF : IMTBComponent
{
    /// <summary>
    /// LaserLine returns the lines as an array next to the NumberOfLaserLines count.
    /// CanSwitchOnLines and SelectLines report output channels through int[] out parameters.
    /// </summary>
    int NumberOfLaserLines { get; }
    IMTBLaserLine[] LaserLine { get; }
    int NumberOfOutputChannels { get; }
    MTBAOTFFunctions Functions { get; }
    /// <summary>
    /// CanSwitchOnLines takes an array of MTBOnOff switching states and answers with a bool. Its
    /// second overload also returns output channels through an out array.
    /// </summary>
    bool CanSwitchOnLines(MTBOnOff[] lineSwitchingStates);
    bool CanSwitchOnLines(MTBOnOff[] lineSwitchingStates, out int[] outputChannels);
    /// <summary>
    /// The jagged MTBOnOff[][] return is marked ComVisible(false). COM clients cannot call this
    /// method and can only test single combinations through CanSwitchOnLines.
    /// </summary>
    [ComVisible(false)]
    MTBOnOff[][] GetAllLineSwitchingStates();
    /// <summary>
    /// The two SetControlMode overloads name their parameter differently, mode and controlMode. A
    /// caller using named arguments must use the name that belongs to the overload it picks.
    /// </summary>
    bool SetControlMode(MTBAOTFControlMode mode);
    bool SetControlMode(string clientID, MTBAOTFControlMode controlMode);
    MTBAOTFControlMode ControlMode { get; }
    /// <summary>
    /// SelectLines takes the switching states, a double[] of positions and one unit string for that
    /// whole array. It returns output channels through an out int[].
    /// </summary>
    bool SelectLines(MTBOnOff[] lineSwitchingStates, double[] positions, string unit, out int[] outputChannels);
    bool SelectLines(string clientID, MTBOnOff[] lineSwitchingStates, double[] positions, string unit, out int[] outputChannels);
    bool SwitchAllLinesOff();
    bool SwitchAllLinesOff(string clientID);
    /// <summary>
    /// The dispatch counterpart in IMTBMultiChannelAOTFEvents uses this same event name at DispId 1
    /// and passes an MTBAOTFControlMode.
    /// </summary>
    event MTBAOTFControlModeChangedHandler MTBControlModeChangedEvent;
}
	
[Guid("E52027D3-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBMultiChannelAOTFEvents
{
    /// <summary>
    /// MTBControlModeChangedEvent
    /// </summary>
    [DispId(1)] void MTBControlModeChangedEvent(MTBAOTFControlMode controlMode);
}
	
[Guid("E52027E3-98DD-45AE-ADE4-28826E877274")]
public interface IMTBObjective : IMTBChangerElement
{
    /// <summary>
    /// Each of these seven properties also comes back from GetInformations. If a field is added,
    /// add it in both places.
    /// </summary>
    double Magnification { get; }
    double Aperture { get; }
    MTBObjectiveImmersionTypes ImmersionType { get; }
    MTBContrastTypes ContrastMethod { get; }
    double WorkingDistance { get; }
    MTBObjectiveFeatures Features { get; }
    double TIRFAngleCorrection { get; }
    /// <summary>
    /// GetInformations returns all seven values in one call through out parameters, listed in the
    /// same order as the properties above. The last out parameter has the same name as the
    /// TIRFAngleCorrection property.
    /// </summary>
    void GetInformations(out double magnification,
        out double aperture,
        out MTBObjectiveImmersionTypes immersionType,
        out MTBContrastTypes contrastMethod,
        out double workingDistance,
        out MTBObjectiveFeatures features,
        out double TIRFAngleCorrection);
}
	
[Guid("E5202705-98DD-45AE-ADE4-28826E877274")]
public interface IMTBObjectiveChanger : IMTBChanger
{
    /// <summary>
    /// HasOilStop and OilStopActive are read-only bools. The dispatch form of
    /// MTBOilStopChangedEvent passes the new state as a bool.
    /// </summary>
    bool HasOilStop { get; }
    bool OilStopActive { get; }
    event MTBObjectiveChangerOilStopChangedHandler MTBOilStopChangedEvent;
    /// <summary>
    /// [Obsolete()] with no message and no error flag only produces a compiler warning where it is
    /// called, so existing callers still build. IMTBReflectorChanger marks its member of the same
    /// name the same way.
    /// </summary>
    [Obsolete()]
    String GetUniqueNameFromName(String name);
}
	
[Guid("E520271E-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBObjectiveChangerEvents
{
    /// <summary>
    /// MTBOilStopChangedEvent
    /// </summary>
    [DispId(1)] void MTBOilStopChangedEvent(bool state);
}
	
[Guid("E520285C-98DD-45AE-ADE4-28826E877274")]
public interface IMTBObjectiveCorrController : IMTBComponent
{
    /// <summary>
    /// Modes and parameters are addressed by string IDs, which come from GetModesIDs and
    /// GetParameterIDs. SetMode and SetParameterValue take those IDs.
    /// </summary>
    string[] GetModesIDs();
    string GetMode();
    bool SetMode(string modeID);
    bool SetMode(string clientID, string modeID);
    string[] GetParameterIDs();
    /// <summary>
    /// GetParameterDefinition returns a bool plus six out values: the unit, the full range minimum
    /// and maximum, the recommended range minimum and maximum, and the default. Check the bool
    /// before using the out values.
    /// </summary>
    bool GetParameterDefinition(string parameterID, out string unit, out double minFullRangeValue, out double maxFullRangeValue, out double minRecommendedRangeValue, out double maxRecommendedRangeValue, out double defaultValue);
    double GetParameterValue(string parameterID);
    /// <summary>
    /// Setting a value and applying parameters are separate members. ApplyParameters takes an
    /// MTBCmdSetModes, and IsApplied together with MTBIsAppliedEvent expose a bool applied state.
    /// </summary>
    bool SetParameterValue(string parameterID, double value);
    bool SetParameterValue(string clientID, string parameterID, double value);
    double GetWorkingDistance();
    bool ApplyParameters(MTBCmdSetModes cmdSetMode);
    bool ApplyParameters(string clientID, MTBCmdSetModes cmdSetMode);
    bool IsApplied { get; }
    /// <summary>
    /// These four events appear in IMTBObjectiveCorrControllerEvents under the same names and in
    /// the same order, at DispIds 1 to 4.
    /// </summary>
    event MTBObjectiveCorrControllerModeChangedHandler MTBModeChangedEvent;
    event MTBObjectiveCorrControllerParameterValueChangedHandler MTBParameterValueChangedEvent;
    event MTBObjectiveCorrControllerWorkingDistanceChangedHandler MTBWorkingDistanceChangedEvent;
    event MTBObjectiveCorrControllerIsAppliedHandler MTBIsAppliedEvent;
}
	
[Guid("E520285D-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBObjectiveCorrControllerEvents
{
    /// <summary>
    /// MTBModeChangedEvent
    /// </summary>
    [DispId(1)] void MTBModeChangedEvent(string modeID);
    /// <summary>
    /// MTBParameterValueChangedEvent
    /// </summary>
    [DispId(2)] void MTBParameterValueChangedEvent(string parameterID, double value);
    /// <summary>
    /// MTBWorkingDistanceChangedEvent
    /// </summary>
    [DispId(3)] void MTBWorkingDistanceChangedEvent(double workingDistance);
    /// <summary>
    /// MTBIsAppliedEvent
    /// </summary>
    [DispId(4)] void MTBIsAppliedEvent(bool isApplied);
}
[Guid("E5202881-98DD-45AE-ADE4-28826E877274")]
public interface IMTBObjectiveProtection
{
    /// <summary>
    /// IMTBObjectiveProtection exposes only a read-only flag and its change event. The dispatch
    /// form passes the new value as a bool named active.
    /// </summary>
    bool ProtectionIsActive { get; }
    event MTBObjectiveProtectionChangedHandler MTBObjectiveProtectionChangedEvent;
}
	
[Guid("E5202882-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBObjectiveProtectionEvents
{
    /// <summary>
    /// MTBObjectiveProtectionChangedEvent
    /// </summary>
    [DispId(1)] void MTBObjectiveProtectionChangedEvent(bool active);
}
	
[Guid("E52027B6-98DD-45AE-ADE4-28826E877274")]
public interface IMTBObservationMode : IMTBChangerElement
{
    /// <summary>
    /// IMTBObservationMode, IMTBOnOffState, IMTBOnOffSwitchState, IMTBOpenClosedState and
    /// IMTBOptovar each add one read-only property to IMTBChangerElement. IMTBOnOffState and
    /// IMTBOpenClosedState use a bool, while IMTBOnOffSwitchState uses MTBOnOff.
    /// </summary>
    MTBObservationMode Mode { get; }
}
	
[Guid("E5202839-98DD-45AE-ADE4-28826E877274")]
public interface IMTBOnOffState : IMTBChangerElement
{
    bool OnOff { get; }
}
	
[Guid("E52027C1-98DD-45AE-ADE4-28826E877274")]
public interface IMTBOnOffSwitchState : IMTBChangerElement
{
    MTBOnOff State { get; }
}
	
[Guid("E520283B-98DD-45AE-ADE4-28826E877274")]
public interface IMTBOpenClosedState : IMTBChangerElement
{
    bool OpenClosed { get; }
}
	
[Guid("E520273E-98DD-45AE-ADE4-28826E877274")]
public interface IMTBOptovar : IMTBChangerElement
{
    double Magnification { get; }
}
	
[Guid("E5202875-98DD-45AE-ADE4-28826E877274")]
public interface IMTBParfocalParcentralValues
{
    /// <summary>
    /// Worked case from the contract below: with HasParfocalValues false and HasParcentralValues
    /// true, GetValues gives NaN at index 0 and the X and Y values at indexes 1 and 2.
    /// componentPositions follows the order of ComponentIDsOfValues, which holds zero to three
    /// entries.
    /// </summary>
    bool HasParfocalValues { get; }
    bool HasParcentralValues { get; }
    /// <summary>
    /// Returns an array list with the IDs of components whose positions are 
    /// needed to identify specific manipulator values.
    /// 
    /// Note:
    /// The array list contains three elements at max: ID of contrast slider position,
    /// ID of aperture diaphragm position and/or ID of field diaphragm position.
    /// The array list contains - 0 to 3 elements.
    /// </summary>
    [ComVisible(false)]
    ArrayList ComponentIDsOfValues { get; }
    /// <summary>
    /// Gets parfocal and parcentral values or NaN if values do not exist.
    /// 
    /// It depends on HasParfocalValues and HasParcentralValues which values are available
    /// and could be gotten by this method:
    /// - if HasParfocalValues is true, values at array index 0 contains the parfocal value
    /// - if HasParcentralValues is true, values at array index 1 contains the parcentral X value 
    /// - if HasParcentralValues is true, values at array index 2 contains the parcentral Y value 
    /// 
    /// Note:
    /// All positions parameters are needed to get the correct values. You need to take the
    /// array list elements from the property 
    /// IMTBParfocalParcentralValues.ComponentIDsOfValues.
    /// </summary>
    double[] GetValues(int[] componentPositions, string focusUnit, string xAxisUnit, string yAxisUnit);
    /// <summary>
    /// Sets parfocal and parcentral values.
    /// 
    /// It depends on HasParfocalValues and HasParcentralValues which values are available
    /// and could be set by this method:
    /// - if HasParfocalValues is true, values at array index 0 contains the parfocal value to be set
    /// - if HasParcentralValues is true, values at array index 1 contains the parcentral X value to be set
    /// - if HasParcentralValues is true, values at array index 2 contains the parcentral Y value to be set
    /// 
    /// Note:
    /// All positions parameters are needed to get the correct values. You need to take the
    /// array list elements from the property 
    /// IMTBParfocalParcentralValues.ComponentIDsOfValues.
    /// </summary>
    bool SetValues(int[] componentPositions, double[] values, string focusUnit, string xAxisUnit, string yAxisUnit);
    /// <summary>
    /// Sets parfocal and parcentral values.
    /// 
    /// It depends on HasParfocalValues and HasParcentralValues which values are available
    /// and could be set by this method:
    /// - if HasParfocalValues is true, values at array index 0 contains the parfocal value to be set
    /// - if HasParcentralValues is true, values at array index 1 contains the parcentral X value to be set
    /// - if HasParcentralValues is true, values at array index 2 contains the parcentral Y value to be set
    /// 
    /// Note:
    /// All positions parameters are needed to get the correct values. You need to take the
    /// array list elements from the property 
    /// IMTBParfocalParcentralValues.ComponentIDsOfValues.
    /// </summary>
    bool SetValues(string clientID, int[] componentPositions, double[] values, string focusUnit, string xAxisUnit, string yAxisUnit);
    /// <summary>
    /// All three events share one delegate type. Their dispatch counterparts each pass the
    /// componentPositions array together with a non-generic Hashtable of values.
    /// </summary>
    event MTBParfocalParcentralValueChangedHandler MTBParfocalValueChangedEvent;
    event MTBParfocalParcentralValueChangedHandler MTBParcentralXValueChangedEvent;
    event MTBParfocalParcentralValueChangedHandler MTBParcentralYValueChangedEvent;
}
	
[Guid("E5202876-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBParfocalParcentralValuesEvents
{
    /// <summary>
    /// MTBParfocalValueChangedEvent
    /// </summary>
    [DispId(1)] void MTBParfocalValueChangedEvent(int[] componentPositions, Hashtable parfocalValues);
    /// <summary>
    /// MTBParcentralXValueChangedEvent
    /// </summary>
    [DispId(2)] void MTBParcentralXValueChangedEvent(int[] componentPositions, Hashtable parcentralValues);
    /// <summary>
    /// MTBParcentralYValueChangedEvent
    /// </summary>
    [DispId(3)] void MTBParcentralYValueChangedEvent(int[] componentPositions, Hashtable parcentralValues);
}
	
[Guid("E5202806-98DD-45AE-ADE4-28826E877274")]
public interface IMTBPulseGenerator : IMTBComponent
{
    /// <summary>
    /// NumberOfPulseGenerators is an Int16, but every per-generator call takes a Byte portNumber.
    /// Ports above 255 therefore cannot be addressed, whatever the count says.
    /// </summary>
    Int16 NumberOfPulseGenerators { get; }
    /// <summary>
    /// The definition is an interval and a duration as UInt32 plus a count as UInt16, and
    /// GetPulseGeneratorDefinition returns the same three through out parameters. These calls
    /// return void and have no clientID overloads.
    /// </summary>
    void SetPulseGeneratorDefinition(Byte portNumber, UInt32 pulseInterval, UInt32 pulseDuration, UInt16 pulseCount);
    void GetPulseGeneratorDefinition(Byte portNumber, out UInt32 pulseInterval, out UInt32 pulseDuration, out UInt16 pulseCount);
    void StartPulseGenerator(Byte portNumber);
    void StopPulseGenerator(Byte portNumber);
}
	
[Guid("E5202767-98DD-45AE-ADE4-28826E877274")]
public interface IMTBRLTLSwitchState : IMTBChangerElement
{
    /// <summary>
    /// The state is an MTBLightPathLocations value rather than a bool.
    /// </summary>
    MTBLightPathLocations State { get; }
}
	
[Guid("E5202823-98DD-45AE-ADE4-28826E877274")]
public interface IMTBReflectionWavelengthArea
{
    /// <summary>
    /// Reflection bounds are Int16 and efficiency is a Double. The units are not stated in the
    /// types.
    /// </summary>
    Int16 ReflectionLow { get; }
    Int16 ReflectionHigh { get; }
    Double Efficiency { get; }
}
	
[Guid("E5202709-98DD-45AE-ADE4-28826E877274")]
public interface IMTBReflector : IMTBChangerElement
{
    /// <summary>
    /// The wavelength areas follow a count-then-index pattern, with both the count and the index
    /// typed as Int16. Each area is an IMTBReflectorWavelengthArea.
    /// </summary>
    Int16 GetWavelengthAreaCount();
    IMTBReflectorWavelengthArea GetWavelengthArea(Int16 index);
    MTBReflectorFeatures Features { get; }
}
	
[Guid("E5202706-98DD-45AE-ADE4-28826E877274")]
public interface IMTBReflectorChanger : IMTBChanger
{
    [Obsolete()]
    String GetUniqueNameFromName(String name);
}
	
[Guid("E520272F-98DD-45AE-ADE4-28826E877274")]
public interface IMTBReflectorWavelengthArea
{
    /// <summary>
    /// Excitation, beam splitter and emission values are five separate Int16 properties with no
    /// efficiency field, unlike IMTBReflectionWavelengthArea.
    /// </summary>
    Int16 ExcitationLow { get; }
    Int16 ExcitationHigh { get; }
    Int16 BeamSplitter { get; }
    Int16 EmissionLow { get; }
    Int16 EmissionHigh { get; }
}
	
[Guid("E520289D-98DD-45AE-ADE4-28826E877274")]
[ComVisible(false)]
public interface IMTBRemotingMonitor
{
    /// <summary>
    /// Both methods take IMessage from System.Runtime.Remoting.Messaging, which is .NET Framework
    /// remoting. The server method receives the request and the response together, while the client
    /// method receives a single message. The interface is ComVisible(false).
    /// </summary>
    void SendRemotingServerMessage(IMessage requestMessage, IMessage responseMessage);
    void SendRemotingClientMessage(IMessage message);	
}
	
[Guid("E5202710-98DD-45AE-ADE4-28826E877274")]
public interface IMTBRoot : IMTBBase
{
    /// <summary>
    /// Devices and components have two views: GetDeviceCount, GetDevice and GetComponent, and their
    /// FullConfig variants. Devices are fetched by Int32 index and components by String ID.
    /// </summary>
    Int32 GetDeviceCount();
    IMTBDevice GetDevice(Int32 n);
    IMTBComponent GetComponent(String ID);
    /// <summary>
    /// This event has no Event suffix. Its dispatch counterpart in IMTBRootEvents has the same name
    /// at DispId 1 and passes a String[] of component IDs.
    /// </summary>
    event MTBRootConfigChangedHandler MTBConfigChanged;
    Int32 GetDeviceCountFullConfig();
    IMTBDevice GetDeviceFullConfig(Int32 index);
    IMTBComponent GetComponentFullConfig(String ID);
    /// <summary>
    /// Returns the eventlog history as an xml string
    /// </summary>
    String GetServiceHistoryXML();
}
	
[Guid("E520270D-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBRootEvents
{
    [DispId(1)] void MTBConfigChanged(String[] componentIDs);
}
	
[Guid("E5202894-98DD-45AE-ADE4-28826E877274")]
public interface IMTBSafetyWatcher : IMTBComponent
{
    /// <summary>
    /// GetIsSafe returns the overall state. GetUnsafeComponents also returns a bool and hands back
    /// a non-generic IList through an out parameter. The dispatch event passes both the flag and
    /// the list.
    /// </summary>
    bool GetIsSafe();
    bool GetUnsafeComponents(out System.Collections.IList unsafeComponents);
    event MTBSafetyWatcherStatusChangedHandler MTBStatusChangedEvent;
}
	
[Guid("E5202895-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBSafetyWatcherEvents
{
    /// <summary>
    /// MTBStatusChangedEvent
    /// </summary>
    [DispId(1)] void MTBStatusChangedEvent(bool isSafe, System.Collections.IList unsafeComponents);
}
	
[Guid("E5202897-98DD-45AE-ADE4-28826E877274")]
public interface IMTBSafetyWatcherImpl
{
    /// <summary>
    /// IMTBSafetyWatcherImpl only hands out an IMTBSafetyWatcher instance.
    /// </summary>
    IMTBSafetyWatcher SafetyWatcher { get; }
}
	
[Guid("E5202884-98DD-45AE-ADE4-28826E877274")]
public interface IMTBSampleTempering : IMTBIncubationTemperatureChannel, IMTBContinualSpeed
{
    /// <summary>
    /// The calibration overloads take three, four or five reference/actual Single pairs, and a
    /// caller picks the overload that matches its point count. GetCalibrationValues has three
    /// overloads with no clientID. SetCalibrationValues has six overloads, one with and one without
    /// clientID for each size.
    /// </summary>
    MTBSampleTemperingCoolingDevice CoolingDevice { get; }
    void GetCalibrationValues(out Single reference1, out Single actual1, out Single reference2, out Single actual2, out Single reference3, out Single actual3);
    void GetCalibrationValues(out Single reference1, out Single actual1, out Single reference2, out Single actual2, out Single reference3, out Single actual3, out Single reference4, out Single actual4);
    void GetCalibrationValues(out Single reference1, out Single actual1, out Single reference2, out Single actual2, out Single reference3, out Single actual3, out Single reference4, out Single actual4, out Single reference5, out Single actual5);
    bool SetCalibrationValues(Single reference1, Single actual1, Single reference2, Single actual2, Single reference3, Single actual3);
    bool SetCalibrationValues(String clientID, Single reference1, Single actual1, Single reference2, Single actual2, Single reference3, Single actual3);
    bool SetCalibrationValues(Single reference1, Single actual1, Single reference2, Single actual2, Single reference3, Single actual3, Single reference4, Single actual4);
    bool SetCalibrationValues(String clientID, Single reference1, Single actual1, Single reference2, Single actual2, Single reference3, Single actual3, Single reference4, Single actual4);
    bool SetCalibrationValues(Single reference1, Single actual1, Single reference2, Single actual2, Single reference3, Single actual3, Single reference4, Single actual4, Single reference5, Single actual5);
    bool SetCalibrationValues(String clientID, Single reference1, Single actual1, Single reference2, Single actual2, Single reference3, Single actual3, Single reference4, Single actual4, Single reference5, Single actual5);
    /// <summary>
    /// UseFactoryCalibrationValues also comes as a plain and clientID pair, and it takes no values.
    /// </summary>
    bool UseFactoryCalibrationValues();
    bool UseFactoryCalibrationValues(String clientID);
}
[Guid("E5202899-98DD-45AE-ADE4-28826E877274")]
public interface IMTBScript
{
    /// <summary>
    /// A script is loaded either from a file path or by ID. Loading, starting and stopping each
    /// return a bool and have no clientID overloads.
    /// </summary>
    bool DownloadScript(string filePath);
    bool DownloadScriptByID(string scriptID);
    bool StartExecutionOfScript();
    bool StopExecutionOfScript();
    /// <summary>
    /// RunningState is read here. IMTBScriptEvents passes the new MTBScriptRunningState at DispId
    /// 1.
    /// </summary>
    MTBScriptRunningState RunningState { get; }
    event MTBScriptRunningStateChangedHandler MTBScriptRunningStateChangedEvent;
}
	
[Guid("E520289A-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBScriptEvents
{
    [DispId(1)] void MTBScriptRunningStateChangedEvent(MTBScriptRunningState runningState);
}
[Guid("E5202892-98DD-45AE-ADE4-28826E877274")]
[ComVisible(false)]
public interface IMTBSensorLogging : IMTBComponent
{
    /// <summary>
    /// The whole interface is ComVisible(false). GetHealthStatusXML returns every persisted entry
    /// when getAll is true and only the latest change when it is false.
    /// </summary>
    event MTBSensorLoggingEventHandler MTBSensorLoggingEvent;
    /// <summary>
    /// If getAll is true, all persisted log entries are returned, otherwise only the latest change is returned. 
    /// </summary>
	/// <returns>It returns the health status XML string.</returns>
    String GetHealthStatusXML(Boolean getAll);
}
[Guid("E520289F-98DD-45AE-ADE4-28826E877274")]
public interface IMTBSetOfVariables
{
    /// <summary>
    /// IMTBSetOfVariables has one method that selects a set by string ID and returns a bool.
    /// </summary>
    bool SetVariables(String setOfVariablesID);
}
	
[Guid("E52028C0-98DD-45AE-ADE4-28826E877274")]
public interface IMTBSharedMemoryImageSource : IMTBComponent
{
    /// <summary>
    /// The live and snap paths each have a Request method that returns a String and Release methods
    /// that take a sharedMemoryName. StartLive, StopLive and Snap take that name too.
    /// </summary>
    String RequestMemoryForLive();
    bool StartLive(String sharedMemoryName);
    bool StopLive(String sharedMemoryName);
    void ReleaseMemoryForLive(String sharedMemoryName);
    String RequestMemoryForSnap();
    bool Snap(String sharedMemoryName);
    void ReleaseMemoryForSnap(String sharedMemoryName);
    event MTBSharedMemoryImageSnapReceivedHandler MTBSharedMemoryImageSnapReceivedEvent;
}
[Guid("E52028C1-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBSharedMemoryImageSourceEvents
{
    /// <summary>
    /// A snap callback passes the shared memory name, a UInt64 frame count and a DateTime frame
    /// time.
    /// </summary>
    [DispId(1)] void MTBSharedMemoryImageSnapReceivedEvent(String sharedMemoryName, UInt64 frameCount, DateTime frameTime);
}
	
[Guid("E5202745-98DD-45AE-ADE4-28826E877274")]
public interface IMTBShutter : IMTBChanger
{
    /// <summary>
    /// Expose has four overloads, covering with and without clientID and with and without an int
    /// timeout. The exposure time is an int.
    /// </summary>
    bool Expose(int exposeTime, MTBCmdSetModes mode, int timeout);
    bool Expose(int exposeTime, MTBCmdSetModes mode);
    bool Expose(string clientID, int exposeTime, MTBCmdSetModes mode, int timeout);
    bool Expose(string clientID, int exposeTime, MTBCmdSetModes mode);
}
	
[Guid("E520273F-98DD-45AE-ADE4-28826E877274")]
public interface IMTBShutterState : IMTBChangerElement
{
    bool Open { get; }
}
	
[Guid("E52027F7-98DD-45AE-ADE4-28826E877274")]
public interface IMTBSlideScanner : IMTBComponent
{
    /// <summary>
    /// IMTBSlideScanner groups four features: stage position, tray loading, slot LEDs and working
    /// state. SetPosition, LoadTray and UnloadTray take no clientID. Only the timeout overloads
    /// take an int timeout.
    /// </summary>
    MTBSlideScannerPosition Position { get; }
    bool SetPosition(MTBSlideScannerPosition position, MTBCmdSetModes mode, int timeout);
    bool SetPosition(MTBSlideScannerPosition position, MTBCmdSetModes mode);
    event MTBSlideScannerPositionChangedHandler MTBPositionChangedEvent;
    
    short NumberOfSlots { get; }
    /// <summary>
    /// NumberOfSlots and SlotNumberOfLoadedTray are shorts, and LoadTray takes a short slotNumber.
    /// </summary>
    short SlotNumberOfLoadedTray { get; }
    bool LoadTray(short slotNumber, MTBCmdSetModes mode, int timeout);
    bool LoadTray(short slotNumber, MTBCmdSetModes mode);
    bool UnloadTray(MTBCmdSetModes mode, int timeout);
    bool UnloadTray(MTBCmdSetModes mode);
    event MTBSlideScannerTrayLoadHandler MTBTrayLoadEvent;
    
    MTBSlideScannerSlotLEDState GetSlotLEDState(short slotNumber);
    event MTBSlideScannerSlotLEDStateChangedHandler MTBSlotLEDStateChangedEvent;
    
    bool SetSystemWorkingState(MTBSlideScannerSystemWorkingState workingState);
    MTBSlideScannerSystemWorkingState SystemWorkingState { get; }
    event MTBSlideScannerSystemWorkingStateChangedHandler MTBSystemWorkingStateChangedEvent;
    
    /// <summary>
    /// HasStageLimitPath and GetStageLimitPath are ComVisible(false), which keeps the
    /// ArrayList-based path API for managed callers only.
    /// </summary>
    [ComVisible(false)]
    bool HasStageLimitPath { get; }
    [ComVisible(false)]
    ArrayList GetStageLimitPath(MTBSlideScannerTrayType trayType, MTBSlideScannerPosition stagePosition);
}
	
[Guid("E52027F8-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBSlideScannerEvents
{
    /// <summary>
    /// DispIds 1 to 4 follow the order in which IMTBSlideScanner declares its four events.
    /// </summary>
    [DispId(1)] void MTBPositionChangedEvent(MTBSlideScannerPosition position);
    [DispId(2)] void MTBTrayLoadEvent(bool loaded, short slotNumber);
    [DispId(3)] void MTBSlotLEDStateChangedEvent(short slotNumber, MTBSlideScannerSlotLEDState slotState);
    [DispId(4)] void MTBSystemWorkingStateChangedEvent(MTBSlideScannerSystemWorkingState workingState);    
}
	
[Guid("E52027FB-98DD-45AE-ADE4-28826E877274")]
public interface IMTBSlideScannerTray : IMTBChangerElement
{
    MTBSlideScannerTrayType Type { get; }
    short MaxNumOfSlides { get; }
    short NumOfSlides { get; }
    /// <summary>
    /// GetSlideAvailable queries one slide by a short index. IsLoaded and the working state are
    /// read separately.
    /// </summary>
    bool GetSlideAvailable(short slideIndex);
    bool IsLoaded { get; }
    MTBSlideScannerTrayWorkingState GetWorkingState();
    bool SetWorkingState(MTBSlideScannerTrayWorkingState state);
    event MTBSlideScannerTrayChangedHandler MTBSlideScannerTrayChangedEvent;
    event MTBSlideScannerTrayWorkingStateChangedHandler MTBSlideScannerTrayWorkingStateChangedEvent;
}
	
[Guid("E52027FF-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBSlideScannerTrayEvents
{
    /// <summary>
    /// The tray change callback passes the type, the loaded flag, both slide counts and a bool[] of
    /// slide availability all at once.
    /// </summary>
    [DispId(1)] void MTBSlideScannerTrayChangedEvent(MTBSlideScannerTrayType type, bool isLoaded, short maxNumOfSlides, short numOfSlides, bool[] slidesAvailable);
    [DispId(2)] void MTBSlideScannerTrayWorkingStateChangedEvent(MTBSlideScannerTrayWorkingState workingState);    
}	
[Guid("E5202821-98DD-45AE-ADE4-28826E877274")]
public interface IMTBSpectralInfluencer : IMTBChangerElement
{
    /// <summary>
    /// There are three count-then-index pairs typed Int16, for transmission, reflection and block
    /// wavelength areas. Each pair returns its own area interface.
    /// </summary>
    Int16 GetTransmissionWavelengthAreaCount();
    IMTBTransmissionWavelengthArea GetTransmissionWavelengthArea(Int16 index);
    Int16 GetReflectionWavelengthAreaCount();
    IMTBReflectionWavelengthArea GetReflectionWavelengthArea(Int16 index);
    Int16 GetBlockWavelengthAreaCount();
    IMTBBlockWavelengthArea GetBlockWavelengthArea(Int16 index);
    MTBSpectralInfluencerFeatures Features { get; }
    String OrderNumber { get; }
}
	
[Guid("E5202717-98DD-45AE-ADE4-28826E877274")]
public interface IMTBStage : IMTBComponent
{
    /// <summary>
    /// The stage exposes its two axes as IMTBStageAxis objects, alongside combined X/Y calls.
    /// </summary>
    IMTBStageAxis XAxis { get; }
    IMTBStageAxis YAxis { get; }
    /// <summary>
    /// GetPosition takes its unit after the out parameters. SetPosition has four overloads,
    /// covering with and without clientID and with and without an int timeout.
    /// </summary>
    void GetPosition(out double xPosition, out double yPosition, string unit);
    bool SetPosition(double xPosition, double yPosition, string unit, MTBCmdSetModes mode, int timeout);
    bool SetPosition(double xPosition, double yPosition, string unit, MTBCmdSetModes mode);
    bool SetPosition(string clientID, double xPosition, double yPosition, string unit, MTBCmdSetModes mode, int timeout);
    bool SetPosition(string clientID, double xPosition, double yPosition, string unit, MTBCmdSetModes mode);
    /// <summary>
    /// Move takes separate X and Y speeds with one unit. Move and Stop each have a clientID
    /// overload.
    /// </summary>
    bool Move(double xMoveSpeed, double yMoveSpeed, string unit);
    bool Move(string clientID, double xMoveSpeed, double yMoveSpeed, string unit);
    bool Stop();
    bool Stop(string clientID);
    double GetMeasurementDistance(string unit);
    MTBStageMoveControlModes StageMoveControlMode { get; }
    event MTBStagePositionSettledHandler MTBPositionSettledEvent;
}
	
[Guid("E520273A-98DD-45AE-ADE4-28826E877274")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMTBStageEvents
{
    /// <summary>
    /// The settled event passes X and Y positions as two Hashtables.
    /// </summary>
    [DispId(1)] void MTBPositionSettledEvent(Hashtable xPositions, Hashtable yPositions);
}
	
[Guid("E52028A5-98DD-45AE-ADE4-28826E877274")]
public interface IMTBStageLoadWorkHandler
{
    bool StageLoadWorkHandlingEnabled { get; }
    /// <summary>
    /// Enabling takes a bool and returns a bool success result, and it has a clientID overload.
    /// MTBStageLoadWorkHandlingEnabledEvent pairs with the StageLoadWorkHandlingEnabled flag.
    /// </summary>
    bool EnableStageLoadWorkHandling(bool enable);
    bool EnableStageLoadWorkHandling(string clientID, bool enable);
    event MTBStageLoadWorkHandlingEnabledHandler MTBStageLoadWorkHandlingEnabledEvent;
    MTBStageLoadLocation PossibleStageLoadLocations { get; }
    /// <summary>
    /// GetStageLoadLocation returns the location as its result and the coordinates through out
    /// parameters.
    /// </summary>
    MTBStageLoadLocation GetStageLoadLocation(out double xPosition, out double yPosition);
    /// <summary>
    /// Both coordinates default to Double.NaN, so a call such as SetStageLoadLocation(location)
    /// passes NaN for X and Y. C# compiles default values into each call site, so changing a
    /// default requires rebuilding callers.
    /// </summary>
    bool SetStageLoadLocation(MTBStageLoadLocation stageLoadLocation, double xPosition = Double.NaN, double yPosition = Double.NaN);
    bool SetStageLoadLocation(string clientID, MTBStageLoadLocation stageLoadLocation, double xPosition = Double.NaN, double yPosition = Double.NaN);
    event MTBStageLoadLocationChangedHandler MTBStageLoadLocationChangedEvent;
}
#endregion IDL_Import
