using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Interface IMTBAperture
	///
	///
	///     The interface IMTBAperture is a device wrapper that gives access to the Aperture device
	///
	/// @{
	/// </summary>
	[Guid("E52027CA-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAperture : IMTBChangerElement
	{
		/// <summary>
		///
		///     Returns the value of the current diaphragm diameter of the aperture changer element
		///
		///     Returns the value of the current diaphragm diameter of the aperture changer element
		///
		/// <returns>Double: diameter of current diaphragm (0 = closed)</returns>
		/// </summary>
		double Diameter
		{
			// A value of 0 means the diaphragm is closed.
			get;
		} // Diameter
	} // interface IMTBAperture
}

/// @}PANDA_API
