/*
 * Defines a minimal autofocus component. A caller starts focusing with FocusNow or cancels it with
 * Stop, then learns the outcome through MTBAutoFocusFinishedEvent; optional abilities are fetched
 * by type through GetFeature.
 */
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
	[System.Runtime.InteropServices.GuidAttribute("E52028D1-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAutoFocusSimple : ZENLELIO.MTB.Api.IMTBComponent, ZENLELIO.MTB.Api.IMTBBase, ZENLELIO.MTB.Api.IMTBIdent
		{
			T GetFeature<T>() where T : ZENLELIO.MTB.Api.IMTBAutoFocusFeature;
			bool FocusNow(MTBCmdSetModes mode);
			bool FocusNow(MTBCmdSetModes mode, int timeout);
			bool Stop(MTBCmdSetModes mode);
			bool Stop(MTBCmdSetModes mode, int timeout);
			/// <summary>
			/// These Stop overloads mirror the two above and add the caller's clientID.
			/// </summary>
			bool Stop(string clientID, MTBCmdSetModes mode);
			bool Stop(string clientID, MTBCmdSetModes mode, int timeout);
			event MTBAutoFocusFinishedHandler MTBAutoFocusFinishedEvent;
	}
}
