namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Implementation of search region (AF) 'full frame'. <br/>
    /// The whole FOV of the camera is used for calculation of the image sharpness during an AF run.
    /// </summary>
    public class MTBAutoFocusSearchRegionFullFrame : MTBAutoFocusSearchRegion, IMTBAutoFocusSearchRegionFullFrame
    {
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns> A string that represents the current object. </returns>
        public override string ToString ()
        {
            // The text is fixed because a full frame region has no values to show.
            return "Full frame search region";
        }
    }
}
