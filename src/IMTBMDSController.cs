using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E52027E4-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBMDSController : IMTBComponent
  {
    /// <summary>
    /// Number of AOTFs driven by the MDS
    /// </summary>
    int NumberOfAOTFs { get;
    }

    /// <summary>
    /// Provides the references to the AOTF devices
    /// </summary>
    IMTBMultiChannelAOTF[] AOTF { get;
    }

    /// <summary>
    /// Set the control mode of the MDS
    /// </summary>
    /// <param name="mode">Active Mode (Single, Dual or Global Dual Control)</param>
    bool SetControlMode(MTBAOTFControlMode mode);

    /// <summary>
    /// ControlMode below has no setter, so these two methods are the only way to change the mode.
    /// </summary>
    bool SetControlMode(string clientID, MTBAOTFControlMode controlMode);

    /// <summary>
    /// Returns the MDS Control Mode
    /// </summary>
    MTBAOTFControlMode ControlMode { get;}

    /// <summary>
    /// Raised with the new mode; it matches DispId 1 in IMTBMDSControllerEvents.
    /// </summary>
    event MTBAOTFControlModeChangedHandler MTBControlModeChangedEvent;
  };
}
