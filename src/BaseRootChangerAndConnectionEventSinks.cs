using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
   /// <summary>
   /// haendlerschnittstelle fuer die Fehler-Events von IMTBBase
   /// (fuer Tischklemme und Objektivwechsler usw.)
   /// </summary>
   [Guid("E520271C-98DD-45AE-ADE4-28826E877274")]
   [ComSourceInterfaces(typeof(IMTBBaseEvents))]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("ZENLELIO.MTB2011.Api.MTBBaseEventSink")] 
   public class MTBBaseEventSink : MTBEventSink
   {
      #region Private Members

      /// <summary>
      /// own instance of IMTBBase-server
      /// </summary>
      private IMTBBase m_ServerInstance = null;


      /// <summary>
      /// instance for each MTBErrorEvent
      /// </summary>
      private MTBBaseErrorHandler m_MTBErrorEvent = null;


      /// <summary>
      /// instance for each MTBLockingChangedEvent
      /// </summary>
      private MTBBaseLockingChangedHandler m_MTBLockingChangedEvent = null;


      /// <summary>
      /// instance for each MTBMonitoringChangedEvent
      /// </summary>
      private MTBBaseMonitoringChangedHandler m_MTBMonitoringChangedEvent = null;


      /// <summary>
      /// instance for each MTBBusyChangedEvent
      /// </summary>
      private MTBBaseBusyChangedHandler m_MTBBusyChangedEvent = null;

      #endregion
      #region Event Handling

      /// <summary>
      /// add or remove a EventHandler to a MTBErrorEvent message
      /// </summary>
      public event MTBBaseErrorHandler MTBErrorEvent
      {
         add     
         {
            // The local delegate list is kept even while unadvised, so Advise can register the
            // server side later if any handler exists.
            m_MTBErrorEvent += value;
            // This branch is only taken while advised. The first handler added here attaches the
            // OnMTBError registration at the server.
            if (m_ServerInstance != null && m_MTBErrorEvent == value)
               m_ServerInstance.MTBErrorEvent += new MTBBaseErrorHandler(OnMTBError); 
         }
         remove
         {
            // The removal mirrors add: removing the last local handler removes the server
            // registration.
            m_MTBErrorEvent -= value;
            // Removing a newly created delegate works because delegate equality compares target
            // and method, not instance identity.
            if (m_ServerInstance != null && m_MTBErrorEvent == null)
               m_ServerInstance.MTBErrorEvent -= new MTBBaseErrorHandler(OnMTBError); 
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBLockingChangedEvent message
      /// </summary>
      public event MTBBaseLockingChangedHandler MTBLockingChangedEvent
      {
         add
         {
            // This follows the same rule as MTBErrorEvent: while advised, the server registration
            // exists as long as there is a local handler.
            m_MTBLockingChangedEvent += value;
            if (m_ServerInstance != null && m_MTBLockingChangedEvent == value)
               m_ServerInstance.MTBLockingChangedEvent += new MTBBaseLockingChangedHandler(OnMTBLockingChanged);
         }
         remove
         {
            // Removing a handler that was never added leaves the list unchanged, and the server
            // registration stays while other handlers remain.
            m_MTBLockingChangedEvent -= value;
            if (m_ServerInstance != null && m_MTBLockingChangedEvent == null)
               m_ServerInstance.MTBLockingChangedEvent -= new MTBBaseLockingChangedHandler(OnMTBLockingChanged);
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBMonitoringChangedEvent message
      /// </summary>
      public event MTBBaseMonitoringChangedHandler MTBMonitoringChangedEvent
      {
         add
         {
            // The local list is the source Advise checks before it registers
            // OnMTBMonitoringChanged at the server.
            m_MTBMonitoringChangedEvent += value;
            if (m_ServerInstance != null && m_MTBMonitoringChangedEvent == value)
               m_ServerInstance.MTBMonitoringChangedEvent += new MTBBaseMonitoringChangedHandler(OnMTBMonitoringChanged);
         }
         remove
         {
            m_MTBMonitoringChangedEvent -= value;
            if (m_ServerInstance != null && m_MTBMonitoringChangedEvent == null)
               m_ServerInstance.MTBMonitoringChangedEvent -= new MTBBaseMonitoringChangedHandler(OnMTBMonitoringChanged);
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBBusyChangedEvent message
      /// </summary>
      public event MTBBaseBusyChangedHandler MTBBusyChangedEvent
      {
         add
         {
            // The local list is kept regardless of advise state. The server side is attached only
            // while m_ServerInstance is set.
            m_MTBBusyChangedEvent += value;
            if (m_ServerInstance != null && m_MTBBusyChangedEvent == value)
               m_ServerInstance.MTBBusyChangedEvent += new MTBBaseBusyChangedHandler(OnMTBBusyChanged);
         }
         remove
         {
            m_MTBBusyChangedEvent -= value;
            if (m_ServerInstance != null && m_MTBBusyChangedEvent == null)
               m_ServerInstance.MTBBusyChangedEvent -= new MTBBaseBusyChangedHandler(OnMTBBusyChanged);
         }
      }


      /// <summary>
      /// handling for the error-event
      /// </summary>
      /// <param name="code">error code</param>
      /// <param name="msg">error message</param>
      public void OnMTBError(int code, string msg)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // The delegate field is read once here and queued with its arguments. Delegates are
            // immutable, so handlers added or removed after this call do not change the queued
            // entry.
            m_EventQueueWorker.Add(m_MTBErrorEvent, new object[] { code, msg });
            // Returning here keeps the event from also being raised on the server's calling
            // thread. With a queue present, handlers run only when the application drains the
            // queue.
            return; 
         }

         // This is the direct path when no queue worker exists. Handlers then run on whatever
         // thread the server raised the event on.
         if (m_MTBErrorEvent != null) m_MTBErrorEvent(code, msg); 
      }


      /// <summary>
      /// handling for the lockin change event
      /// </summary>
      /// <param name="started">current status</param>
      public void OnMTBLockingChanged(bool started)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // The bool is boxed into the argument array. The array's order must match the
            // handler's parameter order for queued invocation.
            m_EventQueueWorker.Add(m_MTBLockingChangedEvent, new object[] { started }); 
            return; 
         }

         if (m_MTBLockingChangedEvent != null)
            m_MTBLockingChangedEvent(started);
      }


      /// <summary>
      /// handling for the monitoring change event
      /// </summary>
      /// <param name="started">true =&gt; monitoring is started, 
      /// false =&gt; monitoring is stopped</param>
      /// <param name="clientID">if an error occur while stopping,
      /// clientID contains the ID of the failing mtb-client-module</param>
      public void OnMTBMonitoringChanged(bool started, string clientID)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // The argument order (started, clientID) must match MTBBaseMonitoringChangedHandler's
            // parameters.
            m_EventQueueWorker.Add(m_MTBMonitoringChangedEvent, new object[] { started, clientID }); 
            return; 
         }

         if (m_MTBMonitoringChangedEvent != null)
            m_MTBMonitoringChangedEvent(started, clientID);
      }


      /// <summary>
      /// handling for the busy alert event
      /// </summary>
      /// <param name="busy">if true, we lock the server (no writing commands);
      /// if false, the server come back to normal work mode</param>
      public void OnMTBBusyChanged(bool busy)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // Busy changes are queued like the other events, so a consumer that does not call
            // ProcessEvents will not see them.
            m_EventQueueWorker.Add(m_MTBBusyChangedEvent, new object[] { busy }); 
            return; 
         }

         if (m_MTBBusyChangedEvent != null)
            m_MTBBusyChangedEvent(busy);
      }

      #endregion
      #region MTBEventSink Member Overrides
      /// <summary>
      /// connects the server to it's events
      /// </summary>
      /// <param name="toAdvise">reference to server object</param>
      public override void Advise(object toAdvise)
      {
         // Element can be advised only one time
         if (m_ServerInstance != null)
            throw new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
         // The null check comes after the already-advised check, so a second Advise(null) on an
         // advised sink reports InvalidOperationException.
         if (toAdvise == null)
            throw new System.ArgumentNullException("toAdvise");

         // cast type of argument to the interface type needed
         try
         {
            // If the cast fails, the field stays null, so the sink remains unadvised and Advise
            // can be retried with a correct object.
            m_ServerInstance = (IMTBBase)toAdvise;
         }
         catch (System.InvalidCastException e)
         {
            // A wrong interface type is reported as ArgumentOutOfRangeException, with the cast
            // failure kept as the inner exception.
            throw new System.ArgumentOutOfRangeException("toAdvise is of wrong type", e);
         }

         // using threads? then the event queue must be set:
         GetEventQueueWorker(m_ServerInstance, null);

         // register events (at each server object one time only)
         if (m_MTBErrorEvent != null)
            m_ServerInstance.MTBErrorEvent += new MTBBaseErrorHandler(OnMTBError);
         // Only events that already have local handlers are registered, once each. Handlers added
         // later register through the event's add accessor.
         if(m_MTBLockingChangedEvent != null)
            m_ServerInstance.MTBLockingChangedEvent += new MTBBaseLockingChangedHandler(OnMTBLockingChanged);
         if(m_MTBMonitoringChangedEvent != null)
            m_ServerInstance.MTBMonitoringChangedEvent += new MTBBaseMonitoringChangedHandler(OnMTBMonitoringChanged);
         // Order matters here: the queue worker is set up before any server event is wired, so no
         // early event bypasses the queue.
         if (m_MTBBusyChangedEvent != null)
            m_ServerInstance.MTBBusyChangedEvent += new MTBBaseBusyChangedHandler(OnMTBBusyChanged);
      }


      /// <summary>
      /// disconnects the server of it's events
      /// </summary>
      /// <param name="toUnadvise">reference to server object</param>
      public override void Unadvise(object toUnadvise)
      {
         // Unadvise on a sink that was never advised, or was already unadvised, does nothing. This
         // makes repeated calls harmless.
         if (m_ServerInstance == null)
            return;

         // events were started from their element, then they can be cancelled
         ReleaseEventQueueWorker();
         // The worker is released first, so any event arriving during detach goes down the
         // direct-call path.
         m_ServerInstance.MTBErrorEvent -= new MTBBaseErrorHandler(OnMTBError);
         m_ServerInstance.MTBLockingChangedEvent -= new MTBBaseLockingChangedHandler(OnMTBLockingChanged);
         m_ServerInstance.MTBMonitoringChangedEvent -= new MTBBaseMonitoringChangedHandler(OnMTBMonitoringChanged);
         m_ServerInstance.MTBBusyChangedEvent -= new MTBBaseBusyChangedHandler(OnMTBBusyChanged);
         // Clearing the field re-enables Advise and stops the add and remove accessors from
         // touching the old server.
         m_ServerInstance = null;
      }
      #endregion

   }//public class MTBBaseEventSink
   

   /// <summary>
   /// haendlerschnittstelle fuer die Configuration-changed-Events von IMTBRoot
   /// </summary>
   [Guid("E520271B-98DD-45AE-ADE4-28826E877274")]
   [ComSourceInterfaces(typeof(IMTBRootEvents))]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("ZENLELIO.MTB2011.Api.MTBRootEventSink")] 
   public class MTBRootEventSink : MTBEventSink
   {

      #region Private Members
      /// <summary>
      /// own instance of IMTBRoot-server
      /// </summary>
      private IMTBRoot m_ServerInstance = null;


      /// <summary>
      /// instance for each MTBConfigChanged
      /// </summary>
      private MTBRootConfigChangedHandler m_MTBConfigChanged = null;

      #endregion
      #region Event Handling

      /// <summary>
      /// add or remove a EventHandler to a MTBConfigChanged message
      /// </summary>
      public event MTBRootConfigChangedHandler MTBConfigChanged
      {
         add
         {
            // This is the same local-list-plus-server rule used by the other sinks.
            m_MTBConfigChanged += value;
            // This branch only runs while advised. Otherwise Advise registers OnMTBConfigChanged
            // later if the list is non-empty.
            if (m_ServerInstance != null && m_MTBConfigChanged == value)
               m_ServerInstance.MTBConfigChanged += new MTBRootConfigChangedHandler(OnMTBConfigChanged); 
         }
         remove
         {
            m_MTBConfigChanged -= value;
            if (m_ServerInstance != null && m_MTBConfigChanged == null)
               m_ServerInstance.MTBConfigChanged -= new MTBRootConfigChangedHandler(OnMTBConfigChanged); 
         }
      }


      /// <summary>
      /// handling for the configuration-changed-event
      /// </summary>
      /// <param name="componentIDs">array of components describing which ones have changed</param>
      public void OnMTBConfigChanged(string[] componentIDs)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // The string array is wrapped as the single element of the argument array, so it
            // reaches the handler as one parameter.
            m_EventQueueWorker.Add(m_MTBConfigChanged, new object[] { componentIDs }); 
            return; 
         }

         // A null componentIDs is passed through unchanged to the handlers.
         if (m_MTBConfigChanged != null) m_MTBConfigChanged(componentIDs); 
      }

      #endregion
      #region MTBEventSink Member Overrides
      /// <summary>
      /// connects the server to it's events
      /// </summary>
      /// <param name="toAdvise">reference to server object</param>
      public override void Advise(object toAdvise)
      {
         // Element can be advised only one time
         if (m_ServerInstance != null)
            throw new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
         if (toAdvise == null)
            throw new System.ArgumentNullException("toAdvise");

         // cast type of argument to the interface type needed
         try
         {
            // On a failed cast the field stays null, leaving the sink unadvised.
            m_ServerInstance = (IMTBRoot)toAdvise;
         }
         catch (System.InvalidCastException e)
         {
            // The cast failure is rethrown as ArgumentOutOfRangeException, with the original
            // exception as the inner one.
            throw new System.ArgumentOutOfRangeException("toAdvise is of wrong type", e);
         }

         // using threads? then the event queue must be set:
         GetEventQueueWorker(m_ServerInstance, null);

         // register events (at each server object one time only)
         if (m_MTBConfigChanged != null)
            m_ServerInstance.MTBConfigChanged += new MTBRootConfigChangedHandler(OnMTBConfigChanged);
      }


      /// <summary>
      /// disconnects the server of it's events
      /// </summary>
      /// <param name="toUnadvise">reference to server object</param>
      public override void Unadvise(object toUnadvise)
      {
         // Unadvising twice, or without a prior Advise, is a no-op.
         if (m_ServerInstance == null)
            return;

         // events were started from their element, then they can be cancelled
         ReleaseEventQueueWorker();
         // The detach uses an equal-valued new delegate, which removes one registration of
         // OnMTBConfigChanged.
         m_ServerInstance.MTBConfigChanged -= new MTBRootConfigChangedHandler(OnMTBConfigChanged);
         // Clearing the field allows a later Advise to a different IMTBRoot instance.
         m_ServerInstance = null;
      }
      #endregion

   }//public class MTBRootEventSink
   

   /// <summary>
   /// haendlerschnittstelle fuer die Changer-Events von IMTBChanger
   /// </summary>
   [Guid("E520271D-98DD-45AE-ADE4-28826E877274")]
   [ComSourceInterfaces(typeof(IMTBChangerEvents))]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("ZENLELIO.MTB2011.Api.MTBChangerEventSink")] 
   public class MTBChangerEventSink : MTBEventSink
   {
      #region Private Members

      /// <summary>
      /// own instance of IMTBChanger-server
      /// </summary>
      private IMTBChanger m_ServerInstance = null;


      /// <summary>
      /// instance for each MTBPositionChangedEvent
      /// </summary>
      private MTBChangerPositionChangedHandler m_MTBPositionChangedEvent = null;


      /// <summary>
      /// instance for each MTBTargetPositionChangedEvent
      /// </summary>
      private MTBChangerTargetPositionChangedHandler m_MTBTargetPositionChangedEvent = null;


      /// <summary>
      /// instance for each MTBPositionSettledEvent
      /// </summary>
      private MTBChangerPositionSettledHandler m_MTBPositionSettledEvent = null;


      /// <summary>
      /// instance for each MTBElementConfigurationChangedEvent
      /// </summary>
      private MTBChangerElementConfigurationChangedHandler m_MTBElementConfigurationChangedEvent = null;


      /// <summary>
      /// instance for each MTBElementConfigurationFinishedEvent
      /// </summary>
      private MTBChangerElementConfigurationFinishedHandler m_MTBElementConfigurationFinishedEvent = null;
      #endregion
      #region Event Handling
      /// <summary>
      /// add or remove a EventHandler to a MTBPositionChangedEvent message
      /// </summary>
      public event MTBChangerPositionChangedHandler MTBPositionChangedEvent
      {
         add
         {
            // The local list always changes; the server registration changes only while advised.
            m_MTBPositionChangedEvent += value;
            if (m_ServerInstance != null && m_MTBPositionChangedEvent == value)
               m_ServerInstance.MTBPositionChangedEvent += new MTBChangerPositionChangedHandler(OnPositionChanged);
         }
         remove
         {
            m_MTBPositionChangedEvent -= value;
            if (m_ServerInstance != null && m_MTBPositionChangedEvent == null)
               m_ServerInstance.MTBPositionChangedEvent -= new MTBChangerPositionChangedHandler(OnPositionChanged);
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBTargetPositionChangedEvent message
      /// </summary>
      public event MTBChangerTargetPositionChangedHandler MTBTargetPositionChangedEvent
      {
         add
         {
            m_MTBTargetPositionChangedEvent += value;
            // While advised, the first add attaches the server registration, and the remove of the
            // last handler detaches it.
            if (m_ServerInstance != null && m_MTBTargetPositionChangedEvent == value)
               m_ServerInstance.MTBTargetPositionChangedEvent += new MTBChangerTargetPositionChangedHandler(OnTargetPositionChanged);
         }
         remove
         {
            m_MTBTargetPositionChangedEvent -= value;
            if (m_ServerInstance != null && m_MTBTargetPositionChangedEvent == null)
               m_ServerInstance.MTBTargetPositionChangedEvent -= new MTBChangerTargetPositionChangedHandler(OnTargetPositionChanged);
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBPositionSettledEvent message
      /// </summary>
      public event MTBChangerPositionSettledHandler MTBPositionSettledEvent
      {
         add
         {
            m_MTBPositionSettledEvent += value;
            // The server is subscribed to OnPositionSettled alongside the local handler list.
            if (m_ServerInstance != null && m_MTBPositionSettledEvent == value)
               m_ServerInstance.MTBPositionSettledEvent += new MTBChangerPositionSettledHandler(OnPositionSettled);
         }
         remove
         {
            m_MTBPositionSettledEvent -= value;
            if (m_ServerInstance != null && m_MTBPositionSettledEvent == null)
               m_ServerInstance.MTBPositionSettledEvent -= new MTBChangerPositionSettledHandler(OnPositionSettled);
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBElementConfigurationChangedEvent message
      /// </summary>
      public event MTBChangerElementConfigurationChangedHandler MTBElementConfigurationChangedEvent
      {
         add
         {
            m_MTBElementConfigurationChangedEvent += value;
            // Parameterless events follow the same rule as the others.
            if (m_ServerInstance != null && m_MTBElementConfigurationChangedEvent == value)
               m_ServerInstance.MTBElementConfigurationChangedEvent += new MTBChangerElementConfigurationChangedHandler(OnElementConfigurationChanged);
         }
         remove
         {
            m_MTBElementConfigurationChangedEvent -= value;
            if (m_ServerInstance != null && m_MTBElementConfigurationChangedEvent == null)
               m_ServerInstance.MTBElementConfigurationChangedEvent -= new MTBChangerElementConfigurationChangedHandler(OnElementConfigurationChanged);
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBElementConfigurationFinishedEvent message
      /// </summary>
      public event MTBChangerElementConfigurationFinishedHandler MTBElementConfigurationFinishedEvent
      {
         add
         {
            m_MTBElementConfigurationFinishedEvent += value;
            // This keeps the server registration in step with the local list while advised.
            if (m_ServerInstance != null && m_MTBElementConfigurationFinishedEvent == value)
               m_ServerInstance.MTBElementConfigurationFinishedEvent += new MTBChangerElementConfigurationFinishedHandler(OnElementConfigurationFinished);
         }
         remove
         {
            m_MTBElementConfigurationFinishedEvent -= value;
            if (m_ServerInstance != null && m_MTBElementConfigurationFinishedEvent == null)
               m_ServerInstance.MTBElementConfigurationFinishedEvent -= new MTBChangerElementConfigurationFinishedHandler(OnElementConfigurationFinished);
         }
      }
      #endregion
      #region Event Handler
      /// <summary>
      /// handling for the position-changed-message
      /// </summary>
      /// <param name="position">actual position of the objective changer</param>
      public void OnPositionChanged(short position)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // The short position is boxed into the array, and the handler receives it as the
            // single argument.
            m_EventQueueWorker.Add(m_MTBPositionChangedEvent, new object[] { position }); 
            return; 
         }

         if (m_MTBPositionChangedEvent != null) m_MTBPositionChangedEvent(position);
      }


      /// <summary>
      /// handling for the target-position-changed-message
      /// </summary>
      /// <param name="targetPosition">target position of the objective changer</param>
      public void OnTargetPositionChanged(short targetPosition)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // Queued delivery means the target-position and position events reach the application
            // in queue order, not on the server thread.
            m_EventQueueWorker.Add(m_MTBTargetPositionChangedEvent, new object[] { targetPosition }); 
            return; 
         }

         if (m_MTBTargetPositionChangedEvent != null) m_MTBTargetPositionChangedEvent(targetPosition);
      }


      /// <summary>
      /// handling for the position-settled-message
      /// </summary>
      /// <param name="position">settled (actual) position of the objective changer</param>
      public void OnPositionSettled(short position)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // The settled position is queued the same way as the position change.
            m_EventQueueWorker.Add(m_MTBPositionSettledEvent, new object[] { position }); 
            return; 
         }

         if (m_MTBPositionSettledEvent != null) m_MTBPositionSettledEvent(position);
      }


      /// <summary>
      /// handling for the element-configuration-changed-message
      /// </summary>
      public void OnElementConfigurationChanged()
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // An empty array is passed for parameterless handlers, so the argument count must be
            // zero.
            m_EventQueueWorker.Add(m_MTBElementConfigurationChangedEvent, new object[] {  }); 
            return; 
         }

         // This is the direct invocation when no queue worker is set up.
         if (m_MTBElementConfigurationChangedEvent != null) m_MTBElementConfigurationChangedEvent();
      }


      /// <summary>
      /// handling for the element-configuration-finished-message
      /// </summary>
      public void OnElementConfigurationFinished()
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // The parameterless finished-event is queued with an empty argument array.
            m_EventQueueWorker.Add(m_MTBElementConfigurationFinishedEvent, new object[] {  }); 
            return; 
         }

         if (m_MTBElementConfigurationFinishedEvent != null) m_MTBElementConfigurationFinishedEvent();
      }
      #endregion
      #region MTBEventSink Member Overrides
      /// <summary>
      /// connects the server to it's events
      /// </summary>
      /// <param name="toAdvise">reference to server object</param>
      public override void Advise(object toAdvise)
      {
         // Element can be advised only one time
         if (m_ServerInstance != null)
            throw new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
         // This checks for null only after confirming the sink is not already advised.
         if (toAdvise == null)
            throw new System.ArgumentNullException("toAdvise");

         // cast type of argument to the interface type needed
         try
         {
            // On a failed cast the field stays null and the sink stays unadvised.
            m_ServerInstance = (IMTBChanger)toAdvise;
         }
         catch (System.InvalidCastException e)
         {
            throw new System.ArgumentOutOfRangeException("toAdvise is of wrong type", e);
         }

         // using threads? then the event queue must be set:
         GetEventQueueWorker(m_ServerInstance, null);

         // register events (at each server object one time only)
         if (m_MTBPositionChangedEvent != null)
            m_ServerInstance.MTBPositionChangedEvent += new MTBChangerPositionChangedHandler(OnPositionChanged);
         // Each event is registered only if it already has a local handler, so idle events cost no
         // server subscription.
         if (m_MTBTargetPositionChangedEvent != null)
            m_ServerInstance.MTBTargetPositionChangedEvent += new MTBChangerTargetPositionChangedHandler(OnTargetPositionChanged);
         if (m_MTBPositionSettledEvent != null)
            m_ServerInstance.MTBPositionSettledEvent += new MTBChangerPositionSettledHandler(OnPositionSettled);
         if(m_MTBElementConfigurationChangedEvent != null)
                  m_ServerInstance.MTBElementConfigurationChangedEvent += new MTBChangerElementConfigurationChangedHandler(OnElementConfigurationChanged);
         // The same rule applies to the finished-event: it is registered at most once here.
         if (m_MTBElementConfigurationFinishedEvent!=null)
                  m_ServerInstance.MTBElementConfigurationFinishedEvent += new MTBChangerElementConfigurationFinishedHandler(OnElementConfigurationFinished);
      }


      /// <summary>
      /// disconnects the server of it's events
      /// </summary>
      /// <param name="toUnadvise">reference to server object</param>
      public override void Unadvise(object toUnadvise)
      {
         // Returns early when not advised.
         if (m_ServerInstance == null)
            return;

         // events were started from their element, then they can be cancelled
         ReleaseEventQueueWorker();
         // All five registrations are removed regardless of whether they were made. Removing an
         // absent delegate leaves the event unchanged.
         m_ServerInstance.MTBPositionChangedEvent -= new MTBChangerPositionChangedHandler(OnPositionChanged);
         m_ServerInstance.MTBTargetPositionChangedEvent -= new MTBChangerTargetPositionChangedHandler(OnTargetPositionChanged);
         m_ServerInstance.MTBPositionSettledEvent -= new MTBChangerPositionSettledHandler(OnPositionSettled);
         m_ServerInstance.MTBElementConfigurationChangedEvent -= new MTBChangerElementConfigurationChangedHandler(OnElementConfigurationChanged);
         m_ServerInstance.MTBElementConfigurationFinishedEvent -= new MTBChangerElementConfigurationFinishedHandler(OnElementConfigurationFinished);
         // Clearing the field allows the sink to be advised again.
         m_ServerInstance = null;
      }
      #endregion

   }//public class MTBChangerEventSink

   /// <summary>
   /// haendlerschnittstelle fuer die ObjectiveChanger-Events von IMTBObjectiveChanger
   /// </summary>
   [Guid("E520271F-98DD-45AE-ADE4-28826E877274")]
   [ComSourceInterfaces(typeof(IMTBObjectiveChangerEvents))]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("ZENLELIO.MTB2011.Api.MTBObjectiveChangerEventSink")] 
   public class MTBObjectiveChangerEventSink : MTBEventSink
   {
      #region Private Members

      /// <summary>
      /// own instance of IMTBObjectiveChanger-server
      /// </summary>
      private IMTBObjectiveChanger m_ServerInstance = null;


      /// <summary>
      /// instance for MTBOilStopChangedEvent
      /// </summary>
      private MTBObjectiveChangerOilStopChangedHandler m_MTBOilStopChangedEvent = null;
      #endregion
   
      #region Event Handling

      /// <summary>
      /// add or remove a EventHandler to a MTBOilStopChangedEvent message
      /// </summary>
      public event MTBObjectiveChangerOilStopChangedHandler MTBOilStopChangedEvent
      {
         add
         {
            // The local list is kept, and the server is subscribed to OnOilStopChanged only while
            // advised.
            m_MTBOilStopChangedEvent += value;
            if (m_ServerInstance != null && m_MTBOilStopChangedEvent == value)
               m_ServerInstance.MTBOilStopChangedEvent += new MTBObjectiveChangerOilStopChangedHandler(OnOilStopChanged);
         }
         remove
         {
            m_MTBOilStopChangedEvent -= value;
            if (m_ServerInstance != null && m_MTBOilStopChangedEvent == null)
               m_ServerInstance.MTBOilStopChangedEvent -= new MTBObjectiveChangerOilStopChangedHandler(OnOilStopChanged);
         }
      }


      /// <summary>
      /// handling for the oil-stop-changed-message
      /// </summary>
      /// <param name="state">actual oil-stop-state</param>
      public void OnOilStopChanged(bool state)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // The state is queued so the handler runs when the application processes events.
            m_EventQueueWorker.Add(m_MTBOilStopChangedEvent, new object[] { state }); 
            return; 
         }

         // This is the direct call when no queue worker exists.
         if (m_MTBOilStopChangedEvent != null) m_MTBOilStopChangedEvent(state);
      }

      #endregion
      #region MTBEventSink Member Overrides
      /// <summary>
      /// connects the server to it's events
      /// </summary>
      /// <param name="toAdvise">reference to server object</param>
      public override void Advise(object toAdvise)
      {
         // Element can be advised only one time
         if (m_ServerInstance != null)
            throw new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
         // The null check follows the single-advise guard.
         if (toAdvise == null)
            throw new System.ArgumentNullException("toAdvise");

         // cast type of argument to the interface type needed
         try
         {
            // On a failed cast the field stays null.
            m_ServerInstance = (IMTBObjectiveChanger)toAdvise;
         }
         catch (System.InvalidCastException e)
         {
            throw new System.ArgumentOutOfRangeException("toAdvise is of wrong type", e);
         }

         // using threads? then the event queue must be set:
         GetEventQueueWorker(m_ServerInstance, null);

         // register event (at each server object one time only)
         if (m_MTBOilStopChangedEvent != null)
            m_ServerInstance.MTBOilStopChangedEvent += new MTBObjectiveChangerOilStopChangedHandler(OnOilStopChanged);
      }


      /// <summary>
      /// disconnects the server of it's events
      /// </summary>
      /// <param name="toUnadvise">reference to server object</param>
      public override void Unadvise(object toUnadvise)
      {
         // Returns early when not advised.
         if (m_ServerInstance == null)
            return;

         // events were started from their element, then they can be cancelled
         ReleaseEventQueueWorker();
         // This removes one OnOilStopChanged registration from the server.
         m_ServerInstance.MTBOilStopChangedEvent -= new MTBObjectiveChangerOilStopChangedHandler(OnOilStopChanged);
         m_ServerInstance = null;
      }
      #endregion

   }//public class MTBObjectiveChangerEventSink

   /// <summary>
   /// haendlerschnittstelle fuer den client-heartbeat-Event von IMTBConnection
   /// </summary>
   [ComVisible(false)]
   public class MTBClientHeartbeatEventSink : MarshalByRefObject
   {
      #region Private Members


      /// <summary>
      /// instance for each MTBClientHeartbeatEvent
      /// </summary>
      public event MTBClientHeartbeatHandler MTBClientHeartbeat;
      #endregion
      #region Event Handling


      /// <summary>
      /// handling for the client-heartbeat-message
      /// </summary>
      /// <param name="clientID">who wants to send us a heartbeat</param>
      public void OnClientHeartbeat(out string clientID)
      {
         // pumping is not needed here, because MTBClientHeartbeat messages
         // occurs in GUID.Null-thread, but server-thread is needed.
         // That's why: just forward to delegate

         clientID = "";
         // clientID is preset so the out parameter is assigned even with no subscriber. With
         // several subscribers, the value from the last one invoked is the one returned.
         if (MTBClientHeartbeat != null) MTBClientHeartbeat(out clientID);
      }
      #endregion
      #region LifeTime override for this singleton

      /// <summary>
      /// default lifetime is 5 minutes, but this is not what we want.
      /// see: http://msdn.microsoft.com/en-us/library/system.marshalbyrefobject.initializelifetimeservice.aspx
      /// </summary>
      /// <returns>always null ;-)</returns>
      [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
      public override Object InitializeLifetimeService()
      {
         // A null lease tells .NET Remoting the object never expires, so the remote side can keep
         // calling it past the default lease time.
         return null;   // instance in singleton in server must live forever ;-)
      }
      #endregion
   }// public class MTBClientHeartbeatEventSink


   /// <summary>
   /// haendlerschnittstelle fuer die Connection-Events von IMTBConnection
   /// </summary>
   [Guid("E520273D-98DD-45AE-ADE4-28826E877274")]
   [ComSourceInterfaces(typeof(IMTBConnectionEvents))]
   [ClassInterface(ClassInterfaceType.None)]
   [ProgId("ZENLELIO.MTB2011.Api.MTBConnectionEventSink")] 
   public class MTBConnectionEventSink : MTBEventSink
   {
      #region Private Members
      /// <summary>
      /// own instance of IMTBConnection-server
      /// </summary>
      private IMTBConnection m_ServerInstance = null;


      /// <summary>
      /// instance for each MTBConnectionPossibleEvent
      /// </summary>
      private MTBConnectionPossibleHandler m_MTBConnectionPossibleEvent = null;


      /// <summary>
      /// instance for each MTBConfigMismatchEvent
      /// </summary>
      private MTBConfigMismatchHandler m_MTBConfigMismatchEvent = null;


      /// <summary>
      /// instance for each MTBLoggingLevelChangedEvent
      /// </summary>
      private MTBLoggingLevelChangedEventHandler m_MTBLoggingLevelChangedEvent = null;


      /// <summary>
      /// instance for each MTBServerLoggerEvent
      /// </summary>
      private MTBServerLoggerEventHandler m_MTBServerLoggerEvent = null;


      /// <summary>
      /// instance for each MTBConnectionFailedEvent
      /// </summary>
      private MTBConnectionFailedEventHandler m_MTBConnectionFailedEvent = null;


      /// <summary>
      /// instance for each MTBConnectionFailedFinishEvent
      /// </summary>
      private MTBConnectionFailedFinishEventHandler m_MTBConnectionFailedFinishEvent = null;
      #endregion
      #region Event Handling

      /// <summary>
      /// add or remove a EventHandler to a MTBConnectionPossibleEvent message
      /// </summary>
      public event MTBConnectionPossibleHandler MTBConnectionPossibleEvent
      {
         add
         {
            // This follows the same rule: the local list always changes, and the server side
            // changes only while advised, with the first and the last handler.
            m_MTBConnectionPossibleEvent += value;
            if (m_ServerInstance!=null && m_MTBConnectionPossibleEvent == value)
               m_ServerInstance.MTBConnectionPossibleEvent += new MTBConnectionPossibleHandler(OnConnectionPossible);
         }
         remove
         {
            m_MTBConnectionPossibleEvent -= value;
            if (m_ServerInstance != null && m_MTBConnectionPossibleEvent == null)
               m_ServerInstance.MTBConnectionPossibleEvent -= new MTBConnectionPossibleHandler(OnConnectionPossible);
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBConfigMismatchEvent message
      /// </summary>
      public event MTBConfigMismatchHandler MTBConfigMismatchEvent
      {
         add
         {
            // While advised, the first handler adds the OnConfigurationMismatch registration at the
            // server.
            m_MTBConfigMismatchEvent += value;
            if (m_ServerInstance != null && m_MTBConfigMismatchEvent == value)
               m_ServerInstance.MTBConfigMismatchEvent += new MTBConfigMismatchHandler(OnConfigurationMismatch);
         }
         remove
         {
            m_MTBConfigMismatchEvent -= value;
            if (m_ServerInstance != null && m_MTBConfigMismatchEvent == null)
               m_ServerInstance.MTBConfigMismatchEvent -= new MTBConfigMismatchHandler(OnConfigurationMismatch);
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBLoggingLevelChangedEvent message
      /// </summary>
      public event MTBLoggingLevelChangedEventHandler MTBLoggingLevelChangedEvent
      {
         add
         {
            // Keeps one server registration while there is a local handler.
            m_MTBLoggingLevelChangedEvent += value;
            if (m_ServerInstance != null && m_MTBLoggingLevelChangedEvent == value)
               m_ServerInstance.MTBLoggingLevelChangedEvent += new MTBLoggingLevelChangedEventHandler(OnLoggingLevelChanged);
         }
         remove
         {
            m_MTBLoggingLevelChangedEvent -= value;
            if (m_ServerInstance != null && m_MTBLoggingLevelChangedEvent == null)
               m_ServerInstance.MTBLoggingLevelChangedEvent -= new MTBLoggingLevelChangedEventHandler(OnLoggingLevelChanged);
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBServerLoggerEvent message
      /// </summary>
      public event MTBServerLoggerEventHandler MTBServerLoggerEvent
      {
         add
         {
            // The server-logger messages are forwarded through OnMTBServerLoggerEvent by the
            // same rule.
            m_MTBServerLoggerEvent += value;
            if (m_ServerInstance != null && m_MTBServerLoggerEvent == value)
               m_ServerInstance.MTBServerLoggerEvent += new MTBServerLoggerEventHandler(OnMTBServerLoggerEvent);
         }
         remove
         {
            m_MTBServerLoggerEvent -= value;
            if (m_ServerInstance != null && m_MTBServerLoggerEvent == null)
               m_ServerInstance.MTBServerLoggerEvent -= new MTBServerLoggerEventHandler(OnMTBServerLoggerEvent);
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBConnectionFailed message
      /// </summary>
      public event MTBConnectionFailedEventHandler MTBConnectionFailedEvent
      {
         add
         {
            // The first added handler adds the OnMTBConnectionFailedEvent registration while advised.
            m_MTBConnectionFailedEvent += value;
            if (m_ServerInstance != null && m_MTBConnectionFailedEvent == value)
               m_ServerInstance.MTBConnectionFailedEvent += new MTBConnectionFailedEventHandler(OnMTBConnectionFailedEvent);
         }
         remove
         {
            m_MTBConnectionFailedEvent -= value;
            if (m_ServerInstance != null && m_MTBConnectionFailedEvent == null)
               m_ServerInstance.MTBConnectionFailedEvent -= new MTBConnectionFailedEventHandler(OnMTBConnectionFailedEvent);
         }
      }


      /// <summary>
      /// add or remove a EventHandler to a MTBConnectionFailedFinish message
      /// </summary>
      public event MTBConnectionFailedFinishEventHandler MTBConnectionFailedFinishEvent
      {
         add
         {
            // The finish-event follows the same add and remove rule.
            m_MTBConnectionFailedFinishEvent += value;
            if (m_ServerInstance != null && m_MTBConnectionFailedFinishEvent == value)
               m_ServerInstance.MTBConnectionFailedFinishEvent += new MTBConnectionFailedFinishEventHandler(OnMTBConnectionFailedFinishEvent);
         }
         remove
         {
            m_MTBConnectionFailedFinishEvent -= value;
            if (m_ServerInstance != null && m_MTBConnectionFailedFinishEvent == null)
               m_ServerInstance.MTBConnectionFailedFinishEvent -= new MTBConnectionFailedFinishEventHandler(OnMTBConnectionFailedFinishEvent);
         }
      }
	
	

      /// <summary>
      /// handling for the connection-possible-message seeing when a previous connection was lost
      /// </summary>
      public void OnConnectionPossible()
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // Parameterless events are queued with an empty argument array.
            m_EventQueueWorker.Add(m_MTBConnectionPossibleEvent, new object[] {  }); 
            return; 
         }

         if (m_MTBConnectionPossibleEvent != null) m_MTBConnectionPossibleEvent();
      }


      /// <summary>
      /// handling for the configuration-mismatch-message causing rebuilding the configuration
      /// </summary>
      /// <param name="componentNames">array with names of the components which have mismatches</param>
      public void OnConfigurationMismatch(string[] componentNames)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // The component name array is passed as a single queued argument.
            m_EventQueueWorker.Add(m_MTBConfigMismatchEvent, new object[] { componentNames }); 
            return; 
         }

         if (m_MTBConfigMismatchEvent != null) m_MTBConfigMismatchEvent(componentNames);
      }


      /// <summary>
      /// handling for the MTB-server-logging-level-changed-event
      /// </summary>
      /// <param name="newLoggingLevel">the new logging level of the MTB-server</param>
      public void OnLoggingLevelChanged(MTBLoggingLevel newLoggingLevel)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // The enum value is boxed into the argument array for queued delivery.
            m_EventQueueWorker.Add(m_MTBLoggingLevelChangedEvent, new object[] { newLoggingLevel }); 
            return; 
         }

         if (m_MTBLoggingLevelChangedEvent != null) m_MTBLoggingLevelChangedEvent(newLoggingLevel);
      }


      /// <summary>
      /// handling for the MTB-server-logger message
      /// </summary>
      /// <param name="logMessage">the event message</param>
      public void OnMTBServerLoggerEvent(String logMessage)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // Log messages are queued like the other events, so they arrive only when the
            // application processes the queue.
            m_EventQueueWorker.Add(m_MTBServerLoggerEvent, new object[] { logMessage }); 
            return; 
         }

         if (m_MTBServerLoggerEvent != null) m_MTBServerLoggerEvent(logMessage);
      }


      /// <summary>
      /// handling for the failures in background tasks
      /// </summary>
      /// <param name="exception">due to the background task failures raised exception</param>
      public void OnMTBConnectionFailedEvent(MTBException exception)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // The exception object travels as an argument and is not thrown here.
            m_EventQueueWorker.Add(m_MTBConnectionFailedEvent, new object[] { exception }); 
            return; 
         }

         if (m_MTBConnectionFailedEvent != null) m_MTBConnectionFailedEvent(exception);
      }


      /// <summary>
      /// handling for the failure free return from background tasks
      /// </summary>
      /// <param name="exception">an null typed MTBException for failure free finish</param>
      public void OnMTBConnectionFailedFinishEvent(MTBException exception)
      {
         // pumping messages for delegates: 
         // using thread story, we create a EventQueueWorker as a new event queue.
         // For the events we create a new instance for destination thread adress
         // (if some error or event occur in the callback) and add to the worker queue,
         // where the events are entered synchronously and your application must call ProcessEvents():

         if (m_EventQueueWorker != null)
         {
            // Per the parameter doc, a null exception here means the background task finished
            // without failure.
            m_EventQueueWorker.Add(m_MTBConnectionFailedFinishEvent, new object[] { exception }); 
            return; 
         }

         // This is the direct call. A null exception argument is passed through unchanged.
         if (m_MTBConnectionFailedFinishEvent != null) m_MTBConnectionFailedFinishEvent(exception);
      }
      #endregion
	
      #region MTBEventSink Member Overrides
      /// <summary>
      /// connects the server to it's events
      /// </summary>
      /// <param name="toAdvise">reference to server object</param>
      public override void Advise(object toAdvise)
      {
         // Element can be advised only one time
         if (m_ServerInstance != null)
            throw new System.InvalidOperationException("Not possible to advise multiple times, call Unadvise() first");
         // The null check comes after the single-advise guard.
         if (toAdvise == null)
            throw new System.ArgumentNullException ("toAdvise");

         // cast type of argument to the interface type needed
         try
         {
            // On a failed cast the field stays null and the sink stays unadvised.
            m_ServerInstance = (IMTBConnection)toAdvise;
         }
         catch(System.InvalidCastException e)
         {
            // The cast failure is rethrown as ArgumentOutOfRangeException, with the original
            // exception as the inner one.
            throw new System.ArgumentOutOfRangeException("toAdvise is of wrong type", e);
         }

         // using threads? then the event queue must be set:
         GetEventQueueWorker(m_ServerInstance, "RemoteMTBConnection");

         // register events (at each server object one time only)
         if(m_MTBConnectionPossibleEvent != null)
            m_ServerInstance.MTBConnectionPossibleEvent += new MTBConnectionPossibleHandler(OnConnectionPossible);
         // Only events with local handlers are registered here, once each.
         if(m_MTBConfigMismatchEvent != null)
            m_ServerInstance.MTBConfigMismatchEvent += new MTBConfigMismatchHandler(OnConfigurationMismatch);
         if(m_MTBLoggingLevelChangedEvent != null)
            m_ServerInstance.MTBLoggingLevelChangedEvent += new MTBLoggingLevelChangedEventHandler(OnLoggingLevelChanged);
         if(m_MTBServerLoggerEvent != null)
            m_ServerInstance.MTBServerLoggerEvent += new MTBServerLoggerEventHandler(OnMTBServerLoggerEvent);
         if(m_MTBConnectionFailedEvent != null)
            m_ServerInstance.MTBConnectionFailedEvent += new MTBConnectionFailedEventHandler(OnMTBConnectionFailedEvent);
         // The queue worker is set up above, before any of these registrations, so no early event
         // bypasses it.
         if(m_MTBConnectionFailedFinishEvent != null)
            m_ServerInstance.MTBConnectionFailedFinishEvent += new MTBConnectionFailedFinishEventHandler(OnMTBConnectionFailedFinishEvent);
      }


      /// <summary>
      /// disconnects the sever of it's events
      /// </summary>
      /// <param name="toUnadvise">reference to server object</param>
      public override void Unadvise(object toUnadvise)
      {
         // Returns early when not advised, which makes repeated Unadvise calls harmless.
         if (m_ServerInstance == null)
            return;

         // eventqueue started from their element, then they can be cancelled
         ReleaseEventQueueWorker();
         // The worker is already released, so any event arriving during this detach is called
         // directly.
         m_ServerInstance.MTBConnectionPossibleEvent -= new MTBConnectionPossibleHandler(OnConnectionPossible);
         m_ServerInstance.MTBConfigMismatchEvent -=  new MTBConfigMismatchHandler(OnConfigurationMismatch);
         m_ServerInstance.MTBLoggingLevelChangedEvent -= new MTBLoggingLevelChangedEventHandler(OnLoggingLevelChanged);
         m_ServerInstance.MTBServerLoggerEvent -= new MTBServerLoggerEventHandler(OnMTBServerLoggerEvent);
         m_ServerInstance.MTBConnectionFailedEvent -= new MTBConnectionFailedEventHandler(OnMTBConnectionFailedEvent);
         m_ServerInstance.MTBConnectionFailedFinishEvent -= new MTBConnectionFailedFinishEventHandler(OnMTBConnectionFailedFinishEvent);
         // Clearing the field re-enables Advise and stops the accessors from touching the old
         // connection.
         m_ServerInstance = null;
      }
      #endregion

   }//public class MTBConnectionEventSink

} // namespace ZENLELIO.MTB.Api
