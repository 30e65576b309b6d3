/*
 * Not visible to COM. It holds named collision data entries in a string-keyed dictionary that can
 * be read, replaced, refreshed from hardware or calibrated from current positions, and it checks a
 * point against them, returning the collision flag and the minimum and maximum limit arrays
 * through out parameters.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E52028A0-98DD-45AE-ADE4-28826E877274")]
  [ComVisible(false)]
  public interface IMTBCollisionDetection
  {
    Dictionary<string, IMTBCollisionDetectionData> GetCollisionDetectionData();
    bool SetCollisionDetectionData(Dictionary<string, IMTBCollisionDetectionData> collisionData);
    void UpdateDataFromCurrentHardware();
    bool DetermineCollisionCondition(double[] inputPoint, out bool collides, out double[] minLimits, out double[] maxLimits);
    bool UseCurrentPositionsAsCalibrationValues(string calibrationPlateIdentifier);
  }
}
