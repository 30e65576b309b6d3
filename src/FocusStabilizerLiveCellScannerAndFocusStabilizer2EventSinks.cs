/*
 * Forwards device notifications from a focus stabilizer server object to handlers registered on a
 * local sink, with one sink class for the live cell scanner interface and one for the second
 * stabilizer interface. Each public event keeps its own delegate field, and the sink subscribes to
 * the matching server event only when the first local handler arrives, then drops that
 * subscription when the last one leaves. Advise binds a sink to a single server object and
 * subscribes for every event that already has local handlers. Unadvise releases the queue worker
 * and detaches every server event. Each On... method hands its arguments either to the inherited
 * event queue worker, when one is present, or straight to the stored delegate.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// The property changed event of the MTBFocusStabilizerLiveCellScanner can be used to observe changes of the properties used in the base interface.
	/// </summary>
	[Guid("E5202854-98DD-45AE-ADE4-28826E877274")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IMTBFocusStabilizerLiveCellScannerEvents))]
	[ProgId("ZENLELIO.MTB2011.Api.MTBFocusStabilizerLiveCellScannerEventSink")]
	public class MTBFocusStabilizerLiveCellScannerEventSink : MTBEventSink
	{
		/// <summary>
		/// Subscription works on two levels: local handlers are combined into
		/// m_MTBPeriodicallyOnOffChangedEvent, while the sink itself keeps a single subscription on
		/// the server event, which points at OnMTBPeriodicallyOnOffChangedEvent and fans out to all
		/// local handlers.
		/// </summary>
		public event MTBFocusStabilizer2PeriodicallyOnOffChangedHandler MTBPeriodicallyOnOffChangedEvent
		{
			add
			{
				// The handler is combined first and compared second. The field equals value only
				// when it was null before, so the server subscription is made for the first local
				// handler only. Example: adding h1 to an empty field gives field == h1 and
				// subscribes; adding h2 then gives h1+h2, which differs from h2, so nothing more
				// is subscribed.
				m_MTBPeriodicallyOnOffChangedEvent += value;

				// Before Advise, m_ServerInstance is null and the handler is only stored; Advise
				// subscribes later for every field that is non-null by then.
				if (m_ServerInstance != null && m_MTBPeriodicallyOnOffChangedEvent == value)
				{
					m_ServerInstance.MTBPeriodicallyOnOffChangedEvent +=
						new MTBFocusStabilizer2PeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
				}
			}

			remove
			{
				// Only removing the last handler leaves the field null, and that is the cue to
				// detach from the server. Removing one of several handlers, or one never added,
				// leaves the field non-null, so the server subscription stays.
				m_MTBPeriodicallyOnOffChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBPeriodicallyOnOffChangedEvent == null)
				{
					// A fresh delegate is built for removal. It compares equal to the one added
					// earlier because delegates to the same method on the same instance are equal.
					m_ServerInstance.MTBPeriodicallyOnOffChangedEvent -= 
						new MTBFocusStabilizer2PeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
				}
			}
		}
		/// <summary>
		/// Same first-handler subscribe and last-handler unsubscribe scheme as
		/// MTBPeriodicallyOnOffChangedEvent, for a period carried as uint.
		/// </summary>
		public event MTBFocusStabilizerPeriodChangedHandler MTBPeriodChangedEvent
		{
			add
			{
				m_MTBPeriodChangedEvent += value;

				if (m_ServerInstance != null && m_MTBPeriodChangedEvent == value)
				{
					m_ServerInstance.MTBPeriodChangedEvent +=
						new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
				}
			}

			remove
			{
				m_MTBPeriodChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBPeriodChangedEvent == null)
				{
					m_ServerInstance.MTBPeriodChangedEvent -= 
						new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
				}
			}
		}
		/// <summary>
		/// Same scheme. Handlers receive the result, a signal quality byte, a Hashtable of focus
		/// positions and an error code.
		/// </summary>
		public event MTBFocusStabilizerLiveCellScannerCycleFinishedHandler MTBStabilizingCycleFinishedEvent
		{
			add
			{
				m_MTBStabilizingCycleFinishedEvent += value;

				if (m_ServerInstance != null && m_MTBStabilizingCycleFinishedEvent == value)
				{
					m_ServerInstance.MTBStabilizingCycleFinishedEvent +=
						new MTBFocusStabilizerLiveCellScannerCycleFinishedHandler(OnMTBStabilizingCycleFinishedEvent);
				}
			}

			remove
			{
				m_MTBStabilizingCycleFinishedEvent -= value;

				if (m_ServerInstance != null && m_MTBStabilizingCycleFinishedEvent == null)
				{
					m_ServerInstance.MTBStabilizingCycleFinishedEvent -= 
						new MTBFocusStabilizerLiveCellScannerCycleFinishedHandler(OnMTBStabilizingCycleFinishedEvent);
				}
			}
		}
		/// <summary>
		/// Same scheme, relaying the new operation mode.
		/// </summary>
		public event MTBFocusStabilizer2OperationModeChangedHandler MTBOperationModeChangedEvent
		{
			add
			{
				m_MTBOperationModeChangedEvent += value;

				if (m_ServerInstance != null && m_MTBOperationModeChangedEvent == value)
				{
					m_ServerInstance.MTBOperationModeChangedEvent +=
						new MTBFocusStabilizer2OperationModeChangedHandler(OnMTBOperationModeChangedEvent);
				}
			}

			remove
			{
				m_MTBOperationModeChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBOperationModeChangedEvent == null)
				{
					m_ServerInstance.MTBOperationModeChangedEvent -= 
						new MTBFocusStabilizer2OperationModeChangedHandler(OnMTBOperationModeChangedEvent);
				}
			}
		}
		/// <summary>
		/// Same scheme, relaying an offset as double together with its offset mode.
		/// </summary>
		public event MTBFocusStabilizerLiveCellScannerFocusPositionOffsetChangedHandler MTBFocusPositionOffsetChangedEvent
		{
			add
			{
				m_MTBFocusPositionOffsetChangedEvent += value;

				if (m_ServerInstance != null && m_MTBFocusPositionOffsetChangedEvent == value)
				{
					m_ServerInstance.MTBFocusPositionOffsetChangedEvent +=
						new MTBFocusStabilizerLiveCellScannerFocusPositionOffsetChangedHandler(OnMTBFocusPositionOffsetChangedEvent);
				}
			}

			remove
			{
				m_MTBFocusPositionOffsetChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBFocusPositionOffsetChangedEvent == null)
				{
					m_ServerInstance.MTBFocusPositionOffsetChangedEvent -= 
						new MTBFocusStabilizerLiveCellScannerFocusPositionOffsetChangedHandler(OnMTBFocusPositionOffsetChangedEvent);
				}
			}
		}
		/// <summary>
		/// Same scheme, relaying the optical material and an int thickness.
		/// </summary>
		public event MTBFocusStabilizerLiveCellScannerBottomPropertiesChangedHandler MTBBottomPropertiesChangedEvent
		{
			add
			{
				m_MTBBottomPropertiesChangedEvent += value;

				if (m_ServerInstance != null && m_MTBBottomPropertiesChangedEvent == value)
				{
					m_ServerInstance.MTBBottomPropertiesChangedEvent +=
						new MTBFocusStabilizerLiveCellScannerBottomPropertiesChangedHandler(OnMTBBottomPropertiesChangedEvent);
				}
			}

			remove
			{
				m_MTBBottomPropertiesChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBBottomPropertiesChangedEvent == null)
				{
					m_ServerInstance.MTBBottomPropertiesChangedEvent -= 
						new MTBFocusStabilizerLiveCellScannerBottomPropertiesChangedHandler(OnMTBBottomPropertiesChangedEvent);
				}
			}
		}
		/// <summary>
		/// Relay target registered on the server. When a queue worker exists, the delegate and
		/// arguments go to it and the direct call is skipped. The field is read at this moment, and
		/// since delegates are immutable, handlers added afterwards are not part of this entry; the
		/// field is passed even when it is null.
		/// </summary>
		public void OnMTBPeriodicallyOnOffChangedEvent(MTBOnOff onOff, MTBFocusStabilizer2ResultType reason)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBPeriodicallyOnOffChangedEvent,
					onOff,
					reason
				);

				return;
			}

			// Without a queue worker, handlers run synchronously on the thread that raised the
			// server event. The null check covers the case where every local handler has been
			// removed.
			if (m_MTBPeriodicallyOnOffChangedEvent != null)
			{
				m_MTBPeriodicallyOnOffChangedEvent(onOff, reason);
				return;
			}
		}
		/// <summary>
		/// Same queue-or-direct relay as OnMTBPeriodicallyOnOffChangedEvent, for the period value.
		/// </summary>
		public void OnMTBPeriodChangedEvent(uint period)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBPeriodChangedEvent,
					period
				);

				return;
			}

			if (m_MTBPeriodChangedEvent != null)
			{
				m_MTBPeriodChangedEvent(period);
				return;
			}
		}
		/// <summary>
		/// Both paths hand on the Hashtable reference the server supplied, and nothing here copies
		/// it.
		/// </summary>
		public void OnMTBStabilizingCycleFinishedEvent(MTBFocusStabilizer2ResultType result, byte signalQuality, Hashtable focusPositions, MTBExceptionCode errorCode)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBStabilizingCycleFinishedEvent,
					result,
					signalQuality,
					focusPositions,
					errorCode
				);

				return;
			}

			if (m_MTBStabilizingCycleFinishedEvent != null)
			{
				m_MTBStabilizingCycleFinishedEvent(result, signalQuality, focusPositions, errorCode);
				return;
			}
		}
		/// <summary>
		/// Same queue-or-direct relay for the operation mode.
		/// </summary>
		public void OnMTBOperationModeChangedEvent(MTBFocusStabilizer2OperationMode mode)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBOperationModeChangedEvent,
					mode
				);

				return;
			}

			if (m_MTBOperationModeChangedEvent != null)
			{
				m_MTBOperationModeChangedEvent(mode);
				return;
			}
		}
		/// <summary>
		/// Same queue-or-direct relay for the offset and its mode.
		/// </summary>
		public void OnMTBFocusPositionOffsetChangedEvent(double offset, MTBOffsetMode offsetMode)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBFocusPositionOffsetChangedEvent,
					offset,
					offsetMode
				);

				return;
			}

			if (m_MTBFocusPositionOffsetChangedEvent != null)
			{
				m_MTBFocusPositionOffsetChangedEvent(offset, offsetMode);
				return;
			}
		}
		/// <summary>
		/// Same queue-or-direct relay for the bottom material and thickness.
		/// </summary>
		public void OnMTBBottomPropertiesChangedEvent(MTBOpticalMaterial material, int thickness)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBBottomPropertiesChangedEvent,
					material,
					thickness
				);

				return;
			}

			if (m_MTBBottomPropertiesChangedEvent != null)
			{
				m_MTBBottomPropertiesChangedEvent(material, thickness);
				return;
			}
		}
		/// <summary>
		/// Binds the sink to one server object. A second call without Unadvise throws
		/// InvalidOperationException, and a null argument throws ArgumentNullException. An object
		/// that is not an IMTBFocusStabilizerLiveCellScanner throws ArgumentOutOfRangeException
		/// wrapping the cast failure; because the assignment never happened, m_ServerInstance stays
		/// null and Advise can be called again.
		/// </summary>
		public override void Advise(object toAdvise)
		{
			if (m_ServerInstance != null)
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

			else if (toAdvise == null)
				throw new ArgumentNullException("toAdvise");

			try
			{
				m_ServerInstance = (IMTBFocusStabilizerLiveCellScanner)toAdvise;
			}
			catch (InvalidCastException e)
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", e);
			}

			// This runs after the cast and before any server subscription, so any queue worker
			// obtained here is in place before the server can call into the On... methods.
			GetEventQueueWorker(m_ServerInstance, null);

			// Catches up on handlers registered before Advise: only events whose field is non-null
			// are subscribed, which matches what the add accessors would have done had a server
			// been present.
			if (m_MTBPeriodicallyOnOffChangedEvent != null)
			{
				m_ServerInstance.MTBPeriodicallyOnOffChangedEvent += 
					new MTBFocusStabilizer2PeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
			}
			if (m_MTBPeriodChangedEvent != null)
			{
				m_ServerInstance.MTBPeriodChangedEvent += 
					new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
			}
			if (m_MTBStabilizingCycleFinishedEvent != null)
			{
				m_ServerInstance.MTBStabilizingCycleFinishedEvent += 
					new MTBFocusStabilizerLiveCellScannerCycleFinishedHandler(OnMTBStabilizingCycleFinishedEvent);
			}
			if (m_MTBOperationModeChangedEvent != null)
			{
				m_ServerInstance.MTBOperationModeChangedEvent += 
					new MTBFocusStabilizer2OperationModeChangedHandler(OnMTBOperationModeChangedEvent);
			}
			if (m_MTBFocusPositionOffsetChangedEvent != null)
			{
				m_ServerInstance.MTBFocusPositionOffsetChangedEvent += 
					new MTBFocusStabilizerLiveCellScannerFocusPositionOffsetChangedHandler(OnMTBFocusPositionOffsetChangedEvent);
			}
			if (m_MTBBottomPropertiesChangedEvent != null)
			{
				m_ServerInstance.MTBBottomPropertiesChangedEvent += 
					new MTBFocusStabilizerLiveCellScannerBottomPropertiesChangedHandler(OnMTBBottomPropertiesChangedEvent);
			}
		}

		/// <summary>
		/// The argument is ignored. The sink detaches from the instance stored by Advise, and it
		/// returns at once if it is not advised.
		/// </summary>
		public override void Unadvise(object toUnadvise)
		{
			if (m_ServerInstance == null)
				return;

			ReleaseEventQueueWorker();

			// Every server event is removed without checking the local fields, including events
			// that were never subscribed. Local handlers stay in their fields, so a later Advise
			// subscribes them again.
			m_ServerInstance.MTBPeriodicallyOnOffChangedEvent -= 
				new MTBFocusStabilizer2PeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
			m_ServerInstance.MTBPeriodChangedEvent -= 
				new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
			m_ServerInstance.MTBStabilizingCycleFinishedEvent -= 
				new MTBFocusStabilizerLiveCellScannerCycleFinishedHandler(OnMTBStabilizingCycleFinishedEvent);
			m_ServerInstance.MTBOperationModeChangedEvent -= 
				new MTBFocusStabilizer2OperationModeChangedHandler(OnMTBOperationModeChangedEvent);
			m_ServerInstance.MTBFocusPositionOffsetChangedEvent -= 
				new MTBFocusStabilizerLiveCellScannerFocusPositionOffsetChangedHandler(OnMTBFocusPositionOffsetChangedEvent);
			m_ServerInstance.MTBBottomPropertiesChangedEvent -= 
				new MTBFocusStabilizerLiveCellScannerBottomPropertiesChangedHandler(OnMTBBottomPropertiesChangedEvent);

			// Clearing the reference lets Advise succeed again and sends the add and remove
			// accessors back to only storing handlers.
			m_ServerInstance = null;
		}

		/// <summary>
		/// Set only by Advise and cleared only by Unadvise. Whether it is null decides if the
		/// accessors touch the server and if Advise may proceed.
		/// </summary>
		private IMTBFocusStabilizerLiveCellScanner m_ServerInstance;
		/// <summary>
		/// One handler field per public event. Each is null while nothing is registered, and that
		/// null state drives the server subscription.
		/// </summary>
		private MTBFocusStabilizer2PeriodicallyOnOffChangedHandler m_MTBPeriodicallyOnOffChangedEvent;
		private MTBFocusStabilizerPeriodChangedHandler m_MTBPeriodChangedEvent;
		private MTBFocusStabilizerLiveCellScannerCycleFinishedHandler m_MTBStabilizingCycleFinishedEvent;
		private MTBFocusStabilizer2OperationModeChangedHandler m_MTBOperationModeChangedEvent;
		private MTBFocusStabilizerLiveCellScannerFocusPositionOffsetChangedHandler m_MTBFocusPositionOffsetChangedEvent;
		private MTBFocusStabilizerLiveCellScannerBottomPropertiesChangedHandler m_MTBBottomPropertiesChangedEvent;
	}

	/// <summary>
	/// The property changed event of the MTBFocusStabilizer2 can be used to observe changes of the properties used in the base interface.
	/// </summary>
	[Guid("E520286C-98DD-45AE-ADE4-28826E877274")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IMTBFocusStabilizer2Events))]
	[ProgId("ZENLELIO.MTB2011.Api.MTBFocusStabilizer2EventSink")]
	public class MTBFocusStabilizer2EventSink : MTBEventSink
	{
		/// <summary>
		/// Same two-level scheme as the scanner sink: the first local handler subscribes the sink
		/// on the server, and removing the last one unsubscribes it.
		/// </summary>
		public event MTBFocusStabilizer2PeriodicallyOnOffChangedHandler MTBPeriodicallyOnOffChangedEvent
		{
			add
			{
				m_MTBPeriodicallyOnOffChangedEvent += value;

				if (m_ServerInstance != null && m_MTBPeriodicallyOnOffChangedEvent == value)
				{
					m_ServerInstance.MTBPeriodicallyOnOffChangedEvent +=
						new MTBFocusStabilizer2PeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
				}
			}

			remove
			{
				m_MTBPeriodicallyOnOffChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBPeriodicallyOnOffChangedEvent == null)
				{
					m_ServerInstance.MTBPeriodicallyOnOffChangedEvent -= 
						new MTBFocusStabilizer2PeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
				}
			}
		}
		/// <summary>
		/// Same scheme for the locate mode switch, which carries an on/off value and a result
		/// reason like the periodic switch.
		/// </summary>
		public event MTBFocusStabilizer2LocateModeOnOffChangedHandler MTBLocateModeOnOffChangedEvent
		{
			add
			{
				m_MTBLocateModeOnOffChangedEvent += value;

				if (m_ServerInstance != null && m_MTBLocateModeOnOffChangedEvent == value)
				{
					m_ServerInstance.MTBLocateModeOnOffChangedEvent +=
						new MTBFocusStabilizer2LocateModeOnOffChangedHandler(OnMTBLocateModeOnOffChangedEvent);
				}
			}

			remove
			{
				m_MTBLocateModeOnOffChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBLocateModeOnOffChangedEvent == null)
				{
					m_ServerInstance.MTBLocateModeOnOffChangedEvent -= 
						new MTBFocusStabilizer2LocateModeOnOffChangedHandler(OnMTBLocateModeOnOffChangedEvent);
				}
			}
		}
		/// <summary>
		/// Same scheme for the period change.
		/// </summary>
		public event MTBFocusStabilizerPeriodChangedHandler MTBPeriodChangedEvent
		{
			add
			{
				m_MTBPeriodChangedEvent += value;

				if (m_ServerInstance != null && m_MTBPeriodChangedEvent == value)
				{
					m_ServerInstance.MTBPeriodChangedEvent +=
						new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
				}
			}

			remove
			{
				m_MTBPeriodChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBPeriodChangedEvent == null)
				{
					m_ServerInstance.MTBPeriodChangedEvent -= 
						new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
				}
			}
		}
		/// <summary>
		/// Same scheme, but its handler type carries a second Hashtable compared with the scanner
		/// sink's cycle event.
		/// </summary>
		public event MTBFocusStabilizer2CycleFinishedHandler MTBStabilizingCycleFinishedEvent
		{
			add
			{
				m_MTBStabilizingCycleFinishedEvent += value;

				if (m_ServerInstance != null && m_MTBStabilizingCycleFinishedEvent == value)
				{
					m_ServerInstance.MTBStabilizingCycleFinishedEvent +=
						new MTBFocusStabilizer2CycleFinishedHandler(OnMTBStabilizingCycleFinishedEvent);
				}
			}

			remove
			{
				m_MTBStabilizingCycleFinishedEvent -= value;

				if (m_ServerInstance != null && m_MTBStabilizingCycleFinishedEvent == null)
				{
					m_ServerInstance.MTBStabilizingCycleFinishedEvent -= 
						new MTBFocusStabilizer2CycleFinishedHandler(OnMTBStabilizingCycleFinishedEvent);
				}
			}
		}
		/// <summary>
		/// Same scheme for the operation mode.
		/// </summary>
		public event MTBFocusStabilizer2OperationModeChangedHandler MTBOperationModeChangedEvent
		{
			add
			{
				m_MTBOperationModeChangedEvent += value;

				if (m_ServerInstance != null && m_MTBOperationModeChangedEvent == value)
				{
					m_ServerInstance.MTBOperationModeChangedEvent +=
						new MTBFocusStabilizer2OperationModeChangedHandler(OnMTBOperationModeChangedEvent);
				}
			}

			remove
			{
				m_MTBOperationModeChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBOperationModeChangedEvent == null)
				{
					m_ServerInstance.MTBOperationModeChangedEvent -= 
						new MTBFocusStabilizer2OperationModeChangedHandler(OnMTBOperationModeChangedEvent);
				}
			}
		}
		/// <summary>
		/// Same scheme, relaying a raw byte array.
		/// </summary>
		public event MTBFocusStabilizer2DataChangedHandler MTBDataChangedEvent
		{
			add
			{
				m_MTBDataChangedEvent += value;

				if (m_ServerInstance != null && m_MTBDataChangedEvent == value)
				{
					m_ServerInstance.MTBDataChangedEvent +=
						new MTBFocusStabilizer2DataChangedHandler(OnMTBDataChangedEvent);
				}
			}

			remove
			{
				m_MTBDataChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBDataChangedEvent == null)
				{
					m_ServerInstance.MTBDataChangedEvent -= 
						new MTBFocusStabilizer2DataChangedHandler(OnMTBDataChangedEvent);
				}
			}
		}

		/// <summary>
		/// Same scheme for an on/off usage flag.
		/// </summary>
		public event MTBFocusStabilizer2VariableTubelensUsageChangedHandler MTBVariableTubelensUsageChangedEvent
		{
			add
			{
				m_MTBVariableTubelensUsageChangedEvent += value;

				if (m_ServerInstance != null && m_MTBVariableTubelensUsageChangedEvent == value)
				{
					m_ServerInstance.MTBVariableTubelensUsageChangedEvent +=
						new MTBFocusStabilizer2VariableTubelensUsageChangedHandler(OnMTBVariableTubelensUsageChangedEvent);
				}
			}

			remove
			{
				m_MTBVariableTubelensUsageChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBVariableTubelensUsageChangedEvent == null)
				{
					m_ServerInstance.MTBVariableTubelensUsageChangedEvent -= 
						new MTBFocusStabilizer2VariableTubelensUsageChangedHandler(OnMTBVariableTubelensUsageChangedEvent);
				}
			}
		}

		/// <summary>
		/// Same scheme for an on/off usage flag.
		/// </summary>
		public event MTBFocusStabilizer2ReferenceModeUsageChangedHandler MTBReferenceModeUsageChangedEvent
		{
			add
			{
				m_MTBReferenceModeUsageChangedEvent += value;

				if (m_ServerInstance != null && m_MTBReferenceModeUsageChangedEvent == value)
				{
					m_ServerInstance.MTBReferenceModeUsageChangedEvent +=
						new MTBFocusStabilizer2ReferenceModeUsageChangedHandler(OnMTBReferenceModeUsageChangedEvent);
				}
			}

			remove
			{
				m_MTBReferenceModeUsageChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBReferenceModeUsageChangedEvent == null)
				{
					m_ServerInstance.MTBReferenceModeUsageChangedEvent -= 
						new MTBFocusStabilizer2ReferenceModeUsageChangedHandler(OnMTBReferenceModeUsageChangedEvent);
				}
			}
		}

		/// <summary>
		/// Same scheme for an on/off usage flag.
		/// </summary>
		public event MTBFocusStabilizer2PiezoFocusUsageChangedHandler MTBPiezoFocusUsageChangedEvent
		{
			add
			{
				m_MTBPiezoFocusUsageChangedEvent += value;

				if (m_ServerInstance != null && m_MTBPiezoFocusUsageChangedEvent == value)
				{
					m_ServerInstance.MTBPiezoFocusUsageChangedEvent +=
						new MTBFocusStabilizer2PiezoFocusUsageChangedHandler(OnMTBPiezoFocusUsageChangedEvent);
				}
			}

			remove
			{
				m_MTBPiezoFocusUsageChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBPiezoFocusUsageChangedEvent == null)
				{
					m_ServerInstance.MTBPiezoFocusUsageChangedEvent -= 
						new MTBFocusStabilizer2PiezoFocusUsageChangedHandler(OnMTBPiezoFocusUsageChangedEvent);
				}
			}
		}

		/// <summary>
		/// Queue-or-direct relay. With a worker present, the current field value, which may be
		/// null, is queued and the direct call is skipped.
		/// </summary>
		public void OnMTBPeriodicallyOnOffChangedEvent(MTBOnOff onOff, MTBFocusStabilizer2ResultType reason)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBPeriodicallyOnOffChangedEvent,
					onOff,
					reason
				);

				return;
			}

			if (m_MTBPeriodicallyOnOffChangedEvent != null)
			{
				m_MTBPeriodicallyOnOffChangedEvent(onOff, reason);
				return;
			}
		}
		/// <summary>
		/// Same relay for the locate mode switch and its reason.
		/// </summary>
		public void OnMTBLocateModeOnOffChangedEvent(MTBOnOff onOff, MTBFocusStabilizer2ResultType reason)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBLocateModeOnOffChangedEvent,
					onOff,
					reason
				);

				return;
			}

			if (m_MTBLocateModeOnOffChangedEvent != null)
			{
				m_MTBLocateModeOnOffChangedEvent(onOff, reason);
				return;
			}
		}
		/// <summary>
		/// Same relay for the period value.
		/// </summary>
		public void OnMTBPeriodChangedEvent(uint period)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBPeriodChangedEvent,
					period
				);

				return;
			}

			if (m_MTBPeriodChangedEvent != null)
			{
				m_MTBPeriodChangedEvent(period);
				return;
			}
		}
		/// <summary>
		/// Compared with the scanner sink, this also forwards a Hashtable of piezo focus positions.
		/// Both tables keep the server's references, and nothing here copies them.
		/// </summary>
		public void OnMTBStabilizingCycleFinishedEvent(MTBFocusStabilizer2ResultType result, byte signalQuality, Hashtable focusPositions, Hashtable piezoFocusPositions, MTBExceptionCode errorCode)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBStabilizingCycleFinishedEvent,
					result,
					signalQuality,
					focusPositions,
					piezoFocusPositions,
					errorCode
				);

				return;
			}

			if (m_MTBStabilizingCycleFinishedEvent != null)
			{
				m_MTBStabilizingCycleFinishedEvent(result, signalQuality, focusPositions, piezoFocusPositions, errorCode);
				return;
			}
		}
		/// <summary>
		/// Same relay for the operation mode.
		/// </summary>
		public void OnMTBOperationModeChangedEvent(MTBFocusStabilizer2OperationMode mode)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBOperationModeChangedEvent,
					mode
				);

				return;
			}

			if (m_MTBOperationModeChangedEvent != null)
			{
				m_MTBOperationModeChangedEvent(mode);
				return;
			}
		}
		/// <summary>
		/// The byte array is handed on by reference without being copied here, so a handler that
		/// changes it changes the array the server passed.
		/// </summary>
		public void OnMTBDataChangedEvent(byte[] data)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBDataChangedEvent,
					data
				);

				return;
			}

			if (m_MTBDataChangedEvent != null)
			{
				m_MTBDataChangedEvent(data);
				return;
			}
		}

		/// <summary>
		/// Same relay for the on/off flag.
		/// </summary>
		public void OnMTBVariableTubelensUsageChangedEvent(MTBOnOff onOff)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBVariableTubelensUsageChangedEvent,
					onOff
				);

				return;
			}

			if (m_MTBVariableTubelensUsageChangedEvent != null)
			{
				m_MTBVariableTubelensUsageChangedEvent(onOff);
				return;
			}
		}

		/// <summary>
		/// Same relay for the on/off flag.
		/// </summary>
		public void OnMTBReferenceModeUsageChangedEvent(MTBOnOff onOff)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBReferenceModeUsageChangedEvent,
					onOff
				);

				return;
			}

			if (m_MTBReferenceModeUsageChangedEvent != null)
			{
				m_MTBReferenceModeUsageChangedEvent(onOff);
				return;
			}
		}

		/// <summary>
		/// Same relay for the on/off flag.
		/// </summary>
		public void OnMTBPiezoFocusUsageChangedEvent(MTBOnOff onOff)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add
				(
					m_MTBPiezoFocusUsageChangedEvent,
					onOff
				);

				return;
			}

			if (m_MTBPiezoFocusUsageChangedEvent != null)
			{
				m_MTBPiezoFocusUsageChangedEvent(onOff);
				return;
			}
		}

		/// <summary>
		/// Same guards and error mapping as the scanner sink's Advise, with the cast made against
		/// IMTBFocusStabilizer2. A failed cast leaves the sink unbound.
		/// </summary>
		public override void Advise(object toAdvise)
		{
			if (m_ServerInstance != null)
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

			else if (toAdvise == null)
				throw new ArgumentNullException("toAdvise");

			try
			{
				m_ServerInstance = (IMTBFocusStabilizer2)toAdvise;
			}
			catch (InvalidCastException e)
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", e);
			}

			// Obtains the queue worker before any server subscription below, so relays that arrive
			// afterwards can use it.
			GetEventQueueWorker(m_ServerInstance, null);

			// The subscription order differs from the declaration order. Each event is handled on
			// its own, so only which fields are non-null matters.
			if (m_MTBPeriodicallyOnOffChangedEvent != null)
			{
				m_ServerInstance.MTBPeriodicallyOnOffChangedEvent += 
					new MTBFocusStabilizer2PeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
			}
			if (m_MTBPeriodChangedEvent != null)
			{
				m_ServerInstance.MTBPeriodChangedEvent += 
					new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
			}
			if (m_MTBStabilizingCycleFinishedEvent != null)
			{
				m_ServerInstance.MTBStabilizingCycleFinishedEvent += 
					new MTBFocusStabilizer2CycleFinishedHandler(OnMTBStabilizingCycleFinishedEvent);
			}
			if (m_MTBOperationModeChangedEvent != null)
			{
				m_ServerInstance.MTBOperationModeChangedEvent += 
					new MTBFocusStabilizer2OperationModeChangedHandler(OnMTBOperationModeChangedEvent);
			}
			if (m_MTBDataChangedEvent != null)
			{
				m_ServerInstance.MTBDataChangedEvent += 
					new MTBFocusStabilizer2DataChangedHandler(OnMTBDataChangedEvent);
			}
			if (m_MTBLocateModeOnOffChangedEvent != null)
			{
				m_ServerInstance.MTBLocateModeOnOffChangedEvent += 
					new MTBFocusStabilizer2LocateModeOnOffChangedHandler(OnMTBLocateModeOnOffChangedEvent);
			}
			if (m_MTBVariableTubelensUsageChangedEvent != null)
			{
				m_ServerInstance.MTBVariableTubelensUsageChangedEvent +=
					new MTBFocusStabilizer2VariableTubelensUsageChangedHandler(OnMTBVariableTubelensUsageChangedEvent);

			}
			if (m_MTBReferenceModeUsageChangedEvent != null)
			{
				m_ServerInstance.MTBReferenceModeUsageChangedEvent +=
					new MTBFocusStabilizer2ReferenceModeUsageChangedHandler(OnMTBReferenceModeUsageChangedEvent);

			}
			if (m_MTBPiezoFocusUsageChangedEvent != null)
			{
				m_ServerInstance.MTBPiezoFocusUsageChangedEvent +=
					new MTBFocusStabilizer2PiezoFocusUsageChangedHandler(OnMTBPiezoFocusUsageChangedEvent);

			}
		}

		/// <summary>
		/// The argument is ignored and the call does nothing when the sink is not advised.
		/// </summary>
		public override void Unadvise(object toUnadvise)
		{
			if (m_ServerInstance == null)
				return;

			// Releases the worker obtained in Advise before the server events are detached.
			ReleaseEventQueueWorker();

			// All nine server events are removed whether or not they were subscribed, and the
			// local handler fields are left as they are for any later Advise.
			m_ServerInstance.MTBPeriodicallyOnOffChangedEvent -= 
				new MTBFocusStabilizer2PeriodicallyOnOffChangedHandler(OnMTBPeriodicallyOnOffChangedEvent);
			m_ServerInstance.MTBPeriodChangedEvent -= 
				new MTBFocusStabilizerPeriodChangedHandler(OnMTBPeriodChangedEvent);
			m_ServerInstance.MTBStabilizingCycleFinishedEvent -= 
				new MTBFocusStabilizer2CycleFinishedHandler(OnMTBStabilizingCycleFinishedEvent);
			m_ServerInstance.MTBOperationModeChangedEvent -= 
				new MTBFocusStabilizer2OperationModeChangedHandler(OnMTBOperationModeChangedEvent);
			m_ServerInstance.MTBDataChangedEvent -= 
				new MTBFocusStabilizer2DataChangedHandler(OnMTBDataChangedEvent);
			m_ServerInstance.MTBLocateModeOnOffChangedEvent -= 
				new MTBFocusStabilizer2LocateModeOnOffChangedHandler(OnMTBLocateModeOnOffChangedEvent);
			m_ServerInstance.MTBVariableTubelensUsageChangedEvent -= 
				new MTBFocusStabilizer2VariableTubelensUsageChangedHandler(OnMTBVariableTubelensUsageChangedEvent);
			m_ServerInstance.MTBReferenceModeUsageChangedEvent -= 
				new MTBFocusStabilizer2ReferenceModeUsageChangedHandler(OnMTBReferenceModeUsageChangedEvent);
			m_ServerInstance.MTBPiezoFocusUsageChangedEvent -= 
				new MTBFocusStabilizer2PiezoFocusUsageChangedHandler(OnMTBPiezoFocusUsageChangedEvent);

			// Resetting this to null lets Advise be called again.
			m_ServerInstance = null;
		}

		/// <summary>
		/// Set by Advise and cleared by Unadvise. The accessors and Advise both branch on whether
		/// it is null.
		/// </summary>
		private IMTBFocusStabilizer2 m_ServerInstance;
		/// <summary>
		/// One handler field per public event. Null means no local handler, and in that state the
		/// sink holds no subscription on that server event.
		/// </summary>
		private MTBFocusStabilizer2PeriodicallyOnOffChangedHandler m_MTBPeriodicallyOnOffChangedEvent;
		private MTBFocusStabilizer2LocateModeOnOffChangedHandler m_MTBLocateModeOnOffChangedEvent;
		private MTBFocusStabilizerPeriodChangedHandler m_MTBPeriodChangedEvent;
		private MTBFocusStabilizer2CycleFinishedHandler m_MTBStabilizingCycleFinishedEvent;
		private MTBFocusStabilizer2OperationModeChangedHandler m_MTBOperationModeChangedEvent;
		private MTBFocusStabilizer2DataChangedHandler m_MTBDataChangedEvent;
		private MTBFocusStabilizer2VariableTubelensUsageChangedHandler m_MTBVariableTubelensUsageChangedEvent;
		private MTBFocusStabilizer2ReferenceModeUsageChangedHandler m_MTBReferenceModeUsageChangedEvent;
		private MTBFocusStabilizer2PiezoFocusUsageChangedHandler m_MTBPiezoFocusUsageChangedEvent;
	}
}
