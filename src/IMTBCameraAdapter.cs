namespace ZENLELIO.MTB.Api
{
  using System.Runtime.InteropServices;
    /// <summary>
    /// Camera adapter of the MTB-software.
    /// </summary>
    [GuidAttribute("ECE9874B-4E0E-42eb-8A82-0B8771A2C3CA")]
    public interface IMTBCameraAdapter : IMTBMagnificationPort
    {
      /// <summary>Returns the Camera-ID of the camera adapter in the MTB-software.
      /// </summary>
      string CameraID { get; }

      /// <summary>
      /// Event is fired when the CameraID is changed in MTB-config
      /// </summary>
      event MTBCameraAdapterCameraIDChangedHandler MTBCameraIDChangedEvent;
    }
}
