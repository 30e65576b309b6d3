/*
 * Declares the newer LED array lamp contract, marked ComVisible(false); its generic GetFeature
 * method and List property could not be exposed through COM interop anyway. Optional capabilities
 * are fetched by type through GetFeature, and contrast patterns are chosen from
 * SupportedContrastPatterns. Pattern changes still reach COM clients through the dispatch
 * interface below under DispId 1.
 */
namespace ZENLELIO.MTB.Api
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public interface IMTBLEDArray3 : IMTBLamp
    {
        T GetFeature<T>() where T : IMTBLEDArray3Feature;
        List<IContrastPattern> SupportedContrastPatterns { get; }
        bool GetContrastPattern(out IContrastPattern ContrastPattern);
        bool SetContrastPattern(IContrastPattern ContrastPattern);
        MTBLEDArray3Dimensions ArrayDimensions { get; }
        event MTBLEDArray3PatternChangedHandler MTBPatternChangedEvent;
    }

    [Guid("E52028C7-98DD-45AE-ADE4-28826E877274"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBLEDArray3Events
    {
        [DispId(1)]
        void MTBPatternChangedEvent(IContrastPattern pattern);
    }
}
