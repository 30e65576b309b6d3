namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Implementation of rectangular search region (AF). <br/>
    /// Values are in relative pixels.
    /// </summary>
    public class MTBAutoFocusSearchRegionRectangleRelativePixels : MTBAutoFocusSearchRegion, IMTBAutoFocusSearchRegionRectangleRelativePixels
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MTBAutoFocusSearchRegionRectangleRelativePixels"/> class by setting default values.
        /// </summary>
        public MTBAutoFocusSearchRegionRectangleRelativePixels () { }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBAutoFocusSearchRegionRectangleRelativePixels"/> class by entering points and sizes.
        /// </summary>
        /// <param name="left"> The left. </param>
        /// <param name="top"> The top. </param>
        /// <param name="width"> The width. </param>
        /// <param name="height"> The height. </param>
        public MTBAutoFocusSearchRegionRectangleRelativePixels (int left, int top, int width, int height)
        {
            // The values are stored as given, with no range check.
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBAutoFocusSearchRegionRectangleRelativePixels"/> class by using an already existing search region instance.
        /// </summary>
        /// <param name="region"> instance to copy the values from. </param>
        public MTBAutoFocusSearchRegionRectangleRelativePixels (IMTBAutoFocusSearchRegionRectangleRelativePixels region)
        {
            // A null region leaves all four values at 0, the same as the parameterless
            // constructor, and does not throw.
            if ( null != region )
            {
                Left = region.Left;
                Top = region.Top;
                Width = region.Width;
                Height = region.Height;
            }
        }

        /// <summary>
        /// Specifies the X co-ordinate of the left rectangle corner.
        /// </summary>
        /// <value>
        /// The left edge of search region.
        /// </value>
        public int Left { get; set; }

        /// <summary>
        /// Specifies the Y co-ordinate of the top rectangle corner.
        /// </summary>
        /// <value>
        /// The top edge of search region.
        /// </value>
        public int Top { get; set; }

        /// <summary>
        /// Specifies the width of the rectangle in relative pixels of range (0,1]
        /// </summary>
        /// <value>
        /// The width of the search region.
        /// </value>
        public int Width { get; set; }

        /// <summary>
        /// Specifies the height of the rectangle in relative pixels of range (0,1]
        /// </summary>
        /// <value>
        /// The height of the search region.
        /// </value>
        public int Height { get; set; }

        /// <summary>
        /// Returns true if the other search region object is of the same configuration.
        /// </summary>
        /// <param name="region"> The region. </param>
        /// <returns>
        /// True or false
        /// </returns>
        public bool Equals (IMTBAutoFocusSearchRegionRectangleRelativePixels region)
        {
            // Compares all four values. A null argument throws NullReferenceException.
            // object.Equals and GetHashCode are not overridden, so == and hashed collections still
            // compare by reference.
            return ( ( Left == region.Left ) && ( Top == region.Top ) && ( Width == region.Width ) && ( Height == region.Height ) );
        }

        /// <summary>
        /// Creates a user-readable string representing the current object.
        /// </summary>
        /// <returns> Every informatin about the region separated by ";". </returns>
        public override string ToString ()
        {
            // Example: (10, 20, 30, 40) gives "Left = 10, Top = 20, Width = 30, Height = 40" after
            // the prefix.
            return string.Format( "Rectangular search region (relative, in pixels): Left = {0}, Top = {1}, Width = {2}, Height = {3}", Left, Top, Width, Height );
        }
    }
}
