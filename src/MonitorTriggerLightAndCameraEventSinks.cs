/*
 * Forwards events from several device server interfaces to local subscribers, with one sink class
 * per interface (monitor, trigger, spinning disk, MDS controller, multi-channel AOTF, laser line,
 * camera info, zoom, AMP trigger channel). Each sink keeps a private delegate per event and the
 * server instance it is attached to. The custom add/remove accessors hook the sink's own On*
 * method onto the server event when the first local subscriber arrives while attached, and unhook
 * it when the last one leaves. Advise attaches a server object, gets the event queue worker from
 * the base class and hooks events that already have subscribers; Unadvise releases the worker,
 * unhooks and detaches. Incoming events are either queued on that worker together with their
 * arguments or, when there is no worker, invoked directly on the calling thread.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using log4net;

namespace ZENLELIO.MTB.Api
{
	#region MTBMonitorEventSink
	/// <summary>
	/// Fixed COM class id; ComVisible(false) keeps this sink out of COM, unlike the other sinks
	/// below, which declare ComSourceInterfaces and a ProgId.
	/// </summary>
	[Guid("E52027BB-98DD-45AE-ADE4-28826E877274")]
	[ComVisible(false)]
	public class MTBMonitorEventSink : MTBEventSink
	{
		/// <summary>
		/// Server this sink is attached to; null means not advised. Advise sets it, Unadvise clears
		/// it, and every accessor tests it to decide whether the server must be touched.
		/// </summary>
		private IMTBMonitor m_ServerInstance = null;

		/// <summary>
		/// Local subscribers live in m_MTBMonitorEnabledEvent; the server gets the sink's
		/// forwarder, not each subscriber. Trace while attached: add A gives field A, which equals
		/// value, so the forwarder is hooked; add B gives A+B, not equal to B, so nothing more
		/// happens; remove A leaves B, so the hook stays; remove B leaves null, so it is unhooked.
		/// </summary>
		public event MTBMonitorEnabledHandler MTBMonitorEnabledEvent
		{
			add 
			{
				m_MTBMonitorEnabledEvent += value;

				// After the combine the field equals value when it was empty before, which marks
				// the first subscriber. While m_ServerInstance is null the subscriber is only
				// stored, and Advise hooks it later.
				if (m_ServerInstance != null && m_MTBMonitorEnabledEvent == value)
				{
					m_ServerInstance.MTBMonitorEnabledEvent += new MTBMonitorEnabledHandler(OnMTBMonitorEnabledEvent);
				}
			}
			remove
			{
				// Removal reuses the same delegate arithmetic, so the field becomes null only when
				// no subscriber is left.
				m_MTBMonitorEnabledEvent -= value;

				if (m_ServerInstance != null && m_MTBMonitorEnabledEvent == null)
				{
					// A fresh delegate can unhook the earlier one because delegates compare equal
					// by target and method.
					m_ServerInstance.MTBMonitorEnabledEvent -= new MTBMonitorEnabledHandler(OnMTBMonitorEnabledEvent);
				}
			}
		}
		/// <summary>
		/// Backing list for the enabled event; null when there are no local subscribers.
		/// </summary>
		private MTBMonitorEnabledHandler m_MTBMonitorEnabledEvent;

		/// <summary>
		/// Same first-subscriber/last-subscriber hooking as the enabled event, kept independently,
		/// so one event can be hooked on the server while the other is not.
		/// </summary>
		public event MTBMonitorMessageHandler MTBMonitorMessageEvent
		{
			add 
			{
				m_MTBMonitorMessageEvent += value;

				if (m_ServerInstance != null && m_MTBMonitorMessageEvent == value)
				{
					m_ServerInstance.MTBMonitorMessageEvent += new MTBMonitorMessageHandler(OnMTBMonitorMessageEvent);
				}
			}
			remove
			{
				m_MTBMonitorMessageEvent -= value;

				if (m_ServerInstance != null && m_MTBMonitorMessageEvent == null)
				{
					m_ServerInstance.MTBMonitorMessageEvent -= new MTBMonitorMessageHandler(OnMTBMonitorMessageEvent);
				}
			}
		}
		private MTBMonitorMessageHandler m_MTBMonitorMessageEvent;

		/// <summary>
		/// Called by the server. The subscriber list is read at this moment and, because delegates
		/// are immutable, later adds or removes do not change what is queued. The bool is boxed
		/// into a one-element array matching the handler's single parameter.
		/// </summary>
		public void OnMTBMonitorEnabledEvent(bool enabled)
		{
			if (m_EventQueueWorker != null)
			{
				// fire the event to the gui
				m_EventQueueWorker.Add(m_MTBMonitorEnabledEvent, new Object[]{enabled});
			}
			else
			{
				// fire the event directly
				if (m_MTBMonitorEnabledEvent != null) m_MTBMonitorEnabledEvent(enabled);
			}
		}

		/// <summary>
		/// Same routing as OnMTBMonitorEnabledEvent; the dictionary is passed by reference in the
		/// argument array, so subscribers see the object the server supplied.
		/// </summary>
		public void OnMTBMonitorMessageEvent(IDictionary messageProperties)
		{
			if (m_EventQueueWorker != null)
			{
				// fire the event to the gui
				m_EventQueueWorker.Add(m_MTBMonitorMessageEvent, new Object[]{messageProperties});
			}
			else
			{
				// fire the event directly
				if (m_MTBMonitorMessageEvent != null) m_MTBMonitorMessageEvent(messageProperties);
			}
		}
	
		/// <summary>
		/// Attaches the sink to a server. Checks run in order: already attached, null, wrong type.
		/// The event queue worker is set up before any server event is hooked.
		/// </summary>
		public override void Advise(Object toAdvise)
		{
			// A second Advise without Unadvise throws and leaves the current attachment untouched.
			if (m_ServerInstance != null)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}

			if (toAdvise == null)
			{
				throw new ArgumentNullException("toAdvise");
			}
			else
			{
				try
				{
					// The explicit cast throws InvalidCastException for a wrong type before the
					// assignment happens, so m_ServerInstance stays null and Advise can be
					// retried.
					m_ServerInstance = (IMTBMonitor)toAdvise;
				}
				catch (InvalidCastException E)
				{
					// The cast failure is rethrown as ArgumentOutOfRangeException with the cast
					// error as inner exception.
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
				}
			}

			// Setup event worker that send events to timer message queue of UnmanagedServer
			GetEventQueueWorker(m_ServerInstance);


			// Advise server events
			if (m_MTBMonitorEnabledEvent != null)
				m_ServerInstance.MTBMonitorEnabledEvent += new MTBMonitorEnabledHandler(OnMTBMonitorEnabledEvent);

			// Each event is checked on its own: subscribers added before Advise were only stored
			// locally, so they are hooked here. An event without subscribers stays unhooked until
			// its add accessor runs.
			if (m_MTBMonitorMessageEvent != null)
				m_ServerInstance.MTBMonitorMessageEvent += new MTBMonitorMessageHandler(OnMTBMonitorMessageEvent);

		}

		/// <summary>
		/// Detaches from the server stored by Advise. Returns quietly when not attached, so
		/// repeated calls do nothing.
		/// </summary>
		public override void Unadvise(Object toUnadvise)
		{
			if (m_ServerInstance == null)
			{
				return;
			}

			// Counterpart of GetEventQueueWorker in Advise.
			ReleaseEventQueueWorker();

			// Unadvise server events
			m_ServerInstance.MTBMonitorEnabledEvent -= new MTBMonitorEnabledHandler(OnMTBMonitorEnabledEvent);
			// Both forwarders are unhooked whether or not they currently have local subscribers.
			m_ServerInstance.MTBMonitorMessageEvent -= new MTBMonitorMessageHandler(OnMTBMonitorMessageEvent);

			// Local subscriber lists are kept, so a later Advise hooks them again; until then
			// accessors only change the local lists.
			m_ServerInstance = null;
		}
	}
	#endregion

	#region MTBTriggerEventSink
	/// <summary>
	/// COM class id; ComSourceInterfaces publishes this sink's events to COM clients through the
	/// named events interface, ProgId gives its registry name, and ClassInterfaceType.None
	/// generates no class interface.
	/// </summary>
	[Guid("E52027C0-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBTriggerEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBTriggerEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBTriggerEventSink : MTBEventSink
	{
		/// <summary>
		/// Typed server reference, null while not advised; same role as in the monitor sink.
		/// </summary>
		private IMTBTrigger m_ServerInstance = null;

		public event MTBTriggerModeChangedHandler MTBTriggerModeChangedEvent
		{
			add 
			{
				m_MTBTriggerModeChangedEvent += value;

				// First-subscriber test: true when the list was empty before this add.
				if (m_ServerInstance != null && m_MTBTriggerModeChangedEvent == value)
				{
					m_ServerInstance.MTBTriggerModeChangedEvent += new MTBTriggerModeChangedHandler(OnTriggerModeChanged);
				}
			}
			remove
			{
				m_MTBTriggerModeChangedEvent -= value;

				// Unhook only after the last subscriber is gone.
				if (m_ServerInstance != null && m_MTBTriggerModeChangedEvent == null)
				{
					m_ServerInstance.MTBTriggerModeChangedEvent -= new MTBTriggerModeChangedHandler(OnTriggerModeChanged);
				}
			}
		}
		/// <summary>
		/// Subscriber list; what OnTriggerModeChanged queues or invokes.
		/// </summary>
		private MTBTriggerModeChangedHandler m_MTBTriggerModeChangedEvent;

		/// <summary>
		/// Forwards a trigger mode change: the enum value is boxed into a one-element array when
		/// queued, or passed directly when there is no worker.
		/// </summary>
		public void OnTriggerModeChanged(MTBTriggerMode triggerMode)
		{
			if (m_EventQueueWorker != null)
			{
				// fire the event to the gui
				m_EventQueueWorker.Add(m_MTBTriggerModeChangedEvent, new Object[]{triggerMode});
			}
			else
			{
				// fire the event directly
				if (m_MTBTriggerModeChangedEvent != null) m_MTBTriggerModeChangedEvent(triggerMode);
			}
		}
	
		/// <summary>
		/// Same contract as the monitor sink's Advise: throws on double attach, null or wrong type,
		/// then sets up the worker and hooks the event if it already has subscribers.
		/// </summary>
		public override void Advise(Object toAdvise)
		{
			if (m_ServerInstance != null)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}

			if (toAdvise == null)
			{
				throw new ArgumentNullException("toAdvise");
			}
			else
			{
				try
				{
					// A failed cast leaves m_ServerInstance null.
					m_ServerInstance = (IMTBTrigger)toAdvise;
				}
				catch (InvalidCastException E)
				{
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
				}
			}

			// Setup event worker that send events to timer message queue of UnmanagedServer
			GetEventQueueWorker(m_ServerInstance);


			// Advise server events
			if (m_MTBTriggerModeChangedEvent != null)
				m_ServerInstance.MTBTriggerModeChangedEvent += new MTBTriggerModeChangedHandler(OnTriggerModeChanged);

		}

		/// <summary>
		/// No-op when not attached; otherwise releases the worker, unhooks and clears the server.
		/// </summary>
		public override void Unadvise(Object toUnadvise)
		{
			if (m_ServerInstance == null)
			{
				return;
			}

			ReleaseEventQueueWorker();

			// Unadvise server events
			m_ServerInstance.MTBTriggerModeChangedEvent -= new MTBTriggerModeChangedHandler(OnTriggerModeChanged);

			// Clearing the reference lets Advise attach again.
			m_ServerInstance = null;
		}
	}
	#endregion

	#region MTBCSUSpinningDiskEventSink
	/// <summary>
	/// COM-visible sink for spinning disk rotation events, registered the same way as the trigger
	/// sink.
	/// </summary>
	[Guid("E52027C9-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBCSUSpinningDiskEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBCSUSpinningDiskEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBCSUSpinningDiskEventSink : MTBEventSink
	{
		/// <summary>
		/// Attached spinning disk server, null while not advised.
		/// </summary>
		private IMTBCSUSpinningDisk m_ServerInstance = null;

		public event MTBCSUDiskRotationOnOffChangedHandler MTBDiskRotationOnOffChangedEvent
		{
			add 
			{
				m_MTBDiskRotationOnOffChangedEvent += value;

				// Hooks OnCSUDiskRotationOnOffChanged on the server only for the first local
				// subscriber while attached.
				if (m_ServerInstance != null && m_MTBDiskRotationOnOffChangedEvent == value)
				{
					m_ServerInstance.MTBDiskRotationOnOffChangedEvent += new MTBCSUDiskRotationOnOffChangedHandler(OnCSUDiskRotationOnOffChanged);
				}
			}
			remove
			{
				m_MTBDiskRotationOnOffChangedEvent -= value;

				// Field null after removal means no subscriber remains, so the server hook is
				// dropped.
				if (m_ServerInstance != null && m_MTBDiskRotationOnOffChangedEvent == null)
				{
					m_ServerInstance.MTBDiskRotationOnOffChangedEvent -= new MTBCSUDiskRotationOnOffChangedHandler(OnCSUDiskRotationOnOffChanged);
				}
			}
		}
		private MTBCSUDiskRotationOnOffChangedHandler m_MTBDiskRotationOnOffChangedEvent;

		/// <summary>
		/// The on/off value is queued as a single boxed argument or passed directly to the
		/// subscribers.
		/// </summary>
		public void OnCSUDiskRotationOnOffChanged(MTBOnOff onOff)
		{
			if (m_EventQueueWorker != null)
			{
				// fire the event to the gui
				m_EventQueueWorker.Add(m_MTBDiskRotationOnOffChangedEvent, new Object[]{onOff});
			}
			else
			{
				// fire the event directly
				if (m_MTBDiskRotationOnOffChangedEvent != null) m_MTBDiskRotationOnOffChangedEvent(onOff);
			}
		}

		/// <summary>
		/// Same sequence as the other Advise methods: guards, cast, worker, then the conditional
		/// hook.
		/// </summary>
		public override void Advise(Object toAdvise)
		{
			if (m_ServerInstance != null)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}

			if (toAdvise == null)
			{
				throw new ArgumentNullException("toAdvise");
			}
			else
			{
				try
				{
					// Wrong type ends in ArgumentOutOfRangeException with m_ServerInstance still
					// null.
					m_ServerInstance = (IMTBCSUSpinningDisk)toAdvise;
				}
				catch (InvalidCastException E)
				{
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
				}
			}

			// Setup event worker that send events to timer message queue of UnmanagedServer
			GetEventQueueWorker(m_ServerInstance);


			// Advise server events
			if (m_MTBDiskRotationOnOffChangedEvent != null)
				m_ServerInstance.MTBDiskRotationOnOffChangedEvent += new MTBCSUDiskRotationOnOffChangedHandler(OnCSUDiskRotationOnOffChanged);

		}

		/// <summary>
		/// Safe to call when not attached; otherwise releases the worker and unhooks the disk
		/// event.
		/// </summary>
		public override void Unadvise(Object toUnadvise)
		{
			if (m_ServerInstance == null)
			{
				return;
			}

			ReleaseEventQueueWorker();

			// Unadvise server events
			m_ServerInstance.MTBDiskRotationOnOffChangedEvent -= new MTBCSUDiskRotationOnOffChangedHandler(OnCSUDiskRotationOnOffChanged);

			m_ServerInstance = null;
		}
	}
	#endregion

	#region MTBMDSControllerEventSink
	/// <summary>
	/// COM-visible sink for the MDS controller, exposing its control mode event to COM clients.
	/// </summary>
	[Guid("E52027E6-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBMDSControllerEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBMDSControllerEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBMDSControllerEventSink : MTBEventSink
	{
		/// <summary>
		/// Attached controller, null while not advised.
		/// </summary>
		private IMTBMDSController m_ServerInstance = null;

		/// <summary>
		/// This event uses the AOTF control mode handler type, so subscribers share that signature
		/// with the multi-channel AOTF sink.
		/// </summary>
		public event MTBAOTFControlModeChangedHandler MTBControlModeChangedEvent 
		{
			add {
				m_MTBControlModeChangedEvent += value;

				// First local subscriber while attached hooks OnControlModeChangedChanged on the
				// server.
				if (m_ServerInstance != null && m_MTBControlModeChangedEvent == value) {
					m_ServerInstance.MTBControlModeChangedEvent += new MTBAOTFControlModeChangedHandler (OnControlModeChangedChanged);
				}
			}
			remove {
				m_MTBControlModeChangedEvent -= value;

				// Last subscriber removed while attached unhooks the forwarder.
				if (m_ServerInstance != null && m_MTBControlModeChangedEvent == null) {
					m_ServerInstance.MTBControlModeChangedEvent -= new MTBAOTFControlModeChangedHandler (OnControlModeChangedChanged);
				}
			}
		}
		private MTBAOTFControlModeChangedHandler m_MTBControlModeChangedEvent;


		/// <summary>
		/// Queues the control mode with the current subscriber list, or invokes it directly when
		/// there is no worker.
		/// </summary>
		public void OnControlModeChangedChanged (MTBAOTFControlMode controlMode)
		{
			if (m_EventQueueWorker != null) {
				// fire the event to the gui
				m_EventQueueWorker.Add(m_MTBControlModeChangedEvent, new Object[]{controlMode});
			}
			else {
				// fire the event directly
				if (m_MTBControlModeChangedEvent != null)
					m_MTBControlModeChangedEvent (controlMode);
			}
		}

		/// <summary>
		/// Throws InvalidOperationException if already attached, ArgumentNullException for null,
		/// ArgumentOutOfRangeException for a non-controller object.
		/// </summary>
		public override void Advise(Object toAdvise)
		{
			if (m_ServerInstance != null)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}

			if (toAdvise == null)
			{
				throw new ArgumentNullException("toAdvise");
			}
			else
			{
				try
				{
					// Cast failure happens before assignment, keeping the sink detached.
					m_ServerInstance = (IMTBMDSController)toAdvise;
				}
				catch (InvalidCastException E)
				{
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
				}
			}

			// Setup event worker that send events to timer message queue of UnmanagedServer
			GetEventQueueWorker(m_ServerInstance);


			// Advise server events
			if (m_MTBControlModeChangedEvent != null)
				m_ServerInstance.MTBControlModeChangedEvent += new MTBAOTFControlModeChangedHandler(OnControlModeChangedChanged);

		}

		/// <summary>
		/// Releases the worker, unhooks the control mode forwarder and detaches; no-op when not
		/// attached.
		/// </summary>
		public override void Unadvise(Object toUnadvise)
		{
			if (m_ServerInstance == null)
			{
				return;
			}

			ReleaseEventQueueWorker();

			// Unadvise server events
			m_ServerInstance.MTBControlModeChangedEvent -= new MTBAOTFControlModeChangedHandler(OnControlModeChangedChanged);

			m_ServerInstance = null;
		}
	}
	#endregion

	#region MTBMultiChannelAOTFEventSink
	/// <summary>
	/// COM-visible sink for multi-channel AOTF control mode events.
	/// </summary>
	[Guid("E52027D7-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBMultiChannelAOTFEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBMultiChannelAOTFEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBMultiChannelAOTFEventSink : MTBEventSink
	{
		/// <summary>
		/// Attached AOTF server, null while not advised.
		/// </summary>
		private IMTBMultiChannelAOTF m_ServerInstance = null;

		public event MTBAOTFControlModeChangedHandler MTBControlModeChangedEvent 
		{
			add {
				m_MTBControlModeChangedEvent += value;

				// Hook on the first subscriber while attached; before Advise the subscriber is
				// only stored.
				if (m_ServerInstance != null && m_MTBControlModeChangedEvent == value) {
					m_ServerInstance.MTBControlModeChangedEvent += new MTBAOTFControlModeChangedHandler (OnControlModeChanged);
				}
			}
			remove {
				m_MTBControlModeChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBControlModeChangedEvent == null) {
					m_ServerInstance.MTBControlModeChangedEvent -= new MTBAOTFControlModeChangedHandler (OnControlModeChanged);
				}
			}
		}
		private MTBAOTFControlModeChangedHandler m_MTBControlModeChangedEvent;


		/// <summary>
		/// Same routing as the MDS controller sink: queued when a worker exists, direct call
		/// otherwise.
		/// </summary>
		public void OnControlModeChanged (MTBAOTFControlMode controlMode)
		{
			if (m_EventQueueWorker != null) {
				// fire the event to the gui
				m_EventQueueWorker.Add(m_MTBControlModeChangedEvent, new Object[]{controlMode});
			}
			else {
				// fire the event directly
				if (m_MTBControlModeChangedEvent != null)
					m_MTBControlModeChangedEvent (controlMode);
			}
		}

		/// <summary>
		/// Attaches, sets up the worker and hooks the control mode event if it has subscribers.
		/// </summary>
		public override void Advise(Object toAdvise)
		{
			if (m_ServerInstance != null)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}

			if (toAdvise == null)
			{
				throw new ArgumentNullException("toAdvise");
			}
			else
			{
				try
				{
					m_ServerInstance = (IMTBMultiChannelAOTF)toAdvise;
				}
				catch (InvalidCastException E)
				{
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
				}
			}

			// Setup event worker that send events to timer message queue of UnmanagedServer
			GetEventQueueWorker(m_ServerInstance);


			// Advise server events
			if (m_MTBControlModeChangedEvent != null)
				m_ServerInstance.MTBControlModeChangedEvent += new MTBAOTFControlModeChangedHandler(OnControlModeChanged);

		}

		/// <summary>
		/// Reverses Advise; the local subscriber list survives for a later Advise.
		/// </summary>
		public override void Unadvise(Object toUnadvise)
		{
			if (m_ServerInstance == null)
			{
				return;
			}

			ReleaseEventQueueWorker();

			// Unadvise server events
			m_ServerInstance.MTBControlModeChangedEvent -= new MTBAOTFControlModeChangedHandler(OnControlModeChanged);

			m_ServerInstance = null;
		}
	}
	#endregion

	#region MTBLaserLineEventSink
	/// <summary>
	/// COM-visible sink for laser line events: whether switching on is possible, and output channel
	/// changes.
	/// </summary>
	[Guid("E52027D8-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBLaserLineEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBLaserLineEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBLaserLineEventSink : MTBEventSink
	{
		/// <summary>
		/// Attached laser line server, null while not advised.
		/// </summary>
		private IMTBLaserLine m_ServerInstance = null;

		/// <summary>
		/// The can-switch-on event is hooked on the server for its first subscriber while attached,
		/// independent of the output channel event.
		/// </summary>
		public event MTBCanSwitchOnChangedHandler MTBCanSwitchOnChangedEvent
		{
			add 
			{
				m_MTBCanSwitchOnChangedEvent += value;

				if (m_ServerInstance != null && m_MTBCanSwitchOnChangedEvent == value)
				{
					m_ServerInstance.MTBCanSwitchOnChangedEvent += new MTBCanSwitchOnChangedHandler(OnCanSwitchOnChanged);
				}
			}
			remove
			{
				m_MTBCanSwitchOnChangedEvent -= value;

				// Unhook once the can-switch-on list is empty.
				if (m_ServerInstance != null && m_MTBCanSwitchOnChangedEvent == null)
				{
					m_ServerInstance.MTBCanSwitchOnChangedEvent -= new MTBCanSwitchOnChangedHandler(OnCanSwitchOnChanged);
				}
			}
		}
		private MTBCanSwitchOnChangedHandler m_MTBCanSwitchOnChangedEvent;

		/// <summary>
		/// Separate list and server hook for output channel changes.
		/// </summary>
		public event MTBOutputChannelChangedHandler MTBOutputChannelChangedEvent
		{
			add 
			{
				m_MTBOutputChannelChangedEvent += value;

				// Equality with value marks the first output channel subscriber.
				if (m_ServerInstance != null && m_MTBOutputChannelChangedEvent == value)
				{
					m_ServerInstance.MTBOutputChannelChangedEvent += new MTBOutputChannelChangedHandler(OnOutputChannelChanged);
				}
			}
			remove
			{
				m_MTBOutputChannelChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBOutputChannelChangedEvent == null)
				{
					m_ServerInstance.MTBOutputChannelChangedEvent -= new MTBOutputChannelChangedHandler(OnOutputChannelChanged);
				}
			}
		}
		private MTBOutputChannelChangedHandler m_MTBOutputChannelChangedEvent;

		/// <summary>
		/// Forwards the bool as a one-element boxed argument, or invokes subscribers directly.
		/// </summary>
		public void OnCanSwitchOnChanged(bool canSwitchOn)
		{
			if (m_EventQueueWorker != null)
			{
				// fire the event to the gui
				m_EventQueueWorker.Add(m_MTBCanSwitchOnChangedEvent, new Object[]{canSwitchOn});
			}
			else
			{
				// fire the event directly
				if (m_MTBCanSwitchOnChangedEvent != null) m_MTBCanSwitchOnChangedEvent(canSwitchOn);
			}
		}
		
		/// <summary>
		/// Forwards the channel number, boxed into the argument array when queued.
		/// </summary>
		public void OnOutputChannelChanged(Int32 outputChannel)
		{
			if (m_EventQueueWorker != null)
			{
				// fire the event to the gui
				m_EventQueueWorker.Add(m_MTBOutputChannelChangedEvent, new Object[]{outputChannel});
			}
			else
			{
				// fire the event directly
				if (m_MTBOutputChannelChangedEvent != null) m_MTBOutputChannelChangedEvent(outputChannel);
			}
		}
	
		/// <summary>
		/// Attaches to a laser line server; each of its two events is hooked only if it already has
		/// local subscribers.
		/// </summary>
		public override void Advise(Object toAdvise)
		{
			if (m_ServerInstance != null)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}

			if (toAdvise == null)
			{
				throw new ArgumentNullException("toAdvise");
			}
			else
			{
				try
				{
					// Wrong type throws before assignment, so the sink stays detached.
					m_ServerInstance = (IMTBLaserLine)toAdvise;
				}
				catch (InvalidCastException E)
				{
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
				}
			}

			// Setup event worker that send events to timer message queue of UnmanagedServer
			GetEventQueueWorker(m_ServerInstance);


			// Advise server events
			if (m_MTBCanSwitchOnChangedEvent != null)
				m_ServerInstance.MTBCanSwitchOnChangedEvent += new MTBCanSwitchOnChangedHandler(OnCanSwitchOnChanged);

			// Checked independently of the can-switch-on event above.
			if (m_MTBOutputChannelChangedEvent != null)
				m_ServerInstance.MTBOutputChannelChangedEvent += new MTBOutputChannelChangedHandler(OnOutputChannelChanged);
		}

		/// <summary>
		/// Releases the worker and unhooks both laser line forwarders.
		/// </summary>
		public override void Unadvise(Object toUnadvise)
		{
			if (m_ServerInstance == null)
			{
				return;
			}

			ReleaseEventQueueWorker();

			// Unadvise server events
			m_ServerInstance.MTBCanSwitchOnChangedEvent -= new MTBCanSwitchOnChangedHandler(OnCanSwitchOnChanged);
			// Unhooked even when the output channel event had no local subscriber.
			m_ServerInstance.MTBOutputChannelChangedEvent -= new MTBOutputChannelChangedHandler(OnOutputChannelChanged);

			m_ServerInstance = null;
		}
	}
	#endregion

	#region MTBCameraInfoEventSink
	/// <summary>
	/// COM-visible sink for camera info change notifications, which carry no data.
	/// </summary>
	[Guid("E52027E1-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBCameraInfoEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBCameraInfoEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBCameraInfoEventSink : MTBEventSink
	{
		/// <summary>
		/// Attached camera info server, null while not advised.
		/// </summary>
		private IMTBCameraInfo m_ServerInstance = null;

		public event MTBCameraInfoChangedHandler MTBCameraInfoChangedEvent 
		{
			add {
				m_MTBCameraInfoChangedEvent += value;

				// First subscriber while attached hooks OnMTBCameraInfoChanged on the server.
				if (m_ServerInstance != null && m_MTBCameraInfoChangedEvent == value) {
					m_ServerInstance.MTBCameraInfoChangedEvent += new MTBCameraInfoChangedHandler (OnMTBCameraInfoChanged);
				}
			}
			remove {
				m_MTBCameraInfoChangedEvent -= value;

				// Unhook after the last subscriber is removed.
				if (m_ServerInstance != null && m_MTBCameraInfoChangedEvent == null) {
					m_ServerInstance.MTBCameraInfoChangedEvent -= new MTBCameraInfoChangedHandler (OnMTBCameraInfoChanged);
				}
			}
		}
		private MTBCameraInfoChangedHandler m_MTBCameraInfoChangedEvent;

		/// <summary>
		/// The handler takes no parameters, so an empty argument array is queued; the direct path
		/// calls it with no arguments.
		/// </summary>
		public void OnMTBCameraInfoChanged ()
		{
			if (m_EventQueueWorker != null) {
				// fire the event to the gui
				m_EventQueueWorker.Add (m_MTBCameraInfoChangedEvent, new Object[]{});
			}
			else {
				// fire the event directly
				if (m_MTBCameraInfoChangedEvent != null) m_MTBCameraInfoChangedEvent ();
			}
		}

		/// <summary>
		/// Same guarded attach sequence; the change event is hooked only if it already has
		/// subscribers.
		/// </summary>
		public override void Advise(Object toAdvise)
		{
			if (m_ServerInstance != null)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}

			if (toAdvise == null)
			{
				throw new ArgumentNullException("toAdvise");
			}
			else
			{
				try
				{
					m_ServerInstance = (IMTBCameraInfo)toAdvise;
				}
				catch (InvalidCastException E)
				{
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
				}
			}

			// Setup event worker that send events to timer message queue of UnmanagedServer
			GetEventQueueWorker(m_ServerInstance);


			// Advise server events
			if (m_MTBCameraInfoChangedEvent != null)
				m_ServerInstance.MTBCameraInfoChangedEvent += new MTBCameraInfoChangedHandler(OnMTBCameraInfoChanged);
		}

		/// <summary>
		/// Releases the worker, unhooks the camera info forwarder and clears the server.
		/// </summary>
		public override void Unadvise(Object toUnadvise)
		{
			if (m_ServerInstance == null)
			{
				return;
			}

			ReleaseEventQueueWorker();

			// Unadvise server events
			m_ServerInstance.MTBCameraInfoChangedEvent -= new MTBCameraInfoChangedHandler(OnMTBCameraInfoChanged);

			m_ServerInstance = null;
		}
	}
	#endregion

	#region MTBZoomEventSink
	/// <summary>
	/// COM-visible sink for zoom vignetting-free limit changes.
	/// </summary>
	[Guid("E5202785-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBZoomEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBZoomEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBZoomEventSink : MTBEventSink
	{
		/// <summary>
		/// Attached zoom server, null while not advised.
		/// </summary>
		private IMTBZoom m_ServerInstance = null;

		/// <summary>
		/// Server hook for the limit event follows the first-subscriber/last-subscriber rule while
		/// attached.
		/// </summary>
		public event MTBZoomVignettingFreeLimitChangedHandler MTBVignettingFreeLimitChangedEvent
		{
			add 
			{
				m_MTBVignettingFreeLimitChangedEvent += value;

				// True when the list was empty before this add.
				if (m_ServerInstance != null && m_MTBVignettingFreeLimitChangedEvent == value)
				{
					m_ServerInstance.MTBVignettingFreeLimitChangedEvent += new MTBZoomVignettingFreeLimitChangedHandler(OnMTBZoomVignettingFreeLimitChanged);
				}
			}
			remove
			{
				m_MTBVignettingFreeLimitChangedEvent -= value;

				if (m_ServerInstance != null && m_MTBVignettingFreeLimitChangedEvent == null)
				{
					m_ServerInstance.MTBVignettingFreeLimitChangedEvent -= new MTBZoomVignettingFreeLimitChangedHandler(OnMTBZoomVignettingFreeLimitChanged);
				}
			}
		}
		private MTBZoomVignettingFreeLimitChangedHandler m_MTBVignettingFreeLimitChangedEvent;

		/// <summary>
		/// The Hashtable from the server goes as one argument, by reference, to subscribers or to
		/// the queue.
		/// </summary>
		public void OnMTBZoomVignettingFreeLimitChanged(Hashtable limits)
		{
			if (m_EventQueueWorker != null)
			{
				// fire the event to the gui
				m_EventQueueWorker.Add(m_MTBVignettingFreeLimitChangedEvent, new Object[]{limits});
			}
			else
			{
				// fire the event directly
				if (m_MTBVignettingFreeLimitChangedEvent != null) m_MTBVignettingFreeLimitChangedEvent(limits);
			}
		}
	
		/// <summary>
		/// Attaches a zoom server; throws on double attach, null or wrong type before any worker is
		/// set up.
		/// </summary>
		public override void Advise(Object toAdvise)
		{
			if (m_ServerInstance != null)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}

			if (toAdvise == null)
			{
				throw new ArgumentNullException("toAdvise");
			}
			else
			{
				try
				{
					// Cast failure leaves m_ServerInstance null.
					m_ServerInstance = (IMTBZoom)toAdvise;
				}
				catch (InvalidCastException E)
				{
					throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
				}
			}

			// Setup event worker that send events to timer message queue of UnmanagedServer
			GetEventQueueWorker(m_ServerInstance);


			// Advise server events
			if (m_MTBVignettingFreeLimitChangedEvent != null)
				m_ServerInstance.MTBVignettingFreeLimitChangedEvent += new MTBZoomVignettingFreeLimitChangedHandler(OnMTBZoomVignettingFreeLimitChanged);

		}

		/// <summary>
		/// No-op when detached; otherwise releases the worker and unhooks the limit event.
		/// </summary>
		public override void Unadvise(Object toUnadvise)
		{
			if (m_ServerInstance == null)
			{
				return;
			}

			ReleaseEventQueueWorker();

			// Unadvise server events
			m_ServerInstance.MTBVignettingFreeLimitChangedEvent -= new MTBZoomVignettingFreeLimitChangedHandler(OnMTBZoomVignettingFreeLimitChanged);

			m_ServerInstance = null;
		}
	}
	#endregion

  #region MTBAMPTriggerChannelEventSink
  /// <summary>
  /// COM-visible sink for AMP trigger channel events: input selection and edge mode configuration.
  /// </summary>
  [Guid("E52027ED-98DD-45AE-ADE4-28826E877274")]
  [ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBAMPTriggerChannelEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
  [ProgId("ZENLELIO.MTB2011.Api.MTBAMPTriggerChannelEventSink")]
  [ClassInterface(ClassInterfaceType.None)]
  public class MTBAMPTriggerChannelEventSink : MTBEventSink
  {
    /// <summary>
    /// Attached trigger channel server, null while not advised.
    /// </summary>
    private IMTBAMPTriggerChannel m_ServerInstance = null;

    /// <summary>
    /// Input selection list, hooked on the server for its first subscriber while attached.
    /// </summary>
    public event MTBAMPTriggerChannelInputSelectionChangedHandler MTBInputSelectionChangedEvent
    {
      add
      {
        m_MTBInputSelectionChangedEvent += value;

        if (m_ServerInstance != null && m_MTBInputSelectionChangedEvent == value)
        {
          m_ServerInstance.MTBInputSelectionChangedEvent += new MTBAMPTriggerChannelInputSelectionChangedHandler(OnMTBInputSelectionChanged);
        }
      }
      remove
      {
        m_MTBInputSelectionChangedEvent -= value;

        // Last input selection subscriber gone: drop the server hook.
        if (m_ServerInstance != null && m_MTBInputSelectionChangedEvent == null)
        {
          m_ServerInstance.MTBInputSelectionChangedEvent -= new MTBAMPTriggerChannelInputSelectionChangedHandler(OnMTBInputSelectionChanged);
        }
      }
    }
    private MTBAMPTriggerChannelInputSelectionChangedHandler m_MTBInputSelectionChangedEvent;

    /// <summary>
    /// Edge mode list with its own server hook, independent of the input selection event.
    /// </summary>
    public event MTBAMPTriggerChannelEdgeModeConfigurationChangedHandler MTBEdgeModeConfigurationChangedEvent
    {
      add
      {
        m_MTBEdgeModeConfigurationChangedEvent += value;

        // First edge mode subscriber while attached hooks OnMTBEdgeModeConfigurationChanged.
        if (m_ServerInstance != null && m_MTBEdgeModeConfigurationChangedEvent == value)
        {
          m_ServerInstance.MTBEdgeModeConfigurationChangedEvent += new MTBAMPTriggerChannelEdgeModeConfigurationChangedHandler(OnMTBEdgeModeConfigurationChanged);
        }
      }
      remove
      {
        m_MTBEdgeModeConfigurationChangedEvent -= value;

        if (m_ServerInstance != null && m_MTBEdgeModeConfigurationChangedEvent == null)
        {
          m_ServerInstance.MTBEdgeModeConfigurationChangedEvent -= new MTBAMPTriggerChannelEdgeModeConfigurationChangedHandler(OnMTBEdgeModeConfigurationChanged);
        }
      }
    }
    private MTBAMPTriggerChannelEdgeModeConfigurationChangedHandler m_MTBEdgeModeConfigurationChangedEvent;

    /// <summary>
    /// Forwards the selected input number as one boxed argument, or directly.
    /// </summary>
    public void OnMTBInputSelectionChanged(Int32 input)
    {
      if (m_EventQueueWorker != null)
      {
        // fire the event to the gui
        m_EventQueueWorker.Add(m_MTBInputSelectionChangedEvent, new Object[] { input });
      }
      else
      {
        // fire the event directly
        if (m_MTBInputSelectionChangedEvent != null) m_MTBInputSelectionChangedEvent(input);
      }
    }

    /// <summary>
    /// The three values are placed in the array in handler parameter order (signalEdge,
    /// pulseDuration, pulseDelay); the direct path passes them in the same order.
    /// </summary>
    public void OnMTBEdgeModeConfigurationChanged(MTBAMPTriggerEdgeDetection signalEdge, UInt32 pulseDuration, UInt32 pulseDelay)
    {
      if (m_EventQueueWorker != null)
      {
        // fire the event to the gui
        m_EventQueueWorker.Add(m_MTBEdgeModeConfigurationChangedEvent, new Object[] { signalEdge, pulseDuration, pulseDelay });
      }
      else
      {
        // fire the event directly
        if (m_MTBEdgeModeConfigurationChangedEvent != null) m_MTBEdgeModeConfigurationChangedEvent(signalEdge, pulseDuration, pulseDelay);
      }
    }

    /// <summary>
    /// Attaches a trigger channel server, then hooks each event that already has subscribers.
    /// </summary>
    public override void Advise(Object toAdvise)
    {
      if (m_ServerInstance != null)
      {
        throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
      }

      if (toAdvise == null)
      {
        throw new ArgumentNullException("toAdvise");
      }
      else
      {
        try
        {
          // Wrong type throws before assignment, so the sink stays detached.
          m_ServerInstance = (IMTBAMPTriggerChannel)toAdvise;
        }
        catch (InvalidCastException E)
        {
          throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
        }
      }

      // Setup event worker that send events to timer message queue of UnmanagedServer
      GetEventQueueWorker(m_ServerInstance);


      // Advise server events
      if (m_MTBInputSelectionChangedEvent != null)
        m_ServerInstance.MTBInputSelectionChangedEvent += new MTBAMPTriggerChannelInputSelectionChangedHandler(OnMTBInputSelectionChanged);

      // Checked independently of the input selection event.
      if (m_MTBEdgeModeConfigurationChangedEvent != null)
        m_ServerInstance.MTBEdgeModeConfigurationChangedEvent += new MTBAMPTriggerChannelEdgeModeConfigurationChangedHandler(OnMTBEdgeModeConfigurationChanged);
    }

    /// <summary>
    /// Releases the worker, unhooks both forwarders whether subscribed or not, and detaches.
    /// </summary>
    public override void Unadvise(Object toUnadvise)
    {
      if (m_ServerInstance == null)
      {
        return;
      }

      ReleaseEventQueueWorker();

      // Unadvise server events
      m_ServerInstance.MTBEdgeModeConfigurationChangedEvent -= new MTBAMPTriggerChannelEdgeModeConfigurationChangedHandler(OnMTBEdgeModeConfigurationChanged);
      m_ServerInstance.MTBInputSelectionChangedEvent -= new MTBAMPTriggerChannelInputSelectionChangedHandler(OnMTBInputSelectionChanged);

      // Cleared last so Advise can attach again; the local subscriber lists are kept.
      m_ServerInstance = null;
    }
  }
	#endregion

}
