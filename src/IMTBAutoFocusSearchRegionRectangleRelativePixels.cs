using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// The interface provides rectangle coordinates of the search region.
    /// The coordinates are given in pixels.
    /// The parameters left and top specifies the screen coordinate of the upper-left corner of the camera image.
    /// The parameters width and height specifies the width and height of the search region.
    /// 
    /// </summary>
    [Guid("E52028D7-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBAutoFocusSearchRegionRectangleRelativePixels : IMTBAutoFocusSearchRegion
    {
        /// <summary>
        /// The property Left specifies the left position of the search region in pixels.
        /// </summary>
        int Left { get; }

        /// <summary>
        /// The property Top specifies the top position of the search region in pixels.
        /// </summary>
        int Top { get; }

        /// <summary>
        /// The property Width specifies the width of the search region in pixel.
        /// </summary>
        int Width { get; }

        /// <summary>
        /// The property Height specifies the height of the search region in pixels.
        /// </summary>
        int Height { get; }
    }
}
