using System;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Summary description for MTBMoveEventSink.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("E5202738-98DD-45AE-ADE4-28826E877274")]	
	[System.Runtime.InteropServices.ComSourceInterfaces
		(typeof(ZENLELIO.MTB.Api.IMTBMoveEvents))]
	[System.Runtime.InteropServices.ProgId("ZENLELIO.MTB2011.Api.MTBMoveEventSink")]	
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public class MTBMoveEventSink : ZENLELIO.MTB.Api.MTBEventSink
  {
   /// <summary>
    /// variable to save the server object
    /// </summary>
    private	IMTBMove m_ServerInstance;

    #region event stuff
    /// <summary>
    /// SpeedSettled
    /// </summary>
    private MTBMoveSpeedSettledHandler m_MTBMoveSpeedSettledEvent;
    /// <summary>
    /// While attached, the first add also adds the forwarding handler on the server and the
    /// remove of the last subscriber removes it, so each server event reaches the clients once.
    /// </summary>
    public event MTBMoveSpeedSettledHandler MTBMoveSpeedSettledEvent
    {
			add
			{
				m_MTBMoveSpeedSettledEvent += value;
				if (null != m_ServerInstance && m_MTBMoveSpeedSettledEvent == value)
				{
					m_ServerInstance.MTBMoveSpeedSettledEvent+=new MTBMoveSpeedSettledHandler(this.OnMoveSpeedSettled);
				}
			}
			remove
			{
				// Removing the last subscriber drops the forwarding handler from the server.
				m_MTBMoveSpeedSettledEvent -= value;
				if (null != m_ServerInstance && m_MTBMoveSpeedSettledEvent == null)
				{
					m_ServerInstance.MTBMoveSpeedSettledEvent-=new MTBMoveSpeedSettledHandler(this.OnMoveSpeedSettled);
				}
			}
    }
		/// <summary>
		/// Called by the server; with a queue worker the current delegate is queued with an empty
		/// argument array, otherwise it runs at once on the calling thread.
		/// </summary>
		public void OnMoveSpeedSettled()
		{
			if (m_EventQueueWorker !=null)
			{
				// The delegate is queued even when it is null, so the queue worker gets the event
				// whether or not anyone is subscribed.
				m_EventQueueWorker.Add(m_MTBMoveSpeedSettledEvent,new object[]{});
			}
			else
			{
				if (null != m_MTBMoveSpeedSettledEvent) 
					m_MTBMoveSpeedSettledEvent();
			}
		}
    #endregion

    #region implementation of the abstract base class MTBEventSink
    /// <summary>
    /// Only one server may be attached at a time; a second call before Unadvise throws, and a null
    /// or wrongly typed argument throws before any state changes.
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
        m_ServerInstance = (IMTBMove)toAdvise;
      }
      catch(InvalidCastException inv)
      {
        // A failed cast is rethrown as ArgumentOutOfRangeException with the cast error as inner
        // exception, and m_ServerInstance stays null.
        throw new ArgumentOutOfRangeException("toAdvise is of wrong type", inv);
      }

			GetEventQueueWorker(m_ServerInstance); // we don't need this here but just a reference counting, fine

      // Register events, but ONLY events fulfilling all of the following conditions:
      // a) PROGRAMMING has a binding to it
      // b) we know it from the realtime object
      // (only events AND the program specific handle a) and b) are registered when we
			// install the event sink, if "new" event handles are cread by PROGRAMMING, then 
			// the specific Advise/Unadvise methods are called again

			if (null != m_MTBMoveSpeedSettledEvent) 
				m_ServerInstance.MTBMoveSpeedSettledEvent += new MTBMoveSpeedSettledHandler(this.OnMoveSpeedSettled);
		}

    /// <summary>
    /// Does nothing if nothing is attached, so it may be called repeatedly; the argument is not
    /// used.
    /// </summary>
    public override void Unadvise(object toUnadvise)
    {
      if (null == m_ServerInstance)
      {
        return;
			}

			// Matches the GetEventQueueWorker call in Advise.
			ReleaseEventQueueWorker();

			// The single forwarding handler is removed here.
			m_ServerInstance.MTBMoveSpeedSettledEvent -= new MTBMoveSpeedSettledHandler(this.OnMoveSpeedSettled);
			m_ServerInstance = null;
    }
    #endregion
  }
}
