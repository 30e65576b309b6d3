/*
 * Checks MTBException. The constructor fills placeholders in the message from its arguments and
 * keeps an error code, and both must survive a BinaryFormatter round trip. The second test shows
 * the fallbacks for an empty message, for a message given without arguments, and for a missing
 * code.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace ZENLELIO.MTB.Api.Tests
{
    public class MTBExceptionTests
    {
        [Fact]
        public void CodeAndFormattedMessageSurviveBinarySerialization()
        {
            // The format arguments "Z" and 12 fill the placeholders, which gives "Axis Z stopped
            // at 12".
            var exception = new MTBException("Axis {0} stopped at {1}", MTBExceptionCode.ErrPositionSet, "Z", 12);
            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();

            formatter.Serialize(stream, exception);
            // The stream is rewound so Deserialize reads from the start of what Serialize wrote.
            stream.Position = 0;
            var copy = (MTBException)formatter.Deserialize(stream);

            Assert.Equal((int)MTBExceptionCode.ErrPositionSet, exception.ErrorCode);
            Assert.Equal("Axis Z stopped at 12", exception.Message);
            Assert.Equal(exception.ErrorCode, copy.ErrorCode);
            Assert.Equal("Axis Z stopped at 12", copy.Message);
        }

        [Fact]
        public void MessageAndCodeFallBackToTheirDefaults()
        {
            Assert.Equal("No message text defined.", new MTBException("").Message);
            // Without arguments the placeholder is kept as written instead of being formatted.
            Assert.Equal("{0} kept as it is", new MTBException("{0} kept as it is").Message);
            // The code used when none is given; the unchecked cast is needed because 0x80041000 is
            // above int.MaxValue and becomes a negative int.
            Assert.Equal(unchecked((int)0x80041000), new MTBException("plain").ErrorCode);
        }
    }
}
