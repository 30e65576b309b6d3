using System;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Summary description for MTBLampEventSink.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("E520272A-98DD-45AE-ADE4-28826E877274")]	
	[System.Runtime.InteropServices.ComSourceInterfaces
		(typeof(ZENLELIO.MTB.Api.IMTBLampEvents))]
	[System.Runtime.InteropServices.ProgId("ZENLELIO.MTB2011.Api.MTBLampEventSink")]	
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]		
  public class MTBLampEventSink : MTBEventSink
  {
   /// <summary>
    /// variable to save the server object
    /// </summary>
    private	IMTBLamp m_ServerInstance;

    #region event stuff

    /// <summary>
    /// Local subscribers; while attached, the first add below also adds the forwarding handler
    /// on the server and the remove of the last subscriber removes it.
    /// </summary>
    private MTBLamp3200KChangedHandler m_MTB3200KChangedEvent;
    public event MTBLamp3200KChangedHandler MTB3200KChangedEvent
    {
			// The first local subscriber adds the server registration, so each lamp event is
			// forwarded once.
			add
			{
				m_MTB3200KChangedEvent += value;
				if (null != m_ServerInstance && m_MTB3200KChangedEvent == value)
				{
					m_ServerInstance.MTB3200KChangedEvent += new MTBLamp3200KChangedHandler(this.On3200KChanged);
				}  
			}
			// Removes the forwarding handler when the last subscriber is removed.
			remove
			{
				m_MTB3200KChangedEvent -= value;
				if (null != m_ServerInstance && m_MTB3200KChangedEvent == null)
				{
					m_ServerInstance.MTB3200KChangedEvent -= new MTBLamp3200KChangedHandler(this.On3200KChanged);
				} 
			}
    }
    /// <summary>
    /// The onOff value is boxed into the argument array when queued and passed directly otherwise.
    /// </summary>
    public void On3200KChanged(MTBOnOff onOff)
    {
      if (m_EventQueueWorker !=null)
      {
        m_EventQueueWorker.Add(m_MTB3200KChangedEvent,new object[]{onOff});
      }
      else
      {
        if (null != m_MTB3200KChangedEvent) 
          m_MTB3200KChangedEvent(onOff);
      }
    }
    /// <summary>
    /// Same forwarding pattern as the 3200K event, for on/off changes.
    /// </summary>
    private MTBLampOnOffChangedHandler m_MTBOnOffChangedEvent;
    public event MTBLampOnOffChangedHandler MTBOnOffChangedEvent
    {
			add
			{
				m_MTBOnOffChangedEvent += value;
				if (null != m_ServerInstance && m_MTBOnOffChangedEvent == value)
				{
					m_ServerInstance.MTBOnOffChangedEvent += new MTBLampOnOffChangedHandler(this.OnOnOffChanged);
				}   
			}
			remove
			{
				m_MTBOnOffChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBOnOffChangedEvent == null)
				{
					m_ServerInstance.MTBOnOffChangedEvent -= new MTBLampOnOffChangedHandler(this.OnOnOffChanged);
				} 			
			}
    }
    /// <summary>
    /// Queues when a worker exists, else calls subscribers directly if any.
    /// </summary>
    public void OnOnOffChanged(MTBOnOff onOff)
    {
      if (m_EventQueueWorker !=null)
      {
        m_EventQueueWorker.Add(m_MTBOnOffChangedEvent,new object[]{onOff});
      }
      else
      {
        if (null != m_MTBOnOffChangedEvent) 
          m_MTBOnOffChangedEvent(onOff);
      }
    }
    /// <summary>
    /// Same forwarding pattern, for remote-state changes.
    /// </summary>
    private MTBLampRemoteChangedHandler m_MTBRemoteChangedEvent;
    public event MTBLampRemoteChangedHandler MTBRemoteChangedEvent
    {
			add
			{
				m_MTBRemoteChangedEvent += value;
				if (null != m_ServerInstance && m_MTBRemoteChangedEvent == value)
				{
					m_ServerInstance.MTBRemoteChangedEvent += new MTBLampRemoteChangedHandler(this.OnRemoteChanged);
				}  
			}
			remove
			{
				m_MTBRemoteChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBRemoteChangedEvent == null)
				{
					m_ServerInstance.MTBRemoteChangedEvent -= new MTBLampRemoteChangedHandler(this.OnRemoteChanged);
				}				
			}
    }
    public void OnRemoteChanged(MTBOnOff onOff)
    {
      if (m_EventQueueWorker !=null)
      {
        m_EventQueueWorker.Add(m_MTBRemoteChangedEvent,new object[]{onOff});
      }
      else
      {
        if (null != m_MTBRemoteChangedEvent) 
          m_MTBRemoteChangedEvent(onOff);
      }
    }
    /// <summary>
    /// Same forwarding pattern, for active-state changes; the argument is a bool, not MTBOnOff.
    /// </summary>
    private MTBLampActiveChangedHandler m_MTBActiveChangedEvent;
    public event MTBLampActiveChangedHandler MTBActiveChangedEvent
    {
			add
			{
				m_MTBActiveChangedEvent += value;
				if (null != m_ServerInstance && m_MTBActiveChangedEvent == value)
				{
					m_ServerInstance.MTBActiveChangedEvent += new MTBLampActiveChangedHandler(this.OnActiveChanged);
				}   
			}
			remove
			{
				m_MTBActiveChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBActiveChangedEvent == null)
				{
					m_ServerInstance.MTBActiveChangedEvent -= new MTBLampActiveChangedHandler(this.OnActiveChanged);
				} 
			}
    }
    /// <summary>
    /// The bool is boxed into the argument array when queued.
    /// </summary>
    public void OnActiveChanged(bool active)
    {
      if (m_EventQueueWorker !=null)
      {
        m_EventQueueWorker.Add(m_MTBActiveChangedEvent,new object[]{active});
      }
      else
      {
        if (null != m_MTBActiveChangedEvent) 
          m_MTBActiveChangedEvent(active);
      }
    }

    #endregion

    #region implementation of the abstract base class MTBEventSink
    /// <summary>
    /// Attaches to one lamp server; repeat calls without Unadvise throw, and null or wrong-typed
    /// input throws before any state changes.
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
        m_ServerInstance = (IMTBLamp)toAdvise;
      }
      catch(InvalidCastException inv)
      {
        // On a failed cast the field stays null, so the sink is still unattached.
        throw new ArgumentOutOfRangeException("toAdvise is of wrong type", inv);
      }

			GetEventQueueWorker(m_ServerInstance); // we don't need this here but just a reference counting, fine

      // Register events, but ONLY events fulfilling all of the following conditions:
      // a) PROGRAMMING has a binding to it
      // b) we know it from the realtime object
      // (only events AND the program specific handle a) and b) are registered when we
			// install the event sink, if "new" event handles are cread by PROGRAMMING, then 
      // the specific Advise/Unadvise methods are called again
			if (null != m_MTB3200KChangedEvent) 
				m_ServerInstance.MTB3200KChangedEvent += new MTBLamp3200KChangedHandler(this.On3200KChanged);
			// Only events that already have subscribers are wired now; each gets one forwarding
			// handler.
			if (null != m_MTBOnOffChangedEvent) 
				m_ServerInstance.MTBOnOffChangedEvent += new MTBLampOnOffChangedHandler(this.OnOnOffChanged);
			if (null != m_MTBRemoteChangedEvent) 
				m_ServerInstance.MTBRemoteChangedEvent += new MTBLampRemoteChangedHandler(this.OnRemoteChanged);
			if (null != m_MTBActiveChangedEvent) 
				m_ServerInstance.MTBActiveChangedEvent += new MTBLampActiveChangedHandler(this.OnActiveChanged);
		}

    /// <summary>
    /// Safe to call repeatedly; the argument is ignored and the stored server is detached.
    /// </summary>
    public override void Unadvise(object toUnadvise)
    {
      if (null == m_ServerInstance)
      {
        return;
			}

			// Balances the GetEventQueueWorker call made in Advise.
			ReleaseEventQueueWorker();

			// The single forwarding handler of each event is removed.
			m_ServerInstance.MTB3200KChangedEvent -= new MTBLamp3200KChangedHandler(this.On3200KChanged);
			m_ServerInstance.MTBOnOffChangedEvent -= new MTBLampOnOffChangedHandler(this.OnOnOffChanged);
			m_ServerInstance.MTBRemoteChangedEvent -= new MTBLampRemoteChangedHandler(this.OnRemoteChanged);
			m_ServerInstance.MTBActiveChangedEvent -= new MTBLampActiveChangedHandler(this.OnActiveChanged);

			// Cleared last; after this the accessors change only the local delegates.
			m_ServerInstance = null;
    }
    #endregion
  }
}
