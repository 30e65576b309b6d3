using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Parameters defining the LED pattern size in LED Array 3 base.
    /// </summary>
    [Serializable]
    [ComVisible( false )]
    public struct MTBLEDArray3Dimensions
    {
        /// <summary>
        /// The number of rows in the LED matrix.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private ushort m_nRowCount;

        /// <summary>
        /// The number of columns in the LED matrix.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private ushort m_nColumnCount;

        /// <summary>
        /// RowCount number of the LED array
        /// </summary>
        public ushort RowCount => m_nRowCount;

        /// <summary>
        /// ColumnCount number of the LED array
        /// </summary>
        public ushort ColumnCount => m_nColumnCount;

        /// <summary>
        /// Constructs a <see cref="MTBLEDArray3Dimensions"/> object.
        /// </summary>
        /// <param name="rowCount"> The number of rows in the LED matrix. </param>
        /// <param name="columnCount"> The number of columns in the LED matrix. </param>
        public MTBLEDArray3Dimensions ( ushort rowCount, ushort columnCount )
        {
            // Both fields are set only here, so a value cannot change once built.
            // default(MTBLEDArray3Dimensions) and the implicit parameterless constructor give 0
            // rows and 0 columns. Each count is limited to 0..65535 by ushort.
            m_nRowCount = rowCount;
            // Rows come first and columns second. Both parameters are ushort, so swapped arguments
            // at a call site still compile.
            m_nColumnCount = columnCount;
        }
    }

    /// <summary>
    /// Definition of a brightfield contrast pattern for the LED Array 3 (see <see cref="IContrastPatternBrightfield"/>).
    /// </summary>
    [ComVisible( false )]
    public class MTBLEDArray3ContrastPatternBrightfield : IContrastPatternBrightfield
    {
        /// <summary>
        /// Returns the count of created sub-patterns this pattern consists of (always = 1 for SetBrightfield pattern).
        /// </summary>
        /// <value>
        /// The created subpattern count.
        /// </value>
        public byte CreatedSubpatternCount { get; set; }
    }

    /// <summary>
    /// Definition of a two LED contrast pattern for the LED Array 3 (see <see cref="IContrastPatternLEDPair"/>).
    /// </summary>
    [ComVisible( false )]
    public class MTBLEDArray3ContrastPatternLEDPair : IContrastPatternLEDPair
    {
        /// <summary>
        /// Returns the count of created sub-patterns this pattern consists of (always = 2 for LED PAIR pattern).
        /// </summary>
        /// <value>
        /// The created subpattern count.
        /// </value>
        public byte CreatedSubpatternCount { get; set; }

        /// <summary>
        /// Specifies a list of LED pairs supported by the LED array.
        /// </summary>
        /// <value>
        /// The supported le ds.
        /// </value>
        public MTBLEDArray3LEDPair[] SupportedLEDPairs { get; set; }

        /// <summary>
        /// (0|180 -> left/right, 90|270 -> top bottom)
        /// </summary>
        /// <value>
        /// The pair.
        /// </value>
        public MTBLEDArray3LEDPair Pair { get; set; }

        /// <summary>
        /// default MTBLEDArray3ToggleSide first or determined by orientation of pattern like Orientation of HorizontallyStriped is alternate for example
        /// </summary>
        /// <value>
        /// The toggleside.
        /// </value>
        public MTBLEDArray3ToggleSide Toggleside { get; set; }
    }


    /// <summary>
    /// Contrast pattern consisting of fields ordered in a checker board like fashion
    /// For even-row patterns, the upper left corner should be ON by definition
    /// The first is leading in mask sequences; if first is in 'state off', all states are revers
    /// Given pattern (x|y), x is left topical and y is upper leading <br/>
    /// 0:
    /// -0.5, 0.5
    /// <br/>
    /// 1:
    /// 0.5, -0.5
    /// </summary>
    /// <seealso cref="IContrastPatternChess" />
    [Serializable]
    [ComVisible( false )]
    public class MTBLEDArray3ContrastPatternChess : IContrastPatternChess
    {
        /// <summary>
        /// The upper left corner
        /// </summary>
        public MTBOnOff UpperLeftCornerState { get; set; } = MTBOnOff.On;

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBLEDArray3ContrastPatternChess"/> class.
        /// </summary>
        public MTBLEDArray3ContrastPatternChess () { }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBLEDArray3ContrastPatternChess" /> class.
        /// </summary>
        /// <param name="upperLeftCornerState">State of the upper left corner.</param>
        public MTBLEDArray3ContrastPatternChess ( MTBOnOff upperLeftCornerState )
        {
            // The parameterless constructor keeps the property initializer, so a chess pattern
            // starts with the upper left corner On. This overload replaces that start value.
            // CreatedSubpatternCount stays 2 whatever the state is, whereas the bitmask pattern
            // leaves that count to the caller.
            UpperLeftCornerState = upperLeftCornerState;
        }

        /// <summary>
        /// Gets the created subpattern count.
        /// </summary>
        /// <value>
        /// The created subpattern count.
        /// </value>
        public byte CreatedSubpatternCount => 2;

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns> A string that represents the current object. </returns>
        public override string ToString ()
        {
            // The prefix names the interface, not this class. The state is formatted through its
            // own ToString, so the text reads as the interface name followed by the corner state.
            return string.Format( "IContrastPatternChess, UpperLeftCornerState = {0}", UpperLeftCornerState );
        }
    }


    /// <summary>
    /// Contrast Pattern Subpattern increment count and 0-based index
    /// vor definition see <see cref="IContrastPatternByBitmask"/>
    /// </summary>
    [ComVisible( false )]
    public class MTBLEDArray3ContrastPatternbyBitmask : IContrastPatternByBitmask
    {
        /// <summary>
        /// Returns the count of created sub-patterns this pattern consists of. <br/>
        /// Number of contrast patterns to show in sequence
        /// </summary>
        /// <value>
        /// The created subpattern count.
        /// </value>
        public byte CreatedSubpatternCount { get; set; }  // vom Kunden, nicht persistent

        /// <summary>
        /// 0-based index indicates which of the mask should be taken for the next contrast pattern
        /// </summary>
        /// <value>
        /// The subpatternindex.
        /// </value>
        public byte Subpatternindex { get; set; }     // 0-based index vom Kunden, nicht persistent
    }


    /// <summary>
    /// Extends contrast pattern subpattern increment count and 0-based index with function parameters <br/>
    /// vor definition see <see cref="IContrastPatternByBitmaskWithParameters"/>
    /// </summary>
    [ComVisible( false )]
    public class MTBLEDArray3ContrastPatternByBitmaskWithParameters : MTBLEDArray3ContrastPatternbyBitmask, IContrastPatternByBitmaskWithParameters
    {
        /// <summary>
        /// Orientation of gloabl pattern sequences.
        /// </summary>
        /// <value>
        /// The style.
        /// </value>
        public MTBLEDArray3BitMaskContrastStyle Style { get; set; }

        /// <summary>
        /// Used LED's for saving communication overhead. <br/>
        /// This variable contains a two-byte wide bitmask. One identifies to store a column/row into the bitmask. Each column/row counts only once.<br/>
        /// Example: UsedLEDs = 0x3 means: store 1 column which contain LEDs (0,0),(0,1),(0,2),(1,0),(1,1),(1,2)) into one byte.
        /// </summary>
        /// <value>
        /// The used le ds.
        /// </value>
        public ushort UsedLEDs { get; set; }


        /// <summary>
        /// Gets or sets the bitmask.
        /// </summary>
        /// <value>
        /// The bitmask.
        /// </value>
        public byte[] Bitmask { get; set; }     // abhängig von der Größe des Arrays 3
    }


    /// <summary>
    /// Contrast pattern of general every LED toggled along all.
    /// </summary>
    [Serializable]
    [ComVisible( false )]
    public class MTBLEDArray3ContrastPatternAll : IContrastPatternAll
    {
        /// <summary>
        /// Gets the created subpattern count.
        /// </summary>
        /// <value>
        /// The created subpattern count.
        /// </value>
        public byte CreatedSubpatternCount => 2;

        /// <summary>
        /// Gets or sets a value indicating whether illumination is switched  On or Off. <br/>
        /// By choosing Off: e.g. the reflected light illumination is switched Off, the TL path is not affected.
        /// </summary>
        /// <remarks>
        /// The LedState 'Off' can be used e.g. for Brightness control:<br/>
        /// OnOff = On : LS800-illumination is switched on<br/>
        /// OnOff = Off : LS800-illumination is switched off (can be used for 'Brightness = 0')
        /// </remarks>
        /// <value>
        /// The state of the illumination.
        /// </value>
        public MTBOnOff LedState { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBLEDArray3ContrastPatternAll"/> class.
        /// </summary>
        public MTBLEDArray3ContrastPatternAll () { }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBLEDArray3ContrastPatternAll" /> class.
        /// </summary>
        /// <param name="ledState">State of LEDs.</param>
        public MTBLEDArray3ContrastPatternAll ( MTBOnOff ledState )
        {
            // LedState has no initializer, so the parameterless constructor leaves it at
            // default(MTBOnOff). The chess and striped patterns start at On instead.
            // CreatedSubpatternCount is fixed at 2 whichever state is chosen.
            LedState = ledState;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns> A string that represents the current object. </returns>
        public override string ToString ()
        {
            // The prefix names the interface, not the class. The output is meant for logs and
            // display and is never parsed back.
            return string.Format( "IContrastPatternAll, LedState = {0}", LedState );
        }
    }


    /// <summary>
    /// Contrast pattern of vertically striped
    /// The ordering of states is in interpretation of DIN EN ISO 31000
    /// Given pattern (x|y), x is left topical and y is upper leading.
    /// LeftStripeState = define state (on|off) of left stripe, notified as x
    /// </summary>
    [Serializable]
    [ComVisible( false )]
    public class MTBLEDArray3ContrastPatternVerticallyStriped : IContrastPatternVerticallyStriped
    {
        /// <summary>
        /// The left stripe state.
        /// </summary>
        public MTBOnOff LeftStripeState { get; set; } = MTBOnOff.On;

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBLEDArray3ContrastPatternVerticallyStriped"/> class.
        /// </summary>
        public MTBLEDArray3ContrastPatternVerticallyStriped () { }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBLEDArray3ContrastPatternVerticallyStriped" /> class.
        /// </summary>
        /// <param name="leftStripeState">State of the left stripe.</param>
        public MTBLEDArray3ContrastPatternVerticallyStriped ( MTBOnOff leftStripeState )
        {
            // The parameterless constructor keeps the initializer value On for the left stripe,
            // and this overload replaces it. The subpattern count is 2 in both cases.
            LeftStripeState = leftStripeState;
        }

        /// <summary>
        /// Gets the created subpattern count.
        /// </summary>
        /// <value>
        /// The created subpattern count.
        /// </value>
        public byte CreatedSubpatternCount => 2;

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns> A string that represents the current object. </returns>
        public override string ToString ()
        {
            // The prefix names the interface, not the class. The text is for display only.
            return string.Format( "IContrastPatternVerticallyStriped, LeftStripeState = {0}", LeftStripeState );
        }
    }


    /// <summary>
    /// Contrast pattern of horizontally striped
    /// The ordering of states is in interpretation of DIN EN ISO 31000
    /// Given pattern (x|y), x is left topical and y is upper leading.
    /// TopStripeState = define state (on|off) of top stripe, notified as x
    /// </summary>
    [Serializable]
    [ComVisible( false )]
    public class MTBLEDArray3ContrastPatternHorizontallyStriped : IContrastPatternHorizontallyStriped
    {
        /// <summary>
        /// The top stripe state.
        /// </summary>
        public MTBOnOff TopStripeState { get; set; } = MTBOnOff.On;

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBLEDArray3ContrastPatternHorizontallyStriped"/> class.
        /// </summary>
        public MTBLEDArray3ContrastPatternHorizontallyStriped () { }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBLEDArray3ContrastPatternHorizontallyStriped" /> class.
        /// </summary>
        /// <param name="topStripeState">State of the top stripe.</param>
        public MTBLEDArray3ContrastPatternHorizontallyStriped ( MTBOnOff topStripeState )
        {
            // The parameterless constructor keeps the initializer value On for the top stripe, and
            // this overload replaces it. The subpattern count is 2 in both cases.
            TopStripeState = topStripeState;
        }

        /// <summary>
        /// Gets the created subpattern count.
        /// </summary>
        /// <value>
        /// The created subpattern count.
        /// </value>
        public byte CreatedSubpatternCount => 2;

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns> A string that represents the current object. </returns>
        public override string ToString ()
        {
            // The prefix names the interface, not the class. The text is for display only.
            return string.Format( "IContrastPatternHorizontallyStriped, TopStripeState = {0}", TopStripeState );
        }
    }
}
