using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// This interface is to be used with components that support the MTBApi.IMTBAutoFocusInSearchRegion interface.
    /// This interface specifies the maximum or minimum values of the search region in dependency on the implementation and/or hardware capabilities.
    /// The query for this restriction to an MTBApi.IMTAutoFocusInSearchRegion component is the call of the method GetRestrictionForSearchRegion 
    /// with the parameter MTBApi.MTBAutoFocusSearchRegionRectangleRelativePixels. 
    /// 
    /// The coordinates are given in pixels.
    /// The parameters left and top specifies the screen coordinate of the upper-left corner of the camera image.
    /// The parameters width and height specifies the width and height of the search region.  
    /// 
    /// </summary>
    [Guid("E52028E4-98DD-45AE-ADE4-28826E877274")]
    public interface IMTBAutoFocusSearchRegionRestrictionRectangleRelativePixels : IMTBAutoFocusSearchRegionRestriction
    {
        /// <summary>
        /// The property LeftMinimum specifies the minimum value for the parameter left in the search region.
        /// </summary>
        int LeftMinimum { get; }

        /// <summary>
        /// The property XMaximum specifies the maximum value of the search region for the parameter left in the search region plus the value for the parameter width in the search region 
        /// </summary>
        int XMaximum { get; }

        /// <summary>
        /// The property TopMinimum specifies the minimum value for the parameter top in the search region.
        /// </summary>
        int TopMinimum { get; }

        /// <summary>
        /// The property YMaximum specifies the maximum value of the search region for the parameter top in the search region plus the value for the parameter height in the search region.
        /// </summary>
        int YMaximum { get; }

        /// <summary>
        /// The property WidthMinimum specifies the minimum value for the width in the search region.
        /// </summary>
        int WidthMinimum { get; }

        /// <summary>
        /// The property WidthMaximum specifies the maximum value for the width in the search region.
        /// </summary>
        int WidthMaximum { get; }

        /// <summary>
        /// The property HeightMinimum specifies the minimum values for the height in the search region.
        /// </summary>
        int HeightMinimum { get; }

        /// <summary>
        /// The property HeightMaximum specifies the maximum values for the height in the search region.
        /// </summary>
        int HeightMaximum { get; }
    }
}
