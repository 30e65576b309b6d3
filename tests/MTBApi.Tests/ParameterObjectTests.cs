/*
 * Checks parameter objects by value: the relative-pixel rectangle search region copies itself,
 * compares field by field and lists its four values in ToString, while the contrast patterns and
 * the full-frame region give fixed texts for their settings.
 */
using Xunit;

namespace ZENLELIO.MTB.Api.Tests
{
    public class ParameterObjectTests
    {
        [Fact]
        public void RectangleSearchRegionCopiesAndComparesItsValues()
        {
            var region = new MTBAutoFocusSearchRegionRectangleRelativePixels(10, 20, 300, 400);
            var copy = new MTBAutoFocusSearchRegionRectangleRelativePixels(region);

            Assert.True(copy.Equals(region));
            // A height that differs by one is enough to make Equals false.
            Assert.False(new MTBAutoFocusSearchRegionRectangleRelativePixels(10, 20, 300, 401).Equals(region));
            // Copying from null must give the same values as the parameterless constructor.
            Assert.True(new MTBAutoFocusSearchRegionRectangleRelativePixels(null).Equals(new MTBAutoFocusSearchRegionRectangleRelativePixels()));
            Assert.Equal("Rectangular search region (relative, in pixels): Left = 10, Top = 20, Width = 300, Height = 400", copy.ToString());
        }

        [Fact]
        public void ContrastPatternsDescribeTheirDefaults()
        {
            // The chess pattern's default state for the upper left corner is On; the striped
            // pattern reports the Off state passed to it.
            Assert.Equal("IContrastPatternChess, UpperLeftCornerState = On", new MTBLEDArray3ContrastPatternChess().ToString());
            Assert.Equal("IContrastPatternVerticallyStriped, LeftStripeState = Off", new MTBLEDArray3ContrastPatternVerticallyStriped(MTBOnOff.Off).ToString());
            Assert.Equal("Full frame search region", new MTBAutoFocusSearchRegionFullFrame().ToString());
        }
    }
}
