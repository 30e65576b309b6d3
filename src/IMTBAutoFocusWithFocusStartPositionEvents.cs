/*
 * Declares the IDispatch sink that reports a changed focus start position; the single Hashtable
 * argument carries the start positions, and the signature leaves its keys and value types open.
 */
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("E52028DE-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAutoFocusWithFocusStartPositionEvents
		{
			[DispId(1)]
			void MTBAutoFocusFocusStartPositionChangedEvent(System.Collections.Hashtable startPositions);
	}
}
