/*
 * Describes a position changer. It has a short position bounded by MinPosition and MaxPosition,
 * elements read by index through GetElementCount and GetElement, SetPosition overloads and an
 * optional trigger. It raises events for position, target, settling and element configuration,
 * which the IDispatch sink below numbers 1 to 5.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  [Guid("E5202703-98DD-45AE-ADE4-28826E877274")]

	public interface IMTBChanger : IMTBComponent
  {
    short Position { get; }
    short MinPosition { get; }
    short MaxPosition { get; }

    /// <summary>
    /// Element lookups take an int index, while positions are short values.
    /// </summary>
    int GetElementCount();
    IMTBChangerElement GetElement(int n);


    bool SetPosition(Int16 position, MTBCmdSetModes mode, int timeout);
    bool SetPosition(Int16 position, MTBCmdSetModes mode);
    bool SetPosition(String clientID, Int16 position, MTBCmdSetModes mode, int timeout);
    bool SetPosition(String clientID, Int16 position, MTBCmdSetModes mode);

    event MTBChangerPositionChangedHandler MTBPositionChangedEvent;
    event MTBChangerTargetPositionChangedHandler MTBTargetPositionChangedEvent;
    event MTBChangerPositionSettledHandler MTBPositionSettledEvent;

    /// <summary>
    /// Element configuration has separate changed and finished events, so a handler can wait for
    /// the finished one before it rereads the elements.
    /// </summary>
    event MTBChangerElementConfigurationChangedHandler MTBElementConfigurationChangedEvent;
    event MTBChangerElementConfigurationFinishedHandler MTBElementConfigurationFinishedEvent;
    IMTBChangerTrigger Trigger { get; }
  }

  [Guid("E5202704-98DD-45AE-ADE4-28826E877274")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMTBChangerEvents
    {
		[DispId(1)]
		void MTBPositionChangedEvent(short position);

		[DispId(2)]
		void MTBTargetPositionChangedEvent(short targetPosition);

		[DispId(3)]
		void MTBPositionSettledEvent(short position);

        [DispId(4)]
        void MTBElementConfigurationChangedEvent();

        [DispId(5)]
        void MTBElementConfigurationFinishedEvent();
	}
}
