/*
 * Declares the IDispatch callback interface through which eight autofocus notifications reach COM
 * clients, each tied to a fixed dispatch id from 1 to 8. The notifications cover periodic on/off
 * switching with its reason, period, a finished cycle, operation mode, specimen type, additional
 * focus position, focus position offset and mounting angle.
 */
using System.Collections;
using System.Runtime.InteropServices;
using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("E5202827-98DD-45AE-ADE4-28826E877274")]
	public interface IMTBAutoFocusEvents
		{
			[DispId(1)]
			void MTBPeriodicallyOnOffChangedEvent(MTBOnOff onOff, MTBAutoFocusResultType reason);
			[DispId(2)]
			void MTBPeriodChangedEvent(double period);
			[DispId(3)]
			void MTBAutoFocusCycleFinishedEvent(MTBAutoFocusResultType result, byte signalQuality, System.Collections.Hashtable focusPosition, double additionalFocusPosition, MTBExceptionCode errorCode);
			[DispId(4)]
			void MTBOperationModeChangedEvent(MTBAutoFocusOperationMode mode);
			[DispId(5)]
			void MTBSpecimenTypeChangedEvent(MTBAutoFocusSpecimenType type);
			[DispId(6)]
			void MTBAdditionalFocusPositionChangedEvent(double position);
			[DispId(7)]
			void MTBFocusPositionOffsetChangedEvent(System.Collections.Hashtable offset);
			[DispId(8)]
			void MTBMountingAngleChangedEvent(double mountingAngle);
	}
}
