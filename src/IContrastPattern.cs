using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Interface IContrastPattern
	///
	///
	///     Interface that contains the minimum definition all pattern must have (used the date and their number) in order to be
	///     usable in the MTBLEDArray
	///     device service.
	/// @{
	/// </summary>
	[ComVisible(false)]
	public interface IContrastPattern
	{
		/// <summary>
		///
		///     The number of subpattern that can be created
		///
		///
		/// </summary>
		byte CreatedSubpatternCount
		{
			// Read-only. A pattern only reports how many subpatterns it produced.
			get;
		} // CreatedSubpatternCount
	} // interface IContrastPattern

	/// <summary>
	/// Each pattern interface below is ComVisible(false), so it is only reachable from .NET code,
	/// not through COM.
	/// </summary>
	[ComVisible(false)]
	public interface IContrastPatternAll : IContrastPattern
	{
		/// <summary>
		///
		///     state of illumination of the whole LEDArray
		///
		///     This pattern uses all LEDs either on (100 % brightness) or off.
		///
		///
		/// </summary>
		MTBOnOff LedState
		{
			// One state applies to all LEDs at once. There is no partial brightness here.
			get;
		} // LedState
	} // interface IContrastPatternAll

	[ComVisible(false)]
	public interface IContrastPatternHorizontallyStriped : IContrastPattern
	{
		/// <summary>
		///
		///     state of illumination of the upper stripe
		///
		///     This type of pattern uses the left or right ring of the LEDArray for this purpose (it has two
		///     subpatterns).
		///     You can use the left or the right half of the LEDArray for this purpose.
		///
		///
		/// </summary>
		MTBOnOff TopStripeState
		{
			// Only the top stripe state is exposed. The other stripe is not described by this
			// interface.
			get;
		}
	} // interface IContrastPatternHorizontallyStriped

	[ComVisible(false)]
	public interface IContrastPatternVerticallyStriped : IContrastPattern
	{
		/// <summary>
		///
		///     state of illumination of the left stripe
		///
		///     This type of pattern uses the upper or lower ring of the LEDArray for this purpose (it has two
		///     subpatterns).
		///     You can use the upper or the lower half of the LEDArray for this purpose.
		///
		///
		/// </summary>
		MTBOnOff LeftStripeState
		{
			// Only the left stripe state is exposed. The other stripe is not described by this
			// interface.
			get;
		}
	} // interface IContrastPatternVerticallyStriped

	[ComVisible(false)]
	public interface IContrastPatternChess : IContrastPattern
	{
		/// <summary>
		///
		///     state of illumination of the upper left corner (quadrant)
		///
		///     This pattern has two subpatterns.This type of pattern uses alternating illumination on all four quadrants for
		///     a chess like illumination pattern.
		///     This pattern has two subpatterns. Subpattern 0 illuminates the upper left and the lower right corner. Subpattern 1
		///     illuminates the upper right and the lower left corner.
		///
		///
		/// </summary>
		MTBOnOff UpperLeftCornerState
		{
			// Per the remarks above, subpattern 0 lights the upper-left and lower-right quadrants,
			// and subpattern 1 lights the other two.
			get;
		} // UpperLeftCornerState
	} // interface IContrastPatternChess

	[ComVisible(false)]
	public interface IContrastPatternByBitmask : IContrastPattern
	{
		/// <summary>
		///
		///     the params value to set the bitmask for the contrast pattern.
		///
		///
		/// </summary>
		byte Subpatternindex
		{
			// Index of a subpattern, held in a byte, so values from 0 to 255 are possible.
			get;
		}
	} // interface IContrastPatternByBitmask

	/// <summary>
	/// Also lists IContrastPattern directly, although IContrastPatternByBitmask already inherits
	/// it. This is redundant but harmless.
	/// </summary>
	[ComVisible(false)]
	public interface IContrastPatternByBitmaskWithParameters : IContrastPatternByBitmask, IContrastPattern
	{
		/// <summary>
		///
		///     the params value to set the style for the bitmask contrast pattern.
		///
		///
		/// </summary>
		MTBLEDArray3BitMaskContrastStyle Style
		{
			get;
		} // Style

		/// <summary>
		///
		///     the params value to set the used LEDs for the contrast pattern.
		///
		///
		/// </summary>
		ushort UsedLEDs
		{
			// A ushort count of used LEDs, so from 0 to 65535.
			get;
		} // UsedLEDs

		/// <summary>
		///
		///     the params value to set the bitmask for the contrast pattern.
		///
		///
		/// </summary>
		byte[] Bitmask
		{
			// The bitmask is returned as an array, so callers may receive a shared buffer.
			get;
		} // Bitmask
	} //interface IContrastPatternByBitmaskWithParameters

	[ComVisible(false)]
	public interface IContrastPatternLEDPair : IContrastPattern
	{
		/// <summary>
		///
		///     Returns an array with supported led pairs.
		///
		///     This function returns an array, with the supported LED pairs.
		///
		///
		/// </summary>
		MTBLEDArray3LEDPair[] SupportedLEDPairs
		{
			// The list of pairs the device supports. Pair is expected to be one of these.
			get;
		} //SupportedLEDPairs

		/// <summary>
		///
		///     get or set the current LED pair
		///
		///     This function set the current LED pair. The LED pair will be separated and the LEDs of the pair turned on
		///      (one after the other) to receive the two stripes of light.
		///
		///
		/// </summary>
		MTBLEDArray3LEDPair Pair
		{
			// Read-only here, although the remark above speaks of setting it.
			get;
		} //Pair

		/// <summary>
		///
		///     Returns the toggle sides for pairs.
		///
		///     This property specifies whether the leds in pairs are first switched on, starting on the "left" or the "right" side
		///     of the triggerd line.
		///     When going through all leds of a pair (m_TriggerLine and m_TriggerColumn are set to the value of 0 in
		///     MTBLEDArraySetContrastPatternByParams),
		///     the LED pair is illuminated with this side (left or right) first.
		///
		///
		/// </summary>
		MTBLEDArray3ToggleSide Toggleside
		{
			// Decides which LED of the pair is lit first when the pattern steps through all the
			// pairs.
			get;
		} //Toggleside

	} // interface IContrastPatternLEDPair
}

/// @}PANDA_API
