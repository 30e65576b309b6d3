using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  /// <summary>
  /// Central manager for system-wide modes. Most features follow one pattern: a Has flag, a get/set
  /// property, and a change event. The setters return nothing and take no clientID, so no success
  /// flag comes back; the matching event is where the new state shows up.
  /// </summary>
  [Guid("E5202755-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBMicroscopeManager : IMTBComponent
  {
    /// <summary>
    /// returns true if the microscope has the functionality to switch the object parfocal on and off, otherwiese false.
    /// </summary>
    bool HasParfocalCorrection
    {
      get;
    }

    /// <summary>
    /// Gets/Sets the status of the parfocal correction.
    /// Use the value MTBOffUnknownNotSupported if the microscope has no parfocal correction or the value of the status is unknown.
    /// </summary>
    MTBOnOff ParfocalCorrection
    {
      get;
      // Pair with HasParfocalCorrection above. MTBParfocalCorrectionChangedEvent reports changes.
      set;
    }

    /// <summary>
    /// User can change the manual light manager mode of the microscope system between MTBLightManagerManual and MTBLightManagerContrastAuto.
    /// </summary>
    MTBLightManagerModes LightManagerModes
    {
      // Getter only; LightManagerMode below is the property that can be set.
      get;
    }

    /// <summary>
    /// returns Auto if the system switch automaticly between transmitted and incident light to a contrast mode.
    /// Manual won´t switch the contrast values and the transmitted or incident light source will automaticly switch.
    /// In auto mode the the light manager will switch the kind of light (transmitted or incident light source) and set the contrast values.
    /// </summary>
    MTBLightManagerModes LightManagerMode
    {
      get;
      // Changes here are reported by MTBLightManagerModeChangedEvent.
      set;
    }

    /// <summary>
    /// returns true if the microscope has no keys for switching the manual light manager mode.
    /// If value is true the light manager mode MTBLightManagerManual is supported and the light manager mode I can changed between manual and auto.
    /// </summary>
    bool HasLightManagerTemporaryOnOff
    {
      get;
    }

    /// <summary>
    /// Sets or returns the temporary light manager status.
    /// The temporary mode means that just this switch is turned over , i.e. a mode that is in effect for a short time until the next switch of a mode.
    /// The temporary on state in MTBLightManagerModeAuto means, that the mode will as well change the kind of light (transmitted or incident) and set the contrast values.
    /// The temporary on state in MTBLightManagerModeManual mode means, that the mode won´t switch the contrast values and the transmitted or incident light source won´t automaticly switch.
    /// </summary>
    MTBOnOff LightManagerTemporaryOnOff
    {
      get;
      // Temporary: it lasts only until the next mode switch, so a later switch can replace the
      // value written here.
      set;
    }

    /// <summary>
    /// returns true if the microscope has a dazzle protection for the contrast mode fluorescene or reflected. Dazzle protection means that the system insert an additional filter if the field stop is nearly closed.
    /// </summary>
    bool HasDazzleProtection
    {
      get;
    }

    /// <summary>
    /// Sets or returns the status of the dazzle protection for the contrast mode fluorescene or reflected. Dazzle protection means that the system insert an additional filter if the field stop is nearly closed.
    /// </summary>
    MTBOnOff DazzleProtectionOnOff
    {
      get;
      // Pair with HasDazzleProtection. MTBDazzleProtectionOnOffChangedEvent reports changes.
      set;
    }

    /// <summary>
    /// Sets or returns the contrast manager mode.
    /// In MTBContrastManagerModeAuto the microscope automaticly set the contrast parameter.
    /// In MTBContrastManagerModeManual the parameters are set manual.
    /// </summary>
    MTBContrastManagerModes ContrastManagerModes
    {
      // Getter only; set the mode through ContrastManagerMode below.
      get;
    }

    /// <summary>
    /// Sets or returns the contrast manager mode.
    /// In MTBContrastManagerModeAuto the microscope automaticly set the contrast parameter.
    /// In MTBContrastManagerModeManual the parameters are set manual.
    /// </summary>
    MTBContrastManagerModes ContrastManagerMode
    {
      get;
      set;
    }

    /// <summary>
    /// returns the all contrast methods capable of the microscope. More than 1 contrast method means that the microscope has a MTBContrastManagerModeAuto or MTBContrastManagerModeManual.
    /// </summary>
    MTBContrastManagerContrastMethods ContrastManagerContrastMethods
    {
      // This can change at runtime when MTBContrastManagerContrastMethodsChangedEvent fires, so do
      // not cache it past that event.
      get;
    }

    /// <summary>
    /// Sets or returns the contrast management method
    /// </summary>
    MTBContrastManagerContrastMethods ContrastManagerContrastMethod
    {
      get;
      // The setter returns nothing; confirm the change through
      // MTBContrastManagerContrastMethodChangedEvent.
      set;
    }

    /// <summary>
    /// This event is fire if the status of the parfocal correction has changed.
    /// </summary>
    event MTBParfocalCorrectionChangedHandler MTBParfocalCorrectionChangedEvent;

    /// <summary>
    /// Triggered if the status of the light manager mode has changed
    /// </summary>
    event MTBLightManagerModeChangedHandler MTBLightManagerModeChangedEvent;

    /// <summary>
    /// This event is fire if the temporary light manager status has changed.
    /// </summary>
    event MTBLightManagerTemporaryOnOffChangedHandler MTBLightManagerTemporaryOnOffChangedEvent;

    /// <summary>
    /// This event is fire if the status of the dazzle protection  has changed.
    /// </summary>
    event MTBDazzleProtectionOnOffChangedHandler MTBDazzleProtectionOnOffChangedEvent;

    /// <summary>
    /// This event is fire if the capable contrast methods have been changed.
    /// </summary>
    event MTBContrastManagerContrastMethodsChangedHandler MTBContrastManagerContrastMethodsChangedEvent;

    /// <summary>
    /// This event is fire if the contrast management method has been changed..
    /// </summary>
    event MTBContrastManagerContrastMethodChangedHandler MTBContrastManagerContrastMethodChangedEvent;

    /// <summary>
    /// This event is fire if the contrast manager mode has been changed..
    /// </summary>
    event MTBContrastManagerModeChangedHandler MTBContrastManagerModeChangedEvent;

    /// <summary>
    /// return the keyfunction object specialized for the microscope manager
    /// </summary>
    IMTBKeyFunctions KeyFunctions
    {
      // Read-only handle to a separate key functions object whose members are declared elsewhere.
      get;
    }

    /// <summary>
    /// returns true if the microscope has the functionality to switch the condenser focusing on or off, otherwiese false.
    /// </summary>
    bool HasCondenserFocusing
    {
      get;
    }

    /// <summary>
    /// Sets or returns the status of the condenser focusing on or off function.
    /// </summary>
    MTBOnOff CondenserFocusingOnOff
    {
      get;
      // Pair with HasCondenserFocusing. Changes arrive on MTBCondenserFocusingOnOffChangedEvent.
      set;
    }

    /// <summary>
    /// returns true if the microscope has the functionality to switch the works coupling to the Lowload position on in the off position in Highload.
    /// </summary>
    bool HasCurrentFeedOnOff
    {
      get;
    }

    /// <summary>
    /// Sets or returns the status of the current feed depending on Highload/Lowload and the MTBCurrentFeedOnOff setting
    /// </summary>
    MTBOnOff CurrentFeedOnOff
    {
      get;
      // Pair with HasCurrentFeedOnOff. Changes arrive on MTBCurrentFeedOnOffChangedEvent.
      set;
    }

    /// <summary>
    /// This event is fire if the status of the condenser focusing has changed.
    /// </summary>
    event MTBCondenserFocusingOnOffChangedHandler MTBCondenserFocusingOnOffChangedEvent;

    /// <summary>
    /// This event is fire if the status of current feed has changed.
    /// </summary>
    event MTBCurrentFeedOnOffChangedHandler MTBCurrentFeedOnOffChangedEvent;
    
    /// <summary>
    /// returns true if the microscope has the functionality to switch the works coupling to the Lowload position on in the off position in Highload.
    /// </summary>
    bool HasLoadWorkCouplingOnOff
    {
      get;
    }


    /// <summary>
    /// Sets or returns the status of the works coupling to the Lowload position on in the off position in Highload.
    /// </summary>
    MTBOnOff LoadWorkCouplingOnOff
    {
      get;
      // Pair with HasLoadWorkCouplingOnOff. MTBLoadWorkCouplingOnOffChangedEvent reports changes.
      set;
    }

    /// <summary>
    /// This event is fire if the status of the works coupling to the Lowload position has changed.
    /// </summary>
    event MTBLoadWorkCouplingOnOffChangedHandler MTBLoadWorkCouplingOnOffChangedEvent;

    /// <summary>
    /// returns true if the microscope has the functionality for temporary switch the vignetting free mode on or of.
    /// </summary>
    bool HasVignettingFreeModeTemporaryOnOff
    {
      get;
    }

    /// <summary>
    /// Set an returns the status of the temporary vignetting free mode.
    /// Set the value to MTBOffUnknownNotSupported if the microscope has no temporary switch for the vignetting free mode.
    /// Set the value to MTBOn to activate the temporary vignetting free mode, MTBOff to use the stored mode (MTBOn or MTBOff) of the vignetting free mode, fixed function.
    /// If the value is MTBOn the vignetting free mode is forced independed of the permanent settings. By setting MTBOff the system use the permanent setting again.
    /// </summary>
    MTBOnOff VignettingFreeModeTemporaryOnOff
    {
      get;
      set;
    }

    /// <summary>
    /// This event is fire if the status of the temporary vignetting free mode has changed.
    /// </summary>
    event MTBVignettingFreeModeTemporaryOnOffChangedHandler MTBVignettingFreeModeTemporaryOnOffChangedEvent;

    /// <summary>
    /// returns the laser safety state of the system.
    /// </summary>
    MTBLaserSafety LaserSafety
    {
      // Read-only: laser safety can only be observed, through this getter and
      // MTBLaserSafetyChangedEvent.
      get;
    }

    /// <summary>
    /// This event is fire if the status of the laser safety has sucessfull changed.
    /// </summary>
    event MTBLaserSafetyChangedHandler MTBLaserSafetyChangedEvent;

    /// <summary>
    /// returns true if the central parcentral correction is supported, otherwise false
    /// </summary>
    bool HasParcentralCorrection
    {
      get;
    }

    /// <summary>
    /// returns/sets the central parcentral correction
    /// </summary>
    MTBOnOff ParcentralCorrectionOnOff
    {
      get;
      // Pair with HasParcentralCorrection. The silent mode below is a separate switch with its own
      // flag and event.
      set;
    }

    /// <summary>
    /// event is fired if the status of parcentral correction has changed
    /// </summary>
    event MTBParcentralCorrectionOnOffChangedHandler MTBParcentralCorrectionOnOffChangedEvent;

    /// <summary>
    /// returns true if parcentralcorrection silent mode is supported, otherwise false
    /// </summary>
    bool HasParcentralCorrectionSilentMode
    {
      get;
    }

    /// <summary>
    /// Sets retuns the status of the parcentralcorrection silent mode 
    /// </summary>
    MTBOnOff ParcentralCorrectionSilentModeOnOff
    {
      get;
      // Pair with HasParcentralCorrectionSilentMode. This is a separate property from
      // ParcentralCorrectionOnOff.
      set;
    }

    /// <summary>
    /// This event is fired, if the status of parcentralcorrection silent mode has changed 
    /// </summary>
    event MTBParcentralCorrectionSilentModeOnOffChangedHandler MTBParcentralCorrectionSilentModeOnOffChangedEvent;

    /// <summary>
    /// returns true if parfocal correction silent mode is supported, otherwise false
    /// </summary>
    bool HasParfocalCorrectionSilentMode
    {
      get;
    }

    /// <summary>
    /// retrieves / sets the parfocalcorrection silent mode
    /// </summary>
    MTBOnOff ParfocalCorrectionSilentModeOnOff
    {
      get;
      // Pair with HasParfocalCorrectionSilentMode. This is a separate property from
      // ParfocalCorrection.
      set;
    }

    /// <summary>
    /// event that is fired, if the status of parfocalcorrection silent mode has changed
    /// </summary>
    event MTBParfocalCorrectionSilentModeOnOffChangedHandler MTBParfocalCorrectionSilentModeOnOffChangedEvent;

    /// <summary>
    /// returns a interface pointer of IMTBParfocalParcentralValues if the microscope has the parfocal parcetral values captured during installation
    /// and the microscope supports the archiving of this data in the microscope manager
    /// </summary>
    IMTBParfocalParcentralValues ParfocalParcentralValues
    {
      get;
    }

    /// <summary>
    /// Returns a interface pointer of IMTBStatistics
    /// </summary>
    IMTBStatistics Statistics
    {
      get;
    }

    /// <summary>
    /// returns a interface pointer of IMTBImmersionHandling
    /// </summary>
    IMTBImmersionHandling ImmersionHandling
    {
      get;
    }

    /// <summary>
    /// returns a interface pointer of IMTBUIController
    /// </summary>
    IMTBUIController UIController
    {
      get;
    }

    /// <summary>
    /// returns true if the microscope has the functionality to switch the ObjectiveCorrFocusCorrection for objectives with correction collar
    /// and magnification > 60x depending on objective correction ring on or off, otherwise false
    /// </summary>
    bool HasObjectiveCorrFocusCorrection
    {
      get;
    }

    /// <summary>
    /// Sets or returns the status of the ObjectiveCorrFocusCorrection for objectives with correction collar and magnification > 60x
    /// </summary>
    MTBOnOff ObjectiveCorrFocusCorrection
    {
      get;
      // Pair with HasObjectiveCorrFocusCorrection. Changes arrive on
      // MTBObjectiveCorrFocusCorrectionChangedEvent.
      set;
    }

    /// <summary>
    /// This event is fire if the status of the ObjectiveCorrFocusCorrection has changed.
    /// </summary>
    event MTBObjectiveCorrFocusCorrectionChangedHandler MTBObjectiveCorrFocusCorrectionChangedEvent;

    /// <summary>
    /// Return the IMTBObjectiveProtection.
    /// </summary>
    IMTBObjectiveProtection ObjectiveProtection
    {
      get;
    }

    /// <summary>
    /// Return the IMTBCollisionDetection.
    /// </summary>
    IMTBCollisionDetection CollisionDetection
    {
      get;
    }

    /// <summary>
    /// returns true if the microscope has the functionality to switch the par polarization correction on or off, otherwiese false.
    /// </summary>
    bool HasParPolarizationCorrection
    {
      get;
    }

    /// <summary>
    /// Gets/Sets the status of the par polarization correction.
    /// Use the value MTBOffUnknownNotSupported if the microscope has no par polarization correction or the value of the status is unknown.
    /// </summary>
    MTBOnOff ParPolarizationCorrectionOnOff
    {
      get;
      // Pair with HasParPolarizationCorrection. Its silent mode is a separate switch with its own
      // flag and event.
      set;
    }

    /// <summary>
    /// This event is fire if the status of the par polarization correction has changed.
    /// </summary>
    event MTBParPolarizationCorrectionOnOffChangedHandler MTBParPolarizationCorrectionOnOffChangedEvent;

    /// <summary>
    /// returns true if parpolarizationcorrection silent mode is supported, otherwise false
    /// </summary>
    bool HasParPolarizationCorrectionSilentMode
    {
      get;
    }

    /// <summary>
    /// retrieves / sets the parpolarizationcorrection silent mode
    /// </summary>
    MTBOnOff ParPolarizationCorrectionSilentModeOnOff
    {
      get;
      // Pair with HasParPolarizationCorrectionSilentMode. This is a separate property from
      // ParPolarizationCorrectionOnOff.
      set;
    }

    /// <summary>
    /// event that is fired, if the status of parpolarizationcorrection silent mode has changed
    /// </summary>
    event MTBParPolarizationCorrectionSilentModeOnOffChangedHandler MTBParPolarizationCorrectionSilentModeOnOffChangedEvent;

    /// <summary>
    /// returns true if microscope has uptime request support, otherwise false
    /// </summary>
    bool HasUptimeRequest { get; }

    /// <summary>
    /// Returns the uptime in seconds
    /// </summary>
    uint UptimeSeconds { get; }

    /// <summary>
    /// returns true if microscope has sleep mode, otherwise false.
    /// </summary>
    bool HasSleepMode
    {
      get;
    }

    /// <summary>
    /// retrieves / sets whether sleep mode should be prevented or not. only effective when HasSleepMode returns true.
    /// </summary>
    bool PreventSleepMode
    {
      get;
      // A plain bool rather than MTBOnOff like the other switches, so it has no unknown state.
      // MTBPreventSleepModeChangedEvent reports changes.
      set;
    }

    /// <summary>
    /// event that is fired if PreventSleepMode has been changed. only effective when HasSleepMode returns true.
    /// </summary>
    event MTBPreventSleepModeChangedHandler MTBPreventSleepModeChangedEvent;
  }
}
