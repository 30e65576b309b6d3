/*
 * Declares the IDispatch sink for the finished notification of the simple autofocus, delivering
 * the focus positions as an untyped Hashtable together with a result detail whose Result holds the
 * outcome.
 */
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("E52028D2-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAutoFocusSimpleEvents
		{
			[DispId(1)]
			void MTBAutoFocusFinishedEvent(System.Collections.Hashtable focusPosition, ZENLELIO.MTB.Api.IMTBAutoFocusResultDetail resultDetail);
	}
}
