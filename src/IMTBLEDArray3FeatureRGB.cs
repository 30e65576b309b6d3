/*
 * Declares the RGB feature of the newer LED array, which is not visible to COM. It reads and sets
 * three colour bytes and reports changes through an event.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public interface IMTBLEDArray3FeatureRGB : IMTBLEDArray3Feature, IMTBIdentElement
    {
        bool GetRGB(out byte Red, out byte Green, out byte Blue);
        bool SetRGB(byte Red, byte Green, byte Blue);
        event MTBLEDArray3RGBValuesChangedHandler MTBRGBValuesChangedEvent;
    }
}
