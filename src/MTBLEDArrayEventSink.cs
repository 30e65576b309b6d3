/*
 * Relays twelve LED-array change notifications from a bound server object to the subscribers of
 * this sink, either at once or through a queue worker inherited from MTBEventSink. Clients
 * subscribe through custom event accessors that keep their handlers in private delegate fields.
 * Once Advise has bound a server object, the first client on an event hooks the matching On...
 * method to the server's event, and the last client to leave unhooks it. Each On... method gets
 * the server's arguments and then either queues the current client delegate with them or calls it
 * directly. Clients may subscribe before or after Advise, but Unadvise must run before a second
 * Advise.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// The class is exposed to COM with no generated class interface. COM clients receive the
	/// events through the source interface IMTBLEDArrayEvents, whose methods are matched to this
	/// class's public events by name.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("ZENLELIO.MTB2011.Api.MTBLEDArrayEventSink")]
	[ComSourceInterfaces(typeof(IMTBLEDArrayEvents))]
    [Guid("E520288C-98DD-45AE-ADE4-28826E877274")]
    public class MTBLEDArrayEventSink : MTBEventSink
	{
		/// <summary>
		/// Holds the server object bound by Advise; Unadvise clears it. While it is null, the event
		/// accessors only record client handlers and leave the server alone.
		/// </summary>
		private IMTBLEDArray m_ServerInstance = null;

		/// <summary>
		/// A worked case that holds for every event below, after Advise: client A subscribes, the
		/// field goes from null to A, equals value, and the server handler is hooked. Client B
		/// subscribes, the field becomes A+B, which is not equal to B, so there is no second hook.
		/// Removing A leaves B, and the hook stays. Removing B leaves null, and the server handler
		/// is unhooked.
		/// </summary>
		public event MTBLEDArrayPatternChangedHandler MTBPatternChangedEvent
		{
			add
			{
				m_MTBPatternChangedEvent += value;

				// Delegate equality compares invocation lists, and adding to a null field yields
				// value itself. So this test is true only when the field was empty before this
				// add.
				if (m_ServerInstance != null && m_MTBPatternChangedEvent == value)
				{
					// The first client add adds the server handler, so with two subscribers the server
					// still invokes OnMTBPatternChangedEvent once for each change.
					m_ServerInstance.MTBPatternChangedEvent +=
						new MTBLEDArrayPatternChangedHandler(OnMTBPatternChangedEvent);
				}
			}
			remove
			{
				// Removing the last client also removes the server handler.
				m_MTBPatternChangedEvent -= value;

				// The removal builds a fresh delegate over the same method. Delegates with the
				// same target and method are equal, so it matches the instance that was added
				// earlier.
				if (m_ServerInstance != null && m_MTBPatternChangedEvent == null)
				{
					m_ServerInstance.MTBPatternChangedEvent -=
						new MTBLEDArrayPatternChangedHandler(OnMTBPatternChangedEvent);
				}
			}
		}
		/// <summary>
		/// Multicast list of the client handlers, null when no client is subscribed. Unadvise keeps
		/// it, so a later Advise can hook the server event again for these clients.
		/// </summary>
		private MTBLEDArrayPatternChangedHandler m_MTBPatternChangedEvent = null;

		public event MTBLEDArrayBitmaskPatternChangedHandler MTBBitmaskPatternChangedEvent
		{
			add
			{
				m_MTBBitmaskPatternChangedEvent += value;

				if (m_ServerInstance != null && m_MTBBitmaskPatternChangedEvent == value)
				{
					m_ServerInstance.MTBBitmaskPatternChangedEvent +=
						new MTBLEDArrayBitmaskPatternChangedHandler(OnMTBBitmaskPatternChangedEvent);
				}
			}
			remove
			{
				m_MTBBitmaskPatternChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBBitmaskPatternChangedEvent == null)
				{
					m_ServerInstance.MTBBitmaskPatternChangedEvent -=
						new MTBLEDArrayBitmaskPatternChangedHandler(OnMTBBitmaskPatternChangedEvent);
				}
			}
		}
		private MTBLEDArrayBitmaskPatternChangedHandler m_MTBBitmaskPatternChangedEvent = null;

		public event MTBLEDArraySubPatternCountChangedHandler MTBSubPatternCountChangedEvent
		{
			add
			{
				m_MTBSubPatternCountChangedEvent += value;

				if (m_ServerInstance != null && m_MTBSubPatternCountChangedEvent == value)
				{
					m_ServerInstance.MTBSubPatternCountChangedEvent +=
						new MTBLEDArraySubPatternCountChangedHandler(OnMTBSubPatternCountChangedEvent);
				}
			}
			remove
			{
				m_MTBSubPatternCountChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBSubPatternCountChangedEvent == null)
				{
					m_ServerInstance.MTBSubPatternCountChangedEvent -=
						new MTBLEDArraySubPatternCountChangedHandler(OnMTBSubPatternCountChangedEvent);
				}
			}
		}
		private MTBLEDArraySubPatternCountChangedHandler m_MTBSubPatternCountChangedEvent = null;

		public event MTBLEDArraySelectedSubPatternChangedHandler MTBSelectedSubPatternChangedEvent
		{
			add
			{
				m_MTBSelectedSubPatternChangedEvent += value;

				if (m_ServerInstance != null && m_MTBSelectedSubPatternChangedEvent == value)
				{
					m_ServerInstance.MTBSelectedSubPatternChangedEvent +=
						new MTBLEDArraySelectedSubPatternChangedHandler(OnMTBSelectedSubPatternChangedEvent);
				}
			}
			remove
			{
				m_MTBSelectedSubPatternChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBSelectedSubPatternChangedEvent == null)
				{
					m_ServerInstance.MTBSelectedSubPatternChangedEvent -=
						new MTBLEDArraySelectedSubPatternChangedHandler(OnMTBSelectedSubPatternChangedEvent);
				}
			}
		}
		private MTBLEDArraySelectedSubPatternChangedHandler m_MTBSelectedSubPatternChangedEvent = null;

		public event MTBLEDArrayOperationModeChangedHandler MTBOperationModeChangedEvent
		{
			add
			{
				m_MTBOperationModeChangedEvent += value;

				if (m_ServerInstance != null && m_MTBOperationModeChangedEvent == value)
				{
					m_ServerInstance.MTBOperationModeChangedEvent +=
						new MTBLEDArrayOperationModeChangedHandler(OnMTBOperationModeChangedEvent);
				}
			}
			remove
			{
				m_MTBOperationModeChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBOperationModeChangedEvent == null)
				{
					m_ServerInstance.MTBOperationModeChangedEvent -=
						new MTBLEDArrayOperationModeChangedHandler(OnMTBOperationModeChangedEvent);
				}
			}
		}
		private MTBLEDArrayOperationModeChangedHandler m_MTBOperationModeChangedEvent = null;

		public event MTBLEDArrayTriggerBufferEntryChangedHandler MTBTriggerBufferEntryChangedEvent
		{
			add
			{
				m_MTBTriggerBufferEntryChangedEvent += value;

				if (m_ServerInstance != null && m_MTBTriggerBufferEntryChangedEvent == value)
				{
					m_ServerInstance.MTBTriggerBufferEntryChangedEvent +=
						new MTBLEDArrayTriggerBufferEntryChangedHandler(OnMTBTriggerBufferEntryChangedEvent);
				}
			}
			remove
			{
				m_MTBTriggerBufferEntryChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBTriggerBufferEntryChangedEvent == null)
				{
					m_ServerInstance.MTBTriggerBufferEntryChangedEvent -=
						new MTBLEDArrayTriggerBufferEntryChangedHandler(OnMTBTriggerBufferEntryChangedEvent);
				}
			}
		}
		private MTBLEDArrayTriggerBufferEntryChangedHandler m_MTBTriggerBufferEntryChangedEvent = null;

		/// <summary>
		/// This is a separate server event from the plain trigger-buffer event above, with its own
		/// field and its own hook. A client of one receives nothing raised through the other.
		/// </summary>
		public event MTBLEDArrayTriggerBufferEntryExtendedChangedHandler MTBTriggerBufferEntryExtendedChangedEvent
		{
			add
			{
				m_MTBTriggerBufferEntryExtendedChangedEvent += value;

				if (m_ServerInstance != null && m_MTBTriggerBufferEntryExtendedChangedEvent == value)
				{
					m_ServerInstance.MTBTriggerBufferEntryExtendedChangedEvent +=
						new MTBLEDArrayTriggerBufferEntryExtendedChangedHandler(OnMTBTriggerBufferEntryExtendedChangedEvent);
				}
			}
			remove
			{
				m_MTBTriggerBufferEntryExtendedChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBTriggerBufferEntryExtendedChangedEvent == null)
				{
					m_ServerInstance.MTBTriggerBufferEntryExtendedChangedEvent -=
						new MTBLEDArrayTriggerBufferEntryExtendedChangedHandler(OnMTBTriggerBufferEntryExtendedChangedEvent);
				}
			}
		}
		private MTBLEDArrayTriggerBufferEntryExtendedChangedHandler m_MTBTriggerBufferEntryExtendedChangedEvent = null;

		public event MTBLEDArrayInvertTriggerSignalChangedHandler MTBInvertTriggerSignalChangedEvent
		{
			add
			{
				m_MTBInvertTriggerSignalChangedEvent += value;

				if (m_ServerInstance != null && m_MTBInvertTriggerSignalChangedEvent == value)
				{
					m_ServerInstance.MTBInvertTriggerSignalChangedEvent +=
						new MTBLEDArrayInvertTriggerSignalChangedHandler(OnMTBInvertTriggerSignalChangedEvent);
				}
			}
			remove
			{
				m_MTBInvertTriggerSignalChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBInvertTriggerSignalChangedEvent == null)
				{
					m_ServerInstance.MTBInvertTriggerSignalChangedEvent -=
						new MTBLEDArrayInvertTriggerSignalChangedHandler(OnMTBInvertTriggerSignalChangedEvent);
				}
			}
		}
		private MTBLEDArrayInvertTriggerSignalChangedHandler m_MTBInvertTriggerSignalChangedEvent = null;

		public event MTBLEDArrayRGBValuesChangedHandler MTBRGBValuesChangedEvent
		{
			add
			{
				m_MTBRGBValuesChangedEvent += value;

				if (m_ServerInstance != null && m_MTBRGBValuesChangedEvent == value)
				{
					m_ServerInstance.MTBRGBValuesChangedEvent +=
						new MTBLEDArrayRGBValuesChangedHandler(OnMTBRGBValuesChangedEvent);
				}
			}
			remove
			{
				m_MTBRGBValuesChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBRGBValuesChangedEvent == null)
				{
					m_ServerInstance.MTBRGBValuesChangedEvent -=
						new MTBLEDArrayRGBValuesChangedHandler(OnMTBRGBValuesChangedEvent);
				}
			}
		}
		private MTBLEDArrayRGBValuesChangedHandler m_MTBRGBValuesChangedEvent = null;

		public event MTBLEDArrayFanOnOffStateChangedHandler MTBFanOnOffStateChangedEvent
		{
			// Subscribing the same handler twice puts it in the field twice. It then runs twice
			// per change and must be removed twice before the field is null and the server handler
			// is unhooked.
			add
			{
				m_MTBFanOnOffStateChangedEvent += value;

				if (m_ServerInstance != null && m_MTBFanOnOffStateChangedEvent == value)
				{
					m_ServerInstance.MTBFanOnOffStateChangedEvent +=
						new MTBLEDArrayFanOnOffStateChangedHandler(OnMTBFanOnOffStateChangedEvent);
				}
			}
			remove
			{
				m_MTBFanOnOffStateChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBFanOnOffStateChangedEvent == null)
				{
					m_ServerInstance.MTBFanOnOffStateChangedEvent -=
						new MTBLEDArrayFanOnOffStateChangedHandler(OnMTBFanOnOffStateChangedEvent);
				}
			}
		}
		private MTBLEDArrayFanOnOffStateChangedHandler m_MTBFanOnOffStateChangedEvent = null;

		public event MTBLEDArrayFanSpeedChangedHandler MTBFanSpeedChangedEvent
		{
			add
			{
				m_MTBFanSpeedChangedEvent += value;

				if (m_ServerInstance != null && m_MTBFanSpeedChangedEvent == value)
				{
					m_ServerInstance.MTBFanSpeedChangedEvent +=
						new MTBLEDArrayFanSpeedChangedHandler(OnMTBFanSpeedChangedEvent);
				}
			}
			// Removing a handler that was never added leaves the field as it was. The server
			// handler therefore stays hooked as long as any other client remains.
			remove
			{
				m_MTBFanSpeedChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBFanSpeedChangedEvent == null)
				{
					m_ServerInstance.MTBFanSpeedChangedEvent -=
						new MTBLEDArrayFanSpeedChangedHandler(OnMTBFanSpeedChangedEvent);
				}
			}
		}
		private MTBLEDArrayFanSpeedChangedHandler m_MTBFanSpeedChangedEvent = null;

		public event MTBLEDArrayPowerOnOffChangedHandler MTBPowerOnOffChangedEvent
		{
			add
			{
				m_MTBPowerOnOffChangedEvent += value;

				if (m_ServerInstance != null && m_MTBPowerOnOffChangedEvent == value)
				{
					m_ServerInstance.MTBPowerOnOffChangedEvent +=
						new MTBLEDArrayPowerOnOffChangedHandler(OnMTBPowerOnOffChangedEvent);
				}
			}
			remove
			{
				m_MTBPowerOnOffChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBPowerOnOffChangedEvent == null)
				{
					m_ServerInstance.MTBPowerOnOffChangedEvent -=
						new MTBLEDArrayPowerOnOffChangedHandler(OnMTBPowerOnOffChangedEvent);
				}
			}
		}
		private MTBLEDArrayPowerOnOffChangedHandler m_MTBPowerOnOffChangedEvent = null;

		/// <summary>
		/// The server calls this once per change while the handler is hooked. With a worker, the
		/// delegate read from the field now, not at delivery time, is queued together with the
		/// arguments boxed in the handler's parameter order. Delegates are immutable, so later
		/// subscribe or unsubscribe calls do not change who receives an event that is already
		/// queued.
		/// </summary>
		public void OnMTBPatternChangedEvent(MTBLEDArrayContrastType contrastType, float numericalAperture, ushort patternAngle, float numericalApertureInnerRing)
		{
			// m_EventQueueWorker is not declared here, so it comes from MTBEventSink; it decides
			// between queued and direct delivery.
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBPatternChangedEvent, new object[] { contrastType, numericalAperture, patternAngle, numericalApertureInnerRing });
			else
			{
				// Without a worker, the clients run synchronously on the thread that called this
				// method. The null check avoids a NullReferenceException when no client is
				// subscribed.
				if (m_MTBPatternChangedEvent != null)
					m_MTBPatternChangedEvent(contrastType, numericalAperture, patternAngle, numericalApertureInnerRing);
			}
		}

		/// <summary>
		/// The argument array holds arrBitmask by reference. This method makes no copy, so the
		/// queued call receives the same array object that was passed in here.
		/// </summary>
		public void OnMTBBitmaskPatternChangedEvent(MTBLEDArrayContrastTypeBitmask contrastType, UInt16 ledCount, byte[] arrBitmask)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBBitmaskPatternChangedEvent, new object[] { contrastType, ledCount, arrBitmask });
			else
			{
				if (m_MTBBitmaskPatternChangedEvent != null)
					m_MTBBitmaskPatternChangedEvent(contrastType, ledCount, arrBitmask);
			}
		}

		public void OnMTBSubPatternCountChangedEvent(byte subPatternCount)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBSubPatternCountChangedEvent, new object[] { subPatternCount });
			else
			{
				if (m_MTBSubPatternCountChangedEvent != null)
					m_MTBSubPatternCountChangedEvent(subPatternCount);
			}
		}
		public void OnMTBSelectedSubPatternChangedEvent(byte subPatternIndex)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBSelectedSubPatternChangedEvent, new object[] { subPatternIndex });
			else
			{
				if (m_MTBSelectedSubPatternChangedEvent != null)
					m_MTBSelectedSubPatternChangedEvent(subPatternIndex);
			}
		}

		public void OnMTBOperationModeChangedEvent(MTBLEDArrayOperationMode operationMode)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBOperationModeChangedEvent, new object[] { operationMode });
			else
			{
				if (m_MTBOperationModeChangedEvent != null)
						m_MTBOperationModeChangedEvent(operationMode);
			}
		}

		/// <summary>
		/// brightness is passed through by reference, like the bitmask array above. Its entries are
		/// not read or checked in this class.
		/// </summary>
		public void OnMTBTriggerBufferEntryChangedEvent(byte entryNumber, Hashtable brightness, byte subPatternIndex, UInt32 duration)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBTriggerBufferEntryChangedEvent, new object[] { entryNumber, brightness, subPatternIndex, duration });
			else
			{
				if (m_MTBTriggerBufferEntryChangedEvent != null)
					m_MTBTriggerBufferEntryChangedEvent(entryNumber, brightness, subPatternIndex, duration);
			}
		}

		public void OnMTBTriggerBufferEntryExtendedChangedEvent(byte entryNumber, Hashtable brightness, byte subPatternIndex, UInt32 onDuration, UInt32 offDuration, UInt32 patternDuration)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBTriggerBufferEntryExtendedChangedEvent, new object[] { entryNumber, brightness, subPatternIndex, onDuration, offDuration, patternDuration });
			else
			{
				if (m_MTBTriggerBufferEntryExtendedChangedEvent != null)
					m_MTBTriggerBufferEntryExtendedChangedEvent(entryNumber, brightness, subPatternIndex, onDuration, offDuration, patternDuration);
			}
		}

		public void OnMTBInvertTriggerSignalChangedEvent(bool invert)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBInvertTriggerSignalChangedEvent, new object[] { invert });
			else
			{
				if (m_MTBInvertTriggerSignalChangedEvent != null)
				m_MTBInvertTriggerSignalChangedEvent(invert);
			}
		}

		/// <summary>
		/// The three colour bytes are boxed into the argument array in red, green, blue order,
		/// which matches the handler's parameter order.
		/// </summary>
		public void OnMTBRGBValuesChangedEvent(byte nRed, byte nGreen, byte nBlue)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBRGBValuesChangedEvent, new object[] { nRed, nGreen, nBlue });
			else
			{
				if (m_MTBRGBValuesChangedEvent != null)
					m_MTBRGBValuesChangedEvent(nRed, nGreen, nBlue);
			}
		}

		public void OnMTBFanOnOffStateChangedEvent(MTBLEDArrayFanState state)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBFanOnOffStateChangedEvent, new object[] { state });
			else
			{
				if (m_MTBFanOnOffStateChangedEvent != null)
					m_MTBFanOnOffStateChangedEvent(state);
			}
		}

		public void OnMTBFanSpeedChangedEvent(UInt16 speed)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBFanSpeedChangedEvent, new object[] { speed });
			else
			{
				if (m_MTBFanSpeedChangedEvent != null)
					m_MTBFanSpeedChangedEvent(speed);
			}
		}

		public void OnMTBPowerOnOffChangedEvent(MTBOnOff onoff)
		{
			if (m_EventQueueWorker != null)
				m_EventQueueWorker.Add(m_MTBPowerOnOffChangedEvent, new object[] { onoff });
			else
			{
				if (m_MTBPowerOnOffChangedEvent != null)
					m_MTBPowerOnOffChangedEvent(onoff);
			}
		}

        /// <summary>
        /// Binds the sink to a server object. Events that already have clients are hooked here, and
        /// later ones are hooked by the add accessors, so clients may subscribe before or after
        /// this call.
        /// </summary>
        public override void Advise(Object toAdvise)
        {
            // A second Advise without Unadvise would overwrite m_ServerInstance while the first
            // server's handlers stayed hooked, so it is refused.
            if (m_ServerInstance != null)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (toAdvise == null)
                throw new ArgumentNullException(nameof(toAdvise));

            // A failed cast is rethrown as ArgumentOutOfRangeException with the cast error as its
            // inner exception. m_ServerInstance stays null in that case because the assignment
            // never completes.
            try
            {
                // On a COM runtime callable wrapper, this cast asks the object for the
                // IMTBLEDArray interface, so a failure means the object does not expose it.
                m_ServerInstance = (IMTBLEDArray) toAdvise;
            }
            catch (InvalidCastException ex)
            {
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
            }

            // This runs before any server hook below, so whatever worker setup it does comes
            // before the first On... call the server can make.
            GetEventQueueWorker(m_ServerInstance, null);

            // Only events that have at least one client are hooked. The rest stay unhooked until a
            // first client subscribes through the add accessor, which now sees a non-null server.
            if (m_MTBPatternChangedEvent != null)
            {
                m_ServerInstance.MTBPatternChangedEvent +=
                    new MTBLEDArrayPatternChangedHandler(OnMTBPatternChangedEvent);
            }

            if (m_MTBBitmaskPatternChangedEvent != null)
            {
                m_ServerInstance.MTBBitmaskPatternChangedEvent +=
                    new MTBLEDArrayBitmaskPatternChangedHandler(OnMTBBitmaskPatternChangedEvent);
            }

            if (m_MTBSubPatternCountChangedEvent != null)
            {
                m_ServerInstance.MTBSubPatternCountChangedEvent +=
                    new MTBLEDArraySubPatternCountChangedHandler(OnMTBSubPatternCountChangedEvent);
            }

            if (m_MTBSelectedSubPatternChangedEvent != null)
            {
                m_ServerInstance.MTBSelectedSubPatternChangedEvent +=
                    new MTBLEDArraySelectedSubPatternChangedHandler(OnMTBSelectedSubPatternChangedEvent);
            }

            if (m_MTBOperationModeChangedEvent != null)
            {
                m_ServerInstance.MTBOperationModeChangedEvent +=
                    new MTBLEDArrayOperationModeChangedHandler(OnMTBOperationModeChangedEvent);
            }

            if (m_MTBTriggerBufferEntryChangedEvent != null)
            {
                m_ServerInstance.MTBTriggerBufferEntryChangedEvent +=
                    new MTBLEDArrayTriggerBufferEntryChangedHandler(OnMTBTriggerBufferEntryChangedEvent);
            }

            if (m_MTBTriggerBufferEntryExtendedChangedEvent != null)
            {
                m_ServerInstance.MTBTriggerBufferEntryExtendedChangedEvent +=
                    new MTBLEDArrayTriggerBufferEntryExtendedChangedHandler(OnMTBTriggerBufferEntryExtendedChangedEvent);
            }

            if (m_MTBInvertTriggerSignalChangedEvent != null)
            {
                m_ServerInstance.MTBInvertTriggerSignalChangedEvent +=
                    new MTBLEDArrayInvertTriggerSignalChangedHandler(OnMTBInvertTriggerSignalChangedEvent);
            }

            if (m_MTBRGBValuesChangedEvent != null)
            {
                m_ServerInstance.MTBRGBValuesChangedEvent+=
                    new MTBLEDArrayRGBValuesChangedHandler(OnMTBRGBValuesChangedEvent);
            }

            if (m_MTBFanOnOffStateChangedEvent != null)
            {
                m_ServerInstance.MTBFanOnOffStateChangedEvent +=
                    new MTBLEDArrayFanOnOffStateChangedHandler(OnMTBFanOnOffStateChangedEvent);
            }

            if (m_MTBFanSpeedChangedEvent != null)
            {
                m_ServerInstance.MTBFanSpeedChangedEvent +=
                    new MTBLEDArrayFanSpeedChangedHandler(OnMTBFanSpeedChangedEvent);
            }

            if (m_MTBPowerOnOffChangedEvent != null)
            {
                m_ServerInstance.MTBPowerOnOffChangedEvent +=
                    new MTBLEDArrayPowerOnOffChangedHandler(OnMTBPowerOnOffChangedEvent);
            }
        }

        /// <summary>
        /// Clears the binding so that Advise can be called again. The client handler fields are
        /// left intact, so a following Advise hooks every event that still has clients. Calling
        /// this when nothing is bound does nothing.
        /// </summary>
        public override void Unadvise(Object toUnadvise)
        {
            if (m_ServerInstance == null)
                return;

            ReleaseEventQueueWorker();

            // All twelve server events are unhooked without checking for clients, because the sink
            // keeps no record of which ones Advise or the accessors hooked. Each removal matches
            // by target and method, as in the accessors.
            m_ServerInstance.MTBPatternChangedEvent -= new MTBLEDArrayPatternChangedHandler(OnMTBPatternChangedEvent);
            m_ServerInstance.MTBBitmaskPatternChangedEvent -= new MTBLEDArrayBitmaskPatternChangedHandler(OnMTBBitmaskPatternChangedEvent);
            m_ServerInstance.MTBSubPatternCountChangedEvent -= new MTBLEDArraySubPatternCountChangedHandler(OnMTBSubPatternCountChangedEvent);
            m_ServerInstance.MTBSelectedSubPatternChangedEvent -= new MTBLEDArraySelectedSubPatternChangedHandler(OnMTBSelectedSubPatternChangedEvent);
            m_ServerInstance.MTBOperationModeChangedEvent -= new MTBLEDArrayOperationModeChangedHandler(OnMTBOperationModeChangedEvent);
            m_ServerInstance.MTBTriggerBufferEntryChangedEvent -= new MTBLEDArrayTriggerBufferEntryChangedHandler(OnMTBTriggerBufferEntryChangedEvent);
            m_ServerInstance.MTBTriggerBufferEntryExtendedChangedEvent -= new MTBLEDArrayTriggerBufferEntryExtendedChangedHandler(OnMTBTriggerBufferEntryExtendedChangedEvent);
            m_ServerInstance.MTBInvertTriggerSignalChangedEvent -= new MTBLEDArrayInvertTriggerSignalChangedHandler(OnMTBInvertTriggerSignalChangedEvent);
            m_ServerInstance.MTBRGBValuesChangedEvent -= new MTBLEDArrayRGBValuesChangedHandler(OnMTBRGBValuesChangedEvent);
            m_ServerInstance.MTBFanOnOffStateChangedEvent -= new MTBLEDArrayFanOnOffStateChangedHandler(OnMTBFanOnOffStateChangedEvent);
            m_ServerInstance.MTBFanSpeedChangedEvent -= new MTBLEDArrayFanSpeedChangedHandler(OnMTBFanSpeedChangedEvent);
            m_ServerInstance.MTBPowerOnOffChangedEvent -= new MTBLEDArrayPowerOnOffChangedHandler(OnMTBPowerOnOffChangedEvent);     

            // Nulling the server makes the accessors stop touching server events and lets the
            // first check in Advise pass.
            m_ServerInstance = null;
        }
    }
}
