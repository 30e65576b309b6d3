/*
 * Lets a caller read, bound and set the focus position from which autofocus starts, with every
 * value given in a unit taken from AvailableUnits. The getters return values through out
 * parameters and report success as a bool, so check the bool before using those values.
 */
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
	[System.Runtime.InteropServices.GuidAttribute("E52028DD-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAutoFocusWithFocusStartPosition : ZENLELIO.MTB.Api.IMTBAutoFocusFeature, ZENLELIO.MTB.Api.IMTBIdentElement
		{
			int AvailableUnitCount { get; }
			string[] AvailableUnits { get; }
			/// <summary>
			/// Query the range in the same unit that SetStartPosition will use.
			/// </summary>
			bool GetStartPositionRange(out double minimum, out double maximum, string unit);
			bool GetStartPosition(out double position, string unit);
			bool SetStartPosition(double position, string unit);
			bool Reset();
			event MTBAutoFocusFocusStartPositionChangedHandler MTBAutoFocusFocusStartPositionChangedEvent;
	}
}
