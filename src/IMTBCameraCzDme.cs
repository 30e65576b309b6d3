using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Camera that delivers images through shared memory and reports its own info.
    /// </summary>
    [Guid("E52028C3-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBCameraCzDme : IMTBSharedMemoryImageSource, IMTBComponent, IMTBCameraInfo
    {
        /// <summary>
        /// request current Camera image format (raw data)
        /// </summary>
        ImageFormats ImageFormat { get; }

        /// <summary>
        /// request current Camera frame width
        /// </summary>
        uint MaxWidth { get; }

        /// <summary>
        /// request current Camera frame height
        /// </summary>
        uint MaxHeight { get; }

        /// <summary>
        /// request current Camera CCD resolution
        /// </summary>
        byte Resolution { get; }

        /// <summary>
        /// request CCD max full frames per second at current video mode
        /// </summary>
        uint MaxFramesPerSecond { get; }

        /// <summary>
        /// request Camera CCD pixel SizeX, original physical pixel size [um] at camera CCD
        /// the real CCD pixelsize is binning dependant: pixelsize*binningX
        /// </summary>
        double CCDPixelSizeX { get; }

        /// <summary>
        /// request Camera CCD pixel SizeY, original physical pixel size [um] at camera CCD
        /// the real CCD pixelsize is binning dependant: pixelsize*binningX
        /// </summary>
        double CCDPixelSizeY { get; }

        /// <summary>
        /// get access to Camera features
        /// you can perform these actions:
        /// change Gain (only single value, no controlmode, no getminmax)
        /// change VideoMode (only predefined modes of camera driver, no free forate selection)
        /// change BrightFrameNoise (controlmode is Off or Manual
        /// controlmode is fixed to Manual (no automatic control tuning)
        /// change DarkFrameNoise (controlmode is Off or Manual)
        /// controlmode is fixed to Manual (no automatic control tuning)
        /// change BadPixelSuppression (controlmode is Off or Manual)
        /// controlmode is fixed to Manual (no automatic control tuning)
        /// </summary>
        T GetFeature<T>() where T : IMTBCameraFeature;
    }
}
