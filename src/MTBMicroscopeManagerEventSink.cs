/*
 * Relays change notifications from an IMTBMicroscopeManager server object to handlers registered
 * on this sink, and the COM attributes declare IMTBMicroscopeManagerEvents as the source interface
 * so COM clients can connect to the same events. Each public event keeps its handlers in a private
 * delegate field. Its add and remove accessors attach one relay, the matching public On... method,
 * to the server's event when the list goes from empty to non-empty, and detach it when the list
 * empties, but only while a server is advised. Advise stores the server, calls the base class's
 * GetEventQueueWorker, then attaches relays for each event that already has handlers, so handlers
 * may be added before or after advising. Each relay either hands the current handler list and
 * argument to the base class's m_EventQueueWorker when that field is set, or calls the handlers at
 * once. Unadvise releases the queue worker, detaches all relays and clears the server, after which
 * Advise may be called again.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
  //
  //======================
  // MTBMicroscopeManagerEventSink class
  //======================
  //
  [Guid("E5202757-98DD-45AE-ADE4-28826E877274")]
  [ComSourceInterfaces(typeof(IMTBMicroscopeManagerEvents))]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("ZENLELIO.MTB2011.Api.MTBMicroscopeManagerEventSink")]
  public class MTBMicroscopeManagerEventSink : MTBEventSink
  {
    /// <summary>
    /// The advised server object; null means no server is advised. The event accessors test it
    /// before touching the server, Advise refuses to run while it is set, and Unadvise returns
    /// early while it is null.
    /// </summary>
    private IMTBMicroscopeManager m_ServerInstance = null;

    /// <summary>
    /// Subscribers add handlers here. While not advised, adding only grows
    /// m_MTBParfocalCorrectionChangedEvent, and Advise attaches the relay to the server later.
    /// Handlers receive the MTBOnOff value that OnMTBParfocalCorrectionChangedEvent passes through.
    /// </summary>
    public event MTBParfocalCorrectionChangedHandler MTBParfocalCorrectionChangedEvent
    {
      add
      {
        // After the +=, the field equals value only when the list was empty before. Example:
        // handler A is added to an empty list, the field becomes A, A == A holds, and one relay is
        // attached. Handler B is added next, the field becomes the combined A+B, which differs
        // from B, so no second relay is attached and each server event still reaches A and B once.
        m_MTBParfocalCorrectionChangedEvent += value;
        // When advised, the first add also adds the relay to the server event, and the remove
        // of the last handler takes it back off.
        if(m_ServerInstance != null && m_MTBParfocalCorrectionChangedEvent == value)
          m_ServerInstance.MTBParfocalCorrectionChangedEvent += new MTBParfocalCorrectionChangedHandler(OnMTBParfocalCorrectionChangedEvent);
      }
      remove
      {
        m_MTBParfocalCorrectionChangedEvent -= value;
        // Example continued: removing A leaves B, which is not null, so the relay stays; removing
        // B leaves null and the relay is detached. Removing a handler that was never added leaves
        // the field unchanged. The newly built delegate matches the relay attached earlier because
        // delegates compare equal when they wrap the same method on the same object.
        if(m_ServerInstance != null && m_MTBParfocalCorrectionChangedEvent == null)
          m_ServerInstance.MTBParfocalCorrectionChangedEvent -= new MTBParfocalCorrectionChangedHandler(OnMTBParfocalCorrectionChangedEvent);
      }
    } // event MTBParfocalCorrectionChangedEvent
    /// <summary>
    /// Backing list for the event above. Delegates are immutable, so += and -= store a new combined
    /// delegate, and a copy a relay has already read keeps the handlers it had.
    /// </summary>
    private MTBParfocalCorrectionChangedHandler m_MTBParfocalCorrectionChangedEvent;
    /// <summary>
    /// Same pattern as the parfocal event, for light manager mode changes carried as
    /// MTBLightManagerModes values; its relay is OnMTBLightManagerModeChangedEvent.
    /// </summary>
    public event MTBLightManagerModeChangedHandler MTBLightManagerModeChangedEvent
    {
      add
      {
        m_MTBLightManagerModeChangedEvent += value;
        // The relay is attached for the first handler only, so later handlers do not make the
        // server call the relay more than once per change.
        if(m_ServerInstance != null && m_MTBLightManagerModeChangedEvent == value)
          m_ServerInstance.MTBLightManagerModeChangedEvent += new MTBLightManagerModeChangedHandler(OnMTBLightManagerModeChangedEvent);
      }
      remove
      {
        m_MTBLightManagerModeChangedEvent -= value;
        // Detaching only when the list is empty keeps the remaining subscribers connected after
        // one of them leaves.
        if(m_ServerInstance != null && m_MTBLightManagerModeChangedEvent == null)
          m_ServerInstance.MTBLightManagerModeChangedEvent -= new MTBLightManagerModeChangedHandler(OnMTBLightManagerModeChangedEvent);
      }
    } // event MTBLightManagerModeChangedEvent
    /// <summary>
    /// Read by OnMTBLightManagerModeChangedEvent each time the server raises the mode change.
    /// </summary>
    private MTBLightManagerModeChangedHandler m_MTBLightManagerModeChangedEvent;
    /// <summary>
    /// Temporary on/off changes of the light manager, delivered as MTBOnOff; attach and detach
    /// follow the empty-list rule of the accessors above.
    /// </summary>
    public event MTBLightManagerTemporaryOnOffChangedHandler MTBLightManagerTemporaryOnOffChangedEvent
    {
      add
      {
        m_MTBLightManagerTemporaryOnOffChangedEvent += value;
        // True only for the first handler added while advised; with no server advised, Advise
        // attaches the relay instead.
        if(m_ServerInstance != null && m_MTBLightManagerTemporaryOnOffChangedEvent == value)
          m_ServerInstance.MTBLightManagerTemporaryOnOffChangedEvent += new MTBLightManagerTemporaryOnOffChangedHandler(OnMTBLightManagerTemporaryOnOffChangedEvent);
      }
      remove
      {
        m_MTBLightManagerTemporaryOnOffChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBLightManagerTemporaryOnOffChangedEvent == null)
          m_ServerInstance.MTBLightManagerTemporaryOnOffChangedEvent -= new MTBLightManagerTemporaryOnOffChangedHandler(OnMTBLightManagerTemporaryOnOffChangedEvent);
      }
    } // event MTBLightManagerTemporaryOnOffChangedEvent
    private MTBLightManagerTemporaryOnOffChangedHandler m_MTBLightManagerTemporaryOnOffChangedEvent;
    /// <summary>
    /// Dazzle protection on/off changes, relayed by OnMTBDazzleProtectionOnOffChangedEvent with an
    /// MTBOnOff argument.
    /// </summary>
    public event MTBDazzleProtectionOnOffChangedHandler MTBDazzleProtectionOnOffChangedEvent
    {
      add
      {
        m_MTBDazzleProtectionOnOffChangedEvent += value;
        if(m_ServerInstance != null && m_MTBDazzleProtectionOnOffChangedEvent == value)
          m_ServerInstance.MTBDazzleProtectionOnOffChangedEvent += new MTBDazzleProtectionOnOffChangedHandler(OnMTBDazzleProtectionOnOffChangedEvent);
      }
      remove
      {
        m_MTBDazzleProtectionOnOffChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBDazzleProtectionOnOffChangedEvent == null)
          m_ServerInstance.MTBDazzleProtectionOnOffChangedEvent -= new MTBDazzleProtectionOnOffChangedHandler(OnMTBDazzleProtectionOnOffChangedEvent);
      }
    } // event MTBDazzleProtectionOnOffChangedEvent
    private MTBDazzleProtectionOnOffChangedHandler m_MTBDazzleProtectionOnOffChangedEvent;
    /// <summary>
    /// Carries an MTBContrastManagerContrastMethods value, the same enum type as
    /// MTBContrastManagerContrastMethodChangedEvent below, but through its own delegate type and
    /// server event, so the two have separate handler lists and relays.
    /// </summary>
    public event MTBContrastManagerContrastMethodsChangedHandler MTBContrastManagerContrastMethodsChangedEvent
    {
      add
      {
        m_MTBContrastManagerContrastMethodsChangedEvent += value;
        if(m_ServerInstance != null && m_MTBContrastManagerContrastMethodsChangedEvent == value)
          m_ServerInstance.MTBContrastManagerContrastMethodsChangedEvent += new MTBContrastManagerContrastMethodsChangedHandler(OnMTBContrastManagerContrastMethodsChangedEvent);
      }
      remove
      {
        m_MTBContrastManagerContrastMethodsChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBContrastManagerContrastMethodsChangedEvent == null)
          m_ServerInstance.MTBContrastManagerContrastMethodsChangedEvent -= new MTBContrastManagerContrastMethodsChangedHandler(OnMTBContrastManagerContrastMethodsChangedEvent);
      }
    } // event MTBContrastManagerContrastMethodsChangedEvent
    /// <summary>
    /// Handler list for the plural contrast methods event, kept apart from the singular one that
    /// follows.
    /// </summary>
    private MTBContrastManagerContrastMethodsChangedHandler m_MTBContrastManagerContrastMethodsChangedEvent;
    /// <summary>
    /// Separate from the plural event above: adding a handler here does not subscribe to the
    /// server's MTBContrastManagerContrastMethodsChangedEvent.
    /// </summary>
    public event MTBContrastManagerContrastMethodChangedHandler MTBContrastManagerContrastMethodChangedEvent
    {
      add
      {
        m_MTBContrastManagerContrastMethodChangedEvent += value;
        if(m_ServerInstance != null && m_MTBContrastManagerContrastMethodChangedEvent == value)
          m_ServerInstance.MTBContrastManagerContrastMethodChangedEvent += new MTBContrastManagerContrastMethodChangedHandler(OnMTBContrastManagerContrastMethodChangedEvent);
      }
      remove
      {
        m_MTBContrastManagerContrastMethodChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBContrastManagerContrastMethodChangedEvent == null)
          m_ServerInstance.MTBContrastManagerContrastMethodChangedEvent -= new MTBContrastManagerContrastMethodChangedHandler(OnMTBContrastManagerContrastMethodChangedEvent);
      }
    } // event MTBContrastManagerContrastMethodChangedEvent
    private MTBContrastManagerContrastMethodChangedHandler m_MTBContrastManagerContrastMethodChangedEvent;
    /// <summary>
    /// Contrast manager mode changes as MTBContrastManagerModes values, relayed by
    /// OnMTBContrastManagerModeChangedEvent.
    /// </summary>
    public event MTBContrastManagerModeChangedHandler MTBContrastManagerModeChangedEvent
    {
      add
      {
        m_MTBContrastManagerModeChangedEvent += value;
        if(m_ServerInstance != null && m_MTBContrastManagerModeChangedEvent == value)
          m_ServerInstance.MTBContrastManagerModeChangedEvent += new MTBContrastManagerModeChangedHandler(OnMTBContrastManagerModeChangedEvent);
      }
      remove
      {
        m_MTBContrastManagerModeChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBContrastManagerModeChangedEvent == null)
          m_ServerInstance.MTBContrastManagerModeChangedEvent -= new MTBContrastManagerModeChangedHandler(OnMTBContrastManagerModeChangedEvent);
      }
    } // event MTBContrastManagerModeChangedEvent
    private MTBContrastManagerModeChangedHandler m_MTBContrastManagerModeChangedEvent;
    /// <summary>
    /// Condenser focusing on/off changes as MTBOnOff, with the same first-add attach and
    /// last-remove detach.
    /// </summary>
    public event MTBCondenserFocusingOnOffChangedHandler MTBCondenserFocusingOnOffChangedEvent
    {
      add
      {
        m_MTBCondenserFocusingOnOffChangedEvent += value;
        if(m_ServerInstance != null && m_MTBCondenserFocusingOnOffChangedEvent == value)
          m_ServerInstance.MTBCondenserFocusingOnOffChangedEvent += new MTBCondenserFocusingOnOffChangedHandler(OnMTBCondenserFocusingOnOffChangedEvent);
      }
      remove
      {
        m_MTBCondenserFocusingOnOffChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBCondenserFocusingOnOffChangedEvent == null)
          m_ServerInstance.MTBCondenserFocusingOnOffChangedEvent -= new MTBCondenserFocusingOnOffChangedHandler(OnMTBCondenserFocusingOnOffChangedEvent);
      }
    } // event MTBCondenserFocusingOnOffChangedEvent
    private MTBCondenserFocusingOnOffChangedHandler m_MTBCondenserFocusingOnOffChangedEvent;
    /// <summary>
    /// Current feed on/off changes as MTBOnOff; the relay is OnMTBCurrentFeedOnOffChangedEvent.
    /// </summary>
    public event MTBCurrentFeedOnOffChangedHandler MTBCurrentFeedOnOffChangedEvent
    {
      add
      {
        m_MTBCurrentFeedOnOffChangedEvent += value;
        if(m_ServerInstance != null && m_MTBCurrentFeedOnOffChangedEvent == value)
          m_ServerInstance.MTBCurrentFeedOnOffChangedEvent += new MTBCurrentFeedOnOffChangedHandler(OnMTBCurrentFeedOnOffChangedEvent);
      }
      remove
      {
        m_MTBCurrentFeedOnOffChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBCurrentFeedOnOffChangedEvent == null)
          m_ServerInstance.MTBCurrentFeedOnOffChangedEvent -= new MTBCurrentFeedOnOffChangedHandler(OnMTBCurrentFeedOnOffChangedEvent);
      }
    } // event MTBCurrentFeedOnOffChangedEvent
    private MTBCurrentFeedOnOffChangedHandler m_MTBCurrentFeedOnOffChangedEvent;
    /// <summary>
    /// Load work coupling on/off changes as MTBOnOff, attached and detached by the same empty-list
    /// rule.
    /// </summary>
    public event MTBLoadWorkCouplingOnOffChangedHandler MTBLoadWorkCouplingOnOffChangedEvent
    {
      add
      {
        m_MTBLoadWorkCouplingOnOffChangedEvent += value;
        if(m_ServerInstance != null && m_MTBLoadWorkCouplingOnOffChangedEvent == value)
          m_ServerInstance.MTBLoadWorkCouplingOnOffChangedEvent += new MTBLoadWorkCouplingOnOffChangedHandler(OnMTBLoadWorkCouplingOnOffChangedEvent);
      }
      remove
      {
        m_MTBLoadWorkCouplingOnOffChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBLoadWorkCouplingOnOffChangedEvent == null)
          m_ServerInstance.MTBLoadWorkCouplingOnOffChangedEvent -= new MTBLoadWorkCouplingOnOffChangedHandler(OnMTBLoadWorkCouplingOnOffChangedEvent);
      }
    } // event MTBLoadWorkCouplingOnOffChangedEvent
    private MTBLoadWorkCouplingOnOffChangedHandler m_MTBLoadWorkCouplingOnOffChangedEvent;
    /// <summary>
    /// Temporary on/off changes of the vignetting free mode, delivered as MTBOnOff.
    /// </summary>
    public event MTBVignettingFreeModeTemporaryOnOffChangedHandler MTBVignettingFreeModeTemporaryOnOffChangedEvent
    {
      add
      {
        m_MTBVignettingFreeModeTemporaryOnOffChangedEvent += value;
        if(m_ServerInstance != null && m_MTBVignettingFreeModeTemporaryOnOffChangedEvent == value)
          m_ServerInstance.MTBVignettingFreeModeTemporaryOnOffChangedEvent += new MTBVignettingFreeModeTemporaryOnOffChangedHandler(OnMTBVignettingFreeModeTemporaryOnOffChangedEvent);
      }
      remove
      {
        m_MTBVignettingFreeModeTemporaryOnOffChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBVignettingFreeModeTemporaryOnOffChangedEvent == null)
          m_ServerInstance.MTBVignettingFreeModeTemporaryOnOffChangedEvent -= new MTBVignettingFreeModeTemporaryOnOffChangedHandler(OnMTBVignettingFreeModeTemporaryOnOffChangedEvent);
      }
    } // event MTBVignettingFreeModeTemporaryOnOffChangedEvent
    private MTBVignettingFreeModeTemporaryOnOffChangedHandler m_MTBVignettingFreeModeTemporaryOnOffChangedEvent;
    /// <summary>
    /// Laser safety changes carry an MTBLaserSafety value rather than MTBOnOff.
    /// </summary>
    public event MTBLaserSafetyChangedHandler MTBLaserSafetyChangedEvent
    {
      add
      {
        m_MTBLaserSafetyChangedEvent += value;
        if(m_ServerInstance != null && m_MTBLaserSafetyChangedEvent == value)
          m_ServerInstance.MTBLaserSafetyChangedEvent += new MTBLaserSafetyChangedHandler(OnMTBLaserSafetyChangedEvent);
      }
      remove
      {
        m_MTBLaserSafetyChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBLaserSafetyChangedEvent == null)
          m_ServerInstance.MTBLaserSafetyChangedEvent -= new MTBLaserSafetyChangedHandler(OnMTBLaserSafetyChangedEvent);
      }
    } // event MTBLaserSafetyChangedEvent
    private MTBLaserSafetyChangedHandler m_MTBLaserSafetyChangedEvent;
    /// <summary>
    /// Parcentral correction on/off changes as MTBOnOff, relayed by
    /// OnMTBParcentralCorrectionOnOffChangedEvent.
    /// </summary>
    public event MTBParcentralCorrectionOnOffChangedHandler MTBParcentralCorrectionOnOffChangedEvent
    {
      add
      {
        m_MTBParcentralCorrectionOnOffChangedEvent += value;
        if(m_ServerInstance != null && m_MTBParcentralCorrectionOnOffChangedEvent == value)
          m_ServerInstance.MTBParcentralCorrectionOnOffChangedEvent += new MTBParcentralCorrectionOnOffChangedHandler(OnMTBParcentralCorrectionOnOffChangedEvent);
      }
      remove
      {
        m_MTBParcentralCorrectionOnOffChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBParcentralCorrectionOnOffChangedEvent == null)
          m_ServerInstance.MTBParcentralCorrectionOnOffChangedEvent -= new MTBParcentralCorrectionOnOffChangedHandler(OnMTBParcentralCorrectionOnOffChangedEvent);
      }
    } // event MTBParcentralCorrectionOnOffChangedEvent
    private MTBParcentralCorrectionOnOffChangedHandler m_MTBParcentralCorrectionOnOffChangedEvent;
    /// <summary>
    /// On/off of the parcentral correction silent mode; its handler list and relay are independent
    /// of the parcentral correction event above.
    /// </summary>
    public event MTBParcentralCorrectionSilentModeOnOffChangedHandler MTBParcentralCorrectionSilentModeOnOffChangedEvent
    {
      add
      {
        m_MTBParcentralCorrectionSilentModeOnOffChangedEvent += value;
        if(m_ServerInstance != null && m_MTBParcentralCorrectionSilentModeOnOffChangedEvent == value)
          m_ServerInstance.MTBParcentralCorrectionSilentModeOnOffChangedEvent += new MTBParcentralCorrectionSilentModeOnOffChangedHandler(OnMTBParcentralCorrectionSilentModeOnOffChangedEvent);
      }
      remove
      {
        m_MTBParcentralCorrectionSilentModeOnOffChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBParcentralCorrectionSilentModeOnOffChangedEvent == null)
          m_ServerInstance.MTBParcentralCorrectionSilentModeOnOffChangedEvent -= new MTBParcentralCorrectionSilentModeOnOffChangedHandler(OnMTBParcentralCorrectionSilentModeOnOffChangedEvent);
      }
    } // event MTBParcentralCorrectionSilentModeOnOffChangedEvent
    private MTBParcentralCorrectionSilentModeOnOffChangedHandler m_MTBParcentralCorrectionSilentModeOnOffChangedEvent;
    /// <summary>
    /// On/off of the parfocal correction silent mode, independent of
    /// MTBParfocalCorrectionChangedEvent at the top of the class.
    /// </summary>
    public event MTBParfocalCorrectionSilentModeOnOffChangedHandler MTBParfocalCorrectionSilentModeOnOffChangedEvent
    {
      add
      {
        m_MTBParfocalCorrectionSilentModeOnOffChangedEvent += value;
        if(m_ServerInstance != null && m_MTBParfocalCorrectionSilentModeOnOffChangedEvent == value)
          m_ServerInstance.MTBParfocalCorrectionSilentModeOnOffChangedEvent += new MTBParfocalCorrectionSilentModeOnOffChangedHandler(OnMTBParfocalCorrectionSilentModeOnOffChangedEvent);
      }
      remove
      {
        m_MTBParfocalCorrectionSilentModeOnOffChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBParfocalCorrectionSilentModeOnOffChangedEvent == null)
          m_ServerInstance.MTBParfocalCorrectionSilentModeOnOffChangedEvent -= new MTBParfocalCorrectionSilentModeOnOffChangedHandler(OnMTBParfocalCorrectionSilentModeOnOffChangedEvent);
      }
    } // event MTBParfocalCorrectionSilentModeOnOffChangedEvent
    private MTBParfocalCorrectionSilentModeOnOffChangedHandler m_MTBParfocalCorrectionSilentModeOnOffChangedEvent;
    /// <summary>
    /// Handlers get an MTBOnOff value, as the signature of
    /// OnMTBObjectiveCorrFocusCorrectionChangedEvent shows.
    /// </summary>
    public event MTBObjectiveCorrFocusCorrectionChangedHandler MTBObjectiveCorrFocusCorrectionChangedEvent
    {
      add
      {
        m_MTBObjectiveCorrFocusCorrectionChangedEvent += value;
        if(m_ServerInstance != null && m_MTBObjectiveCorrFocusCorrectionChangedEvent == value)
          m_ServerInstance.MTBObjectiveCorrFocusCorrectionChangedEvent += new MTBObjectiveCorrFocusCorrectionChangedHandler(OnMTBObjectiveCorrFocusCorrectionChangedEvent);
      }
      remove
      {
        m_MTBObjectiveCorrFocusCorrectionChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBObjectiveCorrFocusCorrectionChangedEvent == null)
          m_ServerInstance.MTBObjectiveCorrFocusCorrectionChangedEvent -= new MTBObjectiveCorrFocusCorrectionChangedHandler(OnMTBObjectiveCorrFocusCorrectionChangedEvent);
      }
    } // event MTBObjectiveCorrFocusCorrectionChangedEvent
    private MTBObjectiveCorrFocusCorrectionChangedHandler m_MTBObjectiveCorrFocusCorrectionChangedEvent;
    /// <summary>
    /// Par polarization correction on/off changes as MTBOnOff.
    /// </summary>
    public event MTBParPolarizationCorrectionOnOffChangedHandler MTBParPolarizationCorrectionOnOffChangedEvent
    {
      add
      {
        m_MTBParPolarizationCorrectionOnOffChangedEvent += value;
        if(m_ServerInstance != null && m_MTBParPolarizationCorrectionOnOffChangedEvent == value)
          m_ServerInstance.MTBParPolarizationCorrectionOnOffChangedEvent += new MTBParPolarizationCorrectionOnOffChangedHandler(OnMTBParPolarizationCorrectionOnOffChangedEvent);
      }
      remove
      {
        m_MTBParPolarizationCorrectionOnOffChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBParPolarizationCorrectionOnOffChangedEvent == null)
          m_ServerInstance.MTBParPolarizationCorrectionOnOffChangedEvent -= new MTBParPolarizationCorrectionOnOffChangedHandler(OnMTBParPolarizationCorrectionOnOffChangedEvent);
      }
    } // event MTBParPolarizationCorrectionOnOffChangedEvent
    private MTBParPolarizationCorrectionOnOffChangedHandler m_MTBParPolarizationCorrectionOnOffChangedEvent;
    /// <summary>
    /// On/off of the par polarization correction silent mode, with its own handler list and relay.
    /// </summary>
    public event MTBParPolarizationCorrectionSilentModeOnOffChangedHandler MTBParPolarizationCorrectionSilentModeOnOffChangedEvent
    {
      add
      {
        m_MTBParPolarizationCorrectionSilentModeOnOffChangedEvent += value;
        if(m_ServerInstance != null && m_MTBParPolarizationCorrectionSilentModeOnOffChangedEvent == value)
          m_ServerInstance.MTBParPolarizationCorrectionSilentModeOnOffChangedEvent += new MTBParPolarizationCorrectionSilentModeOnOffChangedHandler(OnMTBParPolarizationCorrectionSilentModeOnOffChangedEvent);
      }
      remove
      {
        m_MTBParPolarizationCorrectionSilentModeOnOffChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBParPolarizationCorrectionSilentModeOnOffChangedEvent == null)
          m_ServerInstance.MTBParPolarizationCorrectionSilentModeOnOffChangedEvent -= new MTBParPolarizationCorrectionSilentModeOnOffChangedHandler(OnMTBParPolarizationCorrectionSilentModeOnOffChangedEvent);
      }
    } // event MTBParPolarizationCorrectionSilentModeOnOffChangedEvent
    private MTBParPolarizationCorrectionSilentModeOnOffChangedHandler m_MTBParPolarizationCorrectionSilentModeOnOffChangedEvent;
    /// <summary>
    /// The only event here whose handler gets a plain bool instead of an enum value.
    /// </summary>
    public event MTBPreventSleepModeChangedHandler MTBPreventSleepModeChangedEvent
    {
      add
      {
        m_MTBPreventSleepModeChangedEvent += value;
        if(m_ServerInstance != null && m_MTBPreventSleepModeChangedEvent == value)
          m_ServerInstance.MTBPreventSleepModeChangedEvent += new MTBPreventSleepModeChangedHandler(OnMTBPreventSleepModeChangedEvent);
      }
      remove
      {
        m_MTBPreventSleepModeChangedEvent -= value;
        if(m_ServerInstance != null && m_MTBPreventSleepModeChangedEvent == null)
          m_ServerInstance.MTBPreventSleepModeChangedEvent -= new MTBPreventSleepModeChangedHandler(OnMTBPreventSleepModeChangedEvent);
      }
    } // event MTBPreventSleepModeChangedEvent
    /// <summary>
    /// Read by OnMTBPreventSleepModeChangedEvent; null whenever no handler is subscribed.
    /// </summary>
    private MTBPreventSleepModeChangedHandler m_MTBPreventSleepModeChangedEvent;
    /// <summary>
    /// Relay attached to the server's parfocal event. Being public, it can also be called directly
    /// to raise the event on this sink. With a queue worker present, the handlers are not called
    /// here but handed to the worker together with the argument.
    /// </summary>
    public void OnMTBParfocalCorrectionChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        // The delegate value read now is what gets queued. Because delegates are immutable,
        // handlers added or removed after this point do not change the queued item; a null list,
        // when no handler is left, is passed as it is.
        m_EventQueueWorker.Add(m_MTBParfocalCorrectionChangedEvent, onOff);
        return;
      }

      // Copying the field to a local before the null check means a remove on another thread
      // between the check and the call cannot leave the call on a null delegate.
      MTBParfocalCorrectionChangedHandler ev = m_MTBParfocalCorrectionChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Same two paths as OnMTBParfocalCorrectionChangedEvent, carrying an MTBLightManagerModes
    /// value unchanged to the queue or the handlers.
    /// </summary>
    public void OnMTBLightManagerModeChangedEvent(MTBLightManagerModes mode)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBLightManagerModeChangedEvent, mode);
        return;
      }

      MTBLightManagerModeChangedHandler ev = m_MTBLightManagerModeChangedEvent;
      if (ev != null)
      {
          ev(mode);
      }
    }

    /// <summary>
    /// Relay for the light manager temporary on/off event: queued when a worker exists, otherwise
    /// the local snapshot is called directly.
    /// </summary>
    public void OnMTBLightManagerTemporaryOnOffChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBLightManagerTemporaryOnOffChangedEvent, onOff);
        return;
      }

      MTBLightManagerTemporaryOnOffChangedHandler ev = m_MTBLightManagerTemporaryOnOffChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Dazzle protection relay; with no worker and no handlers, the call does nothing.
    /// </summary>
    public void OnMTBDazzleProtectionOnOffChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBDazzleProtectionOnOffChangedEvent, onOff);
        return;
      }

      MTBDazzleProtectionOnOffChangedHandler ev = m_MTBDazzleProtectionOnOffChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Passes the methods value unchanged; only handlers of the plural event see it, even though
    /// the singular event uses the same enum type.
    /// </summary>
    public void OnMTBContrastManagerContrastMethodsChangedEvent(MTBContrastManagerContrastMethods methods)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBContrastManagerContrastMethodsChangedEvent, methods);
        return;
      }

      MTBContrastManagerContrastMethodsChangedHandler ev = m_MTBContrastManagerContrastMethodsChangedEvent;
      if (ev != null)
      {
          ev(methods);
      }
    }

    /// <summary>
    /// Relay for the singular contrast method event; reads only
    /// m_MTBContrastManagerContrastMethodChangedEvent.
    /// </summary>
    public void OnMTBContrastManagerContrastMethodChangedEvent(MTBContrastManagerContrastMethods method)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBContrastManagerContrastMethodChangedEvent, method);
        return;
      }

      MTBContrastManagerContrastMethodChangedHandler ev = m_MTBContrastManagerContrastMethodChangedEvent;
      if (ev != null)
      {
          ev(method);
      }
    }

    /// <summary>
    /// Contrast manager mode relay, following the queue-or-call-now order of the others.
    /// </summary>
    public void OnMTBContrastManagerModeChangedEvent(MTBContrastManagerModes mode)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBContrastManagerModeChangedEvent, mode);
        return;
      }

      MTBContrastManagerModeChangedHandler ev = m_MTBContrastManagerModeChangedEvent;
      if (ev != null)
      {
          ev(mode);
      }
    }

    /// <summary>
    /// Condenser focusing relay; the worker check comes first, so direct invocation happens only
    /// when m_EventQueueWorker is null.
    /// </summary>
    public void OnMTBCondenserFocusingOnOffChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBCondenserFocusingOnOffChangedEvent, onOff);
        return;
      }

      MTBCondenserFocusingOnOffChangedHandler ev = m_MTBCondenserFocusingOnOffChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Current feed relay, passing onOff unchanged.
    /// </summary>
    public void OnMTBCurrentFeedOnOffChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBCurrentFeedOnOffChangedEvent, onOff);
        return;
      }

      MTBCurrentFeedOnOffChangedHandler ev = m_MTBCurrentFeedOnOffChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Load work coupling relay; the local copy keeps the null check and the call on the same
    /// delegate.
    /// </summary>
    public void OnMTBLoadWorkCouplingOnOffChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBLoadWorkCouplingOnOffChangedEvent, onOff);
        return;
      }

      MTBLoadWorkCouplingOnOffChangedHandler ev = m_MTBLoadWorkCouplingOnOffChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Vignetting free mode relay for temporary on/off changes.
    /// </summary>
    public void OnMTBVignettingFreeModeTemporaryOnOffChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBVignettingFreeModeTemporaryOnOffChangedEvent, onOff);
        return;
      }

      MTBVignettingFreeModeTemporaryOnOffChangedHandler ev = m_MTBVignettingFreeModeTemporaryOnOffChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Relay for laser safety; the MTBLaserSafety value goes to the worker or the handlers
    /// unchanged.
    /// </summary>
    public void OnMTBLaserSafetyChangedEvent(MTBLaserSafety safety)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBLaserSafetyChangedEvent, safety);
        return;
      }

      MTBLaserSafetyChangedHandler ev = m_MTBLaserSafetyChangedEvent;
      if (ev != null)
      {
          ev(safety);
      }
    }

    /// <summary>
    /// Parcentral correction relay.
    /// </summary>
    public void OnMTBParcentralCorrectionOnOffChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBParcentralCorrectionOnOffChangedEvent, onOff);
        return;
      }

      MTBParcentralCorrectionOnOffChangedHandler ev = m_MTBParcentralCorrectionOnOffChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Parcentral correction silent mode relay, reading only its own handler list.
    /// </summary>
    public void OnMTBParcentralCorrectionSilentModeOnOffChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBParcentralCorrectionSilentModeOnOffChangedEvent, onOff);
        return;
      }

      MTBParcentralCorrectionSilentModeOnOffChangedHandler ev = m_MTBParcentralCorrectionSilentModeOnOffChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Parfocal correction silent mode relay.
    /// </summary>
    public void OnMTBParfocalCorrectionSilentModeOnOffChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBParfocalCorrectionSilentModeOnOffChangedEvent, onOff);
        return;
      }

      MTBParfocalCorrectionSilentModeOnOffChangedHandler ev = m_MTBParfocalCorrectionSilentModeOnOffChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Relay for the objective correction focus event, passing an MTBOnOff value.
    /// </summary>
    public void OnMTBObjectiveCorrFocusCorrectionChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBObjectiveCorrFocusCorrectionChangedEvent, onOff);
        return;
      }

      MTBObjectiveCorrFocusCorrectionChangedHandler ev = m_MTBObjectiveCorrFocusCorrectionChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Par polarization correction relay.
    /// </summary>
    public void OnMTBParPolarizationCorrectionOnOffChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBParPolarizationCorrectionOnOffChangedEvent, onOff);
        return;
      }

      MTBParPolarizationCorrectionOnOffChangedHandler ev = m_MTBParPolarizationCorrectionOnOffChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// Par polarization correction silent mode relay.
    /// </summary>
    public void OnMTBParPolarizationCorrectionSilentModeOnOffChangedEvent(MTBOnOff onOff)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBParPolarizationCorrectionSilentModeOnOffChangedEvent, onOff);
        return;
      }

      MTBParPolarizationCorrectionSilentModeOnOffChangedHandler ev = m_MTBParPolarizationCorrectionSilentModeOnOffChangedEvent;
      if (ev != null)
      {
          ev(onOff);
      }
    }

    /// <summary>
    /// The last relay, forwarding the bool unchanged to the queue or to the handlers.
    /// </summary>
    public void OnMTBPreventSleepModeChangedEvent(bool preventSleepMode)
    {
      if(m_EventQueueWorker != null)
      {
        m_EventQueueWorker.Add(m_MTBPreventSleepModeChangedEvent, preventSleepMode);
        return;
      }

      MTBPreventSleepModeChangedHandler ev = m_MTBPreventSleepModeChangedEvent;
      if (ev != null)
      {
          ev(preventSleepMode);
      }
    }

    /// <summary>
    /// Connects the sink to one server object at a time; Unadvise must run before another server
    /// can be advised. The three checks run before m_ServerInstance is assigned, so a failed check
    /// leaves the sink as it was.
    /// </summary>
    public override void Advise(object toAdvise)
    {
      if(m_ServerInstance != null)
        throw new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
      if(toAdvise == null)
        throw new System.ArgumentNullException("toAdvise");
      try
      {
        // This cast ties the sink to IMTBMicroscopeManager; any object that does not implement it
        // fails here, and m_ServerInstance stays null.
        m_ServerInstance = (IMTBMicroscopeManager) toAdvise;
      }
      catch(System.InvalidCastException e1)
      {
        // The InvalidCastException is rethrown as ArgumentOutOfRangeException with the cast error
        // as inner exception; the string is the message, not a parameter name.
        throw new System.ArgumentOutOfRangeException("toAdvise is of wrong type", e1);
      }

      // Runs after the server is stored and before any relay is attached; if it throws,
      // m_ServerInstance is already set but no relay has been attached.
      base.GetEventQueueWorker(m_ServerInstance, null);
      // Only events that already have handlers get a relay now. The rest are attached by their add
      // accessors when the first handler arrives, since m_ServerInstance stays set from here on.
      if(m_MTBParfocalCorrectionChangedEvent != null)
        m_ServerInstance.MTBParfocalCorrectionChangedEvent += new MTBParfocalCorrectionChangedHandler(OnMTBParfocalCorrectionChangedEvent);
      if(m_MTBLightManagerModeChangedEvent != null)
        m_ServerInstance.MTBLightManagerModeChangedEvent += new MTBLightManagerModeChangedHandler(OnMTBLightManagerModeChangedEvent);
      if(m_MTBLightManagerTemporaryOnOffChangedEvent != null)
        m_ServerInstance.MTBLightManagerTemporaryOnOffChangedEvent += new MTBLightManagerTemporaryOnOffChangedHandler(OnMTBLightManagerTemporaryOnOffChangedEvent);
      if(m_MTBDazzleProtectionOnOffChangedEvent != null)
        m_ServerInstance.MTBDazzleProtectionOnOffChangedEvent += new MTBDazzleProtectionOnOffChangedHandler(OnMTBDazzleProtectionOnOffChangedEvent);
      // Contrast method is attached before contrast methods here, the reverse of declaration
      // order; each attach stands alone, so nothing depends on this order.
      if(m_MTBContrastManagerContrastMethodChangedEvent != null)
        m_ServerInstance.MTBContrastManagerContrastMethodChangedEvent += new MTBContrastManagerContrastMethodChangedHandler(OnMTBContrastManagerContrastMethodChangedEvent);
      if(m_MTBContrastManagerContrastMethodsChangedEvent != null)
        m_ServerInstance.MTBContrastManagerContrastMethodsChangedEvent += new MTBContrastManagerContrastMethodsChangedHandler(OnMTBContrastManagerContrastMethodsChangedEvent);
      if(m_MTBContrastManagerModeChangedEvent != null)
        m_ServerInstance.MTBContrastManagerModeChangedEvent += new MTBContrastManagerModeChangedHandler(OnMTBContrastManagerModeChangedEvent);
      if(m_MTBCondenserFocusingOnOffChangedEvent != null)
        m_ServerInstance.MTBCondenserFocusingOnOffChangedEvent += new MTBCondenserFocusingOnOffChangedHandler(OnMTBCondenserFocusingOnOffChangedEvent);
      if(m_MTBCurrentFeedOnOffChangedEvent != null)
        m_ServerInstance.MTBCurrentFeedOnOffChangedEvent += new MTBCurrentFeedOnOffChangedHandler(OnMTBCurrentFeedOnOffChangedEvent);
      if(m_MTBLoadWorkCouplingOnOffChangedEvent != null)
        m_ServerInstance.MTBLoadWorkCouplingOnOffChangedEvent += new MTBLoadWorkCouplingOnOffChangedHandler(OnMTBLoadWorkCouplingOnOffChangedEvent);
      if(m_MTBVignettingFreeModeTemporaryOnOffChangedEvent != null)
        m_ServerInstance.MTBVignettingFreeModeTemporaryOnOffChangedEvent += new MTBVignettingFreeModeTemporaryOnOffChangedHandler(OnMTBVignettingFreeModeTemporaryOnOffChangedEvent);
      if(m_MTBLaserSafetyChangedEvent != null)
        m_ServerInstance.MTBLaserSafetyChangedEvent += new MTBLaserSafetyChangedHandler(OnMTBLaserSafetyChangedEvent);
      if(m_MTBParcentralCorrectionOnOffChangedEvent != null)
        m_ServerInstance.MTBParcentralCorrectionOnOffChangedEvent += new MTBParcentralCorrectionOnOffChangedHandler(OnMTBParcentralCorrectionOnOffChangedEvent);
      if(m_MTBParcentralCorrectionSilentModeOnOffChangedEvent != null)
        m_ServerInstance.MTBParcentralCorrectionSilentModeOnOffChangedEvent += new MTBParcentralCorrectionSilentModeOnOffChangedHandler(OnMTBParcentralCorrectionSilentModeOnOffChangedEvent);
      if(m_MTBParfocalCorrectionSilentModeOnOffChangedEvent != null)
        m_ServerInstance.MTBParfocalCorrectionSilentModeOnOffChangedEvent += new MTBParfocalCorrectionSilentModeOnOffChangedHandler(OnMTBParfocalCorrectionSilentModeOnOffChangedEvent);
      if(m_MTBObjectiveCorrFocusCorrectionChangedEvent != null)
        m_ServerInstance.MTBObjectiveCorrFocusCorrectionChangedEvent += new MTBObjectiveCorrFocusCorrectionChangedHandler(OnMTBObjectiveCorrFocusCorrectionChangedEvent);
      if(m_MTBParPolarizationCorrectionOnOffChangedEvent != null)
        m_ServerInstance.MTBParPolarizationCorrectionOnOffChangedEvent += new MTBParPolarizationCorrectionOnOffChangedHandler(OnMTBParPolarizationCorrectionOnOffChangedEvent);
      if(m_MTBParPolarizationCorrectionSilentModeOnOffChangedEvent != null)
        m_ServerInstance.MTBParPolarizationCorrectionSilentModeOnOffChangedEvent += new MTBParPolarizationCorrectionSilentModeOnOffChangedHandler(OnMTBParPolarizationCorrectionSilentModeOnOffChangedEvent);
      // After this last check, each event with at least one handler has one relay on the server,
      // matching the empty-list rule the accessors keep.
      if(m_MTBPreventSleepModeChangedEvent != null)
        m_ServerInstance.MTBPreventSleepModeChangedEvent += new MTBPreventSleepModeChangedHandler(OnMTBPreventSleepModeChangedEvent);
    }

    /// <summary>
    /// Disconnects from the server stored by Advise. Handler lists on this sink are kept, so a
    /// later Advise attaches relays again for each event that still has handlers.
    /// </summary>
    public override void Unadvise(object toUnadvise) 
    {
      // Calling it when not advised, or a second time, returns at once.
      if(m_ServerInstance == null) return;
      // The queue worker is released first, before any relay is detached from the server.
      base.ReleaseEventQueueWorker();
      // Every relay is detached, including ones never attached because their event had no
      // handlers. Each removal builds a new delegate that compares equal to the relay by target
      // and method.
      m_ServerInstance.MTBParfocalCorrectionChangedEvent -= new MTBParfocalCorrectionChangedHandler(OnMTBParfocalCorrectionChangedEvent);
      m_ServerInstance.MTBLightManagerModeChangedEvent -= new MTBLightManagerModeChangedHandler(OnMTBLightManagerModeChangedEvent);
      m_ServerInstance.MTBLightManagerTemporaryOnOffChangedEvent -= new MTBLightManagerTemporaryOnOffChangedHandler(OnMTBLightManagerTemporaryOnOffChangedEvent);
      m_ServerInstance.MTBDazzleProtectionOnOffChangedEvent -= new MTBDazzleProtectionOnOffChangedHandler(OnMTBDazzleProtectionOnOffChangedEvent);
      m_ServerInstance.MTBContrastManagerContrastMethodChangedEvent -= new MTBContrastManagerContrastMethodChangedHandler(OnMTBContrastManagerContrastMethodChangedEvent);
      m_ServerInstance.MTBContrastManagerContrastMethodsChangedEvent -= new MTBContrastManagerContrastMethodsChangedHandler(OnMTBContrastManagerContrastMethodsChangedEvent);
      m_ServerInstance.MTBContrastManagerModeChangedEvent -= new MTBContrastManagerModeChangedHandler(OnMTBContrastManagerModeChangedEvent);
      m_ServerInstance.MTBCondenserFocusingOnOffChangedEvent -= new MTBCondenserFocusingOnOffChangedHandler(OnMTBCondenserFocusingOnOffChangedEvent);
      m_ServerInstance.MTBCurrentFeedOnOffChangedEvent -= new MTBCurrentFeedOnOffChangedHandler(OnMTBCurrentFeedOnOffChangedEvent);
      m_ServerInstance.MTBLoadWorkCouplingOnOffChangedEvent -= new MTBLoadWorkCouplingOnOffChangedHandler(OnMTBLoadWorkCouplingOnOffChangedEvent);
      m_ServerInstance.MTBVignettingFreeModeTemporaryOnOffChangedEvent -= new MTBVignettingFreeModeTemporaryOnOffChangedHandler(OnMTBVignettingFreeModeTemporaryOnOffChangedEvent);
      m_ServerInstance.MTBLaserSafetyChangedEvent -= new MTBLaserSafetyChangedHandler(OnMTBLaserSafetyChangedEvent);
      m_ServerInstance.MTBParcentralCorrectionOnOffChangedEvent -= new MTBParcentralCorrectionOnOffChangedHandler(OnMTBParcentralCorrectionOnOffChangedEvent);
      m_ServerInstance.MTBParcentralCorrectionSilentModeOnOffChangedEvent -= new MTBParcentralCorrectionSilentModeOnOffChangedHandler(OnMTBParcentralCorrectionSilentModeOnOffChangedEvent);
      m_ServerInstance.MTBParfocalCorrectionSilentModeOnOffChangedEvent -= new MTBParfocalCorrectionSilentModeOnOffChangedHandler(OnMTBParfocalCorrectionSilentModeOnOffChangedEvent);
      m_ServerInstance.MTBObjectiveCorrFocusCorrectionChangedEvent -= new MTBObjectiveCorrFocusCorrectionChangedHandler(OnMTBObjectiveCorrFocusCorrectionChangedEvent);
      m_ServerInstance.MTBParPolarizationCorrectionOnOffChangedEvent -= new MTBParPolarizationCorrectionOnOffChangedHandler(OnMTBParPolarizationCorrectionOnOffChangedEvent);
      m_ServerInstance.MTBParPolarizationCorrectionSilentModeOnOffChangedEvent -= new MTBParPolarizationCorrectionSilentModeOnOffChangedHandler(OnMTBParPolarizationCorrectionSilentModeOnOffChangedEvent);
      m_ServerInstance.MTBPreventSleepModeChangedEvent -= new MTBPreventSleepModeChangedHandler(OnMTBPreventSleepModeChangedEvent);
      // Clearing the field ends the advised state: from here the add and remove accessors only
      // change the local handler lists, and Advise may be called again.
      m_ServerInstance = null;
    }
  } // class MTBMicroscopeManagerEventSink
  //////////////////////////////////////////////////////////////////////////////
} // namespace ZENLELIO.MTB.Api
