/*
 * Relays device notifications from COM objects to .NET subscribers through four event sinks, one
 * each for an AMP trigger output, a slide scanner, a slide scanner tray and focus mapping. Each
 * sink keeps its own subscriber list per event. While the sink is attached to a device object
 * through Advise, it hooks one forwarding method on that device for each event that has
 * subscribers. A forwarding method either passes the current subscriber list and the boxed
 * arguments to the queue worker inherited from MTBEventSink or, when there is none, calls the
 * subscribers at once. Advise works only once until Unadvise unhooks the forwarding handlers and
 * clears the stored device.
 */
using System;
using System.Runtime.InteropServices;


namespace ZENLELIO.MTB.Api {
		/// <summary>
		/// Sink for the trigger output's four events. The attributes give the class a fixed GUID
		/// and ProgId and name the event interface it sources to COM. ClassInterfaceType.None stops
		/// COM interop from generating a class interface, so COM clients see only the interfaces
		/// the class declares.
		/// </summary>
		[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBAMPTriggerOutputEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
		[GuidAttribute("E52027EE-98DD-45AE-ADE4-28826E877274")]
		[ClassInterface(ClassInterfaceType.None)]
		[ProgId("ZENLELIO.MTB2011.Api.MTBAMPTriggerOutputEventSink")]
		public class MTBAMPTriggerOutputEventSink : MTBEventSink {
			/// <summary>
			/// Device this sink is attached to, or null when unattached. The same field is the
			/// guard that makes a second Advise throw and makes Unadvise return at once when
			/// nothing is attached.
			/// </summary>
			IMTBAMPTriggerOutput m_ServerInstance=null;
			public event MTBAMPTriggerOutputInputSignalModeChangedHandler MTBInputSignalModeChangedEvent {
				// The subscriber is stored locally first, so a sink that is not yet attached still
				// keeps it, and Advise hooks the device for it later. Once attached, the first add
				// hooks the forwarding handler on the device.
				add {
					m_MTBInputSignalModeChangedEvent+=value;
					// The combined list equals value only when the list was empty before this add,
					// so the device gets a single forwarding handler however many subscribers
					// follow. Example: adding h twice hooks on the first add only, because the
					// second leaves the list as h,h, which no longer equals h.
					if(m_ServerInstance!=null && m_MTBInputSignalModeChangedEvent == value) {
						m_ServerInstance.MTBInputSignalModeChangedEvent+=new MTBAMPTriggerOutputInputSignalModeChangedHandler(OnMTBInputSignalModeChanged);
					}
				}
				// The local list and the device subscription are both updated, so removing the last
				// subscriber while attached also removes the forwarding handler from the device.
				remove {
					m_MTBInputSignalModeChangedEvent-=value;
					// If h was added twice, removing it once leaves h in the list, so the device
					// hook stays until the last copy goes. The newly built delegate can unhook the
					// earlier one because delegates over the same target and method compare equal.
					if(m_ServerInstance!=null && m_MTBInputSignalModeChangedEvent == null) {
						m_ServerInstance.MTBInputSignalModeChangedEvent-=new MTBAMPTriggerOutputInputSignalModeChangedHandler(OnMTBInputSignalModeChanged);
					}
				}
			}
			/// <summary>
			/// Backing list for the event above. It holds subscribers whether or not a device is
			/// attached, and Advise reads it to decide which device events to hook.
			/// </summary>
			MTBAMPTriggerOutputInputSignalModeChangedHandler m_MTBInputSignalModeChangedEvent=null;
			public event MTBAMPTriggerOutputInvertSignalChangedHandler MTBInvertSignalChangedEvent {
				add {
					m_MTBInvertSignalChangedEvent+=value;
					if(m_ServerInstance!=null && m_MTBInvertSignalChangedEvent == value) {
						m_ServerInstance.MTBInvertSignalChangedEvent+=new MTBAMPTriggerOutputInvertSignalChangedHandler(OnMTBInvertSignalChanged);
					}
				}
				remove {
					m_MTBInvertSignalChangedEvent-=value;
					if(m_ServerInstance!=null && m_MTBInvertSignalChangedEvent == null) {
						m_ServerInstance.MTBInvertSignalChangedEvent-=new MTBAMPTriggerOutputInvertSignalChangedHandler(OnMTBInvertSignalChanged);
					}
				}
			}
			MTBAMPTriggerOutputInvertSignalChangedHandler m_MTBInvertSignalChangedEvent=null;
			public event MTBAMPTriggerOutputDirectInputChangedHandler MTBDirectInputChangedEvent {
				add {
					m_MTBDirectInputChangedEvent+=value;
					if(m_ServerInstance!=null && m_MTBDirectInputChangedEvent == value) {
						m_ServerInstance.MTBDirectInputChangedEvent+=new MTBAMPTriggerOutputDirectInputChangedHandler(OnMTBDirectInputChanged);
					}
				}
				remove {
					m_MTBDirectInputChangedEvent-=value;
					if(m_ServerInstance!=null && m_MTBDirectInputChangedEvent == null) {
						m_ServerInstance.MTBDirectInputChangedEvent-=new MTBAMPTriggerOutputDirectInputChangedHandler(OnMTBDirectInputChanged);
					}
				}
			}
			MTBAMPTriggerOutputDirectInputChangedHandler m_MTBDirectInputChangedEvent=null;
			public event MTBAMPTriggerOutputChannelInputChangedHandler MTBChannelInputChangedEvent {
				add {
					m_MTBChannelInputChangedEvent+=value;
					if(m_ServerInstance!=null && m_MTBChannelInputChangedEvent == value) {
						m_ServerInstance.MTBChannelInputChangedEvent+=new MTBAMPTriggerOutputChannelInputChangedHandler(OnMTBChannelInputChanged);
					}
				}
				remove {
					m_MTBChannelInputChangedEvent-=value;
					if(m_ServerInstance!=null && m_MTBChannelInputChangedEvent == null) {
						m_ServerInstance.MTBChannelInputChangedEvent-=new MTBAMPTriggerOutputChannelInputChangedHandler(OnMTBChannelInputChanged);
					}
				}
			}
			MTBAMPTriggerOutputChannelInputChangedHandler m_MTBChannelInputChangedEvent=null;

			/// <summary>
			/// Forwarding target hooked on the device. When a queue worker exists, this method
			/// queues the subscriber list as it stands now, with the argument, and returns without
			/// calling anyone here. Delegates are immutable, so later subscribe or unsubscribe
			/// calls do not change what was queued. Without a worker, subscribers run on the
			/// caller's thread, and ?. turns an event with no subscribers into a no-op.
			/// </summary>
			public void OnMTBInputSignalModeChanged(MTBAMPTriggerInput inputSignalMode) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBInputSignalModeChangedEvent,new object[]{inputSignalMode});
          return;
        }
				m_MTBInputSignalModeChangedEvent?.Invoke(inputSignalMode);
			}
			/// <summary>
			/// Same dispatch as above, with the bool boxed into the argument array.
			/// </summary>
			public void OnMTBInvertSignalChanged(bool invert) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBInvertSignalChangedEvent,new object[]{invert});
          return;
        }
				m_MTBInvertSignalChangedEvent?.Invoke(invert);
			}
			/// <summary>
			/// The byte is boxed as a byte, so the queued call receives it unchanged and not
			/// widened to int.
			/// </summary>
			public void OnMTBDirectInputChanged(byte input) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBDirectInputChangedEvent,new object[]{input});
          return;
        }
				m_MTBDirectInputChangedEvent?.Invoke(input);
			}
			/// <summary>
			/// Both values go into one array in parameter order, operation first and mask second,
			/// so the queued call matches the handler's signature.
			/// </summary>
			public void OnMTBChannelInputChanged(MTBAMPTriggerMaskOperation operation,ushort mask) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBChannelInputChangedEvent,new object[]{operation,mask});
          return;
        }
				m_MTBChannelInputChangedEvent?.Invoke(operation,mask);
			}


			/// <summary>
			/// Attaches the sink to a device object. The checks run in order: already attached,
			/// then null, then wrong type. A failed cast leaves m_ServerInstance null, so the sink
			/// stays unattached and Advise can be called again with the right object.
			/// </summary>
			public override void Advise(object toAdvise) {
				if(m_ServerInstance!=null) {
					throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
				}
				if(toAdvise==null) {
					throw new ArgumentNullException("toAdvise");
				}
				try {
					m_ServerInstance=(IMTBAMPTriggerOutput)toAdvise;
				}
				catch(InvalidCastException exc) {
					// The cast failure is kept as the inner exception, so callers can see the
					// actual type that was rejected.
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type",exc);
				}
        // Called before any forwarding handler is hooked, so whatever worker it sets up is in
        // place before the device can reach the On methods.
        GetEventQueueWorker(m_ServerInstance,null);
				// Hooks only the events that already have subscribers. Events without subscribers
				// are hooked later by the first add in their accessors.
				if(m_MTBInputSignalModeChangedEvent!=null) m_ServerInstance.MTBInputSignalModeChangedEvent+=new MTBAMPTriggerOutputInputSignalModeChangedHandler(OnMTBInputSignalModeChanged);
				if(m_MTBInvertSignalChangedEvent!=null) m_ServerInstance.MTBInvertSignalChangedEvent+=new MTBAMPTriggerOutputInvertSignalChangedHandler(OnMTBInvertSignalChanged);
				if(m_MTBDirectInputChangedEvent!=null) m_ServerInstance.MTBDirectInputChangedEvent+=new MTBAMPTriggerOutputDirectInputChangedHandler(OnMTBDirectInputChanged);
				if(m_MTBChannelInputChangedEvent!=null) m_ServerInstance.MTBChannelInputChangedEvent+=new MTBAMPTriggerOutputChannelInputChangedHandler(OnMTBChannelInputChanged);
			}
			
			/// <summary>
			/// Detaches from the device stored by Advise. When nothing is attached, it returns
			/// without touching the worker or any device event.
			/// </summary>
			public override void Unadvise(object toUnadvise) {
				if(m_ServerInstance==null) {
					return;
				}
        ReleaseEventQueueWorker();
				// Each forwarding handler is removed without checking the local lists, so handlers
				// hooked by Advise and handlers hooked by later adds are both taken off.
				m_ServerInstance.MTBInputSignalModeChangedEvent-=new MTBAMPTriggerOutputInputSignalModeChangedHandler(OnMTBInputSignalModeChanged);
				m_ServerInstance.MTBInvertSignalChangedEvent-=new MTBAMPTriggerOutputInvertSignalChangedHandler(OnMTBInvertSignalChanged);
				m_ServerInstance.MTBDirectInputChangedEvent-=new MTBAMPTriggerOutputDirectInputChangedHandler(OnMTBDirectInputChanged);
				m_ServerInstance.MTBChannelInputChangedEvent-=new MTBAMPTriggerOutputChannelInputChangedHandler(OnMTBChannelInputChanged);
			// Clearing the reference lets Advise be called again. The local subscriber lists
			// survive, and the next Advise hooks any events that still have subscribers.
			m_ServerInstance=null;
			}
		}


		/// <summary>
		/// Sink for the slide scanner's position, tray load, slot LED and working state events. It
		/// follows the same attach, hook and dispatch rules as the trigger output sink.
		/// </summary>
		[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBSlideScannerEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
[GuidAttribute("E52027FA-98DD-45AE-ADE4-28826E877274")]
[ClassInterface(ClassInterfaceType.None)]
[ProgId("ZENLELIO.MTB2011.Api.MTBSlideScannerEventSink")]
public class MTBSlideScannerEventSink : MTBEventSink {
			/// <summary>
			/// Attached scanner, or null while unattached. It guards Advise and Unadvise in the
			/// same way as in the trigger output sink.
			/// </summary>
			IMTBSlideScanner m_ServerInstance=null;
			public event MTBSlideScannerPositionChangedHandler MTBPositionChangedEvent {
				add {
					m_MTBPositionChangedEvent+=value;
					// As with the trigger events, the device is hooked only on the first
					// subscriber added while attached.
					if(m_ServerInstance!=null && m_MTBPositionChangedEvent == value) {
						m_ServerInstance.MTBPositionChangedEvent+=new MTBSlideScannerPositionChangedHandler(OnMTBPositionChangedEvent);
					}
				}
				remove {
					m_MTBPositionChangedEvent-=value;
					if(m_ServerInstance!=null && m_MTBPositionChangedEvent == null) {
						m_ServerInstance.MTBPositionChangedEvent-=new MTBSlideScannerPositionChangedHandler(OnMTBPositionChangedEvent);
					}
				}
			}
			MTBSlideScannerPositionChangedHandler m_MTBPositionChangedEvent=null;
			public event MTBSlideScannerTrayLoadHandler MTBTrayLoadEvent {
				add {
					m_MTBTrayLoadEvent+=value;
					if(m_ServerInstance!=null && m_MTBTrayLoadEvent == value) {
						m_ServerInstance.MTBTrayLoadEvent+=new MTBSlideScannerTrayLoadHandler(OnMTBTrayLoadEvent);
					}
				}
				remove {
					m_MTBTrayLoadEvent-=value;
					if(m_ServerInstance!=null && m_MTBTrayLoadEvent == null) {
						m_ServerInstance.MTBTrayLoadEvent-=new MTBSlideScannerTrayLoadHandler(OnMTBTrayLoadEvent);
					}
				}
			}
			MTBSlideScannerTrayLoadHandler m_MTBTrayLoadEvent=null;
			public event MTBSlideScannerSlotLEDStateChangedHandler MTBSlotLEDStateChangedEvent {
				add {
					m_MTBSlotLEDStateChangedEvent+=value;
					if(m_ServerInstance!=null && m_MTBSlotLEDStateChangedEvent == value) {
						m_ServerInstance.MTBSlotLEDStateChangedEvent+=new MTBSlideScannerSlotLEDStateChangedHandler(OnMTBSlotLEDStateChangedEvent);
					}
				}
				remove {
					m_MTBSlotLEDStateChangedEvent-=value;
					if(m_ServerInstance!=null && m_MTBSlotLEDStateChangedEvent == null) {
						m_ServerInstance.MTBSlotLEDStateChangedEvent-=new MTBSlideScannerSlotLEDStateChangedHandler(OnMTBSlotLEDStateChangedEvent);
					}
				}
			}
			MTBSlideScannerSlotLEDStateChangedHandler m_MTBSlotLEDStateChangedEvent=null;
			public event MTBSlideScannerSystemWorkingStateChangedHandler MTBSystemWorkingStateChangedEvent {
				add {
					m_MTBSystemWorkingStateChangedEvent+=value;
					if(m_ServerInstance!=null && m_MTBSystemWorkingStateChangedEvent == value) {
						m_ServerInstance.MTBSystemWorkingStateChangedEvent+=new MTBSlideScannerSystemWorkingStateChangedHandler(OnMTBSystemWorkingStateChangedEvent);
					}
				}
				remove {
					m_MTBSystemWorkingStateChangedEvent-=value;
					if(m_ServerInstance!=null && m_MTBSystemWorkingStateChangedEvent == null) {
						m_ServerInstance.MTBSystemWorkingStateChangedEvent-=new MTBSlideScannerSystemWorkingStateChangedHandler(OnMTBSystemWorkingStateChangedEvent);
					}
				}
			}
			MTBSlideScannerSystemWorkingStateChangedHandler m_MTBSystemWorkingStateChangedEvent=null;

			/// <summary>
			/// Queues the current subscriber list with the position when a worker exists, otherwise
			/// calls the subscribers directly.
			/// </summary>
			public void OnMTBPositionChangedEvent(MTBSlideScannerPosition position) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBPositionChangedEvent,new object[]{position});
          return;
        }
				m_MTBPositionChangedEvent?.Invoke(position);
			}
			/// <summary>
			/// The loaded flag and slot number go into the array in parameter order. The short is
			/// boxed as Int16, so the queued call receives a short and not an int.
			/// </summary>
			public void OnMTBTrayLoadEvent(bool loaded,short slotNumber) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBTrayLoadEvent,new object[]{loaded,slotNumber});
          return;
        }
				m_MTBTrayLoadEvent?.Invoke(loaded,slotNumber);
			}
			/// <summary>
			/// The order here is slot number, then state. This is the reverse of the tray load
			/// event, where the flag comes before the slot.
			/// </summary>
			public void OnMTBSlotLEDStateChangedEvent(short slotNumber,MTBSlideScannerSlotLEDState slotState) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBSlotLEDStateChangedEvent,new object[]{slotNumber,slotState});
          return;
        }
				m_MTBSlotLEDStateChangedEvent?.Invoke(slotNumber,slotState);
			}
			public void OnMTBSystemWorkingStateChangedEvent(MTBSlideScannerSystemWorkingState state) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBSystemWorkingStateChangedEvent,new object[]{state});
          return;
        }
				m_MTBSystemWorkingStateChangedEvent?.Invoke(state);
			}


			/// <summary>
			/// Same checks as the trigger output sink, but the object must cast to
			/// IMTBSlideScanner. For example, passing a trigger output device here ends in
			/// ArgumentOutOfRangeException.
			/// </summary>
			public override void Advise(object toAdvise) {
				if(m_ServerInstance!=null) {
					throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
				}
				if(toAdvise==null) {
					throw new ArgumentNullException("toAdvise");
				}
				try {
					m_ServerInstance=(IMTBSlideScanner)toAdvise;
				}
				catch(InvalidCastException exc) {
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type",exc);
				}
        // The worker is obtained before the four conditional hooks below, matching the order in
        // the other sinks.
        GetEventQueueWorker(m_ServerInstance,null);
				if(m_MTBPositionChangedEvent!=null) m_ServerInstance.MTBPositionChangedEvent+=new MTBSlideScannerPositionChangedHandler(OnMTBPositionChangedEvent);
				if(m_MTBTrayLoadEvent!=null) m_ServerInstance.MTBTrayLoadEvent+=new MTBSlideScannerTrayLoadHandler(OnMTBTrayLoadEvent);
				if(m_MTBSlotLEDStateChangedEvent!=null) m_ServerInstance.MTBSlotLEDStateChangedEvent+=new MTBSlideScannerSlotLEDStateChangedHandler(OnMTBSlotLEDStateChangedEvent);
				if(m_MTBSystemWorkingStateChangedEvent!=null) m_ServerInstance.MTBSystemWorkingStateChangedEvent+=new MTBSlideScannerSystemWorkingStateChangedHandler(OnMTBSystemWorkingStateChangedEvent);
			}
			
			/// <summary>
			/// Unhooks all four scanner events and then clears the device reference so that Advise
			/// can run again.
			/// </summary>
			public override void Unadvise(object toUnadvise) {
				if(m_ServerInstance==null) {
					return;
				}
        ReleaseEventQueueWorker();
				m_ServerInstance.MTBPositionChangedEvent-=new MTBSlideScannerPositionChangedHandler(OnMTBPositionChangedEvent);
				m_ServerInstance.MTBTrayLoadEvent-=new MTBSlideScannerTrayLoadHandler(OnMTBTrayLoadEvent);
				m_ServerInstance.MTBSlotLEDStateChangedEvent-=new MTBSlideScannerSlotLEDStateChangedHandler(OnMTBSlotLEDStateChangedEvent);
				m_ServerInstance.MTBSystemWorkingStateChangedEvent-=new MTBSlideScannerSystemWorkingStateChangedHandler(OnMTBSystemWorkingStateChangedEvent);
			m_ServerInstance=null;
			}
		}


		/// <summary>
		/// Sink for the slide scanner tray, covering tray content changes and working state
		/// changes.
		/// </summary>
		[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBSlideScannerTrayEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
		[GuidAttribute("E5202800-98DD-45AE-ADE4-28826E877274")]
		[ClassInterface(ClassInterfaceType.None)]
		[ProgId("ZENLELIO.MTB2011.Api.MTBSlideScannerTrayEventSink")]
		public class MTBSlideScannerTrayEventSink : MTBEventSink {
			IMTBSlideScannerTray m_ServerInstance=null;
			public event MTBSlideScannerTrayChangedHandler MTBSlideScannerTrayChangedEvent {
				add {
					m_MTBSlideScannerTrayChangedEvent+=value;
					// The device is hooked only when this add makes the list non-empty for the
					// first time.
					if(m_ServerInstance!=null && m_MTBSlideScannerTrayChangedEvent == value) {
						m_ServerInstance.MTBSlideScannerTrayChangedEvent+=new MTBSlideScannerTrayChangedHandler(OnMTBSlideScannerTrayChangedEvent);
					}
				}
				remove {
					m_MTBSlideScannerTrayChangedEvent-=value;
					if(m_ServerInstance!=null && m_MTBSlideScannerTrayChangedEvent == null) {
						m_ServerInstance.MTBSlideScannerTrayChangedEvent-=new MTBSlideScannerTrayChangedHandler(OnMTBSlideScannerTrayChangedEvent);
					}
				}
			}
			MTBSlideScannerTrayChangedHandler m_MTBSlideScannerTrayChangedEvent=null;
			public event MTBSlideScannerTrayWorkingStateChangedHandler MTBSlideScannerTrayWorkingStateChangedEvent {
				add {
					m_MTBSlideScannerTrayWorkingStateChangedEvent+=value;
					if(m_ServerInstance!=null && m_MTBSlideScannerTrayWorkingStateChangedEvent == value) {
						m_ServerInstance.MTBSlideScannerTrayWorkingStateChangedEvent+=new MTBSlideScannerTrayWorkingStateChangedHandler(OnMTBSlideScannerTrayWorkingStateChangedEvent);
					}
				}
				remove {
					m_MTBSlideScannerTrayWorkingStateChangedEvent-=value;
					if(m_ServerInstance!=null && m_MTBSlideScannerTrayWorkingStateChangedEvent == null) {
						m_ServerInstance.MTBSlideScannerTrayWorkingStateChangedEvent-=new MTBSlideScannerTrayWorkingStateChangedHandler(OnMTBSlideScannerTrayWorkingStateChangedEvent);
					}
				}
			}
			MTBSlideScannerTrayWorkingStateChangedHandler m_MTBSlideScannerTrayWorkingStateChangedEvent=null;

			/// <summary>
			/// The slidesAvailable array goes into the queued argument array by reference, not as a
			/// copy. A queued subscriber therefore sees the same array object the device passed,
			/// including any changes made to it before the queue runs. Both slide counts are boxed
			/// shorts.
			/// </summary>
			public void OnMTBSlideScannerTrayChangedEvent(MTBSlideScannerTrayType type,bool isLoaded,short maxNumOfSlides,short numOfSlides,bool[] slidesAvailable) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBSlideScannerTrayChangedEvent,new object[]{type,isLoaded,maxNumOfSlides,numOfSlides,slidesAvailable});
          return;
        }
				m_MTBSlideScannerTrayChangedEvent?.Invoke(type,isLoaded,maxNumOfSlides,numOfSlides,slidesAvailable);
			}
			/// <summary>
			/// Same queue-or-invoke choice as the tray change event, with a single boxed working
			/// state.
			/// </summary>
			public void OnMTBSlideScannerTrayWorkingStateChangedEvent(MTBSlideScannerTrayWorkingState workingState) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBSlideScannerTrayWorkingStateChangedEvent,new object[]{workingState});
          return;
        }
				m_MTBSlideScannerTrayWorkingStateChangedEvent?.Invoke(workingState);
			}


			/// <summary>
			/// Attach rules match the other sinks. The object must cast to IMTBSlideScannerTray,
			/// and only events that already have subscribers are hooked here.
			/// </summary>
			public override void Advise(object toAdvise) {
				if(m_ServerInstance!=null) {
					throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
				}
				if(toAdvise==null) {
					throw new ArgumentNullException("toAdvise");
				}
				try {
					m_ServerInstance=(IMTBSlideScannerTray)toAdvise;
				}
				catch(InvalidCastException exc) {
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type",exc);
				}
        GetEventQueueWorker(m_ServerInstance,null);
				if(m_MTBSlideScannerTrayChangedEvent!=null) m_ServerInstance.MTBSlideScannerTrayChangedEvent+=new MTBSlideScannerTrayChangedHandler(OnMTBSlideScannerTrayChangedEvent);
				if(m_MTBSlideScannerTrayWorkingStateChangedEvent!=null) m_ServerInstance.MTBSlideScannerTrayWorkingStateChangedEvent+=new MTBSlideScannerTrayWorkingStateChangedHandler(OnMTBSlideScannerTrayWorkingStateChangedEvent);
			}
			
			/// <summary>
			/// Unhooks both tray events and clears the device, leaving the subscriber lists for the
			/// next Advise.
			/// </summary>
			public override void Unadvise(object toUnadvise) {
				if(m_ServerInstance==null) {
					return;
				}
        ReleaseEventQueueWorker();
				m_ServerInstance.MTBSlideScannerTrayChangedEvent-=new MTBSlideScannerTrayChangedHandler(OnMTBSlideScannerTrayChangedEvent);
				m_ServerInstance.MTBSlideScannerTrayWorkingStateChangedEvent-=new MTBSlideScannerTrayWorkingStateChangedHandler(OnMTBSlideScannerTrayWorkingStateChangedEvent);
			m_ServerInstance=null;
			}
		}


		/// <summary>
		/// Sink for focus mapping on/off and mode changes, built on the same pattern as the sinks
		/// above.
		/// </summary>
		[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBFocusMappingEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
		[GuidAttribute("E5202804-98DD-45AE-ADE4-28826E877274")]
		[ClassInterface(ClassInterfaceType.None)]
		[ProgId("ZENLELIO.MTB2011.Api.MTBFocusMappingEventSink")]
		public class MTBFocusMappingEventSink : MTBEventSink {
			IMTBFocusMapping m_ServerInstance=null;
			public event MTBFocusMappingOnOffChangedHandler MTBFocusMappingOnOffChangedEvent {
				add {
					m_MTBFocusMappingOnOffChangedEvent+=value;
					// The first subscriber added while attached hooks the device. Later adds only
					// grow the local list.
					if(m_ServerInstance!=null && m_MTBFocusMappingOnOffChangedEvent == value) {
						m_ServerInstance.MTBFocusMappingOnOffChangedEvent+=new MTBFocusMappingOnOffChangedHandler(OnMTBFocusMappingOnOffChangedEvent);
					}
				}
				remove {
					m_MTBFocusMappingOnOffChangedEvent-=value;
					if(m_ServerInstance!=null && m_MTBFocusMappingOnOffChangedEvent == null) {
						m_ServerInstance.MTBFocusMappingOnOffChangedEvent-=new MTBFocusMappingOnOffChangedHandler(OnMTBFocusMappingOnOffChangedEvent);
					}
				}
			}
			MTBFocusMappingOnOffChangedHandler m_MTBFocusMappingOnOffChangedEvent=null;
			public event MTBFocusMappingModeChangedHandler MTBFocusMappingModeChangedEvent {
				add {
					m_MTBFocusMappingModeChangedEvent+=value;
					if(m_ServerInstance!=null && m_MTBFocusMappingModeChangedEvent == value) {
						m_ServerInstance.MTBFocusMappingModeChangedEvent+=new MTBFocusMappingModeChangedHandler(OnMTBFocusMappingModeChangedEvent);
					}
				}
				remove {
					m_MTBFocusMappingModeChangedEvent-=value;
					if(m_ServerInstance!=null && m_MTBFocusMappingModeChangedEvent == null) {
						m_ServerInstance.MTBFocusMappingModeChangedEvent-=new MTBFocusMappingModeChangedHandler(OnMTBFocusMappingModeChangedEvent);
					}
				}
			}
			MTBFocusMappingModeChangedHandler m_MTBFocusMappingModeChangedEvent=null;

			/// <summary>
			/// The on/off value is boxed into the argument array when queued, and is passed
			/// directly when no worker exists.
			/// </summary>
			public void OnMTBFocusMappingOnOffChangedEvent(MTBOnOff onOff) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBFocusMappingOnOffChangedEvent,new object[]{onOff});
          return;
        }
				m_MTBFocusMappingOnOffChangedEvent?.Invoke(onOff);
			}
			public void OnMTBFocusMappingModeChangedEvent(MTBFocusMappingMode mappingMode) {
        if(m_EventQueueWorker!=null) {
          m_EventQueueWorker.Add(m_MTBFocusMappingModeChangedEvent,new object[]{mappingMode});
          return;
        }
				m_MTBFocusMappingModeChangedEvent?.Invoke(mappingMode);
			}


			/// <summary>
			/// Requires an IMTBFocusMapping instance. Any other type is rejected with
			/// ArgumentOutOfRangeException, and the sink stays unattached.
			/// </summary>
			public override void Advise(object toAdvise) {
				if(m_ServerInstance!=null) {
					throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
				}
				if(toAdvise==null) {
					throw new ArgumentNullException("toAdvise");
				}
				try {
					m_ServerInstance=(IMTBFocusMapping)toAdvise;
				}
				catch(InvalidCastException exc) {
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type",exc);
				}
        GetEventQueueWorker(m_ServerInstance,null);
				if(m_MTBFocusMappingOnOffChangedEvent!=null) m_ServerInstance.MTBFocusMappingOnOffChangedEvent+=new MTBFocusMappingOnOffChangedHandler(OnMTBFocusMappingOnOffChangedEvent);
				if(m_MTBFocusMappingModeChangedEvent!=null) m_ServerInstance.MTBFocusMappingModeChangedEvent+=new MTBFocusMappingModeChangedHandler(OnMTBFocusMappingModeChangedEvent);
			}
			
			/// <summary>
			/// Unhooks both focus mapping events and clears the device reference so that the sink
			/// can be attached again.
			/// </summary>
			public override void Unadvise(object toUnadvise) {
				if(m_ServerInstance==null) {
					return;
				}
        ReleaseEventQueueWorker();
				m_ServerInstance.MTBFocusMappingOnOffChangedEvent-=new MTBFocusMappingOnOffChangedHandler(OnMTBFocusMappingOnOffChangedEvent);
				m_ServerInstance.MTBFocusMappingModeChangedEvent-=new MTBFocusMappingModeChangedHandler(OnMTBFocusMappingModeChangedEvent);
			m_ServerInstance=null;
			}
		}



}
