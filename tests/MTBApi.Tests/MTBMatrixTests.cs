/*
 * Tests MTBMatrix<T>. Data is written and read back through XmlSerializer for int and double
 * values, for an empty matrix and under a culture with a comma decimal separator. Other tests
 * cover the indexer's handling of indexes outside the matrix, copy construction with SetDefault,
 * and the padding of short rows when XML is read. Data is compared as a whole two-dimensional
 * array, so shape and every element must match.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Xunit;

namespace ZENLELIO.MTB.Api.Tests
{
    public class MTBMatrixTests
    {
        /// <summary>
        /// Serializes to text and reads it back with the same serializer, so any loss in the
        /// written text shows up as a changed value.
        /// </summary>
        private static MTBMatrix<T> RoundTrip<T>(MTBMatrix<T> matrix) where T : System.IConvertible
        {
            var serializer = new XmlSerializer(typeof(MTBMatrix<T>));
            var writer = new StringWriter();
            serializer.Serialize(writer, matrix);
            return (MTBMatrix<T>)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        [Fact]
        public void XmlSerializerWritesAndReadsBackTheSameValues()
        {
            var ints = new MTBMatrix<int>(new[,] { { 1, -2, 3 }, { 4, 5, 600 } });
            // 0.1 + 0.2 and -1.0 / 3 have no short exact decimal form, and 1e-300 is far below 1,
            // so the XML text must keep full double precision.
            var doubles = new MTBMatrix<double>(new[,] { { 0.1 + 0.2, -1.0 / 3 }, { 1e-300, 42 } });

            Assert.Equal(ints.Data, RoundTrip(ints).Data);
            Assert.Equal(doubles.Data, RoundTrip(doubles).Data);
            // The parameterless constructor gives a 0 by 0 matrix, which must also survive the
            // round trip.
            Assert.Equal(new int[0, 0], RoundTrip(new MTBMatrix<int>()).Data);

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, the same character that separates values within
            // a row, so the doubles must still come back unchanged.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(doubles.Data, RoundTrip(doubles).Data);
            }
            finally
            {
                // Restored in finally so later tests on this thread keep their culture even if the
                // assertion fails.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ElementAccessOutsideTheMatrixGivesDefaultAndIsIgnored()
        {
            // Two rows and three columns, so valid indexes are rows 0 to 1 and columns 0 to 2.
            var matrix = new MTBMatrix<int>(2, 3);
            matrix[1, 2] = 7;
            // Row 2 and column -1 are outside the matrix: these writes are ignored without an
            // exception, and reads there return 0.
            matrix[2, 0] = 9;
            matrix[0, -1] = 9;

            Assert.Equal(7, matrix[1, 2]);
            Assert.Equal(0, matrix[2, 0]);
            Assert.Equal(0, matrix[-1, 0]);
            Assert.Equal(0, matrix[0, 3]);
            Assert.Equal(new int[2, 3] { { 0, 0, 0 }, { 0, 0, 7 } }, matrix.Data);
        }

        [Fact]
        public void CopyIsIndependentAndSetDefaultClearsOnlyTheCopy()
        {
            var original = new MTBMatrix<int>(new[,] { { 1, 2 }, { 3, 4 } });
            // After SetDefault zeroes the copy, the original keeps its values, which shows the
            // copy does not share the original's array.
            var copy = new MTBMatrix<int>(original);

            copy.SetDefault();

            Assert.Equal(new[,] { { 1, 2 }, { 3, 4 } }, original.Data);
            Assert.Equal(new int[2, 2], copy.Data);
        }

        [Fact]
        public void ReadXmlFillsShortRowsWithDefault()
        {
            // The second row holds one value, so its last two cells come out as 0; the width of 3
            // comes from the first row here, which is also the longest.
            var xml = "<MTBMatrixOfInt32><Row>1,2,3</Row><Row>4</Row></MTBMatrixOfInt32>";
            var matrix = (MTBMatrix<int>)new XmlSerializer(typeof(MTBMatrix<int>)).Deserialize(new StringReader(xml));

            Assert.Equal(new[,] { { 1, 2, 3 }, { 4, 0, 0 } }, matrix.Data);
        }
    }
}
