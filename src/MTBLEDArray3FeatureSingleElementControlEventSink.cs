/*
 * Forwards LED array element-settings changes from one advised server to the handlers attached
 * here, passing the settings object through unchanged. The class keeps its own handler list and
 * subscribes to the server only while a server is bound and the list is non-empty. Handlers run
 * through the inherited queue worker when it exists, and otherwise synchronously inside the
 * server's event. A second Advise without Unadvise between them throws.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	///
	///     Class MTBLEDArray3FeatureSingleElementControlEventSink
	///
	///
	///     Event sink implementation for ZENLELIO.MTB.Api.MTBLEDArray3FeatureSingleElementControl
	///
	//      @{
	/// </summary>
	[Guid("E52028CD-98DD-45AE-ADE4-28826E877274")]
	[ComSourceInterfaces(typeof (IMTBLEDArray3FeatureSingleElementControlEvents))]
	[ProgId("ZENLELIO.MTB2011.Api.MTBLEDArray3FeatureSingleElementControlEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBLEDArray3FeatureSingleElementControlEventSink : MTBEventSink
	{
		/// <summary>
		/// Set by Advise and cleared by Unadvise; the accessors read it to decide whether the
		/// server subscription must change.
		/// </summary>
		IMTBLEDArray3FeatureSingleElementControl m_ServerInstance;

		/// <summary>
		/// While advised, the first add registers OnElementSettingsChanged at the server and the
		/// remove of the last handler unregisters it.
		/// </summary>
		public event MTBLEDArray3ElementSettingsChangedHandler MTBLEDArrayElementSettingsChangedEvent
		{
			add
			{
				m_MTBLEDArrayElementSettingsChanged += value;
				if (m_ServerInstance != null && m_MTBLEDArrayElementSettingsChanged == value)
				{
					m_ServerInstance.MTBLEDArrayElementSettingsChangedEvent += OnElementSettingsChanged;
				}
			}
			remove
			{
				m_MTBLEDArrayElementSettingsChanged -= value;
				// The relay is detached only when the list has just become empty; while other
				// handlers remain, it stays attached for them.
				if (m_ServerInstance!= null && m_MTBLEDArrayElementSettingsChanged == null)
				{
					m_ServerInstance.MTBLEDArrayElementSettingsChangedEvent -= OnElementSettingsChanged;
				}
			}
		} // public event MTBLEDArray3ElementSettingsChanged

		MTBLEDArray3ElementSettingsChangedHandler m_MTBLEDArrayElementSettingsChanged;

		public void OnElementSettingsChanged( IMTBLEDArrayElementSettingsHandler settings)
		{
			if (m_EventQueueWorker != null)
			{
				m_EventQueueWorker.Add(m_MTBLEDArrayElementSettingsChanged, settings);
			}
			else
			{
				m_MTBLEDArrayElementSettingsChanged?.Invoke(settings);
			}
		}

		public override void Advise(object toAdvise)
		{
			// Rebinding without Unadvise is refused, because only Unadvise removes the relay from
			// the earlier server.
			if ( m_ServerInstance != null )
				throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");

			if ( toAdvise == null )
				throw (new ArgumentNullException("toAdvise"));

			try
			{
				m_ServerInstance = (IMTBLEDArray3FeatureSingleElementControl)toAdvise;
			}
			catch ( InvalidCastException exception )
			{
				throw new ArgumentOutOfRangeException("toAdvise is of wrong type", exception);
			}

			GetEventQueueWorker(m_ServerInstance);
          
			// Handlers added before Advise had no server to attach to, so the relay is attached
			// here for them.
			if (m_MTBLEDArrayElementSettingsChanged != null)
			{
				m_ServerInstance.MTBLEDArrayElementSettingsChangedEvent += OnElementSettingsChanged;
			}

		} // Advise

		public override void Unadvise(object toUnadvise)
		{
			if ( m_ServerInstance == null )
				return;

			ReleaseEventQueueWorker();

			m_ServerInstance.MTBLEDArrayElementSettingsChangedEvent -= OnElementSettingsChanged;

			m_ServerInstance = null;
		} // Unadvise 
	}// MTBLEDArray3FeatureSingleElementControlEventSink
}

/// @}PANDA_API
