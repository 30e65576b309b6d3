using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Summary description for FluorescenceLampEventSink.
	/// </summary>
	[Guid("E5202777-98DD-45AE-ADE4-28826E877274")]	
	[ComSourceInterfaces
		(typeof(ZENLELIO.MTB.Api.IMTBFluorescenceLampEvents))]
	[ProgId("ZENLELIO.MTB2011.Api.MTBFluorescenceLampEventSink")]	
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBFluorescenceLampEventSink : MTBEventSink
  {
    /// <summary>
    /// variable to save the server object
    /// </summary>
    private	IMTBFluorescenceLamp m_ServerInstance;

    #region event stuff

    /// <summary>
    /// Local subscribers; while attached, the accessors keep one server forwarding handler
    /// as long as there is a subscriber.
    /// </summary>
    private MTBFluorescenceLampLevelChangedHandler m_MTBLevelChangedEvent;
    public event MTBFluorescenceLampLevelChangedHandler MTBLevelChangedEvent
    {
			// The first subscriber adds the server registration, so a level event is forwarded
			// once.
			add
			{
				m_MTBLevelChangedEvent += value;   
				if (null != m_ServerInstance && m_MTBLevelChangedEvent == value)
				{
					m_ServerInstance.MTBLevelChangedEvent += new MTBFluorescenceLampLevelChangedHandler(this.OnLevelChanged);
				}
			}
			remove
			{
				m_MTBLevelChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBLevelChangedEvent == null)
				{
					m_ServerInstance.MTBLevelChangedEvent -= new MTBFluorescenceLampLevelChangedHandler(this.OnLevelChanged);
				}
			}
    }
    /// <summary>
    /// The level is passed on as given; nothing here checks its range.
    /// </summary>
    public void OnLevelChanged(int level)
    {
      if (m_EventQueueWorker !=null)
      {
        m_EventQueueWorker.Add(m_MTBLevelChangedEvent,new object[]{level});
      }
      else
      {
        if (null != m_MTBLevelChangedEvent) 
          m_MTBLevelChangedEvent(level);
      }
    }
    /// <summary>
    /// Same forwarding pattern, for level-position changes.
    /// </summary>
    private MTBFluorescenceLampLevelPositionChangedHandler m_MTBLevelPositionChangedEvent;

    public event MTBFluorescenceLampLevelPositionChangedHandler MTBLevelPositionChangedEvent
    {
			add
			{
				m_MTBLevelPositionChangedEvent += value;    
				if (null != m_ServerInstance && m_MTBLevelPositionChangedEvent == value)
				{
					m_ServerInstance.MTBLevelPositionChangedEvent += new MTBFluorescenceLampLevelPositionChangedHandler(this.OnLevelPositionChanged);
				}
			}
			remove
			{
				m_MTBLevelPositionChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBLevelPositionChangedEvent == null)
				{
					m_ServerInstance.MTBLevelPositionChangedEvent -= new MTBFluorescenceLampLevelPositionChangedHandler(this.OnLevelPositionChanged);
				}
			}
    }
    /// <summary>
    /// Arguments keep the order positions, then level, both when queued and when called directly.
    /// </summary>
    public void OnLevelPositionChanged(Hashtable positions, int level)
    {
      if (m_EventQueueWorker !=null)
      {
        m_EventQueueWorker.Add(m_MTBLevelPositionChangedEvent,new object[]{positions, level});
      }
      else
      {
        if (null != m_MTBLevelPositionChangedEvent) 
          m_MTBLevelPositionChangedEvent(positions, level);
      }
    }
    /// <summary>
    /// Same forwarding pattern, for warming-up changes.
    /// </summary>
    private MTBFluorescenceLampWarmingUpChangedHandler m_MTBWarmingUpChangedEvent;

    public event MTBFluorescenceLampWarmingUpChangedHandler MTBWarmingUpChangedEvent
    {
			add
			{
				m_MTBWarmingUpChangedEvent += value;    
				if (null != m_ServerInstance && m_MTBWarmingUpChangedEvent == value)
				{
					m_ServerInstance.MTBWarmingUpChangedEvent += new MTBFluorescenceLampWarmingUpChangedHandler(this.OnWarmingUpChanged);
				}
			}
			remove
			{
				m_MTBWarmingUpChangedEvent -= value;
				if (null != m_ServerInstance && m_MTBWarmingUpChangedEvent == null)
				{
					m_ServerInstance.MTBWarmingUpChangedEvent -= new MTBFluorescenceLampWarmingUpChangedHandler(this.OnWarmingUpChanged);
				}
			}
    }
    /// <summary>
    /// Queues when a worker exists, else calls subscribers directly if any.
    /// </summary>
    public void OnWarmingUpChanged(bool isWarmingUp)
    {
      if (m_EventQueueWorker !=null)
      {
        m_EventQueueWorker.Add(m_MTBWarmingUpChangedEvent,new object[]{isWarmingUp});
      }
      else
      {
        if (null != m_MTBWarmingUpChangedEvent) 
          m_MTBWarmingUpChangedEvent(isWarmingUp);
      }
    }
    #endregion

    #region implementation of the abstract base class MTBEventSink
    /// <summary>
    /// Attaches to one fluorescence lamp server; repeat Advise throws, and null or wrong-typed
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
        m_ServerInstance = (IMTBFluorescenceLamp)toAdvise;
      }
      catch(InvalidCastException inv)
      {
        // The field stays null after a failed cast, so Advise can be retried.
        throw new ArgumentOutOfRangeException("toAdvise is of wrong type", inv);
      }

			GetEventQueueWorker(m_ServerInstance); // we don't need this here but just a reference counting, fine

      // Register events, but ONLY events fulfilling all of the following conditions:
      // a) PROGRAMMING has a binding to it
      // b) we know it from the realtime object
      // (only events AND the program specific handle a) and b) are registered when we
			// install the event sink, if "new" event handles are cread by PROGRAMMING, then 
			// the specific Advise/Unadvise methods are called again
			if (null != m_MTBLevelChangedEvent) 
				m_ServerInstance.MTBLevelChangedEvent += new MTBFluorescenceLampLevelChangedHandler(this.OnLevelChanged);
			// Each event is wired now only if it already has subscribers; later ones register
			// through the add accessors.
			if (null != m_MTBLevelPositionChangedEvent) 
				m_ServerInstance.MTBLevelPositionChangedEvent += new MTBFluorescenceLampLevelPositionChangedHandler(this.OnLevelPositionChanged);
			if (null != m_MTBWarmingUpChangedEvent) 
				m_ServerInstance.MTBWarmingUpChangedEvent += new MTBFluorescenceLampWarmingUpChangedHandler(this.OnWarmingUpChanged);
		}

    /// <summary>
    /// Returns at once when unattached; the argument is not used.
    /// </summary>
    public override void Unadvise(object toUnadvise)
    {
      if (null == m_ServerInstance)
      {
        return;
			}

			// Paired with GetEventQueueWorker in Advise.
			ReleaseEventQueueWorker();

			// Only one forwarding handler per event is removed here.
			m_ServerInstance.MTBLevelChangedEvent -= new MTBFluorescenceLampLevelChangedHandler(this.OnLevelChanged);
			m_ServerInstance.MTBLevelPositionChangedEvent -= new MTBFluorescenceLampLevelPositionChangedHandler(this.OnLevelPositionChanged);
			m_ServerInstance.MTBWarmingUpChangedEvent -= new MTBFluorescenceLampWarmingUpChangedHandler(this.OnWarmingUpChanged);
	
			// Cleared last so the accessors stop reaching the detached server.
			m_ServerInstance = null;
    }
    #endregion
  }
}
