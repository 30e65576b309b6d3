namespace ZENLELIO.MTB.Api
{
	using System;
	using System.Runtime.InteropServices;

	#region COM event sinks*

	#region MTBToposcopeTriggerEventSink *

	/// <summary>
	/// Implementation of the event sink 
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E520285A-98DD-45AE-ADE4-28826E877274")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBToposcopeTriggerEventSink")]
	[ComSourceInterfaces(typeof(IMTBToposcopeTriggerEvents))]
	public class MTBToposcopeTriggerEventSink : MTBEventSink
	{
		#region Members

		/// <summary>
		/// Server instance object
		/// </summary>
		private IMTBToposcopeTrigger m_ServerInstance = null;

		#region Events for connectable objects

		/// <summary>
		/// Implementing event MTBToposcopeTriggerModeChangedEvent of interface IMTBToposcopeTriggerEvents
		/// </summary>
		private MTBToposcopeTriggerModeChangedHandler m_MTBToposcopeTriggerModeChangedEvent = null;

		#endregion // events for connectable objects

		#endregion // members

		#region Methods

		#region Event raiser callbacks

		#region MTBToposcopeTriggerModeChangedEvent
	
		/// <summary>
		/// Event raiser callback that is called whenever the trigger mode of toposcope has changed
		/// </summary>
		/// <param name="triggerMode">New value of toposcope trigger mode</param>
		public void OnTriggerModeChanged(MTBToposcopeTriggerMode triggerMode)
		{
			// When the base class holds a queue worker, the notification is queued instead of
			// delivered here, so subscribers run on whatever thread that worker uses rather than
			// on the COM callback thread.
			if (null != m_EventQueueWorker)
			{
				// The handler field is passed as it is at this moment, even when it is null, and
				// the arguments are boxed into an object array in the same order as the delegate's
				// parameters.
				m_EventQueueWorker.Add(m_MTBToposcopeTriggerModeChangedEvent,
					new object[] { triggerMode });
			}
			else
			{
				// Without a queue the call is synchronous on the caller's thread. With no
				// subscribers the notification is dropped.
				if (null != m_MTBToposcopeTriggerModeChangedEvent) m_MTBToposcopeTriggerModeChangedEvent(triggerMode);
			}
		}
		#endregion

		#endregion // event raiser callbacks

		#region Public interface

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Advise(object toAdvise)
		{
			// An instance serves at most one server at a time. A second Advise without an Unadvise
			// in between is rejected, and the current server stays attached.
			if (null != m_ServerInstance)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}
			// The null check comes after the already-advised check, so an advised sink reports
			// InvalidOperationException even for a null argument.
			if (null == toAdvise)
			{
				throw new ArgumentNullException("toAdvise");
			}
			try
			{
				// For a COM object this cast can fail as InvalidCastException. It is rethrown as
				// ArgumentOutOfRangeException with the original as inner exception, and
				// m_ServerInstance stays null.
				m_ServerInstance = (IMTBToposcopeTrigger)toAdvise;
			}
			catch (InvalidCastException ex)
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
			}

	
			// The queue worker is obtained before any server subscription, so the first callback
			// already sees the queue and never takes the direct path by accident.
			this.GetEventQueueWorker(m_ServerInstance, null);
			// The sink subscribes to the server only when a client handler was added before
			// Advise. Handlers added later subscribe through the event's add accessor instead.
			if (null != m_MTBToposcopeTriggerModeChangedEvent) m_ServerInstance.MTBToposcopeTriggerModeChangedEvent += new MTBToposcopeTriggerModeChangedHandler(this.OnTriggerModeChanged);
		}

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Unadvise(object toUnadvise)
		{
			// Unadvise on a sink that was never advised, or was already unadvised, does nothing.
			// The toUnadvise argument is not used; the stored server is the one detached.
			if (null == m_ServerInstance)
			{
				return;
			}
            // The queue worker is released before the server subscription is removed.
            this.ReleaseEventQueueWorker();
		
			// A new delegate over the same target and method compares equal to the one added
			// earlier, so this removes the earlier subscription.
			m_ServerInstance.MTBToposcopeTriggerModeChangedEvent -= new MTBToposcopeTriggerModeChangedHandler(this.OnTriggerModeChanged);

			// Clearing the reference is what allows a later Advise, and it makes the add and
			// remove accessors stop forwarding to the server.
			m_ServerInstance = null;
		}

		#region Events for connectable objects
		/// <summary>
		/// Implement event MTBToposcopeTriggerModeChangedEvent of interface IMTBToposcopeTriggerEvents
		/// </summary>
		/// <summary>
		/// Event that is fired whenever the toposcope trigger mode changes
		/// </summary>
		public event MTBToposcopeTriggerModeChangedHandler MTBToposcopeTriggerModeChangedEvent
		{
			add
			{
				// The client handler is always kept locally, whether or not the sink is advised,
				// so Advise can subscribe to the server afterwards.
				m_MTBToposcopeTriggerModeChangedEvent += value;
				// The server subscription is forwarded only while advised. The first add forwards the
				// subscription of OnTriggerModeChanged to the server.
				if (null != m_ServerInstance && m_MTBToposcopeTriggerModeChangedEvent == value)
				{
					m_ServerInstance.MTBToposcopeTriggerModeChangedEvent += new MTBToposcopeTriggerModeChangedHandler(this.OnTriggerModeChanged);
				}
			}
			remove
			{
				// The local handler list is updated first, so a callback that arrives during
				// removal already sees the reduced list.
				m_MTBToposcopeTriggerModeChangedEvent -= value;
				// This mirrors add: removing the last handler takes the forwarded OnTriggerModeChanged
				// subscription off the server while advised.
				if (null != m_ServerInstance && m_MTBToposcopeTriggerModeChangedEvent == null)
				{
					m_ServerInstance.MTBToposcopeTriggerModeChangedEvent -= new MTBToposcopeTriggerModeChangedHandler(this.OnTriggerModeChanged);
				}
			}
		}
		#endregion // events for connectable objects
		#endregion // public interface
		#endregion
	}
	#endregion MTBToposcopeTriggerEventSink
	#region MTBObjectiveCorrControllerEventSink *

	/// <summary>
	/// Implementation of the event sink 
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E520285E-98DD-45AE-ADE4-28826E877274")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBObjectiveCorrControllerEventSink")]
	[ComSourceInterfaces(typeof(IMTBObjectiveCorrControllerEvents))]
	public class MTBObjectiveCorrControllerEventSink : MTBEventSink
	{
		#region Members

		/// <summary>
		/// Server instance object
		/// </summary>
		private IMTBObjectiveCorrController m_ServerInstance = null;

		#region Events for connectable objects

		/// <summary>
		/// Implementing event MTBModeChangedEvent of interface IMTBObjectiveCorrControllerEvents
		/// </summary>
		private MTBObjectiveCorrControllerModeChangedHandler m_MTBModeChangedEvent = null;

		/// <summary>
		/// Implementing event MTBParameterValueChangedEvent of interface IMTBObjectiveCorrControllerEvents
		/// </summary>
		private MTBObjectiveCorrControllerParameterValueChangedHandler m_MTBParameterValueChangedEvent = null;

		/// <summary>
		/// Implementing event MTBWorkingDistanceChangedEvent of interface IMTBObjectiveCorrControllerEvents
		/// </summary>
		private MTBObjectiveCorrControllerWorkingDistanceChangedHandler m_MTBWorkingDistanceChangedEvent = null;

		/// <summary>
		/// Implementing event MTBIsAppliedEvent of interface IMTBObjectiveCorrControllerEvents
		/// </summary>
		private MTBObjectiveCorrControllerIsAppliedHandler m_MTBIsAppliedEvent = null;

		#endregion // events for connectable objects

		#endregion // members

		#region Methods

		#region Event raiser callbacks

		#region MTBModeChangedEvent
	
		/// <summary>
		/// Event is fired when mode has changed
		/// </summary>
		/// <param name="modeID">Mode id</param>
		public void OnModeChanged(string modeID)
		{
			// A queued notification carries the mode id string as its only argument. A null id is
			// passed through unchanged.
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBModeChangedEvent,
					new object[] { modeID });
			}
			else
			{
				if (null != m_MTBModeChangedEvent) m_MTBModeChangedEvent(modeID);
			}
		}
		#endregion

		#region MTBParameterValueChangedEvent
	
		/// <summary>
		/// Event is fired when a mode parameter has changed
		/// </summary>
		/// <param name="parameterID">Parameter id</param>
		/// <param name="value">Parameter value</param>
		public void OnParameterValueChanged(string parameterID, double value)
		{
			// Argument order in the array must match the delegate: parameter id first, then the
			// value boxed as double.
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBParameterValueChangedEvent,
					new object[] { parameterID, value });
			}
			else
			{
				if (null != m_MTBParameterValueChangedEvent) m_MTBParameterValueChangedEvent(parameterID, value);
			}
		}
		#endregion

		#region MTBWorkingDistanceChangedEvent
	
		/// <summary>
		/// Event is fired when working distance has changed
		/// </summary>
		/// <param name="workingDistance">New value of working distance</param>
		public void OnWorkingDistanceChanged(double workingDistance)
		{
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBWorkingDistanceChangedEvent,
					new object[] { workingDistance });
			}
			else
			{
				if (null != m_MTBWorkingDistanceChangedEvent) m_MTBWorkingDistanceChangedEvent(workingDistance);
			}
		}
		#endregion

		#region MTBIsAppliedEvent
	
		/// <summary>
		/// Event is fired when objective correction has changed
		/// </summary>
		/// <param name="isApplied">New value of objective correction</param>
		public void OnIsApplied(bool isApplied)
		{
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBIsAppliedEvent,
					new object[] { isApplied });
			}
			else
			{
				if (null != m_MTBIsAppliedEvent) m_MTBIsAppliedEvent(isApplied);
			}
		}
		#endregion

		#endregion // event raiser callbacks

		#region Public interface

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Advise(object toAdvise)
		{
			// The same one-server-at-a-time rule as the other sinks applies; call Unadvise before
			// advising another controller.
			if (null != m_ServerInstance)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}
			if (null == toAdvise)
			{
				throw new ArgumentNullException("toAdvise");
			}
			try
			{
				// The server must implement IMTBObjectiveCorrController. Any other object fails
				// here, before anything is subscribed.
				m_ServerInstance = (IMTBObjectiveCorrController)toAdvise;
			}
			catch (InvalidCastException ex)
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
			}

	
			// The queue worker must exist before the four subscriptions below, because any of them
			// may call back immediately.
			this.GetEventQueueWorker(m_ServerInstance, null);
			// Each of the four events is subscribed on the server independently, and only if that
			// event already has a client handler.
			if (null != m_MTBModeChangedEvent) m_ServerInstance.MTBModeChangedEvent += new MTBObjectiveCorrControllerModeChangedHandler(this.OnModeChanged);
			if (null != m_MTBParameterValueChangedEvent) m_ServerInstance.MTBParameterValueChangedEvent += new MTBObjectiveCorrControllerParameterValueChangedHandler(this.OnParameterValueChanged);
			if (null != m_MTBWorkingDistanceChangedEvent) m_ServerInstance.MTBWorkingDistanceChangedEvent += new MTBObjectiveCorrControllerWorkingDistanceChangedHandler(this.OnWorkingDistanceChanged);
			if (null != m_MTBIsAppliedEvent) m_ServerInstance.MTBIsAppliedEvent += new MTBObjectiveCorrControllerIsAppliedHandler(this.OnIsApplied);
		}

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Unadvise(object toUnadvise)
		{
			if (null == m_ServerInstance)
			{
				return;
			}
            // The queue worker is released before the four server subscriptions are removed.
            this.ReleaseEventQueueWorker();
		
			// All four server events are unsubscribed regardless of which ones were subscribed in
			// Advise.
			m_ServerInstance.MTBModeChangedEvent -= new MTBObjectiveCorrControllerModeChangedHandler(this.OnModeChanged);
			m_ServerInstance.MTBParameterValueChangedEvent -= new MTBObjectiveCorrControllerParameterValueChangedHandler(this.OnParameterValueChanged);
			m_ServerInstance.MTBWorkingDistanceChangedEvent -= new MTBObjectiveCorrControllerWorkingDistanceChangedHandler(this.OnWorkingDistanceChanged);
			m_ServerInstance.MTBIsAppliedEvent -= new MTBObjectiveCorrControllerIsAppliedHandler(this.OnIsApplied);

			m_ServerInstance = null;
		}

		#region Events for connectable objects
		/// <summary>
		/// Implement event MTBModeChangedEvent of interface IMTBObjectiveCorrControllerEvents
		/// </summary>
		/// <summary>
		/// Event is fired when mode has changed
		/// </summary>
		public event MTBObjectiveCorrControllerModeChangedHandler MTBModeChangedEvent
		{
			add
			{
				// The client handler is always kept locally, and the server subscription is
				// forwarded only while advised.
				m_MTBModeChangedEvent += value;
				if (null != m_ServerInstance && m_MTBModeChangedEvent == value)
				{
					m_ServerInstance.MTBModeChangedEvent += new MTBObjectiveCorrControllerModeChangedHandler(this.OnModeChanged);
				}
			}
			remove
			{
				m_MTBModeChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBModeChangedEvent == null)
				{
					m_ServerInstance.MTBModeChangedEvent -= new MTBObjectiveCorrControllerModeChangedHandler(this.OnModeChanged);
				}
			}
		}
		/// <summary>
		/// Implement event MTBParameterValueChangedEvent of interface IMTBObjectiveCorrControllerEvents
		/// </summary>
		/// <summary>
		/// Event is fired when a mode parameter has changed
		/// </summary>
		public event MTBObjectiveCorrControllerParameterValueChangedHandler MTBParameterValueChangedEvent
		{
			add
			{
				// The same pattern as the mode event: keep locally, then forward to the server
				// while advised.
				m_MTBParameterValueChangedEvent += value;
				if (null != m_ServerInstance && m_MTBParameterValueChangedEvent == value)
				{
					m_ServerInstance.MTBParameterValueChangedEvent += new MTBObjectiveCorrControllerParameterValueChangedHandler(this.OnParameterValueChanged);
				}
			}
			remove
			{
				m_MTBParameterValueChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBParameterValueChangedEvent == null)
				{
					m_ServerInstance.MTBParameterValueChangedEvent -= new MTBObjectiveCorrControllerParameterValueChangedHandler(this.OnParameterValueChanged);
				}
			}
		}
		/// <summary>
		/// Implement event MTBWorkingDistanceChangedEvent of interface IMTBObjectiveCorrControllerEvents
		/// </summary>
		/// <summary>
		/// Event is fired when working distance has changed
		/// </summary>
		public event MTBObjectiveCorrControllerWorkingDistanceChangedHandler MTBWorkingDistanceChangedEvent
		{
			add
			{
				// The same pattern: keep locally, then forward to the server while advised.
				m_MTBWorkingDistanceChangedEvent += value;
				if (null != m_ServerInstance && m_MTBWorkingDistanceChangedEvent == value)
				{
					m_ServerInstance.MTBWorkingDistanceChangedEvent += new MTBObjectiveCorrControllerWorkingDistanceChangedHandler(this.OnWorkingDistanceChanged);
				}
			}
			remove
			{
				m_MTBWorkingDistanceChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBWorkingDistanceChangedEvent == null)
				{
					m_ServerInstance.MTBWorkingDistanceChangedEvent -= new MTBObjectiveCorrControllerWorkingDistanceChangedHandler(this.OnWorkingDistanceChanged);
				}
			}
		}
		/// <summary>
		/// Implement event MTBIsAppliedEvent of interface IMTBObjectiveCorrControllerEvents
		/// </summary>
		/// <summary>
		/// Event is fired when objective correction has changed
		/// </summary>
		public event MTBObjectiveCorrControllerIsAppliedHandler MTBIsAppliedEvent
		{
			add
			{
				// The same pattern: keep locally, then forward to the server while advised.
				m_MTBIsAppliedEvent += value;
				if (null != m_ServerInstance && m_MTBIsAppliedEvent == value)
				{
					m_ServerInstance.MTBIsAppliedEvent += new MTBObjectiveCorrControllerIsAppliedHandler(this.OnIsApplied);
				}
			}
			remove
			{
				m_MTBIsAppliedEvent -= value;
				if (null != m_ServerInstance && m_MTBIsAppliedEvent == null)
				{
					m_ServerInstance.MTBIsAppliedEvent -= new MTBObjectiveCorrControllerIsAppliedHandler(this.OnIsApplied);
				}
			}
		}
		#endregion // events for connectable objects
		#endregion // public interface
		#endregion
	}
	#endregion MTBObjectiveCorrControllerEventSink
	#region MTBUIControllerEventSink *

	/// <summary>
	/// Implementation of the event sink 
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E5202863-98DD-45AE-ADE4-28826E877274")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBUIControllerEventSink")]
	[ComSourceInterfaces(typeof(IMTBUIControllerEvents))]
	public class MTBUIControllerEventSink : MTBEventSink
	{
		#region Members

		/// <summary>
		/// Server instance object
		/// </summary>
		private IMTBUIController m_ServerInstance = null;

		#region Events for connectable objects

		/// <summary>
		/// Implementing event MTBDialogChangedEvent of interface IMTBUIControllerEvents
		/// </summary>
		private MTBUIControllerDialogChangedHandler m_MTBDialogChangedEvent = null;

		/// <summary>
		/// Implementing event MTBPopupChangedEvent of interface IMTBUIControllerEvents
		/// </summary>
		private MTBUIControllerPopupChangedHandler m_MTBPopupChangedEvent = null;

		#endregion // events for connectable objects

		#endregion // members

		#region Methods

		#region Event raiser callbacks

		#region MTBDialogChangedEvent
	
		/// <summary>
		/// Event that is fired whenever the ZenCore has opened a dialog (or completed a dialog, which is indicated by a value 0 for dialog)
		/// </summary>
		/// <param name="dialog">ZenCore dialog</param>
		public void OnDialogChanged(MTBUIControllerDialogs dialog)
		{
			// Per the summary, a dialog value of 0 marks a completed dialog. That value is
			// forwarded like any other and is not filtered here.
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBDialogChangedEvent,
					new object[] { dialog });
			}
			else
			{
				if (null != m_MTBDialogChangedEvent) m_MTBDialogChangedEvent(dialog);
			}
		}
		#endregion

		#region MTBPopupChangedEvent
	
		/// <summary>
		/// Event that is fired whenever the ZenCore has opened a popup (or closed a popup)
		/// </summary>
		/// <param name="popup">ZenCore popup</param>
		public void OnPopupChanged(MTBUIControllerPopups popup)
		{
			// Opening and closing both arrive through this one callback. The sink does not tell
			// them apart; it forwards the popup value as is.
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBPopupChangedEvent,
					new object[] { popup });
			}
			else
			{
				if (null != m_MTBPopupChangedEvent) m_MTBPopupChangedEvent(popup);
			}
		}
		#endregion

		#endregion // event raiser callbacks

		#region Public interface

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Advise(object toAdvise)
		{
			if (null != m_ServerInstance)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}
			if (null == toAdvise)
			{
				throw new ArgumentNullException("toAdvise");
			}
			try
			{
				// The server must implement IMTBUIController. On failure nothing is subscribed and
				// the sink stays unadvised.
				m_ServerInstance = (IMTBUIController)toAdvise;
			}
			catch (InvalidCastException ex)
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
			}

	
			// The queue worker is obtained before either UI subscription, so callbacks never race
			// its creation.
			this.GetEventQueueWorker(m_ServerInstance, null);
			// Dialog and popup events are subscribed separately, each only if a client handler
			// already exists.
			if (null != m_MTBDialogChangedEvent) m_ServerInstance.MTBDialogChangedEvent += new MTBUIControllerDialogChangedHandler(this.OnDialogChanged);
			if (null != m_MTBPopupChangedEvent) m_ServerInstance.MTBPopupChangedEvent += new MTBUIControllerPopupChangedHandler(this.OnPopupChanged);
		}

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Unadvise(object toUnadvise)
		{
			if (null == m_ServerInstance)
			{
				return;
			}
            // The queue worker is released before both server subscriptions are removed.
            this.ReleaseEventQueueWorker();
		
			m_ServerInstance.MTBDialogChangedEvent -= new MTBUIControllerDialogChangedHandler(this.OnDialogChanged);
			m_ServerInstance.MTBPopupChangedEvent -= new MTBUIControllerPopupChangedHandler(this.OnPopupChanged);

			m_ServerInstance = null;
		}

		#region Events for connectable objects
		/// <summary>
		/// Implement event MTBDialogChangedEvent of interface IMTBUIControllerEvents
		/// </summary>
		/// <summary>
		/// Event that is fired whenever the ZenCore has opened a dialog (or completed a dialog, which is indicated by a value 0 for dialog)
		/// </summary>
		public event MTBUIControllerDialogChangedHandler MTBDialogChangedEvent
		{
			add
			{
				// The client handler is always kept locally, and the server subscription is
				// forwarded only while advised.
				m_MTBDialogChangedEvent += value;
				if (null != m_ServerInstance && m_MTBDialogChangedEvent == value)
				{
					m_ServerInstance.MTBDialogChangedEvent += new MTBUIControllerDialogChangedHandler(this.OnDialogChanged);
				}
			}
			remove
			{
				m_MTBDialogChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBDialogChangedEvent == null)
				{
					m_ServerInstance.MTBDialogChangedEvent -= new MTBUIControllerDialogChangedHandler(this.OnDialogChanged);
				}
			}
		}
		/// <summary>
		/// Implement event MTBPopupChangedEvent of interface IMTBUIControllerEvents
		/// </summary>
		/// <summary>
		/// Event that is fired whenever the ZenCore has opened a popup (or closed a popup)
		/// </summary>
		public event MTBUIControllerPopupChangedHandler MTBPopupChangedEvent
		{
			add
			{
				// The same pattern: keep locally, then forward to the server while advised.
				m_MTBPopupChangedEvent += value;
				if (null != m_ServerInstance && m_MTBPopupChangedEvent == value)
				{
					m_ServerInstance.MTBPopupChangedEvent += new MTBUIControllerPopupChangedHandler(this.OnPopupChanged);
				}
			}
			remove
			{
				m_MTBPopupChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBPopupChangedEvent == null)
				{
					m_ServerInstance.MTBPopupChangedEvent -= new MTBUIControllerPopupChangedHandler(this.OnPopupChanged);
				}
			}
		}
		#endregion // events for connectable objects
		#endregion // public interface
		#endregion
	}
	#endregion MTBUIControllerEventSink
	#region MTBDescriptorIOEventSink *

	/// <summary>
	/// Implementation of the event sink 
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E5202866-98DD-45AE-ADE4-28826E877274")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBDescriptorIOEventSink")]
	[ComSourceInterfaces(typeof(IMTBDescriptorIOEvents))]
	public class MTBDescriptorIOEventSink : MTBEventSink
	{
		#region Members

		/// <summary>
		/// Server instance object
		/// </summary>
		private IMTBDescriptorIO m_ServerInstance = null;

		#region Events for connectable objects

		/// <summary>
		/// Implementing event MTBDescriptorChangedEvent of interface IMTBDescriptorIOEvents
		/// </summary>
		private MTBDescriptorIODescriptorChangedHandler m_MTBDescriptorChangedEvent = null;

		#endregion // events for connectable objects

		#endregion // members

		#region Methods

		#region Event raiser callbacks

		#region MTBDescriptorChangedEvent
	
		/// <summary>
		/// Event that is fired whenever the ZenCore has fired a descriptor change event (e.g., magnification management in ZenCoreNiincluded into ZenCore; see ZenCoreNii.chm)
		/// </summary>
		/// <param name="permanent">Permanent descriptor</param>
		/// <param name="blockID">Block id</param>
		/// <param name="entryID">Entry id</param>
		/// <param name="data">Descriptor data</param>
		public void OnDescriptorChanged(bool permanent, ushort blockID, ushort entryID, object data)
		{
			// The data argument is an untyped object from the server and is forwarded without
			// inspection or copying. Array order is permanent, blockID, entryID, data.
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBDescriptorChangedEvent,
					new object[] { permanent, blockID, entryID, data });
			}
			else
			{
				if (null != m_MTBDescriptorChangedEvent) m_MTBDescriptorChangedEvent(permanent, blockID, entryID, data);
			}
		}
		#endregion

		#endregion // event raiser callbacks

		#region Public interface

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Advise(object toAdvise)
		{
			if (null != m_ServerInstance)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}
			if (null == toAdvise)
			{
				throw new ArgumentNullException("toAdvise");
			}
			try
			{
				// The server must implement IMTBDescriptorIO. Otherwise the cast fails and the
				// sink stays unadvised.
				m_ServerInstance = (IMTBDescriptorIO)toAdvise;
			}
			catch (InvalidCastException ex)
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
			}

	
			// The queue worker is obtained before subscribing, so the first descriptor change can
			// already be queued.
			this.GetEventQueueWorker(m_ServerInstance, null);
			if (null != m_MTBDescriptorChangedEvent) m_ServerInstance.MTBDescriptorChangedEvent += new MTBDescriptorIODescriptorChangedHandler(this.OnDescriptorChanged);
		}

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Unadvise(object toUnadvise)
		{
			if (null == m_ServerInstance)
			{
				return;
			}
            // The queue worker is released before the server subscription is removed.
            this.ReleaseEventQueueWorker();
		
			m_ServerInstance.MTBDescriptorChangedEvent -= new MTBDescriptorIODescriptorChangedHandler(this.OnDescriptorChanged);

			m_ServerInstance = null;
		}

		#region Events for connectable objects
		/// <summary>
		/// Implement event MTBDescriptorChangedEvent of interface IMTBDescriptorIOEvents
		/// </summary>
		/// <summary>
		/// Event that is fired whenever the ZenCore has fired a descriptor change event (e.g., magnification management in ZenCoreNiincluded into ZenCore; see ZenCoreNii.chm)
		/// </summary>
		public event MTBDescriptorIODescriptorChangedHandler MTBDescriptorChangedEvent
		{
			add
			{
				// The client handler is always kept locally, and the server subscription is
				// forwarded only while advised.
				m_MTBDescriptorChangedEvent += value;
				if (null != m_ServerInstance && m_MTBDescriptorChangedEvent == value)
				{
					m_ServerInstance.MTBDescriptorChangedEvent += new MTBDescriptorIODescriptorChangedHandler(this.OnDescriptorChanged);
				}
			}
			remove
			{
				m_MTBDescriptorChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBDescriptorChangedEvent == null)
				{
					m_ServerInstance.MTBDescriptorChangedEvent -= new MTBDescriptorIODescriptorChangedHandler(this.OnDescriptorChanged);
				}
			}
		}
		#endregion // events for connectable objects
		#endregion // public interface
		#endregion
	}
	#endregion MTBDescriptorIOEventSink
	#region MTBLoaderEventSink *

	/// <summary>
	/// Implementation of the event sink 
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E520287B-98DD-45AE-ADE4-28826E877274")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBLoaderEventSink")]
	[ComSourceInterfaces(typeof(IMTBLoaderEvents))]
	public class MTBLoaderEventSink : MTBEventSink
	{
		#region Members

		/// <summary>
		/// Server instance object
		/// </summary>
		private IMTBLoader m_ServerInstance = null;

		#region Events for connectable objects

		/// <summary>
		/// Implementing event MTBContainerLoadEvent of interface IMTBLoaderEvents
		/// </summary>
		private MTBLoaderContainerLoadHandler m_MTBContainerLoadEvent = null;

		/// <summary>
		/// Implementing event MTBMagazineAvailabilityChanged of interface IMTBLoaderEvents
		/// </summary>
		private MTBLoaderMagazineAvailabilityChangedHandler m_MTBMagazineAvailabilityChanged = null;

		/// <summary>
		/// Implementing event MTBMagazineOccupancyChanged of interface IMTBLoaderEvents
		/// </summary>
		private MTBLoaderMagazineOccupancyChangedHandler m_MTBMagazineOccupancyChanged = null;

		/// <summary>
		/// Implementing event MTBSuspendedOnErrorEvent of interface IMTBLoaderEvents
		/// </summary>
		private MTBLoaderSuspendedOnErrorHandler m_MTBSuspendedOnErrorEvent = null;

		#endregion // events for connectable objects

		#endregion // members

		#region Methods

		#region Event raiser callbacks

		#region MTBContainerLoadEvent
	
		/// <summary>
		/// Event that is fired whenever a specimen (glas) or tray is loaded or unloaded respectively into or from the stage
		/// </summary>
		/// <param name="loaded">True when specimen has been loaded (False = unloaded)</param>
		/// <param name="magazineNumber">Number of magazine</param>
		/// <param name="slotNumber">Number of slot</param>
		public void OnMTBContainerLoadEvent(bool loaded, ushort magazineNumber, ushort slotNumber)
		{
			// Per the parameter docs, loaded false means unloaded. Magazine and slot numbers are
			// forwarded as ushort without range checks.
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBContainerLoadEvent,
					new object[] { loaded, magazineNumber, slotNumber });
			}
			else
			{
				if (null != m_MTBContainerLoadEvent) m_MTBContainerLoadEvent(loaded, magazineNumber, slotNumber);
			}
		}
		#endregion

		#region MTBMagazineAvailabilityChanged
	
		/// <summary>
		/// Event that is fired whenever the availability of a magazine has changed.
		/// </summary>
		/// <param name="magazineNumber">Magazine number for which the availability has changed</param>
		/// <param name="available">True, if the magazine is now available</param>
		public void OnMTBMagazineAvailabilityChangedEvent(ushort magazineNumber, bool available)
		{
			// Array order is magazine number, then availability, matching the handler signature.
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBMagazineAvailabilityChanged,
					new object[] { magazineNumber, available });
			}
			else
			{
				if (null != m_MTBMagazineAvailabilityChanged) m_MTBMagazineAvailabilityChanged(magazineNumber, available);
			}
		}
		#endregion

		#region MTBMagazineOccupancyChanged
	
		/// <summary>
		/// Event that is fired whenever the occupancy of a magazine has changed.
		/// </summary>
		/// <param name="magazineNumber">Magazine number for which the occupancy has changed</param>
		/// <param name="occupancy">New value of occupancy</param>
		public void OnMTBMagazineOccupancyChangedEvent(ushort magazineNumber, int occupancy)
		{
			// Occupancy is an int and is forwarded without interpretation.
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBMagazineOccupancyChanged,
					new object[] { magazineNumber, occupancy });
			}
			else
			{
				if (null != m_MTBMagazineOccupancyChanged) m_MTBMagazineOccupancyChanged(magazineNumber, occupancy);
			}
		}
		#endregion

		#region MTBSuspendedOnErrorEvent
	
		/// <summary>
		/// Event that is fired whenever the loader has been suspended because of an error.
		/// </summary>
		/// <param name="error">Exception code of error</param>
		public void OnMTBSuspendedOnErrorEvent(MTBExceptionCode error)
		{
			// The error code is forwarded as an enum value. The sink does not act on the loader
			// suspension itself.
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBSuspendedOnErrorEvent,
					new object[] { error });
			}
			else
			{
				if (null != m_MTBSuspendedOnErrorEvent) m_MTBSuspendedOnErrorEvent(error);
			}
		}
		#endregion

		#endregion // event raiser callbacks

		#region Public interface

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Advise(object toAdvise)
		{
			if (null != m_ServerInstance)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}
			if (null == toAdvise)
			{
				throw new ArgumentNullException("toAdvise");
			}
			try
			{
				// The server must implement IMTBLoader. On failure nothing is subscribed.
				m_ServerInstance = (IMTBLoader)toAdvise;
			}
			catch (InvalidCastException ex)
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
			}

	
			// The queue worker is obtained before the four loader subscriptions.
			this.GetEventQueueWorker(m_ServerInstance, null);
			// Each loader event is subscribed only if its client handler was added before Advise.
			if (null != m_MTBContainerLoadEvent) m_ServerInstance.MTBContainerLoadEvent += new MTBLoaderContainerLoadHandler(this.OnMTBContainerLoadEvent);
			if (null != m_MTBMagazineAvailabilityChanged) m_ServerInstance.MTBMagazineAvailabilityChanged += new MTBLoaderMagazineAvailabilityChangedHandler(this.OnMTBMagazineAvailabilityChangedEvent);
			if (null != m_MTBMagazineOccupancyChanged) m_ServerInstance.MTBMagazineOccupancyChanged += new MTBLoaderMagazineOccupancyChangedHandler(this.OnMTBMagazineOccupancyChangedEvent);
			if (null != m_MTBSuspendedOnErrorEvent) m_ServerInstance.MTBSuspendedOnErrorEvent += new MTBLoaderSuspendedOnErrorHandler(this.OnMTBSuspendedOnErrorEvent);
		}

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Unadvise(object toUnadvise)
		{
			if (null == m_ServerInstance)
			{
				return;
			}
            // The queue worker is released before the four loader subscriptions are removed.
            this.ReleaseEventQueueWorker();
		
			// All four loader events are unsubscribed regardless of which ones Advise subscribed.
			m_ServerInstance.MTBContainerLoadEvent -= new MTBLoaderContainerLoadHandler(this.OnMTBContainerLoadEvent);
			m_ServerInstance.MTBMagazineAvailabilityChanged -= new MTBLoaderMagazineAvailabilityChangedHandler(this.OnMTBMagazineAvailabilityChangedEvent);
			m_ServerInstance.MTBMagazineOccupancyChanged -= new MTBLoaderMagazineOccupancyChangedHandler(this.OnMTBMagazineOccupancyChangedEvent);
			m_ServerInstance.MTBSuspendedOnErrorEvent -= new MTBLoaderSuspendedOnErrorHandler(this.OnMTBSuspendedOnErrorEvent);

			m_ServerInstance = null;
		}

		#region Events for connectable objects
		/// <summary>
		/// Implement event MTBContainerLoadEvent of interface IMTBLoaderEvents
		/// </summary>
		/// <summary>
		/// Event that is fired whenever a specimen (glas) or tray is loaded or unloaded respectively into or from the stage
		/// </summary>
		public event MTBLoaderContainerLoadHandler MTBContainerLoadEvent
		{
			add
			{
				// The client handler is always kept locally, and the server subscription is
				// forwarded only while advised.
				m_MTBContainerLoadEvent += value;
				if (null != m_ServerInstance && m_MTBContainerLoadEvent == value)
				{
					m_ServerInstance.MTBContainerLoadEvent += new MTBLoaderContainerLoadHandler(this.OnMTBContainerLoadEvent);
				}
			}
			remove
			{
				m_MTBContainerLoadEvent -= value;
				if (null != m_ServerInstance && m_MTBContainerLoadEvent == null)
				{
					m_ServerInstance.MTBContainerLoadEvent -= new MTBLoaderContainerLoadHandler(this.OnMTBContainerLoadEvent);
				}
			}
		}
		/// <summary>
		/// Implement event MTBMagazineAvailabilityChanged of interface IMTBLoaderEvents
		/// </summary>
		/// <summary>
		/// Event that is fired whenever the availability of a magazine has changed.
		/// </summary>
		public event MTBLoaderMagazineAvailabilityChangedHandler MTBMagazineAvailabilityChanged
		{
			add
			{
				// The same pattern: keep locally, then forward to the server while advised.
				m_MTBMagazineAvailabilityChanged += value;
				if (null != m_ServerInstance && m_MTBMagazineAvailabilityChanged == value)
				{
					m_ServerInstance.MTBMagazineAvailabilityChanged += new MTBLoaderMagazineAvailabilityChangedHandler(this.OnMTBMagazineAvailabilityChangedEvent);
				}
			}
			remove
			{
				m_MTBMagazineAvailabilityChanged -= value;
				if (null != m_ServerInstance && m_MTBMagazineAvailabilityChanged == null)
				{
					m_ServerInstance.MTBMagazineAvailabilityChanged -= new MTBLoaderMagazineAvailabilityChangedHandler(this.OnMTBMagazineAvailabilityChangedEvent);
				}
			}
		}
		/// <summary>
		/// Implement event MTBMagazineOccupancyChanged of interface IMTBLoaderEvents
		/// </summary>
		/// <summary>
		/// Event that is fired whenever the occupancy of a magazine has changed.
		/// </summary>
		public event MTBLoaderMagazineOccupancyChangedHandler MTBMagazineOccupancyChanged
		{
			add
			{
				// The same pattern: keep locally, then forward to the server while advised.
				m_MTBMagazineOccupancyChanged += value;
				if (null != m_ServerInstance && m_MTBMagazineOccupancyChanged == value)
				{
					m_ServerInstance.MTBMagazineOccupancyChanged += new MTBLoaderMagazineOccupancyChangedHandler(this.OnMTBMagazineOccupancyChangedEvent);
				}
			}
			remove
			{
				m_MTBMagazineOccupancyChanged -= value;
				if (null != m_ServerInstance && m_MTBMagazineOccupancyChanged == null)
				{
					m_ServerInstance.MTBMagazineOccupancyChanged -= new MTBLoaderMagazineOccupancyChangedHandler(this.OnMTBMagazineOccupancyChangedEvent);
				}
			}
		}
		/// <summary>
		/// Implement event MTBSuspendedOnErrorEvent of interface IMTBLoaderEvents
		/// </summary>
		/// <summary>
		/// Event that is fired whenever the loader has been suspended because of an error.
		/// </summary>
		public event MTBLoaderSuspendedOnErrorHandler MTBSuspendedOnErrorEvent
		{
			add
			{
				// The same pattern: keep locally, then forward to the server while advised.
				m_MTBSuspendedOnErrorEvent += value;
				if (null != m_ServerInstance && m_MTBSuspendedOnErrorEvent == value)
				{
					m_ServerInstance.MTBSuspendedOnErrorEvent += new MTBLoaderSuspendedOnErrorHandler(this.OnMTBSuspendedOnErrorEvent);
				}
			}
			remove
			{
				m_MTBSuspendedOnErrorEvent -= value;
				if (null != m_ServerInstance && m_MTBSuspendedOnErrorEvent == null)
				{
					m_ServerInstance.MTBSuspendedOnErrorEvent -= new MTBLoaderSuspendedOnErrorHandler(this.OnMTBSuspendedOnErrorEvent);
				}
			}
		}
		#endregion // events for connectable objects
		#endregion // public interface
		#endregion
	}
	#endregion MTBLoaderEventSink
	#region MTBAxisAnalogControlEventSink *

	/// <summary>
	/// Implementation of the event sink 
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("E520287F-98DD-45AE-ADE4-28826E877274")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBAxisAnalogControlEventSink")]
	[ComSourceInterfaces(typeof(IMTBAxisAnalogControlEvents))]
	public class MTBAxisAnalogControlEventSink : MTBEventSink
	{
		#region Members

		/// <summary>
		/// Server instance object
		/// </summary>
		private IMTBAxisAnalogControl m_ServerInstance = null;

		#region Events for connectable objects

		/// <summary>
		/// Implementing event MTBAxisAnalogControlOnOffChangedEvent of interface IMTBAxisAnalogControlEvents
		/// </summary>
		private MTBAxisAnalogControlOnOffChangedHandler m_MTBAxisAnalogControlOnOffChangedEvent = null;

		/// <summary>
		/// Implementing event MTBAxisAnalogControlScaleChangedEvent of interface IMTBAxisAnalogControlEvents
		/// </summary>
		private MTBAxisAnalogControlScaleChangedHandler m_MTBAxisAnalogControlScaleChangedEvent = null;

		#endregion // events for connectable objects

		#endregion // members

		#region Methods

		#region Event raiser callbacks

		#region MTBAxisAnalogControlOnOffChangedEvent
	
		/// <summary>
		/// Axis analog control on-off.
		/// </summary>
		/// <param name="onOff">New property value was applied</param>
		public void OnMTBAxisAnalogControlOnOffChangedEvent(MTBOnOff onOff)
		{
			// The on/off state is forwarded as an MTBOnOff value, either queued or delivered
			// directly.
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBAxisAnalogControlOnOffChangedEvent,
					new object[] { onOff });
			}
			else
			{
				if (null != m_MTBAxisAnalogControlOnOffChangedEvent) m_MTBAxisAnalogControlOnOffChangedEvent(onOff);
			}
		}
		#endregion

		#region MTBAxisAnalogControlScaleChangedEvent
	
		/// <summary>
		/// Object lens scale changed.
		/// </summary>
		/// <param name="scale">New property value was applied</param>
		public void OnMTBAxisAnalogControlScaleChangedEvent(double scale)
		{
			// The scale is forwarded as a double without validation.
			if (null != m_EventQueueWorker)
			{
				m_EventQueueWorker.Add(m_MTBAxisAnalogControlScaleChangedEvent,
					new object[] { scale });
			}
			else
			{
				if (null != m_MTBAxisAnalogControlScaleChangedEvent) m_MTBAxisAnalogControlScaleChangedEvent(scale);
			}
		}
		#endregion

		#endregion // event raiser callbacks

		#region Public interface

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Advise(object toAdvise)
		{
			if (null != m_ServerInstance)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}
			if (null == toAdvise)
			{
				throw new ArgumentNullException("toAdvise");
			}
			try
			{
				// The server must implement IMTBAxisAnalogControl. On failure nothing is
				// subscribed.
				m_ServerInstance = (IMTBAxisAnalogControl)toAdvise;
			}
			catch (InvalidCastException ex)
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", ex);
			}

	
			// The queue worker is obtained before both axis subscriptions.
			this.GetEventQueueWorker(m_ServerInstance, null);
			if (null != m_MTBAxisAnalogControlOnOffChangedEvent) m_ServerInstance.MTBAxisAnalogControlOnOffChangedEvent += new MTBAxisAnalogControlOnOffChangedHandler(this.OnMTBAxisAnalogControlOnOffChangedEvent);
			if (null != m_MTBAxisAnalogControlScaleChangedEvent) m_ServerInstance.MTBAxisAnalogControlScaleChangedEvent += new MTBAxisAnalogControlScaleChangedHandler(this.OnMTBAxisAnalogControlScaleChangedEvent);
		}

		/// <summary>
		/// see MTBEventSink
		/// </summary>
		public override void Unadvise(object toUnadvise)
		{
			if (null == m_ServerInstance)
			{
				return;
			}
            // The queue worker is released before both axis subscriptions are removed.
            this.ReleaseEventQueueWorker();
		
			m_ServerInstance.MTBAxisAnalogControlOnOffChangedEvent -= new MTBAxisAnalogControlOnOffChangedHandler(this.OnMTBAxisAnalogControlOnOffChangedEvent);
			m_ServerInstance.MTBAxisAnalogControlScaleChangedEvent -= new MTBAxisAnalogControlScaleChangedHandler(this.OnMTBAxisAnalogControlScaleChangedEvent);

			m_ServerInstance = null;
		}

		#region Events for connectable objects
		/// <summary>
		/// Implement event MTBAxisAnalogControlOnOffChangedEvent of interface IMTBAxisAnalogControlEvents
		/// </summary>
		/// <summary>
		/// Axis analog control on-off.
		/// </summary>
		public event MTBAxisAnalogControlOnOffChangedHandler MTBAxisAnalogControlOnOffChangedEvent
		{
			add
			{
				// The client handler is always kept locally, and the server subscription is
				// forwarded only while advised.
				m_MTBAxisAnalogControlOnOffChangedEvent += value;
				if (null != m_ServerInstance && m_MTBAxisAnalogControlOnOffChangedEvent == value)
				{
					m_ServerInstance.MTBAxisAnalogControlOnOffChangedEvent += new MTBAxisAnalogControlOnOffChangedHandler(this.OnMTBAxisAnalogControlOnOffChangedEvent);
				}
			}
			remove
			{
				m_MTBAxisAnalogControlOnOffChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBAxisAnalogControlOnOffChangedEvent == null)
				{
					m_ServerInstance.MTBAxisAnalogControlOnOffChangedEvent -= new MTBAxisAnalogControlOnOffChangedHandler(this.OnMTBAxisAnalogControlOnOffChangedEvent);
				}
			}
		}
		/// <summary>
		/// Implement event MTBAxisAnalogControlScaleChangedEvent of interface IMTBAxisAnalogControlEvents
		/// </summary>
		/// <summary>
		/// Object lens scale changed.
		/// </summary>
		public event MTBAxisAnalogControlScaleChangedHandler MTBAxisAnalogControlScaleChangedEvent
		{
			add
			{
				// The same pattern: keep locally, then forward to the server while advised.
				m_MTBAxisAnalogControlScaleChangedEvent += value;
				if (null != m_ServerInstance && m_MTBAxisAnalogControlScaleChangedEvent == value)
				{
					m_ServerInstance.MTBAxisAnalogControlScaleChangedEvent += new MTBAxisAnalogControlScaleChangedHandler(this.OnMTBAxisAnalogControlScaleChangedEvent);
				}
			}
			remove
			{
				m_MTBAxisAnalogControlScaleChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBAxisAnalogControlScaleChangedEvent == null)
				{
					m_ServerInstance.MTBAxisAnalogControlScaleChangedEvent -= new MTBAxisAnalogControlScaleChangedHandler(this.OnMTBAxisAnalogControlScaleChangedEvent);
				}
			}
		}
		#endregion // events for connectable objects
		#endregion // public interface
		#endregion
	}
	#endregion MTBAxisAnalogControlEventSink
	#endregion // COM event sink*
}
