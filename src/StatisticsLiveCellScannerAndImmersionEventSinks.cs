/*
 * Four COM-visible event sinks relay device events (statistics warning level, live-cell scanner
 * stage, focus, switches and limits, tray, and immersion) from a server object to local
 * subscribers. Each sink keeps its own delegate chain per event and attaches one forwarding method
 * to the server event only while it is bound to a server and that chain is non-empty. Advise binds
 * a server of the expected interface, sets up the base class's event queue worker and hooks
 * forwarders for chains that already have subscribers; Unadvise releases the worker, detaches
 * every forwarder and unbinds. Each forwarder either hands the chain and its arguments to the
 * queue worker or invokes the chain directly.
 */
using System;
using System.Runtime.InteropServices;

using ZENLELIO.MTB.Api;

namespace ZENLELIO.MTB.Api
{
	#region Statistics Monitor Event Sinks

	/// <summary>
	/// The COM attributes give the class a fixed identity and registration name, expose no
	/// generated class interface, and declare the named events interface as the source COM clients
	/// can connect to.
	/// </summary>
	[Guid("E520282C-98DD-45AE-ADE4-28826E877274")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBStatisticsEventSink"), ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBStatisticsEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
	public class MTBStatisticsEventSink : MTBEventSink
	{
		// Members
		private IMTBStatistics m_ServerInstance;
		/// <summary>
		/// Local subscriber chain for the basic warning-level event; it survives Unadvise, so
		/// handlers added while unbound are hooked to the server by the next Advise.
		/// </summary>
		private MTBLifePeriodWarningLevelChangedHandler m_MTBLifePeriodWarningLevelChangedEvent;
		/// <summary>
		/// Chain for the extended variant, which also reports an identifier string along with the
		/// level; it is managed separately, with its own forwarder and server subscription.
		/// </summary>
		private MTBLifePeriodWarningLevelChangedHandlerExt m_MTBLifePeriodWarningLevelChangedEventExt;

		// Interface Events
		public event MTBLifePeriodWarningLevelChangedHandler MTBLifePeriodWarningLevelChangedEvent
		{
			// The server is subscribed only when the chain equals the value just added, which
			// happens only if the chain was empty before. Example: adding A subscribes the
			// forwarder once; adding B makes the chain A+B, which is not equal to B, so no second
			// forwarder is attached.
			add
			{
				m_MTBLifePeriodWarningLevelChangedEvent += value;
				if (m_ServerInstance != null && m_MTBLifePeriodWarningLevelChangedEvent == value) m_ServerInstance.MTBLifePeriodWarningLevelChangedEvent += new MTBLifePeriodWarningLevelChangedHandler(OnMTBLifePeriodWarningLevelChangedEvent);
			}
			// The forwarder is detached only when the last local handler goes and the chain
			// becomes null. Continuing the example, removing A leaves B and keeps the forwarder;
			// removing B then unsubscribes it.
			remove
			{
				m_MTBLifePeriodWarningLevelChangedEvent -= value;
				// A freshly created delegate still removes the earlier one, because delegate
				// equality compares target and method, not the delegate instance.
				if (m_ServerInstance != null && m_MTBLifePeriodWarningLevelChangedEvent == null) m_ServerInstance.MTBLifePeriodWarningLevelChangedEvent -= new MTBLifePeriodWarningLevelChangedHandler(OnMTBLifePeriodWarningLevelChangedEvent);
			}
		}

		/// <summary>
		/// Follows the same first-in, last-out rule as the basic event; the two server
		/// subscriptions are independent.
		/// </summary>
		public event MTBLifePeriodWarningLevelChangedHandlerExt MTBLifePeriodWarningLevelChangedEventExt
		{
			add
			{
				m_MTBLifePeriodWarningLevelChangedEventExt += value;
				if (m_ServerInstance != null && m_MTBLifePeriodWarningLevelChangedEventExt == value) m_ServerInstance.MTBLifePeriodWarningLevelChangedEventExt += new MTBLifePeriodWarningLevelChangedHandlerExt(OnMTBLifePeriodWarningLevelChangedEventExt);
			}
			remove
			{
				m_MTBLifePeriodWarningLevelChangedEventExt -= value;
				if (m_ServerInstance != null && m_MTBLifePeriodWarningLevelChangedEventExt == null) m_ServerInstance.MTBLifePeriodWarningLevelChangedEventExt -= new MTBLifePeriodWarningLevelChangedHandlerExt(OnMTBLifePeriodWarningLevelChangedEventExt);
			}
		}

		// Internal methods to fire events

		// If events are queued fire through the queue worker
		public void OnMTBLifePeriodWarningLevelChangedEvent(MTBLifePeriodWarningLevel warningLevel)
		{
			// The delegate passed to Add is the chain as it stands now. Delegates are immutable,
			// so handlers added or removed later do not change a queued call. Value-type arguments
			// are boxed into the object array. Without a worker, the chain runs synchronously on
			// the calling thread, and nothing happens if there are no subscribers.
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBLifePeriodWarningLevelChangedEvent, new object[] {warningLevel});
			else m_MTBLifePeriodWarningLevelChangedEvent?.Invoke(warningLevel);
		}
		/// <summary>
		/// Same dispatch as the basic forwarder; both arguments keep their order in the array,
		/// level first, then the identifier string.
		/// </summary>
		public void OnMTBLifePeriodWarningLevelChangedEventExt(MTBLifePeriodWarningLevel warningLevel, string exceededComponentMTBID)
		{
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBLifePeriodWarningLevelChangedEventExt, new object[] {warningLevel, exceededComponentMTBID});
			else m_MTBLifePeriodWarningLevelChangedEventExt?.Invoke(warningLevel, exceededComponentMTBID);
		}
				
