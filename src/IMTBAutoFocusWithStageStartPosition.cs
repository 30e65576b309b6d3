/*
 * Mirrors the focus start position feature for a two-axis stage. The range, get and set calls each
 * handle an X value and a Y value together in one unit from AvailableUnits, and their bool result
 * tells whether the call succeeded.
 */
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
	[System.Runtime.InteropServices.GuidAttribute("E52028E0-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAutoFocusWithStageStartPosition : ZENLELIO.MTB.Api.IMTBAutoFocusFeature, ZENLELIO.MTB.Api.IMTBIdentElement
		{
			int AvailableUnitCount { get; }
			string[] AvailableUnits { get; }
			/// <summary>
			/// The four out parameters come back as the X minimum and maximum, then the Y minimum
			/// and maximum.
			/// </summary>
			bool GetStartPositionRange(out double minimumX, out double maximumX, out double minimumY, out double maximumY, string unit);
			bool GetStartPosition(out double positionX, out double positionY, string unit);
			bool SetStartPosition(double positionX, double positionY, string unit);
			bool Reset();
			event MTBAutoFocusStageStartPositionChangedHandler MTBAutoFocusStageStartPositionChangedEvent;
	}
}
