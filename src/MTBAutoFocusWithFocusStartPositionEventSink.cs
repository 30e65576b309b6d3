/*
 * Passes focus start position changes, delivered as a Hashtable, from an advised server to this
 * sink's handlers. Advise checks and casts the argument, calls GetEventQueueWorker with the
 * server, and attaches the relay if handlers were added earlier. After that, the event accessors
 * keep the server subscription in step with whether any handler remains. Unadvise undoes Advise in
 * reverse order: first the worker, then the relay, then the server reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Class MTBAutoFocusWithFocusStartPositionEventSink
	///
	///
	///     Event sink implementation for ZENLELIO.MTB.Api.MTBAutoFocusWithFocusStartPosition
	///
	//      @{
	/// </summary>
	[Guid("E52028DF-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces(typeof (IMTBAutoFocusWithFocusStartPositionEvents))]
	[ProgId("ZENLELIO.MTB2011.Api.MTBAutoFocusWithFocusStartPositionEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBAutoFocusWithFocusStartPositionEventSink : MTBEventSink
	{
		IMTBAutoFocusWithFocusStartPosition m_ServerInstance;

		/// <summary>
		/// While advised, the first add registers the forwarding method at the server and the
		/// remove of the last handler unregisters it.
		/// </summary>
		public event MTBAutoFocusFocusStartPositionChangedHandler MTBAutoFocusFocusStartPositionChangedEvent
		{
			add
			{
				m_MTBAutoFocusFocusStartPositionChanged += value;
				if (m_ServerInstance != null && m_MTBAutoFocusFocusStartPositionChanged == value)
				{
					m_ServerInstance.MTBAutoFocusFocusStartPositionChangedEvent += OnAutoFocusFocusStartPositionChanged;
				}
			}
			remove
			{
				m_MTBAutoFocusFocusStartPositionChanged -= value;
				// Removing the last handler leaves null, and the relay is then detached; if any
				// other handler remains, the list is non-null and the relay stays attached.
				if (m_ServerInstance!= null && m_MTBAutoFocusFocusStartPositionChanged == null)
				{
					m_ServerInstance.MTBAutoFocusFocusStartPositionChangedEvent -= OnAutoFocusFocusStartPositionChanged;
				}
			}
		} // public event MTBAutoFocusFocusStartPositionChanged

		MTBAutoFocusFocusStartPositionChangedHandler m_MTBAutoFocusFocusStartPositionChanged;

		public void OnAutoFocusFocusStartPositionChanged( Hashtable positions)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add(m_MTBAutoFocusFocusStartPositionChanged, positions);
			}
			else
			{
				m_MTBAutoFocusFocusStartPositionChanged?.Invoke(positions);
			}
		}

		public override void Advise(object toAdvise)
		{
			if ( m_ServerInstance != null )
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

			// This check comes after the double-advise test, so a second Advise with null reports
			// InvalidOperationException rather than ArgumentNullException.
			if ( toAdvise == null )
				throw (new ArgumentNullException("toAdvise"));

			try
			{
				m_ServerInstance = (IMTBAutoFocusWithFocusStartPosition)toAdvise;
			}
			catch ( InvalidCastException exception )
			{
				// A failed cast leaves m_ServerInstance null, so the sink stays unadvised and the
				// caller gets ArgumentOutOfRangeException with the cast error as inner exception.
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", exception);
			}

			GetEventQueueWorker(m_ServerInstance);
          
			if (m_MTBAutoFocusFocusStartPositionChanged != null)
			{
				m_ServerInstance.MTBAutoFocusFocusStartPositionChangedEvent += OnAutoFocusFocusStartPositionChanged;
			}

		} // Advise

		public override void Unadvise(object toUnadvise)
		{
			// Unadvise on a sink that is not advised does nothing; the toUnadvise argument is not
			// used either way.
			if ( m_ServerInstance == null )
				return;

			ReleaseEventQueueWorker();

			m_ServerInstance.MTBAutoFocusFocusStartPositionChangedEvent -= OnAutoFocusFocusStartPositionChanged;

			m_ServerInstance = null;
		} // Unadvise 
	}// MTBAutoFocusWithFocusStartPositionEventSink
}

/// @}PANDA_API
