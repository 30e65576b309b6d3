/*
 * Adds search-region selection to an autofocus feature. A caller reads the supported regions,
 * picks one through SearchRegion and can query the limits for a region type before choosing it;
 * each change is announced through the search-region event.
 */
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
	[System.Runtime.InteropServices.GuidAttribute("E52028D4-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAutoFocusInSearchRegion : ZENLELIO.MTB.Api.IMTBAutoFocusFeature, ZENLELIO.MTB.Api.IMTBIdentElement
		{
			ZENLELIO.MTB.Api.IMTBAutoFocusSearchRegion[] SupportedSearchRegions { get; }
			ZENLELIO.MTB.Api.IMTBAutoFocusSearchRegion SearchRegion { get; set; }
			/// <summary>
			/// The region type is chosen by the generic argument alone, since no value is passed,
			/// so the returned restriction depends only on T.
			/// </summary>
			IMTBAutoFocusSearchRegionRestriction GetRestrictionForSearchRegion<T>() where T : IMTBAutoFocusSearchRegion;
			event MTBAutoFocusSearchRegionChangedHandler MTBAutoFocusSearchRegionChangedEvent;
	}
}
