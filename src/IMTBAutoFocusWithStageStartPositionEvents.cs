/*
 * Declares the IDispatch sink for a changed stage start position, passing X and Y as two separate
 * Hashtables, so a handler must read both to rebuild one position.
 */
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("E52028E1-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAutoFocusWithStageStartPositionEvents
		{
			[DispId(1)]
			void MTBAutoFocusStageStartPositionChangedEvent(System.Collections.Hashtable startPositionsX, System.Collections.Hashtable startPositionsY);
	}
}
