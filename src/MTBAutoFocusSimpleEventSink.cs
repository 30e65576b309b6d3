/*
 * Forwards the autofocus-finished notification, with its position table and result detail, from
 * one advised server to the handlers registered here. The server event is attached only while a
 * server is bound and at least one handler exists, either at Advise time or at the first add.
 * Notifications go through the inherited queue worker when one is present, and otherwise straight
 * to the handlers on the calling thread.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Class MTBAutoFocusSimpleEventSink
	///
	///
	///     Event sink implementation for ZENLELIO.MTB.Api.MTBAutoFocusSimple
	///
	//      @{
	/// </summary>
	[Guid("E52028D3-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces(typeof (IMTBAutoFocusSimpleEvents))]
	[ProgId("ZENLELIO.MTB2011.Api.MTBAutoFocusSimpleEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBAutoFocusSimpleEventSink : MTBEventSink
	{
		private IMTBAutoFocusSimple m_ServerInstance;

		/// <summary>
		/// While advised, the first add registers OnAutoFocusFinished on the server and the remove
		/// of the last client handler unregisters it.
		/// </summary>
		public event MTBAutoFocusFinishedHandler MTBAutoFocusFinishedEvent
		{
			add
			{
				m_MTBAutoFocusFinished += value;
				// True only for the first handler, because adding to an empty list yields value
				// itself; later adds leave the single server subscription as it is.
				if (m_ServerInstance != null && m_MTBAutoFocusFinished == value)
				{
					m_ServerInstance.MTBAutoFocusFinishedEvent += OnAutoFocusFinished;
				}
			}
			remove
			{
				m_MTBAutoFocusFinished -= value;
				if (m_ServerInstance != null && m_MTBAutoFocusFinished == null)
				{
					m_ServerInstance.MTBAutoFocusFinishedEvent -= OnAutoFocusFinished;
				}
			}
		} // public event MTBAutoFocusFinished

		MTBAutoFocusFinishedHandler m_MTBAutoFocusFinished;

		public void OnAutoFocusFinished( Hashtable focusPosition,  IMTBAutoFocusResultDetail resultDetail)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add(m_MTBAutoFocusFinished, focusPosition, resultDetail);
			}
			else
			{
				// With no handlers the null-conditional call does nothing; this path runs on the
				// thread that raised the server event.
				m_MTBAutoFocusFinished?.Invoke(focusPosition, resultDetail);
			}
		}

		public override void Advise(object toAdvise)
		{
			if (m_ServerInstance != null)
			{
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
			}

			if (toAdvise == null)
				throw (new ArgumentNullException("toAdvise"));

			try
			{
				m_ServerInstance = (IMTBAutoFocusSimple)toAdvise;
			}
			catch ( InvalidCastException exception )
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", exception);
			}

			GetEventQueueWorker(m_ServerInstance);
          
			if (m_MTBAutoFocusFinished != null)
			{
				m_ServerInstance.MTBAutoFocusFinishedEvent += OnAutoFocusFinished;
			}

		} // Advise

		public override void Unadvise(object toUnadvise)
		{
			if (m_ServerInstance == null)
			{
				return;
			}

			ReleaseEventQueueWorker();
			
			// Client handlers stay in m_MTBAutoFocusFinished, so a later Advise re-attaches the
			// relay without the clients subscribing again.
			m_ServerInstance.MTBAutoFocusFinishedEvent -= OnAutoFocusFinished;

			m_ServerInstance = null;
		} // Unadvise 
	}// MTBAutoFocusSimpleEventSink
}

/// @}PANDA_API
