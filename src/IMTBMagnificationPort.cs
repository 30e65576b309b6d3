using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E520277A-98DD-45AE-ADE4-28826E877274")]
  public interface IMTBMagnificationPort : IMTBPort
  {
    /// <summary>
    /// Returns the magnification as a value between 0 and 1.
    /// </summary>
    double Magnification
    {
      get;
    }

    /// <summary>
    /// Returns the magnification of all components which can influence the magnification (zoom, octomizer, body tube, optovar ...).
    /// Such components implement the IMTBLightPathNode interface.
    /// </summary>
    double TotalMagnification
    {
      get;
    }

    /// <summary>
    /// Carries the new TotalMagnification. There is no event for Magnification itself.
    /// </summary>
    event MTBPortTotalMagnificationChangedHandler MTBTotalMagnificationChangedEvent;

    /// <summary>
    /// Returns the aperture of of the port as a value between 0 and 1
    /// </summary>
    double TotalAperture
    {
      get;
    }

    /// <summary>
    /// Carries the new TotalAperture; this is DispId 2 on the sink.
    /// </summary>
    event MTBPortTotalApertureChangedHandler MTBTotalApertureChangedEvent;

  }
}
