using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  /// <summary>
  /// Base contract for the light sources here; laser lines and the LED sample finder extend it.
  /// Each optional feature follows one pattern: a Has flag, setters with and without timeout and
  /// clientID, a getter returning MTBOnOff, and a change event. Timeouts are int milliseconds, so
  /// the longest finite wait is int.MaxValue, 2,147,483,647 ms or about 24.8 days.
  /// </summary>
  [Guid("E5202728-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBLamp : IMTBContinual
  {
    /// <summary>
    /// The light source is capable to supply 3200K
    /// </summary>
    bool Has3200K
    {
      // Gate for Set3200K and Get3200K; read it before calling them.
      get;
    }

    /// <summary>
    /// The light source supports an OnOff mode.
    /// </summary>
    bool HasOnOff
    {
      // Gate for SetOnOff and GetOnOff. The getters can also report MTBOnOffUnknown, so callers
      // must handle three outcomes, not two.
      get;
    }

    /// <summary>
    /// The light source supports to switch into an remote operation mode.
    /// </summary>
    bool HasRemote
    {
      // Gate for SetRemote and GetRemote. SetRemote has no mode or timeout overloads, so there is
      // no synchronous wait for this switch.
      get;
    }

    /// <summary>
    /// This function is only available if lamp has optional 3200k control.
    /// Set the 3200K mode to the lamp.
    /// </summary>
    /// <param name="onOff">Desired state for 3200K mode.</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <param name="timeout">Timeout in ms for synchronous method calls. The value -1 should be set if an unlimited timeout is desired.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool Set3200K(MTBOnOff onOff, MTBCmdSetModes mode, int timeout);

    /// <summary>
    /// This function is only available if lamp has optional 3200k control.
    /// Set the 3200K mode to the lamp.
    /// </summary>
    /// <param name="onOff">Desired state for 3200K mode.</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool Set3200K(MTBOnOff onOff, MTBCmdSetModes mode);

    /// <summary>
    /// This function is only available if lamp has optional 3200k control.
    /// Set the 3200K mode to the lamp.
    /// </summary>
    /// <param name="clientID">ClientID</param>
    /// <param name="onOff">Desired state for 3200K mode.</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <param name="timeout">Timeout in ms for synchronous method calls. The value -1 should be set if an unlimited timeout is desired.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool Set3200K(string clientID, MTBOnOff onOff, MTBCmdSetModes mode, int timeout);

    /// <summary>
    /// This function is only available if lamp has optional 3200k control.
    /// Set the 3200K mode to the lamp.
    /// </summary>
    /// <param name="clientID">ClientID</param>
    /// <param name="onOff">Desired state for 3200K mode.</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool Set3200K(string clientID, MTBOnOff onOff, MTBCmdSetModes mode);

    /// <summary>
    /// This function is only available if lamp has optional 3200k control.
    /// Returns the current state of 3200K mode.
    /// </summary>
    /// <returns>MTBOnOffUnknown if the state is unknown. Otherwiese MTBOn or MTBOff.</returns>
    MTBOnOff Get3200K();

    /// <summary>
    /// This function is only available if lamp has optional power on/off control.
    /// Set the light on or of.
    /// </summary>
    /// <param name="onOff">Desired state for light.</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <param name="timeout">Timeout in ms for synchronous method calls. The value -1 should be set if an unlimited timeout is desired.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool SetOnOff(MTBOnOff onOff, MTBCmdSetModes mode, int timeout);

    /// <summary>
    /// This function is only available if lamp has optional power on/off control.
    /// Set the light on or of.
    /// </summary>
    /// <param name="onOff">Desired state for light.</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool SetOnOff(MTBOnOff onOff, MTBCmdSetModes mode);

    /// <summary>
    /// This function is only available if lamp has optional power on/off control.
    /// Set the light on or of.
    /// </summary>
    /// <param name="clientID">ClientID</param>
    /// <param name="onOff">Desired state for light.</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <param name="timeout">Timeout in ms for synchronous method calls. The value -1 should be set if an unlimited timeout is desired.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool SetOnOff(string clientID, MTBOnOff onOff, MTBCmdSetModes mode, int timeout);

    /// <summary>
    /// This function is only available if lamp has optional power on/off control.
    /// Set the light on or of.
    /// </summary>
    /// <param name="clientID">ClientID</param>
    /// <param name="onOff">Desired state for light.</param>
    /// <param name="mode">Asynchronous or Synchronous method call.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool SetOnOff(string clientID, MTBOnOff onOff, MTBCmdSetModes mode);

    /// <summary>
    /// This function is only available if lamp has optional power on/off control.
    /// Returns the state of power mode.
    /// </summary>
    /// <returns>MTBOnOffUnknown if the state is unknown. Otherwiese MTBOn or MTBOff.</returns>
    MTBOnOff GetOnOff();

    /// <summary>
    /// This function is only available if lamp has optional and switching the lamp between manual and remote control.
    /// It is switched on or of the remote control of the light source.
    /// </summary>
    /// <param name="onOff">MTBOn or MTBOff.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool SetRemote(MTBOnOff onOff);

    /// <summary>
    /// This function is only available if lamp has optional and switching the lamp between manual and remote control.
    /// It is switched on or of the remote control of the light source.
    /// </summary>
    /// <param name="clientID">ClientID</param>
    /// <param name="onOff">MTBOn or MTBOff.</param>
    /// <returns>true if command was successfully sent.</returns>
    bool SetRemote(string clientID, MTBOnOff onOff);

    /// <summary>
    /// This function is only available if lamp has optional and switching the lamp between manual and remote control.
    /// Returns the state of the remote control of the light source.
    /// </summary>
    /// <returns>MTBOnOffUnknown if the state is unknown. Otherwiese MTBOn or MTBOff.</returns>
    MTBOnOff GetRemote();

    /// <summary>
    /// Returns the location at which the lamp is installed in the light path.
    /// </summary>
    MTBLightPathLocations LightPathLocation
    {
      // Set by where the lamp is installed. There is no setter and no change event for it.
      get;
    }

    /// <summary>
    /// The lamp is the active one for the microscope. There exist maximum two active lamps at one microscope.
    /// One for transmitted light and one for incident light.
    /// </summary>
    bool IsActive
    {
      // Only one lamp per light type can be active at a time, so two lamps of the same type never
      // both read true. MTBActiveChangedEvent reports each switch.
      get;
    }

    /// <summary>
    /// Event is fire if the status for 3200K mode has been sucessfull changed.
    /// </summary>
    event MTBLamp3200KChangedHandler MTB3200KChangedEvent;

    /// <summary>
    /// Event is fire if the status of power mode has been sucessfull changed.
    /// </summary>
    event MTBLampOnOffChangedHandler MTBOnOffChangedEvent;

    /// <summary>
    /// Event is fire if the status of remote control mode has been sucessfull changed.
    /// </summary>
    event MTBLampRemoteChangedHandler MTBRemoteChangedEvent;

    /// <summary>
    /// Event is fire if the lamp is changed between active and inactive.
    /// </summary>
    event MTBLampActiveChangedHandler MTBActiveChangedEvent;

    /// <summary>
    /// Returns the type of lamp.
    /// </summary>
    MTBLampType LampType { get;}

  }
}
