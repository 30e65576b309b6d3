/*
 * Relays stage start position changes, as separate X and Y Hashtables, from the advised server to
 * this sink's handlers, keeping both tables together in one call. A client may add handlers before
 * or after Advise. Whichever of the two happens second attaches
 * OnAutoFocusStageStartPositionChanged to the server. Delivery goes through the inherited queue
 * worker when it is set and falls back to direct invocation otherwise.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Class MTBAutoFocusWithStageStartPositionEventSink
	///
	///
	///     Event sink implementation for ZENLELIO.MTB.Api.MTBAutoFocusWithStageStartPosition
	///
	//      @{
	/// </summary>
	[Guid("E52028E2-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces(typeof (IMTBAutoFocusWithStageStartPositionEvents))]
	[ProgId("ZENLELIO.MTB2011.Api.MTBAutoFocusWithStageStartPositionEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBAutoFocusWithStageStartPositionEventSink : MTBEventSink
	{
		IMTBAutoFocusWithStageStartPosition m_ServerInstance;

		/// <summary>
		/// While advised, the first client add registers OnAutoFocusStageStartPositionChanged at the
		/// server and the remove of the last one unregisters it.
		/// </summary>
		public event MTBAutoFocusStageStartPositionChangedHandler MTBAutoFocusStageStartPositionChangedEvent
		{
			add
			{
				m_MTBAutoFocusStageStartPositionChanged += value;
				// For example, with no handlers, adding A leaves the list equal to A and the relay
				// is attached; adding B then gives A+B, which is unequal to B, so nothing more
				// happens.
				if (m_ServerInstance != null && m_MTBAutoFocusStageStartPositionChanged == value)
				{
					m_ServerInstance.MTBAutoFocusStageStartPositionChangedEvent += OnAutoFocusStageStartPositionChanged;
				}
			}
			remove
			{
				m_MTBAutoFocusStageStartPositionChanged -= value;
				if (m_ServerInstance!= null && m_MTBAutoFocusStageStartPositionChanged == null)
				{
					m_ServerInstance.MTBAutoFocusStageStartPositionChangedEvent -= OnAutoFocusStageStartPositionChanged;
				}
			}
		} // public event MTBAutoFocusStageStartPositionChanged

		MTBAutoFocusStageStartPositionChangedHandler m_MTBAutoFocusStageStartPositionChanged;

		public void OnAutoFocusStageStartPositionChanged( Hashtable positionsX,  Hashtable positionsY)
		{
			if (m_EventQueueWorker != null)
			{
				// Both tables are queued in one entry with the delegate, so handlers receive the X
				// and Y tables of the same server event together.
				m_EventQueueWorker.Add(m_MTBAutoFocusStageStartPositionChanged, positionsX, positionsY);
			}
			else
			{
				m_MTBAutoFocusStageStartPositionChanged?.Invoke(positionsX, positionsY);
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
				m_ServerInstance = (IMTBAutoFocusWithStageStartPosition)toAdvise;
			}
			catch ( InvalidCastException exception )
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", exception);
			}

			// Runs with the cast server before any subscription is made, so the relay is attached
			// only after this call.
			GetEventQueueWorker(m_ServerInstance);
          
			if (m_MTBAutoFocusStageStartPositionChanged != null)
			{
				m_ServerInstance.MTBAutoFocusStageStartPositionChangedEvent += OnAutoFocusStageStartPositionChanged;
			}

		} // Advise

		public override void Unadvise(object toUnadvise)
		{
			if ( m_ServerInstance == null )
				return;

			ReleaseEventQueueWorker();

			m_ServerInstance.MTBAutoFocusStageStartPositionChangedEvent -= OnAutoFocusStageStartPositionChanged;

			// Clearing the reference allows Advise again and stops the accessors from touching the
			// old server.
			m_ServerInstance = null;
		} // Unadvise 
	}// MTBAutoFocusWithStageStartPositionEventSink
}

/// @}PANDA_API
