/*
 * Four sink classes each relay a fixed set of events from one server object of a given interface
 * type to their own subscribers, and their attributes expose them to COM as event sources. Advise
 * casts and stores the server, calls GetEventQueueWorker, and hooks the server events that already
 * have client subscribers. The add and remove accessors keep each server hook in step with whether
 * its client list is empty. Each On... handler either passes the current delegate and its
 * arguments to the inherited m_EventQueueWorker or invokes the delegate directly. Unadvise
 * releases the worker, unhooks every server event and clears the stored server, after which Advise
 * may be called again.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// The Eventsink for the IMTBAxis interface
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E5202735-98DD-45AE-ADE4-28826E877274")]
    [ProgId("ZENLELIO.MTB2011.Api.MTBAxisEventSink")]
    [
    ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBAxisEvents, MTBApi, Version=3.5.10.0, "
                        + "Culture=neutral, PublicKeyToken=39820acb30580488")
    ]
    public class MTBAxisEventSink : MTBEventSink
    {
        #region Overriden Methods

        /// <summary>
        /// Advises for events.
        /// </summary>
        /// <param name="toAdvise">The object to advise.</param>
        public override void Advise(object toAdvise)
        {
            // Only one server per sink: a second Advise without an Unadvise in between throws
            // before anything changes, so the hooks on the first server stay intact.
            if(null != m_ServerInstance)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            // Casting null to an interface succeeds, so without this check the cast would store
            // null and any hooking below would dereference it.
            if (null == toAdvise)
                throw new ArgumentNullException("toAdvise");
            try
            {
                // If the cast fails, the assignment never happens and m_ServerInstance stays null.
                // The sink therefore stays unadvised and can be advised again after the
                // ArgumentOutOfRangeException, which carries the cast error as its inner
                // exception.
                m_ServerInstance = (IMTBAxis) toAdvise;
            }
           	catch (InvalidCastException E)
            {
                //Instance has wrong type
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
            }

            // Runs before any server hook is attached, so whatever it prepares is in place before
            // the first server event can reach a handler.
            GetEventQueueWorker(m_ServerInstance, null);

            // Server hooks are attached only for events that already have client subscribers;
            // events subscribed later are hooked by their add accessors. For example, if only an
            // on/off subscriber is present, just OnOnOffChanged is attached here and the other
            // nine server events stay unhooked.
            if (null != this.m_MTBOnOffChangedEvent)
                m_ServerInstance.MTBOnOffChangedEvent += this.OnOnOffChanged;
            
            if (null != this.m_MTBLoadWorkChangedEvent)
                m_ServerInstance.MTBLoadWorkChangedEvent += this.OnLoadWorkChanged;
            
            if (null != this.m_MTBSWLimitReachedEvent)
                m_ServerInstance.MTBSWLimitReachedEvent += this.OnSWLimitReached;
            
            if (null != this.m_MTBSWLimitChangedEvent)
                m_ServerInstance.MTBSWLimitChangedEvent += this.OnSWLimitChanged;

            if (null != this.m_MTBSWLimitEnabledEvent)
                m_ServerInstance.MTBSWLimitEnabledEvent += this.OnSWLimitEnabled;

            if (null != this.m_MTBCalibrationChangedEvent)
                m_ServerInstance.MTBCalibrationChangedEvent += this.OnCalibrationChanged;
            
            if (null != this.m_MTBMeasurementOriginChangedEvent)
                m_ServerInstance.MTBMeasurementOriginChangedEvent += this.OnMeasurementOriginChanged;
            
            if (null != this.m_MTBMeasurementPositionChangedEvent)
                m_ServerInstance.MTBMeasurementPositionChangedEvent += this.OnMeasurementPositionChanged;
            
            if (null != this.m_MTBClosedLoopChangedEvent)
                m_ServerInstance.MTBClosedLoopChangedEvent += this.OnClosedLoopChanged;

            if (null != this.m_MTBHandwheelOnOffChangedEvent)
                m_ServerInstance.MTBHandwheelOnOffChangedEvent += this.OnHandwheelOnOffChanged;
        }

        /// <summary>
        /// Unadvises for events.
        /// </summary>
        /// <param name="toUnadvise">The object to unadvise.</param>
        public override void Unadvise(object toUnadvise)
        {
            // If the sink is not advised there is nothing to detach, so a repeated Unadvise does
            // nothing. The argument is never read; the sink always detaches from the instance
            // stored by Advise.
            if (null == m_ServerInstance)
                return;

            // Runs while m_ServerInstance is still set and before any hook is removed.
            ReleaseEventQueueWorker();

            // All ten hooks are removed without checking which ones were attached. Depending on
            // when subscribers came and went, Advise and the add accessors may have attached any
            // subset of them.
            m_ServerInstance.MTBOnOffChangedEvent -= this.OnOnOffChanged;
            m_ServerInstance.MTBLoadWorkChangedEvent -= this.OnLoadWorkChanged;
            m_ServerInstance.MTBSWLimitReachedEvent -= this.OnSWLimitReached;
            m_ServerInstance.MTBSWLimitChangedEvent -= this.OnSWLimitChanged;
            m_ServerInstance.MTBSWLimitEnabledEvent -= this.OnSWLimitEnabled;
            m_ServerInstance.MTBCalibrationChangedEvent -= this.OnCalibrationChanged;
            m_ServerInstance.MTBMeasurementOriginChangedEvent -= this.OnMeasurementOriginChanged;
            m_ServerInstance.MTBMeasurementPositionChangedEvent -= this.OnMeasurementPositionChanged;
            m_ServerInstance.MTBClosedLoopChangedEvent -= this.OnClosedLoopChanged;
            m_ServerInstance.MTBHandwheelOnOffChangedEvent -= this.OnHandwheelOnOffChanged;

            // Clearing the reference lets Advise accept a server again. Client delegates in the
            // m_MTB... fields are kept, so a later Advise re-attaches the hooks for every event
            // that still has subscribers.
            m_ServerInstance = null;
        }

        #endregion Overriden Methods

        /// <summary>
        /// The reference to IMTBAxis.
        /// </summary>
        private IMTBAxis m_ServerInstance = null;

        #region Events

        /// <summary>
        /// Each field holds the combined client delegates for one event. Null means no subscriber;
        /// Advise and the accessors use a non-null value to decide that the matching server hook
        /// should exist.
        /// </summary>
        private MTBAxisOnOffChangedHandler m_MTBOnOffChangedEvent;
        private MTBAxisLoadWorkChangedHandler m_MTBLoadWorkChangedEvent;
        private MTBAxisSWLimitReachedHandler m_MTBSWLimitReachedEvent;
        private MTBAxisSWLimitChangedHandler m_MTBSWLimitChangedEvent;
        private MTBAxisSWLimitEnabledHandler m_MTBSWLimitEnabledEvent;
        private MTBAxisCalibrationChangedHandler m_MTBCalibrationChangedEvent;
        private MTBAxisMeasurementOriginChangedHandler m_MTBMeasurementOriginChangedEvent;
        private MTBAxisMeasurementPositionChangedHandler m_MTBMeasurementPositionChangedEvent;
        private MTBClosedLoopChangedHandler m_MTBClosedLoopChangedEvent;
        private MTBAxisHandwheelOnOffChangedHandler m_MTBHandwheelOnOffChangedEvent;

        /// <summary>
        /// Occurs when the on/off state changes.
        /// </summary>
        public event MTBAxisOnOffChangedHandler MTBOnOffChangedEvent
        {
            add
            {
                m_MTBOnOffChangedEvent += value;
                // The list equals value only when it was empty before this add, so the server hook
                // is attached once, on the first subscriber. Example: adding A to an empty list
                // gives A, which equals value, so the hook is attached; adding B next gives A+B,
                // which does not equal B, so nothing more is attached. Before Advise,
                // m_ServerInstance is null and only the delegate is stored.
                if (null != m_ServerInstance && m_MTBOnOffChangedEvent == value)
                    m_ServerInstance.MTBOnOffChangedEvent += this.OnOnOffChanged;
            }
            // While advised, removing the last client subscriber also removes the server hook for
            // this event.
            remove
            {
                m_MTBOnOffChangedEvent -= value;
                // Example: with A and B subscribed, removing A leaves B and the hook stays;
                // removing B then leaves null and the hook is detached. Removing a delegate that
                // was never added leaves the list unchanged.
                if (null != m_ServerInstance && m_MTBOnOffChangedEvent == null)
                    m_ServerInstance.MTBOnOffChangedEvent -= this.OnOnOffChanged;
            }
        }

        /// <summary>
        /// Occurs when the load work position changes.
        /// </summary>
        public event MTBAxisLoadWorkChangedHandler MTBLoadWorkChangedEvent
        {
            add
            {
                m_MTBLoadWorkChangedEvent += value;
                // Same first-subscriber rule as the on/off event: the load-work hook is attached
                // only when this add turns an empty list into a non-empty one while the sink is
                // advised.
                if (null != m_ServerInstance && m_MTBLoadWorkChangedEvent == value)
                    m_ServerInstance.MTBLoadWorkChangedEvent += this.OnLoadWorkChanged;
            }
            remove
            {
                m_MTBLoadWorkChangedEvent -= value;
                if (null != m_ServerInstance && m_MTBLoadWorkChangedEvent == null)
                    m_ServerInstance.MTBLoadWorkChangedEvent -= this.OnLoadWorkChanged;
            }
        }

        /// <summary>
        /// Occurs when a sw limit is reached.
        /// </summary>
        public event MTBAxisSWLimitReachedHandler MTBSWLimitReachedEvent
        {
            add
            {
                m_MTBSWLimitReachedEvent += value;
                if (null != m_ServerInstance && m_MTBSWLimitReachedEvent == value)
                    m_ServerInstance.MTBSWLimitReachedEvent += this.OnSWLimitReached;
            }
            remove
            {
                m_MTBSWLimitReachedEvent -= value;
                // The reached-limit hook is detached only when the last client delegate is gone,
                // never on a partial remove.
                if (null != m_ServerInstance && m_MTBSWLimitReachedEvent == null)
                    m_ServerInstance.MTBSWLimitReachedEvent -= this.OnSWLimitReached;
            }
        }

        /// <summary>
        /// Occurs when a sw limit changes.
        /// </summary>
        public event MTBAxisSWLimitChangedHandler MTBSWLimitChangedEvent
        {
            add
            {
                m_MTBSWLimitChangedEvent += value;
                // Adding the same delegate a second time gives a list of two entries that no
                // longer equals value, so no second server hook is attached.
                if (null != m_ServerInstance && m_MTBSWLimitChangedEvent == value)
                    m_ServerInstance.MTBSWLimitChangedEvent += this.OnSWLimitChanged;
            }
            remove
            {
                m_MTBSWLimitChangedEvent -= value;
                if (null != m_ServerInstance && m_MTBSWLimitChangedEvent == null)
                    m_ServerInstance.MTBSWLimitChangedEvent -= this.OnSWLimitChanged;
            }
        }

        /// <summary>
        /// Occurs when a sw limit is enabled or disabled.
        /// </summary>
        public event MTBAxisSWLimitEnabledHandler MTBSWLimitEnabledEvent
        {
            add
            {
                m_MTBSWLimitEnabledEvent += value;
                if (null != m_ServerInstance && m_MTBSWLimitEnabledEvent == value)
                    m_ServerInstance.MTBSWLimitEnabledEvent += this.OnSWLimitEnabled;
            }
            remove
            {
                m_MTBSWLimitEnabledEvent -= value;
                // While unadvised, m_ServerInstance is null, so the list changes but no server
                // call is made.
                if (null != m_ServerInstance && m_MTBSWLimitEnabledEvent == null)
                    m_ServerInstance.MTBSWLimitEnabledEvent -= this.OnSWLimitEnabled;
            }
        }

        /// <summary>
        /// Occurs when the calibration mode changes.
        /// </summary>
        public event MTBAxisCalibrationChangedHandler MTBCalibrationChangedEvent
        {
            add
            {
                m_MTBCalibrationChangedEvent += value;
                // The calibration hook follows the same pattern: attached on the first client
                // subscriber while advised, detached on the last.
                if (null != m_ServerInstance && m_MTBCalibrationChangedEvent == value)
                    m_ServerInstance.MTBCalibrationChangedEvent += this.OnCalibrationChanged;
            }
            remove
            {
                m_MTBCalibrationChangedEvent -= value;
                if (null != m_ServerInstance && m_MTBCalibrationChangedEvent == null)
                    m_ServerInstance.MTBCalibrationChangedEvent -= this.OnCalibrationChanged;
            }
        }

        /// <summary>
        /// Occurs when the measurement origin changes.
        /// </summary>
        public event MTBAxisMeasurementOriginChangedHandler MTBMeasurementOriginChangedEvent
        {
            add
            {
                m_MTBMeasurementOriginChangedEvent += value;
                if (null != m_ServerInstance && m_MTBMeasurementOriginChangedEvent == value)
                    m_ServerInstance.MTBMeasurementOriginChangedEvent += this.OnMeasurementOriginChanged;
            }
            remove
            {
                m_MTBMeasurementOriginChangedEvent -= value;
                // Removing subscribers before Advise only shrinks the list; Advise later hooks
                // this event only if the list is still non-null.
                if (null != m_ServerInstance && m_MTBMeasurementOriginChangedEvent == null)
                    m_ServerInstance.MTBMeasurementOriginChangedEvent -= this.OnMeasurementOriginChanged;
            }
        }

        /// <summary>
        /// Occurs when the measurement position changes.
        /// </summary>
        public event MTBAxisMeasurementPositionChangedHandler MTBMeasurementPositionChangedEvent
        {
            add
            {
                m_MTBMeasurementPositionChangedEvent += value;
                // Ties the measurement-position hook to the first subscriber, so the server calls
                // OnMeasurementPositionChanged through at most one hook from this accessor.
                if (null != m_ServerInstance && m_MTBMeasurementPositionChangedEvent == value)
                    m_ServerInstance.MTBMeasurementPositionChangedEvent += this.OnMeasurementPositionChanged;
            }
            remove
            {
                m_MTBMeasurementPositionChangedEvent -= value;
                if (null != m_ServerInstance && m_MTBMeasurementPositionChangedEvent == null)
                    m_ServerInstance.MTBMeasurementPositionChangedEvent -= this.OnMeasurementPositionChanged;
            }
        }

        /// <summary>
        /// Occurs when the closed loop state changes.
        /// </summary>
        public event MTBClosedLoopChangedHandler MTBClosedLoopChangedEvent
        {
            add
            {
                m_MTBClosedLoopChangedEvent += value;
                if (null != m_ServerInstance && m_MTBClosedLoopChangedEvent == value)
                    m_ServerInstance.MTBClosedLoopChangedEvent += this.OnClosedLoopChanged;
            }
            remove
            {
                m_MTBClosedLoopChangedEvent -= value;
                // The closed-loop hook is dropped once no client delegate remains, so later server
                // closed-loop events no longer reach this sink.
                if (null != m_ServerInstance && m_MTBClosedLoopChangedEvent == null)
                    m_ServerInstance.MTBClosedLoopChangedEvent -= this.OnClosedLoopChanged;
            }
        }

        /// <summary>
        /// Occurs when the handwheel on/off state changes.
        /// </summary>
        public event MTBAxisHandwheelOnOffChangedHandler MTBHandwheelOnOffChangedEvent
        {
            add
            {
                m_MTBHandwheelOnOffChangedEvent += value;
                // The handwheel event follows the same first-add and last-remove rule as the nine
                // other axis events.
                if (null != m_ServerInstance && m_MTBHandwheelOnOffChangedEvent == value)
                    m_ServerInstance.MTBHandwheelOnOffChangedEvent += this.OnHandwheelOnOffChanged;
            }
            remove
            {
                m_MTBHandwheelOnOffChangedEvent -= value;
                if (null != m_ServerInstance && m_MTBHandwheelOnOffChangedEvent == null)
                    m_ServerInstance.MTBHandwheelOnOffChangedEvent -= this.OnHandwheelOnOffChanged;
            }
        }

        #endregion Events

        #region Event Handling

        /// <summary>
        /// Fires the on>Off changed event.
        /// </summary>
        /// <param name="onOff">The new state.</param>
        public void OnOnOffChanged(MTBOnOff onOff)
        {
            // When a queue worker exists, the delegate list as it stands now and the boxed
            // argument are handed to it. Delegates are immutable, so subscribing or unsubscribing
            // after this call does not change the delegate the queued entry holds. Without a
            // worker, subscribers run synchronously on the thread that called this method.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBOnOffChangedEvent, new Object[] { onOff });
            else
            if (null != m_MTBOnOffChangedEvent)
                m_MTBOnOffChangedEvent(onOff);
        }

        /// <summary>
        /// Fires the load work changed event.
        /// </summary>
        /// <param name="lwType">TypeO of the new loadwork position.</param>
        public void OnLoadWorkChanged(MTBLoadWorkPosition lwType)
        {
            // The argument array holds the single load-work position, in the same position as the
            // parameter of the direct call below.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBLoadWorkChangedEvent, new Object[] { lwType });
            else
                if (null != m_MTBLoadWorkChangedEvent)
                m_MTBLoadWorkChangedEvent(lwType);
        }

        /// <summary>
        /// Raises teh sw limit reached event.
        /// </summary>
        /// <param name="state">Tstate</param>
        /// <param name="limit">The object on which the reached limit is.</param>
        public void OnSWLimitReached(bool state, MTBLimits limit)
        {
            // The arguments are queued as state, then limit, the same order the direct call passes
            // them to MTBAxisSWLimitReachedHandler.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBSWLimitReachedEvent, new Object[] { state, limit });
            else
                if (null != m_MTBSWLimitReachedEvent)
                m_MTBSWLimitReachedEvent(state, limit);
        }

        /// <summary>
        /// Raises the sw limit state changed event.
        /// </summary>
        /// <param name="upper">The limit that has changed</param>
        /// <param name="limits">Hashtable containing the limits as double</param>
        public void OnSWLimitChanged(bool upper, Hashtable limits)
        {
            // The server's Hashtable reference itself goes into the argument array; this method
            // makes no copy of it.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBSWLimitChangedEvent, new Object[] { upper, limits });
            else
                if (null != m_MTBSWLimitChangedEvent)
                m_MTBSWLimitChangedEvent(upper, limits);
        }

        /// <summary>
        /// Raises the sw limit enabled state changed event.
        /// </summary>
        /// <param name="upper">The limit that has changed</param>
        /// <param name="enable">Indicator whether the changed limit has been enabled or disabled</param>
        public void OnSWLimitEnabled(bool upper, bool enable)
        {
            // Both arguments are booleans, so only their position in the array tells which limit
            // changed (upper) apart from its new enabled state (enable).
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBSWLimitEnabledEvent, new Object[] { upper, enable });
            else
                if (null != m_MTBSWLimitEnabledEvent)
                m_MTBSWLimitEnabledEvent(upper, enable);
        }

        /// <summary>
        /// Fires the calibration changed event.
        /// </summary>
        /// <param name="mode">Thenew calibration mode.</param>
        public void OnCalibrationChanged(MTBCalibrationModes mode)
        {
            // The calibration mode is boxed into a one-element array on the queued path and passed
            // unboxed on the direct path.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBCalibrationChangedEvent, new Object[] { mode });
            else
                if (null != m_MTBCalibrationChangedEvent)
                m_MTBCalibrationChangedEvent(mode);
        }

        /// <summary>
        /// Fires the measurement origin changed event.
        /// </summary>
        /// <param name="origins">Hashtable of the new origin values in microns for the axes. 
        /// Look for <see cref="MTBAxisTypes">MTBAxisTypes</see> enumeration for the entries</param>
        public void OnMeasurementOriginChanged(Hashtable origins)
        {
            // This method does not inspect origins; whatever the server supplies, including null,
            // is forwarded as is on either path.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBMeasurementOriginChangedEvent, new Object[] { origins });
            else
                if (null != m_MTBMeasurementOriginChangedEvent)
                m_MTBMeasurementOriginChangedEvent(origins);
        }

        /// <summary>
        /// Fires the measurement position changed event.
        /// </summary>
        /// <param name="positions">Hashtable of the new position values in microns for the axes. 
        /// Look for <see cref="MTBAxisTypes">MTBAxisTypes</see> enumeration for the entries</param>
        public void OnMeasurementPositionChanged(Hashtable positions)
        {
            // Like the origin handler, it forwards the positions Hashtable without reading it, so
            // the choice between queued and direct delivery depends only on m_EventQueueWorker.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBMeasurementPositionChangedEvent, new Object[] { positions });
            else
                if (null != m_MTBMeasurementPositionChangedEvent)
                m_MTBMeasurementPositionChangedEvent(positions);
        }

        /// <summary>
        /// Fires the Closed Loop changed event.
        /// </summary>
        /// <param name="onOff">The new state.</param>
        public void OnClosedLoopChanged(MTBOnOff onOff)
        {
            // Closed-loop changes carry MTBOnOff like the on/off and handwheel events but go only
            // to their own subscriber list.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBClosedLoopChangedEvent, new Object[] { onOff });
            else
                if (null != m_MTBClosedLoopChangedEvent)
                m_MTBClosedLoopChangedEvent(onOff);
        }

        /// <summary>
        /// Fires the stage handwheel on/off changed event.
        /// </summary>
        /// <param name="onOff">The new state.</param>
        public void OnHandwheelOnOffChanged(MTBOnOff onOff)
        {
            // Final axis handler; on both paths the handwheel state reaches only the subscribers
            // of MTBHandwheelOnOffChangedEvent.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBHandwheelOnOffChangedEvent, new Object[] { onOff });
            else
                if (null != m_MTBHandwheelOnOffChangedEvent)
                m_MTBHandwheelOnOffChangedEvent(onOff);
        }

        #endregion Event Handling
    }


    /// <summary>
    /// The Eventsink for the IMTBStage interface
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E520273B-98DD-45AE-ADE4-28826E877274")]
    [ProgId("ZENLELIO.MTB2011.Api.MTBStageEventSink")]
    [
   	ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBStageEvents, MTBApi, Version=3.5.10.0, "
                                + "Culture=neutral, PublicKeyToken=39820acb30580488")
    ]
    public class MTBStageEventSink : MTBEventSink
    {
        /// <summary>
        /// Same contract as the axis sink: one server at a time, null rejected, wrong type rejected
        /// with ArgumentOutOfRangeException, then the single stage event hooked only if it already
        /// has subscribers.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (null != this.m_ServerInstance)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (null == toAdvise)
                throw new ArgumentNullException("toAdvise");
            try
            {
                m_ServerInstance = (IMTBStage)toAdvise;
            }
        	catch (InvalidCastException E)
            {
                //Instance has wrong type
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
            }

            // Called with the cast server and null, before the position-settled hook is attached.
            GetEventQueueWorker(m_ServerInstance, null);

            // This sink relays one server event, so at most one hook is attached here.
            if (null != this.m_MTBPositionSettledEvent)
                m_ServerInstance.MTBPositionSettledEvent += this.OnPositionSettled;
        }

        /// <summary>
        /// Unadvises for events
        /// </summary>
        /// <param name="toUnadvise">The object to unadvise.</param>
        public override void Unadvise(object toUnadvise)
        {
            // Without a prior successful Advise there is nothing to release or unhook.
            if (null == m_ServerInstance)
                return;

            ReleaseEventQueueWorker();

            // Removed without checking whether it was attached, since it depends on whether any
            // client had subscribed.
            m_ServerInstance.MTBPositionSettledEvent -= this.OnPositionSettled;

            // Lets Advise be called again; m_MTBPositionSettledEvent keeps its subscribers for
            // that next Advise.
            m_ServerInstance = null;
        }

        /// <summary>
        /// The reference to IMTBStage.
        /// </summary>
        private IMTBStage m_ServerInstance = null;

        /// <summary>
        /// Client subscribers for the settled event; null while nobody listens, which keeps Advise
        /// from hooking the server event.
        /// </summary>
        private MTBStagePositionSettledHandler m_MTBPositionSettledEvent;

        /// <summary>
        /// Occurs when the stage position has settled.
        /// </summary>
        public event MTBStagePositionSettledHandler MTBPositionSettledEvent
        {
            add
            {
                m_MTBPositionSettledEvent += value;
                // Example: the first subscriber makes the list equal value and, if advised,
                // attaches OnPositionSettled; later subscribers only extend the list.
                if (null != m_ServerInstance && m_MTBPositionSettledEvent == value)
                    m_ServerInstance.MTBPositionSettledEvent += this.OnPositionSettled;
            }
            remove
            {
                m_MTBPositionSettledEvent -= value;
                if (null != m_ServerInstance && m_MTBPositionSettledEvent == null)
                    m_ServerInstance.MTBPositionSettledEvent -= this.OnPositionSettled;
            }
        }

        /// <summary>
        /// Fires the MTBPositionSettled event.
        /// </summary>
        /// <param name="xPositions">A Hashtable containing x positions of different axes</param>
        /// <param name="yPositions">A Hashtable containing y positions of different axes</param>
        public void OnPositionSettled(Hashtable xPositions, Hashtable yPositions)
        {
            // Both Hashtables are queued as xPositions, then yPositions, the same order the direct
            // call uses.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBPositionSettledEvent, new Object[] { xPositions, yPositions });
            else
                if (null != m_MTBPositionSettledEvent)
                m_MTBPositionSettledEvent(xPositions, yPositions);
        }

    }

    /// <summary>
    /// The Eventsink for the IMTBMagnificationPort interface
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E5202751-98DD-45AE-ADE4-28826E877274")]
    [ProgId("ZENLELIO.MTB2011.Api.MTBMagnificationPortEventSink")]
    [ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBMagnificationPortEvents, MTBApi, Version=3.5.10.0, "
                         + "Culture=neutral, PublicKeyToken=39820acb30580488")]
    public class MTBMagnificationPortEventSink : MTBEventSink
    {
        /// <summary>
        /// Advises for events
        /// </summary>
        /// <param name="toAdvise">The object to advise.</param>
        public override void Advise(object toAdvise)
        {
            // Same rules as the other sinks: a second Advise throws, and a failed cast leaves the
            // sink unadvised.
            if (null != m_ServerInstance)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (null == toAdvise)
                throw new ArgumentNullException("toAdvise");
            try
            {
                m_ServerInstance = (IMTBMagnificationPort)toAdvise;
            }
        	catch (InvalidCastException E)
            {
                //Instance has wrong type
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
            }

            // Called before either of the two port hooks is attached.
            GetEventQueueWorker(m_ServerInstance, null);

            // Magnification and aperture are hooked independently, so a sink with only aperture
            // subscribers attaches only the aperture hook.
            if (null != this.m_MTBTotalMagnificationChangedEvent)
                m_ServerInstance.MTBTotalMagnificationChangedEvent += this.OnMTBTotalMagnificationChanged;

            if (null != this.m_MTBTotalApertureChangedEvent)
                m_ServerInstance.MTBTotalApertureChangedEvent += this.OnMTBTotalApertureChanged;
        }
        /// <summary>
        /// Unadvises for events
        /// </summary>
        /// <param name="toUnadvise">The object to unadvise.</param>
        public override void Unadvise(object toUnadvise)
        {
            // Returns at once when not advised, so Unadvise may be called any number of times.
            if (null == m_ServerInstance)
                return;

            ReleaseEventQueueWorker();

            // Both hooks are removed regardless of which were attached by Advise or the add
            // accessors.
            m_ServerInstance.MTBTotalMagnificationChangedEvent -= this.OnMTBTotalMagnificationChanged;
            m_ServerInstance.MTBTotalApertureChangedEvent -= this.OnMTBTotalApertureChanged;
            
            m_ServerInstance = null;
        }

        /// <summary>
        /// Set by a successful Advise and cleared by Unadvise. Non-null means advised, and the
        /// event accessors attach or detach server hooks only while it is set.
        /// </summary>
        private IMTBMagnificationPort m_ServerInstance = null;

        /// <summary>
        /// Null while an event has no client subscribers; Advise and the accessors read these
        /// fields to decide which server hooks should exist.
        /// </summary>
        private MTBPortTotalMagnificationChangedHandler m_MTBTotalMagnificationChangedEvent;
        private MTBPortTotalApertureChangedHandler m_MTBTotalApertureChangedEvent;

        /// <summary>
        /// Occurs when the total magnification changes.
        /// </summary>
        public event MTBPortTotalMagnificationChangedHandler MTBTotalMagnificationChangedEvent
        {
            add
            {
                m_MTBTotalMagnificationChangedEvent += value;
                // Attaches the magnification hook only when this add makes the list non-empty
                // while advised; further subscribers share that single hook.
                if (null != m_ServerInstance && m_MTBTotalMagnificationChangedEvent == value)
                    m_ServerInstance.MTBTotalMagnificationChangedEvent += this.OnMTBTotalMagnificationChanged;
            }
            remove
            {
                m_MTBTotalMagnificationChangedEvent -= value;
                if (null != m_ServerInstance && m_MTBTotalMagnificationChangedEvent == null)
                    m_ServerInstance.MTBTotalMagnificationChangedEvent -= this.OnMTBTotalMagnificationChanged;
            }
        }

        /// <summary>
        /// Occurs when the total aperture changes.
        /// </summary>
        public event MTBPortTotalApertureChangedHandler MTBTotalApertureChangedEvent
        {
            add
            {
                m_MTBTotalApertureChangedEvent += value;
                if (null != m_ServerInstance && m_MTBTotalApertureChangedEvent == value)
                    m_ServerInstance.MTBTotalApertureChangedEvent += this.OnMTBTotalApertureChanged;
            }
            remove
            {
                m_MTBTotalApertureChangedEvent -= value;
                // Detaches the aperture hook once its last subscriber is removed; with other
                // subscribers left the hook stays.
                if (null != m_ServerInstance && m_MTBTotalApertureChangedEvent == null)
                    m_ServerInstance.MTBTotalApertureChangedEvent -= this.OnMTBTotalApertureChanged;
            }
        }

        /// <summary>
        /// Raises the Total Magnification Changed event
        /// </summary>
        /// <param name="magnification">The new magnification value</param>
        public void OnMTBTotalMagnificationChanged(double magnification)
        {
            // The double is boxed into the argument array on the queued path; the direct path
            // passes it unboxed.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBTotalMagnificationChangedEvent, new Object[] { magnification});
            else
                if (null != m_MTBTotalMagnificationChangedEvent)
                m_MTBTotalMagnificationChangedEvent(magnification);
        }

        /// <summary>
        /// Raises the Total Aperture Changed event
        /// </summary>
        /// <param name="aperture">The new aperture value</param>
        public void OnMTBTotalApertureChanged(double aperture)
        {
            // The aperture value follows the same path choice: queued when m_EventQueueWorker is
            // set, otherwise an immediate synchronous call.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBTotalApertureChangedEvent, new Object[] { aperture });
            else
                if (null != m_MTBTotalApertureChangedEvent)
                m_MTBTotalApertureChangedEvent(aperture);
        }
    }

    /// <summary>
    /// The Eventsink for the IMTBEyepiece interface
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E5202752-98DD-45AE-ADE4-28826E877274")]
    [ProgId("ZENLELIO.MTB2011.Api.MTBEyepieceEventSink")]
    [ComSourceInterfaces("ZENLELIO.MTB.Api.IMTBEyepieceEvents, MTBApi, Version=3.5.10.0, "
                         + "Culture=neutral, PublicKeyToken=39820acb30580488")]
    public class MTBEyepieceEventSink : MTBEventSink
    {
        /// <summary>
        /// Advises for events
        /// </summary>
        /// <param name="toAdvise">The object to advise.</param>
        public override void Advise(object toAdvise)
        {
            // Same advise rules as the other sinks; the guard comes first so an already advised
            // sink is never partly re-advised.
            if (null != m_ServerInstance)
                throw new InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
            if (null == toAdvise)
                throw new ArgumentNullException("toAdvise");
            try
            {
                m_ServerInstance = (IMTBEyepiece)toAdvise;
            }
        	catch (InvalidCastException E)
            {
                //Instance has wrong type
                throw new ArgumentOutOfRangeException("toAdvise is of wrong type", E);
            }

            // Called once the eyepiece server is stored, before any of the three hooks is
            // attached.
            GetEventQueueWorker(m_ServerInstance, null);

            // Each of the three eyepiece events is hooked separately and only if it has
            // subscribers, so any subset of the three hooks may be attached here.
            if (null != this.m_MTBTotalFieldOfViewChangedEvent)
                m_ServerInstance.MTBTotalFieldOfViewChangedEvent += this.OnMTBTotalFieldOfViewChanged;

            if (null != this.m_MTBDepthOfFieldChangedEvent)
                m_ServerInstance.MTBDepthOfFieldChangedEvent += this.OnMTBDepthOfFieldChanged;

            if (null != this.m_MTBResolutionChangedEvent)
                m_ServerInstance.MTBResolutionChangedEvent += this.OnMTBResolutionChanged;

        }

        /// <summary>
        /// Unadvises for events
        /// </summary>
        /// <param name="toUnadvise">The object to unadvise.</param>
        public override void Unadvise(object toUnadvise)
        {
            // No-op unless a successful Advise is still in effect.
            if (null == m_ServerInstance)
                return;

            ReleaseEventQueueWorker();

            // All three hooks are removed without checking which were attached.
            m_ServerInstance.MTBTotalFieldOfViewChangedEvent -= this.OnMTBTotalFieldOfViewChanged;
            m_ServerInstance.MTBDepthOfFieldChangedEvent -= this.OnMTBDepthOfFieldChanged;
            m_ServerInstance.MTBResolutionChangedEvent -= this.OnMTBResolutionChanged;
            
            // After this the accessors stop touching the server, and Advise may attach the sink to
            // a new one.
            m_ServerInstance = null;
        }

        /// <summary>
        /// Holds the advised eyepiece server; the accessors and Unadvise use it only while it is
        /// non-null.
        /// </summary>
        private IMTBEyepiece m_ServerInstance = null;

        /// <summary>
        /// One client delegate list per eyepiece event; null means no subscriber, so Advise leaves
        /// that event unhooked.
        /// </summary>
        private MTBPortTotalFieldOfViewChangedHandler m_MTBTotalFieldOfViewChangedEvent;
        private MTBPortDepthOfFieldChangedHandler m_MTBDepthOfFieldChangedEvent;
        private MTBEyepieceResolutionChangedHandler m_MTBResolutionChangedEvent;

        /// <summary>
        /// Occurs when the total field of view changes.
        /// </summary>
        public event MTBPortTotalFieldOfViewChangedHandler MTBTotalFieldOfViewChangedEvent
        {
            add
            {
                m_MTBTotalFieldOfViewChangedEvent += value;
                // The field-of-view hook is attached only by the add that turns an empty list into
                // a non-empty one while advised.
                if (null != m_ServerInstance && m_MTBTotalFieldOfViewChangedEvent == value)
                    m_ServerInstance.MTBTotalFieldOfViewChangedEvent += this.OnMTBTotalFieldOfViewChanged;
            }
            remove
            {
                m_MTBTotalFieldOfViewChangedEvent -= value;
                if (null != m_ServerInstance && m_MTBTotalFieldOfViewChangedEvent == null)
                    m_ServerInstance.MTBTotalFieldOfViewChangedEvent -= this.OnMTBTotalFieldOfViewChanged;
            }
        }

        /// <summary>
        /// Occurs when the depth of field changes.
        /// </summary>
        public event MTBPortDepthOfFieldChangedHandler MTBDepthOfFieldChangedEvent
        {
            add
            {
                m_MTBDepthOfFieldChangedEvent += value;
                if (null != m_ServerInstance && m_MTBDepthOfFieldChangedEvent == value)
                    m_ServerInstance.MTBDepthOfFieldChangedEvent += this.OnMTBDepthOfFieldChanged;
            }
            remove
            {
                m_MTBDepthOfFieldChangedEvent -= value;
                // The depth-of-field hook is dropped when the list becomes null, so no empty relay
                // stays attached to the server.
                if (null != m_ServerInstance && m_MTBDepthOfFieldChangedEvent == null)
                    m_ServerInstance.MTBDepthOfFieldChangedEvent -= this.OnMTBDepthOfFieldChanged;
            }
        }

        /// <summary>
        /// Occurs when the resolution changes.
        /// </summary>
        public event MTBEyepieceResolutionChangedHandler MTBResolutionChangedEvent
        {
            add
            {
                m_MTBResolutionChangedEvent += value;
                if (null != m_ServerInstance && m_MTBResolutionChangedEvent == value)
                    m_ServerInstance.MTBResolutionChangedEvent += this.OnMTBResolutionChanged;
            }
            remove
            {
                m_MTBResolutionChangedEvent -= value;
                // Before Advise this only updates the list; the hook is attached later by Advise
                // if subscribers remain.
                if (null != m_ServerInstance && m_MTBResolutionChangedEvent == null)
                    m_ServerInstance.MTBResolutionChangedEvent -= this.OnMTBResolutionChanged;
            }
        }

        /// <summary>
        /// Raises the total FieldOfView Changed event
        /// </summary>
        /// <param name="fieldOfView">The new total field of view value</param>
        public void OnMTBTotalFieldOfViewChanged(double fieldOfView)
        {
            // On the queued path the delegate list as it is at this moment goes to the worker
            // along with the boxed value.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBTotalFieldOfViewChangedEvent, new Object[] { fieldOfView });
            else
                if (null != m_MTBTotalFieldOfViewChangedEvent)
                m_MTBTotalFieldOfViewChangedEvent(fieldOfView);
        }

        /// <summary>
        /// Raises the total Field Depth Changed event
        /// </summary>
        /// <param name="depthOfField">The new depth of field value</param>
        public void OnMTBDepthOfFieldChanged(double depthOfField)
        {
            // Depth of field follows the same rule: queued if a worker exists, otherwise delivered
            // at once when the list is non-null.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBDepthOfFieldChangedEvent, new Object[] { depthOfField });
            else
                if (null != m_MTBDepthOfFieldChangedEvent)
                m_MTBDepthOfFieldChangedEvent(depthOfField);
        }

        /// <summary>
        /// Raises the Resolution Changed event
        /// </summary>
        /// <param name="resolution">The new resolution value</param>
        public void OnMTBResolutionChanged(double resolution)
        {
            // Last eyepiece handler; the resolution value reaches only MTBResolutionChangedEvent
            // subscribers on either path.
            if (null != this.m_EventQueueWorker)
                this.m_EventQueueWorker.Add(this.m_MTBResolutionChangedEvent, new Object[] { resolution });
            else
                if (null != m_MTBResolutionChangedEvent)
                m_MTBResolutionChangedEvent(resolution);
        }
    }
}
