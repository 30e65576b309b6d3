using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Summary description for MTBContinualSpeedEventSink.
	/// </summary>
	[Guid("E5202726-98DD-45AE-ADE4-28826E877274")]	
	[ComSourceInterfaces
		(typeof(ZENLELIO.MTB.Api.IMTBContinualSpeedEvents))]
  [System.Runtime.InteropServices.ProgId("ZENLELIO.MTB2011.Api.MTBContinualSpeedEventSink")]	
	[ClassInterface(ClassInterfaceType.None)]
  public class MTBContinualSpeedEventSink : ZENLELIO.MTB.Api.MTBEventSink

  {
   /// <summary>
    /// variable to save the server object
    /// </summary>
    private	IMTBContinualSpeed m_ServerInstance;

    #region event stuff
    /// <summary>
    /// Local subscribers; while a server is attached, the accessors below keep one forwarding
    /// handler on it as long as there is a subscriber.
    /// </summary>
    private MTBContinualSpeedChangedHandler m_MTBContinualSpeedChangedEvent;
    public event MTBContinualSpeedChangedHandler MTBContinualSpeedChangedEvent
    {
			// The first local subscriber adds the forwarding handler, so each server event is
			// forwarded once, whatever the number of subscribers.
			add
			{
				m_MTBContinualSpeedChangedEvent += value; 
				if (null != m_ServerInstance && m_MTBContinualSpeedChangedEvent == value)
				{
					m_ServerInstance.MTBContinualSpeedChangedEvent+=new MTBContinualSpeedChangedHandler(this.OnContinualSpeedChanged);
				}
			}
			// Removing the last local subscriber drops the forwarding handler.
			remove
			{
				m_MTBContinualSpeedChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBContinualSpeedChangedEvent == null)
				{
					m_ServerInstance.MTBContinualSpeedChangedEvent-=new MTBContinualSpeedChangedHandler(this.OnContinualSpeedChanged);
				}
			}
    }
    /// <summary>
    /// The speeds table is passed on as is, to the queue or straight to the subscribers; nothing
    /// here reads or copies it.
    /// </summary>
    public void OnContinualSpeedChanged(Hashtable speeds)
    {
      if (m_EventQueueWorker !=null)
      {
        // The delegate is captured when the event arrives, so later changes to the subscribers do
        // not affect the queued call.
        m_EventQueueWorker.Add(m_MTBContinualSpeedChangedEvent,new object[]{speeds});
      }
      else
      {
        if (null != m_MTBContinualSpeedChangedEvent) 
          m_MTBContinualSpeedChangedEvent(speeds);
      }
    }

    /// <summary>
    /// Same forwarding pattern as the speed-changed event, for start-speed changes.
    /// </summary>
    private MTBContinualSpeedStartSpeedChangedHandler m_MTBContinualStartSpeedChangedEvent;
    public event MTBContinualSpeedStartSpeedChangedHandler MTBContinualStartSpeedChangedEvent
    {
			add
			{
				m_MTBContinualStartSpeedChangedEvent += value; 
				if (null != m_ServerInstance && m_MTBContinualStartSpeedChangedEvent == value)
				{
					m_ServerInstance.MTBContinualStartSpeedChangedEvent+=new MTBContinualSpeedStartSpeedChangedHandler(this.OnContinualStartSpeedChanged);
				}
			}
			remove
			{
				m_MTBContinualStartSpeedChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBContinualStartSpeedChangedEvent == null)
				{
					m_ServerInstance.MTBContinualStartSpeedChangedEvent-=new MTBContinualSpeedStartSpeedChangedHandler(this.OnContinualStartSpeedChanged);
				}
			}
    }
    /// <summary>
    /// Same dispatch rule: queue when a worker exists, else a direct call only when there is a
    /// subscriber.
    /// </summary>
    public void OnContinualStartSpeedChanged(Hashtable speeds)
    {
      if (m_EventQueueWorker !=null)
      {
        m_EventQueueWorker.Add(m_MTBContinualStartSpeedChangedEvent,new object[]{speeds});
      }
      else
      {
        if (null != m_MTBContinualStartSpeedChangedEvent) 
          m_MTBContinualStartSpeedChangedEvent(speeds);
      }
    }

    /// <summary>
    /// Same forwarding pattern, for acceleration changes.
    /// </summary>
    private MTBContinualSpeedAccelerationChangedHandler m_MTBContinualAccelerationChangedEvent;
    public event MTBContinualSpeedAccelerationChangedHandler MTBContinualAccelerationChangedEvent
    {
			add
			{
				m_MTBContinualAccelerationChangedEvent += value; 
				if (null != m_ServerInstance && m_MTBContinualAccelerationChangedEvent == value)
				{
					m_ServerInstance.MTBContinualAccelerationChangedEvent+=new MTBContinualSpeedAccelerationChangedHandler(this.OnContinualAccelerationChanged);
				}
			}
			remove
			{
				m_MTBContinualAccelerationChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBContinualAccelerationChangedEvent == null)
				{
					m_ServerInstance.MTBContinualAccelerationChangedEvent-=new MTBContinualSpeedAccelerationChangedHandler(this.OnContinualAccelerationChanged);
				}
			}
    }
    /// <summary>
    /// The accelerations table is passed on unchanged as the only argument.
    /// </summary>
    public void OnContinualAccelerationChanged(Hashtable accelerations)
    {
      if (m_EventQueueWorker !=null)
      {
        m_EventQueueWorker.Add(m_MTBContinualAccelerationChangedEvent,new object[]{accelerations});
      }
      else
      {
        if (null != m_MTBContinualAccelerationChangedEvent) 
          m_MTBContinualAccelerationChangedEvent(accelerations);
      }
    }
    #endregion

    #region implementation of the abstract base class MTBEventSink
    /// <summary>
    /// Attaches the sink to one continual-speed server; a second call without Unadvise throws, and
    /// null or wrong-typed input throws before any state changes.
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
        m_ServerInstance = (IMTBContinualSpeed)toAdvise;
      }
      catch(InvalidCastException inv)
      {
        // On a failed cast m_ServerInstance stays null, so Advise can be tried again.
        throw new ArgumentOutOfRangeException("toAdvise is of wrong type", inv);
      }

			GetEventQueueWorker(m_ServerInstance); // we don't need this here but just a reference counting, fine

      // Register events, but ONLY events fulfilling all of the following conditions:
      // a) PROGRAMMING has a binding to it
      // b) we know it from the realtime object
      // (only events AND the program specific handle a) and b) are registered when we
			// install the event sink, if "new" event handles are cread by PROGRAMMING, then 
			// the specific Advise/Unadvise methods are called again
			if (null != m_MTBContinualSpeedChangedEvent) 
				m_ServerInstance.MTBContinualSpeedChangedEvent += new MTBContinualSpeedChangedHandler(this.OnContinualSpeedChanged);
			// Each event gets one forwarding handler here only if it already has local
			// subscribers; later subscribers register through the add accessors.
			if (null != m_MTBContinualStartSpeedChangedEvent) 
				m_ServerInstance.MTBContinualStartSpeedChangedEvent += new MTBContinualSpeedStartSpeedChangedHandler(this.OnContinualStartSpeedChanged);
			if (null != m_MTBContinualAccelerationChangedEvent) 
				m_ServerInstance.MTBContinualAccelerationChangedEvent += new MTBContinualSpeedAccelerationChangedHandler(this.OnContinualAccelerationChanged);

		}

    /// <summary>
    /// Does nothing when nothing is attached; otherwise releases the queue worker and detaches all
    /// three events. The argument is not used.
    /// </summary>
    public override void Unadvise(object toUnadvise)
    {
      if (null == m_ServerInstance)
      {
        return;
			}

			// Paired with GetEventQueueWorker in Advise.
			ReleaseEventQueueWorker();

			// Each line removes the single forwarding handler of its event.
			m_ServerInstance.MTBContinualSpeedChangedEvent -= new MTBContinualSpeedChangedHandler(this.OnContinualSpeedChanged);
			m_ServerInstance.MTBContinualStartSpeedChangedEvent -= new MTBContinualSpeedStartSpeedChangedHandler(this.OnContinualStartSpeedChanged);
			m_ServerInstance.MTBContinualAccelerationChangedEvent -= new MTBContinualSpeedAccelerationChangedHandler(this.OnContinualAccelerationChanged);

			// Cleared last so the accessors stop touching the server after detaching.
			m_ServerInstance = null;
    }
    #endregion
  }
}
