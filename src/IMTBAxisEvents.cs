/*
 * Declares the IDispatch sink through which axis changes reach COM clients. Its ten methods match
 * the events on IMTBAxis by name and are numbered with dispatch ids 1 to 10, so renumbering an id
 * breaks clients that are bound to it.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  
  [Guid("E5202734-98DD-45AE-ADE4-28826E877274")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMTBAxisEvents
    {
      [DispId(1)]
      void MTBOnOffChangedEvent(MTBOnOff onOff);

      [DispId(2)]
      void MTBLoadWorkChangedEvent(MTBLoadWorkPosition lwType);

      [DispId(3)]
      void MTBSWLimitReachedEvent(bool state, MTBLimits limit);

      /// <summary>
      /// Changes to limits, origins and positions pass untyped Hashtables rather than single
      /// numbers.
      /// </summary>
      [DispId(4)]
      void MTBSWLimitChangedEvent(bool upper, Hashtable limits);

      [DispId(5)]
      void MTBCalibrationChangedEvent(MTBCalibrationModes mode);

      [DispId(6)]
      void MTBMeasurementOriginChangedEvent(Hashtable origins);

      [DispId(7)]
      void MTBMeasurementPositionChangedEvent(Hashtable positions);

      [DispId(8)]
      void MTBSWLimitEnabledEvent(bool upper, bool enable);

      [DispId(9)]
      void MTBClosedLoopChangedEvent(MTBOnOff onOff);

      [DispId(10)]
      void MTBHandwheelOnOffChangedEvent(MTBOnOff onOff);
    }

}