		// Overrides for the sink class
		// Advise/Unadvise to connect the actual event source
		public override void Advise(object toAdvise)
		{
			// A sink binds to at most one server at a time; a second Advise would otherwise
			// overwrite the reference and leave forwarders attached to the old server.
			if (m_ServerInstance!=null) throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			// The check runs before the cast, so a null argument gets its own exception instead of
			// being stored as a null server.
			if (toAdvise==null) throw new ArgumentNullException("toAdvise");
			try
			{
				// If the cast throws, the assignment never happens and m_ServerInstance stays
				// null, so the sink remains unbound and Advise can be retried.
				m_ServerInstance = (IMTBStatistics)toAdvise; // Need a copy, because second set might fail
			}
			catch (InvalidCastException e)
			{
				// A failed cast is rethrown as ArgumentOutOfRangeException, and the original
				// InvalidCastException is kept as the inner exception.
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type",e);
			}
            // It runs before any forwarder is attached, so no server event can reach a forwarder
            // before the queue setup for this server is done.
            GetEventQueueWorker(m_ServerInstance);
            // Only chains that already have subscribers are hooked here; the add accessors skipped
            // the server while the sink was unbound, so without this step those early handlers
            // would never fire.
            if (m_MTBLifePeriodWarningLevelChangedEvent != null) m_ServerInstance.MTBLifePeriodWarningLevelChangedEvent += new MTBLifePeriodWarningLevelChangedHandler(OnMTBLifePeriodWarningLevelChangedEvent);
			if (m_MTBLifePeriodWarningLevelChangedEventExt != null) m_ServerInstance.MTBLifePeriodWarningLevelChangedEventExt += new MTBLifePeriodWarningLevelChangedHandlerExt(OnMTBLifePeriodWarningLevelChangedEventExt);
		}
		/// <summary>
		/// The argument is ignored; the sink always unbinds from the server it stored in Advise.
		/// Calling this while unbound does nothing.
		/// </summary>
		public override void Unadvise(object toUnadvise)
		{	
			if (m_ServerInstance == null)
				return;
			
			// The queue worker is released before the forwarders are detached from the server.
			ReleaseEventQueueWorker();
			// Both forwarders are removed whether or not they were ever attached; local subscriber
			// chains are left intact for a later Advise.
			m_ServerInstance.MTBLifePeriodWarningLevelChangedEvent -= new MTBLifePeriodWarningLevelChangedHandler(OnMTBLifePeriodWarningLevelChangedEvent);
			m_ServerInstance.MTBLifePeriodWarningLevelChangedEventExt -= new MTBLifePeriodWarningLevelChangedHandlerExt(OnMTBLifePeriodWarningLevelChangedEventExt);
			
			// Clearing the reference stops the add and remove accessors from touching the old
			// server and allows Advise to be called again.
			m_ServerInstance = null;
		}
	}
	#endregion

	#region LiveCell Monitor Event Sinks

	/// <summary>
	/// These are the same COM registration attributes as the statistics sink, with this sink's own
	/// identity and events source interface.
	/// </summary>
	[Guid("E5202837-98DD-45AE-ADE4-28826E877274")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBLiveCellScannerEventSink"), ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBLiveCellScannerEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
	public class MTBLiveCellScannerEventSink : MTBEventSink
	{
		// Members
		private IMTBLiveCellScanner m_ServerInstance;
		/// <summary>
		/// There is one local chain per scanner event, six in all; each has its own forwarder,
		/// add/remove pair and Advise/Unadvise step.
		/// </summary>
		private MTBLiveCellScannerStagePositionChangedHandler m_MTBStagePositionChangedEvent; // Stage event type
		private MTBLiveCellScannerSystemWorkingStateChangedHandler m_MTBSystemWorkingStateChangedEvent; // LiveCellScanner event type
		private MTBLiveCellScannerFocusPositionChangedHandler m_MTBFocusPositionChangedEvent; // Focus event type
		private MTBLiveCellScannerMaximumFocusPositionsChangedHandler m_MTBMaximumFocusPositionsChangedEvent; // Focus event type
		private MTBLiveCellScannerHardwareSwitchesChangedHandler m_MTBLiveCellScannerHardwareSwitchesChangedEvent;
		private MTBLiveCellScannerStageSoftwareLimitsChangedHandler m_MTBStageSoftwareLimitsChangedEvent;

		// Interface Events
		public event MTBLiveCellScannerStagePositionChangedHandler MTBStagePositionChangedEvent
		{
			add
			{
				m_MTBStagePositionChangedEvent += value;
				// This is the same first-subscriber rule as the other events: the server is
				// subscribed only when the chain was empty before this add and the sink is bound.
				if (m_ServerInstance!=null && m_MTBStagePositionChangedEvent == value) m_ServerInstance.MTBStagePositionChangedEvent += new MTBLiveCellScannerStagePositionChangedHandler(OnMTBStagePositionChangedEvent);
			}
			remove
			{
				m_MTBStagePositionChangedEvent -= value;
				// The forwarder is detached only once the chain is empty; while other handlers
				// remain, the server subscription stays.
				if (m_ServerInstance!=null && m_MTBStagePositionChangedEvent == null) m_ServerInstance.MTBStagePositionChangedEvent -= new MTBLiveCellScannerStagePositionChangedHandler(OnMTBStagePositionChangedEvent);
			}
		}

		public event MTBLiveCellScannerSystemWorkingStateChangedHandler MTBSystemWorkingStateChangedEvent
		{
			add
			{
				m_MTBSystemWorkingStateChangedEvent += value;
				if (m_ServerInstance!=null && m_MTBSystemWorkingStateChangedEvent == value) m_ServerInstance.MTBSystemWorkingStateChangedEvent += new MTBLiveCellScannerSystemWorkingStateChangedHandler(OnMTBSystemWorkingStateChangedEvent);
			}
			remove
			{
				m_MTBSystemWorkingStateChangedEvent -= value;
				if (m_ServerInstance!=null && m_MTBSystemWorkingStateChangedEvent == null) m_ServerInstance.MTBSystemWorkingStateChangedEvent -= new MTBLiveCellScannerSystemWorkingStateChangedHandler(OnMTBSystemWorkingStateChangedEvent);
			}
		}
		public event MTBLiveCellScannerFocusPositionChangedHandler MTBFocusPositionChangedEvent
		{
			add
			{
				m_MTBFocusPositionChangedEvent += value;
				if (m_ServerInstance!=null && m_MTBFocusPositionChangedEvent == value) m_ServerInstance.MTBFocusPositionChangedEvent += new MTBLiveCellScannerFocusPositionChangedHandler(OnMTBFocusPositionChangedEvent);
			}
			remove
			{
				m_MTBFocusPositionChangedEvent -= value;
				if (m_ServerInstance!=null && m_MTBFocusPositionChangedEvent == null) m_ServerInstance.MTBFocusPositionChangedEvent -= new MTBLiveCellScannerFocusPositionChangedHandler(OnMTBFocusPositionChangedEvent);
			}
		}
		public event MTBLiveCellScannerMaximumFocusPositionsChangedHandler MTBMaximumFocusPositionsChangedEvent
		{
			add
			{
				m_MTBMaximumFocusPositionsChangedEvent += value;
				if (m_ServerInstance!=null && m_MTBMaximumFocusPositionsChangedEvent == value) m_ServerInstance.MTBMaximumFocusPositionsChangedEvent += new MTBLiveCellScannerMaximumFocusPositionsChangedHandler(OnMTBMaximumFocusPositionsChangedEvent);
			}
			remove
			{
				m_MTBMaximumFocusPositionsChangedEvent -= value;
				if (m_ServerInstance!=null && m_MTBMaximumFocusPositionsChangedEvent == null) m_ServerInstance.MTBMaximumFocusPositionsChangedEvent -= new MTBLiveCellScannerMaximumFocusPositionsChangedHandler(OnMTBMaximumFocusPositionsChangedEvent);
			}
		}
		public event MTBLiveCellScannerHardwareSwitchesChangedHandler MTBLiveCellScannerHardwareSwitchesChangedEvent
		{
			add
			{
				m_MTBLiveCellScannerHardwareSwitchesChangedEvent += value;
				if (m_ServerInstance!=null && m_MTBLiveCellScannerHardwareSwitchesChangedEvent == value) m_ServerInstance.MTBLiveCellScannerHardwareSwitchesChangedEvent += new MTBLiveCellScannerHardwareSwitchesChangedHandler(OnMTBLiveCellScannerHardwareSwitchesChangedEvent);
			}
			remove
			{
				m_MTBLiveCellScannerHardwareSwitchesChangedEvent -= value;
				if (m_ServerInstance!=null && m_MTBLiveCellScannerHardwareSwitchesChangedEvent == null) m_ServerInstance.MTBLiveCellScannerHardwareSwitchesChangedEvent -= new MTBLiveCellScannerHardwareSwitchesChangedHandler(OnMTBLiveCellScannerHardwareSwitchesChangedEvent);
			}
		}

		public event MTBLiveCellScannerStageSoftwareLimitsChangedHandler MTBStageSoftwareLimitsChangedEvent
		{
			add
			{
				m_MTBStageSoftwareLimitsChangedEvent += value;
				if (m_ServerInstance!=null && m_MTBStageSoftwareLimitsChangedEvent == value) m_ServerInstance.MTBStageSoftwareLimitsChangedEvent += new MTBLiveCellScannerStageSoftwareLimitsChangedHandler(OnMTBStageSoftwareLimitsChangedEvent);
			}
			remove
			{
				m_MTBStageSoftwareLimitsChangedEvent -= value;
				if (m_ServerInstance!=null && m_MTBStageSoftwareLimitsChangedEvent == null) m_ServerInstance.MTBStageSoftwareLimitsChangedEvent -= new MTBLiveCellScannerStageSoftwareLimitsChangedHandler(OnMTBStageSoftwareLimitsChangedEvent);
			}
		}

		// Internal methods to fire events

		// If events are queued fire through the queue worker
		public void OnMTBStagePositionChangedEvent(MTBLiveCellScannerStagePosition position)
		{
			// The position value is boxed into the array when the call is queued; otherwise the
			// current chain is invoked directly, or skipped if it is empty.
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBStagePositionChangedEvent, new object[] {position});
			else m_MTBStagePositionChangedEvent?.Invoke(position);
		}
		public void OnMTBSystemWorkingStateChangedEvent(MTBLiveCellScannerSystemWorkingState state)
		{
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBSystemWorkingStateChangedEvent, new object[] {state});
			else m_MTBSystemWorkingStateChangedEvent?.Invoke(state);
		}
		public void OnMTBFocusPositionChangedEvent(MTBLiveCellScannerFocusPosition position)
		{
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBFocusPositionChangedEvent, new object[] {position});
			else m_MTBFocusPositionChangedEvent?.Invoke(position);
		}
		/// <summary>
		/// The array is passed on by reference through both paths, so every handler and any queued
		/// call see the same array instance the server supplied.
		/// </summary>
		public void OnMTBMaximumFocusPositionsChangedEvent(double[] maximumFocusPositions)
		{
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBMaximumFocusPositionsChangedEvent, new object[] {maximumFocusPositions});
			else m_MTBMaximumFocusPositionsChangedEvent?.Invoke(maximumFocusPositions);
		}
		public void OnMTBLiveCellScannerHardwareSwitchesChangedEvent(MTBLiveCellScannerHardwareSwitches switches)
		{
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBLiveCellScannerHardwareSwitchesChangedEvent, new object[] {switches});
			else m_MTBLiveCellScannerHardwareSwitchesChangedEvent?.Invoke(switches);
		}

		/// <summary>
		/// Five arguments are forwarded: the shape value and then four limit arrays, in the order
		/// lower X, lower Y, upper X, upper Y. The queued array must keep this order to match the
		/// handler's parameters.
		/// </summary>
		public void OnMTBStageSoftwareLimitsChangedEvent(MTBSoftwareLimitShape mode, double[] lowerSWLimitX, double[] lowerSWLimitY, double[] upperSWLimitX, double[] upperSWLimitY)
		{
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBStageSoftwareLimitsChangedEvent,
				new object[] { mode, lowerSWLimitX, lowerSWLimitY, upperSWLimitX, upperSWLimitY });
			else m_MTBStageSoftwareLimitsChangedEvent?.Invoke(mode, lowerSWLimitX, lowerSWLimitY, upperSWLimitX, upperSWLimitY);
		}


		// Overrides for the sink class
		// Advise/Unadvise to connect the actual event source
		public override void Advise(object toAdvise)
		{
			// The same single-binding rule applies: Unadvise must run before this sink can be
			// bound to another scanner.
			if (m_ServerInstance!=null) throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			if (toAdvise==null) throw new ArgumentNullException("toAdvise");
			try
			{
				// A failed cast leaves the sink unbound, so the caller can retry with an object of
				// the right type.
				m_ServerInstance = (IMTBLiveCellScanner)toAdvise; // Need a copy, because second set might fail
			}
			catch (InvalidCastException e)
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type",e);
			}
            // Queue setup comes first, so all six forwarders below are attached only after it has
            // run.
            GetEventQueueWorker(m_ServerInstance);
            // Each of the six events is hooked independently, and only if its local chain already
            // has subscribers; events with empty chains are attached later by their add accessors.
            if (m_MTBStagePositionChangedEvent != null) m_ServerInstance.MTBStagePositionChangedEvent += new MTBLiveCellScannerStagePositionChangedHandler(OnMTBStagePositionChangedEvent);
			if (m_MTBSystemWorkingStateChangedEvent != null) m_ServerInstance.MTBSystemWorkingStateChangedEvent += new MTBLiveCellScannerSystemWorkingStateChangedHandler(OnMTBSystemWorkingStateChangedEvent);
			if (m_MTBFocusPositionChangedEvent!= null) m_ServerInstance.MTBFocusPositionChangedEvent += new MTBLiveCellScannerFocusPositionChangedHandler(OnMTBFocusPositionChangedEvent);
			if (m_MTBMaximumFocusPositionsChangedEvent != null) m_ServerInstance.MTBMaximumFocusPositionsChangedEvent += new MTBLiveCellScannerMaximumFocusPositionsChangedHandler(OnMTBMaximumFocusPositionsChangedEvent);
			if (m_MTBLiveCellScannerHardwareSwitchesChangedEvent != null) m_ServerInstance.MTBLiveCellScannerHardwareSwitchesChangedEvent += new MTBLiveCellScannerHardwareSwitchesChangedHandler(OnMTBLiveCellScannerHardwareSwitchesChangedEvent);
			if (m_MTBStageSoftwareLimitsChangedEvent != null) m_ServerInstance.MTBStageSoftwareLimitsChangedEvent += new MTBLiveCellScannerStageSoftwareLimitsChangedHandler(OnMTBStageSoftwareLimitsChangedEvent);
		}
		/// <summary>
		/// The argument is ignored, and the call returns at once if the sink is not bound.
		/// </summary>
		public override void Unadvise(object toUnadvise)
		{	
			if (m_ServerInstance == null)
				return;
			
			ReleaseEventQueueWorker();
			// All six forwarders are detached without checking whether each was attached, so an
			// event whose chain was always empty is removed as well.
			m_ServerInstance.MTBStagePositionChangedEvent -= new MTBLiveCellScannerStagePositionChangedHandler(OnMTBStagePositionChangedEvent); 
			m_ServerInstance.MTBSystemWorkingStateChangedEvent -= new MTBLiveCellScannerSystemWorkingStateChangedHandler(OnMTBSystemWorkingStateChangedEvent); 
			m_ServerInstance.MTBFocusPositionChangedEvent -= new MTBLiveCellScannerFocusPositionChangedHandler(OnMTBFocusPositionChangedEvent);
			m_ServerInstance.MTBMaximumFocusPositionsChangedEvent -= new MTBLiveCellScannerMaximumFocusPositionsChangedHandler(OnMTBMaximumFocusPositionsChangedEvent);
			m_ServerInstance.MTBLiveCellScannerHardwareSwitchesChangedEvent -= new MTBLiveCellScannerHardwareSwitchesChangedHandler(OnMTBLiveCellScannerHardwareSwitchesChangedEvent);
			m_ServerInstance.MTBStageSoftwareLimitsChangedEvent -= new MTBLiveCellScannerStageSoftwareLimitsChangedHandler(OnMTBStageSoftwareLimitsChangedEvent);

			// The local chains are kept, so a later Advise reattaches exactly the events that
			// still have subscribers.
			m_ServerInstance = null;
		}
	}
	#endregion
	
	#region LiveCell Tray Monitor

	/// <summary>
	/// These COM registration attributes give the tray sink its own identity and events source
	/// interface.
	/// </summary>
	[Guid("E5202834-98DD-45AE-ADE4-28826E877274")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBLiveCellScannerTrayEventSink"), ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBLiveCellScannerTrayEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
	public class MTBLiveCellScannerTrayEventSink : MTBEventSink
	{
		// Members
		private IMTBLiveCellScannerTray m_ServerInstance;
		/// <summary>
		/// Subscriber chain for tray changes, which forward a tray type value.
		/// </summary>
		private MTBLiveCellScannerTrayChangedHandler m_MTBLiveCellScannerTrayChangedEvent;
		/// <summary>
		/// The working-state chain uses a handler type and state type named for a slide scanner
		/// tray, and these names must match the server event exactly for the forwarder to be
		/// attached.
		/// </summary>
		private MTBSlideScannerTrayWorkingStateChangedHandler m_MTBLiveCellScannerTrayWorkingStateChangedEvent;

		// Interface Events

		public event MTBLiveCellScannerTrayChangedHandler MTBLiveCellScannerTrayChangedEvent
		{
			add
			{
				m_MTBLiveCellScannerTrayChangedEvent += value;
				// The forwarder is subscribed only for the first local handler while bound; later
				// handlers just join the chain.
				if (m_ServerInstance!=null && m_MTBLiveCellScannerTrayChangedEvent == value) m_ServerInstance.MTBLiveCellScannerTrayChangedEvent += new MTBLiveCellScannerTrayChangedHandler(OnMTBLiveCellScannerTrayChangedEvent);
			}
			remove
			{
				m_MTBLiveCellScannerTrayChangedEvent -= value;
				if (m_ServerInstance!=null && m_MTBLiveCellScannerTrayChangedEvent == null) m_ServerInstance.MTBLiveCellScannerTrayChangedEvent -= new MTBLiveCellScannerTrayChangedHandler(OnMTBLiveCellScannerTrayChangedEvent);
			}
		}

		public event MTBSlideScannerTrayWorkingStateChangedHandler MTBLiveCellScannerTrayWorkingStateChangedEvent
		{
			add
			{
				m_MTBLiveCellScannerTrayWorkingStateChangedEvent += value;
				// The same rule applies to the working-state event: one server subscription no
				// matter how many local handlers there are.
				if (m_ServerInstance!=null && m_MTBLiveCellScannerTrayWorkingStateChangedEvent == value) m_ServerInstance.MTBLiveCellScannerTrayWorkingStateChangedEvent += new MTBSlideScannerTrayWorkingStateChangedHandler(OnMTBLiveCellScannerTrayWorkingStateChangedEvent);
			}
			remove
			{
				m_MTBLiveCellScannerTrayWorkingStateChangedEvent -= value;
				if (m_ServerInstance!=null && m_MTBLiveCellScannerTrayWorkingStateChangedEvent == null) m_ServerInstance.MTBLiveCellScannerTrayWorkingStateChangedEvent -= new MTBSlideScannerTrayWorkingStateChangedHandler(OnMTBLiveCellScannerTrayWorkingStateChangedEvent);
			}
		}

		// Internal methods to fire events

		// If events are queued fire through the queue worker
		public void OnMTBLiveCellScannerTrayChangedEvent(MTBLiveCellScannerTrayType type)
		{
			// The current chain and the boxed tray type are queued together, so a queued call is
			// unaffected by later changes to subscriptions.
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBLiveCellScannerTrayChangedEvent, new object[] {type});
			else m_MTBLiveCellScannerTrayChangedEvent?.Invoke(type);
		}
		public void OnMTBLiveCellScannerTrayWorkingStateChangedEvent(MTBSlideScannerTrayWorkingState workingState)
		{
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBLiveCellScannerTrayWorkingStateChangedEvent, new object[] {workingState});
			else m_MTBLiveCellScannerTrayWorkingStateChangedEvent?.Invoke(workingState);
		}
		
		// Overrides for the sink class
		// Advise/Unadvise to connect the actual event source
		public override void Advise(object toAdvise)
		{
			// Checks run in this order: already bound, then null argument, then wrong type; only
			// after all three pass is the server stored.
			if (m_ServerInstance!=null) throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			if (toAdvise==null) throw new ArgumentNullException("toAdvise");
			try
			{
				// A failed cast leaves m_ServerInstance null, and the sink stays unbound.
				m_ServerInstance = (IMTBLiveCellScannerTray)toAdvise; // Need a copy, because second set might fail
			}
			catch (InvalidCastException e)
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type",e);
			}
            GetEventQueueWorker(m_ServerInstance);
            // Handlers added before binding are hooked to the server here, one forwarder per
            // non-empty chain.
            if (m_MTBLiveCellScannerTrayChangedEvent!= null) m_ServerInstance.MTBLiveCellScannerTrayChangedEvent += new MTBLiveCellScannerTrayChangedHandler(OnMTBLiveCellScannerTrayChangedEvent);
			if (m_MTBLiveCellScannerTrayWorkingStateChangedEvent != null) m_ServerInstance.MTBLiveCellScannerTrayWorkingStateChangedEvent += new MTBSlideScannerTrayWorkingStateChangedHandler(OnMTBLiveCellScannerTrayWorkingStateChangedEvent);
		}
		public override void Unadvise(object toUnadvise)
		{	
			if (m_ServerInstance == null)
				return;
			
			// The worker is released before either forwarder is detached.
			ReleaseEventQueueWorker();
			m_ServerInstance.MTBLiveCellScannerTrayChangedEvent -= new MTBLiveCellScannerTrayChangedHandler(OnMTBLiveCellScannerTrayChangedEvent);
			m_ServerInstance.MTBLiveCellScannerTrayWorkingStateChangedEvent -= new MTBSlideScannerTrayWorkingStateChangedHandler(OnMTBLiveCellScannerTrayWorkingStateChangedEvent);

			// The sink is unbound after this, but both local chains remain, ready for the next
			// Advise.
			m_ServerInstance = null;
		}
	}
	#endregion

	#region Immersion handling

	/// <summary>
	/// These COM registration attributes give the immersion sink its own identity and events source
	/// interface.
	/// </summary>
	[Guid("E5202847-98DD-45AE-ADE4-28826E877274")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBImmersionHandlingEventSink"), ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBImmersionHandlingEvents, MTBApi, Version=3.5.10.0, Culture=neutral, PublicKeyToken=39820acb30580488")]
	public class MTBImmersionHandlingEventSink : MTBEventSink
	{
		// Members
		private IMTBImmersionHandling m_ServerInstance;

		/// <summary>
		/// There are four independent chains, one per immersion event; each is linked to the server
		/// by its own forwarder.
		/// </summary>
		private MTBAutoImmersionOnOffChangedHandler m_MTBAutoImmersionOnOffChangedEvent;
		private MTBImmersionAvailableChangedHandler m_MTBImmersionAvailableChangedEvent;
		private MTBImmersionPrimingChangedHandler m_MTBImmersionPrimingChangedEvent;
		private MTBImmersionWorkingStateChangedHandler m_MTBImmersionWorkingStateChangedEvent;

		// Interface Events
		public event MTBAutoImmersionOnOffChangedHandler MTBAutoImmersionOnOffChangedEvent
		{
			add
			{
				m_MTBAutoImmersionOnOffChangedEvent += value;
				// The forwarder is attached only when this add turns an empty chain into a
				// non-empty one and a server is bound.
				if (m_ServerInstance != null && m_MTBAutoImmersionOnOffChangedEvent == value) m_ServerInstance.MTBAutoImmersionOnOffChangedEvent += new MTBAutoImmersionOnOffChangedHandler(OnMTBAutoImmersionOnOffChangedEvent);
			}
			remove
			{
				m_MTBAutoImmersionOnOffChangedEvent -= value;
				// The forwarder is detached only when the chain becomes null, so removing one of
				// several handlers keeps the server subscription.
				if (m_ServerInstance != null && m_MTBAutoImmersionOnOffChangedEvent == null) m_ServerInstance.MTBAutoImmersionOnOffChangedEvent -= new MTBAutoImmersionOnOffChangedHandler(OnMTBAutoImmersionOnOffChangedEvent);
			}
		}

		public event MTBImmersionAvailableChangedHandler MTBImmersionAvailableChangedEvent
		{
			add
			{
				m_MTBImmersionAvailableChangedEvent += value;
				if (m_ServerInstance != null && m_MTBImmersionAvailableChangedEvent == value) m_ServerInstance.MTBImmersionAvailableChangedEvent += new MTBImmersionAvailableChangedHandler(OnMTBImmersionAvailableChangedEvent);
			}
			remove
			{
				m_MTBImmersionAvailableChangedEvent -= value;
				if (m_ServerInstance != null && m_MTBImmersionAvailableChangedEvent == null) m_ServerInstance.MTBImmersionAvailableChangedEvent -= new MTBImmersionAvailableChangedHandler(OnMTBImmersionAvailableChangedEvent);
			}
		}

		public event MTBImmersionPrimingChangedHandler MTBImmersionPrimingChangedEvent
		{
			add
			{
				m_MTBImmersionPrimingChangedEvent += value;
				if (m_ServerInstance != null && m_MTBImmersionPrimingChangedEvent == value) m_ServerInstance.MTBImmersionPrimingChangedEvent += new MTBImmersionPrimingChangedHandler(OnMTBImmersionPrimingChangedEvent);
			}
			remove
			{
				m_MTBImmersionPrimingChangedEvent -= value;
				if (m_ServerInstance != null && m_MTBImmersionPrimingChangedEvent == null) m_ServerInstance.MTBImmersionPrimingChangedEvent -= new MTBImmersionPrimingChangedHandler(OnMTBImmersionPrimingChangedEvent);
			}
		}

		public event MTBImmersionWorkingStateChangedHandler MTBImmersionWorkingStateChangedEvent
		{
			add
			{
				m_MTBImmersionWorkingStateChangedEvent += value;
				if (m_ServerInstance != null && m_MTBImmersionWorkingStateChangedEvent == value) m_ServerInstance.MTBImmersionWorkingStateChangedEvent += new MTBImmersionWorkingStateChangedHandler(OnMTBImmersionWorkingStateChangedEvent);
			}
			remove
			{
				m_MTBImmersionWorkingStateChangedEvent -= value;
				if (m_ServerInstance != null && m_MTBImmersionWorkingStateChangedEvent == null) m_ServerInstance.MTBImmersionWorkingStateChangedEvent -= new MTBImmersionWorkingStateChangedHandler(OnMTBImmersionWorkingStateChangedEvent);
			}
		}

		// Internal methods to fire events

		// If events are queued fire through the queue worker
		public void OnMTBAutoImmersionOnOffChangedEvent(MTBOnOff onOff)
		{
			// The on/off value is boxed into the array when queued; without a worker, the chain
			// runs at once on the calling thread.
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBAutoImmersionOnOffChangedEvent, new object[] {onOff});
			else m_MTBAutoImmersionOnOffChangedEvent?.Invoke(onOff);
		}
		/// <summary>
		/// The bool argument is boxed when queued, and handlers receive the value the server
		/// raised.
		/// </summary>
		public void OnMTBImmersionAvailableChangedEvent(bool available)
		{
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBImmersionAvailableChangedEvent, new object[] {available});
			else m_MTBImmersionAvailableChangedEvent?.Invoke(available);
		}
		public void OnMTBImmersionPrimingChangedEvent(bool primed)
		{
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBImmersionPrimingChangedEvent, new object[] {primed});
			else m_MTBImmersionPrimingChangedEvent?.Invoke(primed);
		}
		public void OnMTBImmersionWorkingStateChangedEvent(MTBImmersionWorkingState workingState)
		{
			if (m_EventQueueWorker != null) m_EventQueueWorker.Add(m_MTBImmersionWorkingStateChangedEvent, new object[] {workingState});
			else m_MTBImmersionWorkingStateChangedEvent?.Invoke(workingState);
		}

		// Overrides for the sink class
		// Advise/Unadvise to connect the actual event source
		public override void Advise(object toAdvise)
		{
			// Binding twice is rejected before the argument is even examined, so a bound sink
			// never changes its server here.
			if (m_ServerInstance != null) throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			if (toAdvise == null) throw new ArgumentNullException("toAdvise");
			try
			{
				// If the object does not implement the immersion interface, the cast throws and
				// the field keeps its null value.
				m_ServerInstance = (IMTBImmersionHandling)toAdvise; // Need a copy, because second set might fail
			}

			catch (InvalidCastException e)
			{
				// The cast failure is wrapped so callers see an argument exception with the cast
				// error as its inner exception.
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", e);
			}
			GetEventQueueWorker(m_ServerInstance);
			// Only the events that already have local subscribers are connected here; the others
			// wait for their add accessors.
			if (m_MTBAutoImmersionOnOffChangedEvent != null) m_ServerInstance.MTBAutoImmersionOnOffChangedEvent += new MTBAutoImmersionOnOffChangedHandler(OnMTBAutoImmersionOnOffChangedEvent);
			if (m_MTBImmersionAvailableChangedEvent != null) m_ServerInstance.MTBImmersionAvailableChangedEvent += new MTBImmersionAvailableChangedHandler(OnMTBImmersionAvailableChangedEvent);
			if (m_MTBImmersionPrimingChangedEvent != null) m_ServerInstance.MTBImmersionPrimingChangedEvent += new MTBImmersionPrimingChangedHandler(OnMTBImmersionPrimingChangedEvent);
			if (m_MTBImmersionWorkingStateChangedEvent != null) m_ServerInstance.MTBImmersionWorkingStateChangedEvent += new MTBImmersionWorkingStateChangedHandler(OnMTBImmersionWorkingStateChangedEvent);

		}
		/// <summary>
		/// The parameter is not used; the stored server is the one detached, and calling this while
		/// unbound does nothing.
		/// </summary>
		public override void Unadvise(object toUnadvise)
		{
			if (m_ServerInstance == null)
				return;

			// The queue worker is released first, and then all four forwarders are removed from
			// the server.
			ReleaseEventQueueWorker();
			m_ServerInstance.MTBAutoImmersionOnOffChangedEvent -= new MTBAutoImmersionOnOffChangedHandler(OnMTBAutoImmersionOnOffChangedEvent);
			m_ServerInstance.MTBImmersionAvailableChangedEvent -= new MTBImmersionAvailableChangedHandler(OnMTBImmersionAvailableChangedEvent);
			m_ServerInstance.MTBImmersionPrimingChangedEvent -= new MTBImmersionPrimingChangedHandler(OnMTBImmersionPrimingChangedEvent);
			m_ServerInstance.MTBImmersionWorkingStateChangedEvent -= new MTBImmersionWorkingStateChangedHandler(OnMTBImmersionWorkingStateChangedEvent);

			// Clearing the server ends the binding and makes the accessors work only on the local
			// chains until the next Advise.
			m_ServerInstance = null;
		}
	}

	#endregion



}
