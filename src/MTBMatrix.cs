using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// Generic matrix of any size.
    /// </summary>
    [Serializable]
    [ComVisible( false )]
    public partial class MTBMatrix<T> : IXmlSerializable where T : IConvertible
    {
        /// <summary>
        /// Generic representation of the data
        /// </summary>
        private T[,] innerData;

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBMatrix" /> class.
        /// </summary>
        public MTBMatrix ()
        {
            // An empty 0 x 0 array rather than null, so every count starts at 0.
            innerData = new T[0, 0];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBMatrix" /> class.
        /// </summary>
        /// <param name="Rows">The number of rows in the matrix.</param>
        /// <param name="Columns">The number of columns in the matrix.</param>
        public MTBMatrix ( int Rows, int Columns )
        {
            // Negative sizes are clamped to 0. Example: (-1, 3) gives a 0 x 3 matrix with no
            // elements.
            innerData = new T[Math.Max( 0, Rows ), Math.Max( 0, Columns )];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBMatrix" /> class.
        /// </summary>
        /// <param name="InnerData">Data to finally save in the matrix.</param>
        public MTBMatrix ( T[,] InnerData )
        {
            // The array is kept by reference, so the caller's later changes show in the matrix. A
            // null array is accepted, and the counts then report 0.
            innerData = InnerData;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MTBMatrix" /> class.
        /// </summary>
        /// <param name="Matrix">Matrix to copy.</param>
        public MTBMatrix ( MTBMatrix<T> Matrix )
        {
            // Clone copies the array shallowly, so elements of a reference type T are shared with
            // the source. A null Matrix throws.
            innerData = (T[,])Matrix.innerData.Clone();
        }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        public T[,] Data
        {
            get { return innerData; }
            set { innerData = value; }
        }

        /// <summary>
        /// The number of rows
        /// </summary>
        public int RowCount
        {
            get
            {
                // The counts tolerate null because the Data setter and the array constructor both
                // accept it.
                return (innerData != null) ? innerData.GetLength( 0 ) : 0;
            }
        }

        /// <summary>
        /// The number of columns
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return (innerData != null) ? innerData.GetLength( 1 ) : 0;
            }
        }

        /// <summary>
        /// The number of elements
        /// </summary>
        public int ElementCount
        {
            get
            {
                return (innerData != null) ? innerData.Length : 0;
            }
        }

        /// <summary>
        /// Gets or sets the T element at the specified row and column.
        /// </summary>
        /// <value>The element at the specified row and column.</value>
        public T this [int row, int column]
        {
            get
            {
                return GetElementAt( row, column );
            }
            set
            {
                SetElementAt( row, column, value );
            }
        }

        /// <summary>
        /// Gets the element at.
        /// </summary>
        /// <param name="row">The row position.</param>
        /// <param name="column">The column position.</param>
        /// <returns>T</returns>
        public T GetElementAt ( int row, int column )
        {
            // Out-of-range or null reads return default(T) instead of throwing, and the indexer
            // inherits this.
            if ( innerData == null ) { return default(T); }
            if ( row < 0 ) { return default(T); }
            if ( row >= RowCount ) { return default(T); }
            if ( column < 0 ) { return default(T); }
            if ( column >= ColumnCount ) { return default(T); }
            return innerData[row, column];
        }

        /// <summary>
        /// Sets the element at.
        /// </summary>
        /// <param name="row">The row position.</param>
        /// <param name="column">The column position.</param>
        /// <param name="value">The T value.</param>
        public void SetElementAt ( int row, int column, T value )
        {
            // Out-of-range or null writes are silently ignored, and the indexer inherits this.
            if ( innerData == null ) { return; }
            if ( row < 0 ) { return; }
            if ( row >= RowCount ) { return; }
            if ( column < 0 ) { return; }
            if ( column >= ColumnCount ) { return; }
            innerData[row, column] = value;
        }
        /// <summary>
        /// Sets the matrix elements to the default element
        /// </summary>
        public void SetDefault ()
        {
            if ( innerData == null ) { return; }
            for ( int r = 0; r < RowCount; r++ )
            {
                for ( int c = 0; c < ColumnCount; c++ )
                {
                    innerData[r, c] = default(T);
                }
            }
        }

        /// <summary>
        /// This method is reserved; do not use it.
        /// </summary>
        public XmlSchema GetSchema ()
        {
            return null;
        }

        /// <summary>
        /// Reads an XML object.
        /// </summary>
        public void ReadXml ( System.Xml.XmlReader reader )
        {
            List<List<T>> ListOfData = new List<List<T>>();
            int rowcount, colcount;

            try
            {
                // a matrix without rows may be written as an empty element, which has no end element
                bool isEmptyElement = reader.IsEmptyElement;
                // The reader has to be positioned on the matrix element. This steps past its start
                // tag, or past the whole element when it is empty, which yields a 0 x 0 matrix.
                reader.Read();

                // Matrix Serializing
                while ( !isEmptyElement && reader.Name == "Row" )
                {
                    // Blank entries are dropped rather than kept as default(T). Example: "1,,3"
                    // yields the two values 1 and 3, which shifts the later values left.
                    string[] ZeileDaten = reader.ReadElementContentAsString().Split( ',' );
                    List<T> ZeileParsed = new List<T>();
                    foreach ( string SpaltenDatum in ZeileDaten )
                    {
                        if ( !string.IsNullOrWhiteSpace( SpaltenDatum ) )
                        {
                            // Values are parsed with the invariant culture to match WriteXml. A
                            // text that cannot convert to T throws and is wrapped below.
                            ZeileParsed.Add( (T)Convert.ChangeType( SpaltenDatum, typeof(T), CultureInfo.InvariantCulture ) );
                        }
                    }
                    ListOfData.Add( ZeileParsed );
                }
                if ( !isEmptyElement )
                {
                    reader.ReadEndElement();
                }
            }
            catch ( Exception ex )
            {
                // innerData is assigned only after parsing, so a failed read leaves the previous
                // data in place.
                throw new Exception( "Exception: MTBMatrix::ReadXml.", ex );
            }

            rowcount = ListOfData.Count;
            colcount = 0;
            foreach ( List<T> ListOfRowData in ListOfData )
            {
                // The width is the longest row, and shorter rows are padded with default(T).
                // Example: rows "1,2,3" and "4" give a 2 x 3 int matrix whose second row is 4, 0,
                // 0.
                colcount = Math.Max( colcount, ListOfRowData.Count ); // the specific line could have different count than before
            }

            // now fill up data with row 0-based
            innerData = new T[rowcount, colcount];
            for ( int r = 0; r < rowcount; r++ )
            {
                for ( int c = 0; c < colcount; c++ )
                {
                    innerData[r, c] = ( c < ListOfData[r].Count ) ? ListOfData[r][c] : default(T);
                }
            }
        }

        /// <summary>
        /// Writes an XML object: one Row element for each row, holding its values separated by ','.
        /// </summary>
        public void WriteXml ( System.Xml.XmlWriter writer )
        {
            // A null matrix writes no Row elements and reads back as 0 x 0. Example: a 2 x 2 int
            // matrix with 1, 2 and 3, 4 writes two Row elements, "1,2" and "3,4".
            for ( int r = 0; r < RowCount; r++ )
            {
                string[] ZeileDaten = new string[ColumnCount];
                for ( int c = 0; c < ColumnCount; c++ )
                {
                    // "R" keeps every digit of a floating point value, and the invariant culture keeps ',' free
                    // as the separator, so that ReadXml gets it back unchanged
                    T value = innerData[r, c];
                    ZeileDaten[c] = value is double d ? d.ToString( "R", CultureInfo.InvariantCulture ) : value is float f ? f.ToString( "R", CultureInfo.InvariantCulture ) : Convert.ToString( value, CultureInfo.InvariantCulture );
                }
                writer.WriteElementString( "Row", string.Join( ",", ZeileDaten ) );
            }
        }
    }
}
