using System;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Struct CzDmeImageMetadata
	///
	///
	///     The image metadata.
	///
	/// @{
	/// </summary>
	public struct CzDmeImageMetadata
	{
		/// <summary>
		///
		///     Number of pixels in X-direction.
		///
		///
		/// </summary>
		public int ImageSizeX;
		/// <summary>
		///
		///     Number of pixels in Y-direction.
		///
		///
		/// </summary>
		public int ImageSizeY;
		/// <summary>
		///
		///     Pixel to millimeter conversion value in X-direction.
		///
		///
		/// </summary>
		public double Pix2MMX;
		/// <summary>
		///
		///     Pixel to millimeter conversion value in Y-direction.
		///
		///
		/// </summary>
		public double Pix2MMY;
		/// <summary>
		///
		///     Not used. Use the value of ::ImageSizeX.
		///
		///
		/// </summary>
		public int MemorySizeX;
		/// <summary>
		///
		///     Not used. Use the value of ::ImageSizeY.
		///
		///
		/// </summary>
		public int MemorySizeY;
		/// <summary>
		///
		///     Offset to the image (in mm).
		///
		///
		/// </summary>
		public double ImagePositionX;
		/// <summary>
		///
		///     Image Y offset (in mm).
		///
		///
		/// </summary>
		public double ImagePositionY;
		/// <summary>
		///
		///     Value always 0.
		///
		///
		/// </summary>
		public double ImagePositionZ;
		/// <summary>
		///
		///     Image orientation x.
		///
		///
		/// </summary>
		public double ImageOrientationX_I;
		public double ImageOrientationX_J;
		public double ImageOrientationX_K;
		/// <summary>
		///
		///     Image orientation y.
		///
		///
		/// </summary>
		public double ImageOrientationY_I;
		public double ImageOrientationY_J;
		public double ImageOrientationY_K;
		/// <summary>
		///
		///     Image orientation z.
		///
		///
		/// </summary>
		public double ImageOrientationZ_I;
		public double ImageOrientationZ_J;
		public double ImageOrientationZ_K;
		/// <summary>
		///
		///     Not used. Use 3.
		///
		///
		/// </summary>
		public int BytesPerPixel;
		/// <summary>
		/// Fields keep declaration order, since a C# struct uses sequential layout by default.
		/// Reordering or inserting fields changes the layout.
		/// </summary>
		public int ArrangeType;
		public int BufferState;
		public int FillState;
		public bool BufferIsInitialized;
		/// <summary>
		///
		///     Is set to 10.
		///
		///
		/// </summary>
		public int FrameNr;
		/// <summary>
		/// First reference circle: centre X and Y, then radius.
		/// </summary>
		public double FirstReferenceCircleX;
		public double FirstReferenceCircleY;
		public double FirstReferenceRadius;
		/// <summary>
		/// Second reference circle, in the same order as the first.
		/// </summary>
		public double SecondReferenceCircleX;
		public double SecondReferenceCircleY;
		public double SecondReferenceRadius;
		/// <summary>
		/// Region of interest, given as four edges in the order left, top, right, bottom.
		/// </summary>
		public int ROILeft;
		public int ROITop;
		public int ROIRight;
		public int ROIBottom;
		/// <summary>
		///
		///     Size of cz dme buffer.
		///
		///
		/// </summary>
		public int BufferSize;
		/// <summary>
		///
		///     First Image Data Byte  <For internal use only>.
		///
		///
		/// </summary>
		public byte FirstImageByte;

	} // CzDmeImageMetadata
	/// <summary>
	/// @}
	/// </summary>
}

/// @}PANDA_API
