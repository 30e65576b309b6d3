/*
 * Relays the server's search-region-changed notification to client handlers, either through the
 * inherited event queue worker or by direct invocation. Advise binds one server instance and
 * attaches the relay only if handlers already exist. After that, the custom event accessors attach
 * the relay when the handler list goes from empty to non-empty and detach it when it becomes empty
 * again. Unadvise releases the worker, detaches the relay and clears the server reference, so
 * Advise can be called again.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Class MTBAutoFocusInSearchRegionEventSink
	///
	///
	///     Event sink implementation for ZENLELIO.MTB.Api.MTBAutoFocusInSearchRegion
	///
	//      @{
	/// </summary>
	[Guid("E52028D9-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces(typeof (IMTBAutoFocusInSearchRegionEvents))]
	[ProgId("ZENLELIO.MTB2011.Api.MTBAutoFocusInSearchRegionEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBAutoFocusInSearchRegionEventSink : MTBEventSink
	{
		/// <summary>
		/// Null while not advised; Advise, Unadvise and the event accessors all read it as the
		/// advised flag.
		/// </summary>
		IMTBAutoFocusInSearchRegion m_ServerInstance;

		/// <summary>
		/// While advised, the first add registers the relay at the server and the remove of the
		/// last client handler unregisters it.
		/// </summary>
		public event MTBAutoFocusSearchRegionChangedHandler MTBAutoFocusSearchRegionChangedEvent
		{
			add
			{
				m_MTBAutoFocusSearchRegionChanged += value;
				// Adding to an empty list yields value itself, so the combined delegate equals
				// value only for the first handler, and the relay is attached once however many
				// handlers follow.
				if (m_ServerInstance != null && m_MTBAutoFocusSearchRegionChanged == value)
				{
					m_ServerInstance.MTBAutoFocusSearchRegionChangedEvent += OnAutoFocusSearchRegionChanged;
				}
			}
			remove
			{
				m_MTBAutoFocusSearchRegionChanged -= value;
				if (m_ServerInstance!= null && m_MTBAutoFocusSearchRegionChanged == null)
				{
					m_ServerInstance.MTBAutoFocusSearchRegionChangedEvent -= OnAutoFocusSearchRegionChanged;
				}
			}
		} // public event MTBAutoFocusSearchRegionChanged

		MTBAutoFocusSearchRegionChangedHandler m_MTBAutoFocusSearchRegionChanged;

		public void OnAutoFocusSearchRegionChanged( IMTBAutoFocusSearchRegion region)
		{
			if (m_EventQueueWorker != null)
			{
				// The delegate queued is the handler list as it stands now; delegates are
				// immutable, so handlers added or removed later do not change what this queued
				// call will invoke.
				m_EventQueueWorker.Add(m_MTBAutoFocusSearchRegionChanged, region);
			}
			else
			{
				m_MTBAutoFocusSearchRegionChanged?.Invoke(region);
			}
		}

		public override void Advise(object toAdvise)
		{
			if ( m_ServerInstance != null )
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

			if ( toAdvise == null )
				throw (new ArgumentNullException("toAdvise"));

			try
			{
				m_ServerInstance = (IMTBAutoFocusInSearchRegion)toAdvise;
			}
			catch ( InvalidCastException exception )
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", exception);
			}

			GetEventQueueWorker(m_ServerInstance);
          
			if (m_MTBAutoFocusSearchRegionChanged != null)
			{
				m_ServerInstance.MTBAutoFocusSearchRegionChangedEvent += OnAutoFocusSearchRegionChanged;
			}

		} // Advise

		public override void Unadvise(object toUnadvise)
		{
			if ( m_ServerInstance == null )
				return;

			ReleaseEventQueueWorker();

			m_ServerInstance.MTBAutoFocusSearchRegionChangedEvent -= OnAutoFocusSearchRegionChanged;

			m_ServerInstance = null;
		} // Unadvise 
	}// MTBAutoFocusInSearchRegionEventSink
}

/// @}PANDA_API
