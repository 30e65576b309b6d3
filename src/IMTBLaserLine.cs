using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  /// <summary>
  /// A laser line is also a lamp, so on/off and remote control from IMTBLamp apply here too.
  /// </summary>
  [Guid("E52027D4-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBLaserLine : IMTBLamp
  {
    /// <summary>
    /// returns information about the laser wavelengths
    /// </summary>
    short Wavelength
    {
      get;
    }

    /// <summary>
    /// returns true if the laser port supports switch on (max. power)
    /// </summary>
    bool CanSwitchOn
    {
      // This can change at runtime and MTBCanSwitchOnChangedEvent reports it, so do not cache the
      // value.
      get;
    }

    /// <summary>
    /// Event is fire if the laser can been switched on/off
    /// </summary>
    event MTBCanSwitchOnChangedHandler MTBCanSwitchOnChangedEvent;

    /// <summary>
    /// returns the 1-based channel number (if at least one AOTF defined for laser port :  returns AOTF channel, overwise physical channel)
    /// </summary>
    int OutputChannel
    {
      // Example: the first channel reads 1, never 0.
      get;
    }

    /// <summary>
    /// Event is fire if the OutputChannel has been changed
    /// </summary>
    event MTBOutputChannelChangedHandler MTBOutputChannelChangedEvent;
  }
}
