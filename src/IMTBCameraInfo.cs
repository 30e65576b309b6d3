using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Camera identity; identify a camera by CameraID, because CameraName is only a display name.
    /// </summary>
    [Guid("E52027DF-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBCameraInfo : IMTBComponent
    {
        /// <summary>
        /// request unique camera identifier
        /// </summary>
        String CameraID { get; }

        /// <summary>
        /// request camera type name, user friendly name, must not be used for identification
        /// use CameraID instead to identify cameras of same type
        /// </summary>
        String CameraName { get; }

        /// <summary>
        /// request the kind of trigger setting of the camera (free run, hw trigger, sw trigger...)
        /// </summary>
        String TriggerSetting { get; }

        /// <summary>
        /// Raised without arguments, so clients have to read the properties again.
        /// </summary>
        event MTBCameraInfoChangedHandler MTBCameraInfoChangedEvent;
    }
    [Guid("E52027E0-98DD-45AE-ADE4-28826E877274")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBCameraInfoEvents
    {
        [DispId(1)]
        void MTBCameraInfoChangedEvent();
    }
}
