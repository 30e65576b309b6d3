using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Interface IMTBApoTomeGrid
	///
	///
	///     The interface MTBApoTomeGrid is a device wrapper that gives access to the Microscope ApoTome Grid
	///
	/// @{
	/// </summary>
	[Guid("E52027CD-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBApoTomeGrid : IMTBChangerElement
	{
		/// <summary>
		///
		///     Property linesPerMM
		///
		///
		///     This property contains the grid value for the current grid.
		///
		///
		/// </summary>
		double LinesPerMM
		{
			// Lines per millimetre of the grid in the current changer position.
			get;
		}
	} // interface IMTBApoTomeGrid
}

/// @}PANDA_API
