/*
 * Declares the IDispatch sink for the search-region change notification, where dispatch id 1
 * carries the newly chosen region as its interface.
 */
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("E52028D8-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAutoFocusInSearchRegionEvents
		{
			[DispId(1)]
			void MTBAutoFocusSearchRegionChangedEvent(ZENLELIO.MTB.Api.IMTBAutoFocusSearchRegion region);
	}
}
