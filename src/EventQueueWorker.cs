using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using log4net;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// This class is a "single thread worker" semantic.
	/// The events that should not be executed within the same thread as the "Trigger" thread,
	/// will be processed / executed in the way threads during the lifetime of this class.
	/// </summary>
	/// <remarks>
	/// This class does not prevent the "Trigger" threads from being blocked, but this was our main goal: we want to reduce the
	/// whole amount of threads to one additional thread per MTB connection. 
	/// </remarks>
	[ComVisible(false)]
	public class EventQueueWorker : IDisposable
	{
		/// <summary>
		/// Logger for this class
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Written by Initialize and Uninitialize on other threads and read by the worker loop
		/// without a lock. Volatile makes the loop see the change.
		/// </summary>
		private volatile bool m_StopThread;
		private bool m_Disposed;

		/// <summary>
		/// This event is used to ensure that the PerformQueue thread has stopped
		/// </summary>
		private readonly ManualResetEvent m_ThreadStoppedEvent = new ManualResetEvent(true);

		/// <summary>
		/// This event is used to be able to pause and resume the PerformQueue thread
		/// </summary>
		private readonly ManualResetEvent m_ThreadRunningEvent = new ManualResetEvent(true);

		/// <summary>
		/// This event is used to trigger an event performing
		/// </summary>
		private readonly AutoResetEvent m_QueueChangedEvent = new AutoResetEvent(false);

		/// <summary>
		/// Flag to indicate whether the queue is empty or not.
		/// </summary>
		private bool m_IsEmpty = true;

		/// <summary>
		/// This event is triggered when the queue gets empty.
		/// </summary>
		private readonly ManualResetEvent m_QueueEmptiedEvent = new ManualResetEvent(true);

		/// <summary>
		/// Initializes a new instance with the given identifier.
		/// </summary>
		public EventQueueWorker(string identifier)
		{
			// The capacity of 10 is only the starting size. The queue grows as needed.
			Queue = new Queue<EventDescription>(10);
			Lock = new object();
			IsBackground = true;

			if (string.IsNullOrEmpty(identifier))
			{
				// With no identifier the ID is the hash code, so the thread name is still unique
				// enough to tell workers apart in logs.
				ID = GetHashCode().ToString();
			}
			else
			{
				ID = identifier;
			}

			Priority = ThreadPriority.Normal;
		}

		/// <summary>
		/// Finalizer for <see cref="EventQueueWorker"/> class
		/// </summary>
		~EventQueueWorker()
		{
			Dispose(false);
		}

		/// <summary>
		/// Identifier for this thread.
		/// </summary>
		public string ID { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the thread is a background thread.
		/// </summary>
		/// <value><c>true</c> if this <see cref="EventQueueWorker"/> is background; otherwise, <c>false</c>.</value>
		public bool IsBackground { get; set; }

		/// <summary>
		/// Gets or sets the thread priority.
		/// </summary>
		/// <value>The proprity.</value>
		public ThreadPriority Priority { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the queue processing is paused and waits until it is resumed.
		/// </summary>
		/// <value><c>true</c> if this instance is paused; otherwise, <c>false</c>.</value>
		public bool IsPaused
		{
			// WaitOne(0) polls without blocking. A reset (unsignalled) event means paused.
			get { return !m_ThreadRunningEvent.WaitOne(0); }
			set
			{
				if (value)
				{
					m_ThreadRunningEvent.Reset();
				}
				else
				{
					m_ThreadRunningEvent.Set();
				}
			}
		}

		/// <summary>
		/// Queue which holds all events that needs to be performed
		/// </summary>
		private Queue<EventDescription> Queue { get; set; }

		/// <summary>
		/// Private lock object.
		/// </summary>
		/// <value>The lock.</value>
		private object Lock { get; set; }

		/// <summary>
		/// Initializes this worker by spawning a thread which processes the event queue.
		/// </summary>
		public void Initialize()
		{
			log.InfoFormat("[" + ID + "] Initialize");

			Thread performWorkerThread = new Thread(PerformQueue) { IsBackground = IsBackground, Priority = Priority };

			if (!string.IsNullOrEmpty(ID))
			{
				performWorkerThread.Name = "EventQueue_" + ID.Trim();
			}

			m_StopThread = false;
			// Reset before the thread starts, so an Uninitialize that comes right after Initialize
			// still waits for this thread.
			m_ThreadStoppedEvent.Reset();

			// Clears a pause left over from an earlier run, so the new thread does not block
			// straight away.
			m_ThreadRunningEvent.Set();
			performWorkerThread.Start();
		}

		/// <summary>
		/// Uninitializes this worker by sending a signal to the working thread to end it.
		/// </summary>
		/// <param name="timeOut">The time out.</param>
		public void Uninitialize(int timeOut = 5000)
		{
			log.InfoFormat("[" + ID + "] Uninitialize");
			// The flag must be set before the events below, so the woken thread sees it and leaves
			// both loops.
			m_StopThread = true;

			// Kick the working thread
			m_QueueChangedEvent.Set();
			// Make sure the working thread is running
			m_ThreadRunningEvent.Set();

			// Wait until the thread is actually dead
			m_ThreadStoppedEvent.WaitOne(timeOut);
			log.DebugFormat("[" + ID + "] DONE Uninitialize");
		}

		/// <summary>
		/// Adds an event description item to the queue, so that it will be eventually performed.
		/// </summary>
		/// <param name="eventDescription">Event information that should be processed.</param>
		public void Add(EventDescription eventDescription)
		{
			// This is set outside the lock. ClearQueue sets it back to null for items that were
			// never run.
			eventDescription.Queue = this;
			lock (Lock)
			{
				// The flag, the reset and the enqueue happen under one lock, so
				// WaitUntilQueueIsEmpty can never see "empty" while an item is queued.
				m_IsEmpty = false;
				m_QueueEmptiedEvent.Reset();
				Queue.Enqueue(eventDescription);
			}

			// Kick the working thread
			m_QueueChangedEvent.Set();
		}

		/// <summary>
		/// Adds a new event description item to the queue, so that it will be eventually performed.
		/// </summary>
		/// <param name="theEvent">The event that should be executed.</param>
		/// <param name="eventArgs">The event arguments.</param>
		public void Add(Delegate theEvent, params object[] eventArgs)
		{
			Add(new EventDescription(theEvent, eventArgs));
		}

		/// <summary>
		/// Blocks the executing thread until the queue is empty.
		/// </summary>
		public void WaitUntilQueueIsEmpty()
		{
			WaitUntilQueueIsEmpty(-1); // infinite
		}

		/// <summary>
		/// Blocks the executing thread until the queue is empty or the timeout expires.
		/// </summary>
		/// <param name="timeout">The maximum amount of milli seconds to wait.</param>
		public void WaitUntilQueueIsEmpty(int timeout)
		{
			// Just to be sure we don't enter a situation when the queue is already empty and
			// From that moment onwards it is fed with new events, nobody must be allowed to add
			// something, because from our "queue is empty" point of view, it is not yet empty yet.
			lock (Lock)
			{
				// The queue is already empty from the start, so return immediately
				if (m_IsEmpty)
				{
					return;
				}
			}

			// Wait until the queue gets emptied
			m_QueueEmptiedEvent.WaitOne(timeout);
		}

		/// <summary>
		/// Clears the queue of any events currently waiting to be processed.
		/// </summary>
		/// <remarks>
		/// This is needed to ensure that the <see cref="MTBEventSink"/> object can be destroyed "parallel" to its creation (which
		/// normally happens inside the event queue thread).
		/// </remarks>
		public void ClearQueue()
		{
			lock (Lock)
			{
				foreach (EventDescription eventDescription in Queue)
				{
					eventDescription.Queue = null;
				}

				Queue.Clear();

				m_IsEmpty = true;
				m_QueueEmptiedEvent.Set();
			}
		}

		/// <summary>
		/// Removes the events conditional.
		/// </summary>
		/// <param name="predicate">The predicate.</param>
		public IEnumerable<EventDescription> RemoveEventsConditional(Func<EventDescription, bool> predicate)
		{
			// The removed items are a lazy query over the queue instance being replaced. It is
			// enumerated later, outside the lock, and calls the predicate again then. So the
			// predicate must give the same answer for an item both times.
			IEnumerable<EventDescription> removedEvents = null;
			lock (Lock)
			{
				removedEvents = Queue.Where(eventDescription => predicate(eventDescription));
				var remainingEvents = Queue.Where(eventDescription => !predicate(eventDescription));
				// Enumerated here, inside the lock. The remaining items keep their order.
				Queue = new Queue<EventDescription>(remainingEvents);
				if (Queue.Count == 0)
				{
					m_IsEmpty = true;
					m_QueueEmptiedEvent.Set();
				}
				else
				{
					// Kick the working thread
					m_QueueChangedEvent.Set();
				}
			}
			return removedEvents;
		}

		/// <summary>
		/// Helper function to extract one <see cref="EventDescription"/> item and process it.
		/// </summary>
		/// <remarks>
		/// This function is the core of this worker: (almost) each time this function is called, it reads the <see cref="EventDescription"/>
		/// that needs to be processed next, extracts the actual method (aka event) with its arguments and fires (aka invokes) the method
		/// within the previously described thread.
		/// </remarks>
		private void PerformQueue()
		{
			m_ThreadStoppedEvent.Reset();

			while (!m_StopThread) // Indipendently from what's going on in the queue, we stop when this condition becomes true
			{
				// Set by Add, RemoveEventsConditional and Uninitialize. Being an AutoResetEvent,
				// several Adds before the wait count as a single wake-up, which is why the inner
				// loop drains the whole queue.
				m_QueueChangedEvent.WaitOne(); // Will be reset automatically each time the event is fired

				m_ThreadRunningEvent.WaitOne(); // To pause / continue the worker thread

				bool moreWorkToDo;
				EventDescription eventDescription;

				while (!m_StopThread)
				{
					lock (Lock)
					{
						// Logs at every multiple of 25 still queued when an item is taken, for
						// example 25, 50, 75.
						if (log.IsWarnEnabled && Queue.Count > 0 && Queue.Count % 25 == 0)
						{
							log.Warn(string.Format("[{0}] Queue size:{1}", ID, Queue.Count));
						}

						// Determine whether there is more work to do.
						// We'll know once we look at the Queue.Count
						moreWorkToDo = Queue.Count == 1;

						// Is there a bit of work we have to do?
						// Was the previous event item processed and we have to get the next one
						// or is the queue empty or did we get a signal from outside that the queue changed...
						if (Queue.Count <= 0)
						{
							break; 
						}

						// Yep, we have some work to do...

						// Any remaining Items to process -> pop one...
						eventDescription = Queue.Dequeue();
					}

					// To pause / continue the worker thread even in mid of a currently processing queue
					m_ThreadRunningEvent.WaitOne();

					// Just to be able to exit the thread immediately
					if (m_StopThread)
					{
						break;
					}

					// Runs outside the lock, so other threads can keep adding while a handler
					// executes.
					eventDescription.RaiseEvent();

					eventDescription = null;

					// We know that the queue is empty so we won't die if we actually block here...
					if (moreWorkToDo)
					{
						break;
					}
				}

				// Must be locked which is not done by ManualResetEvent...
				lock (Lock)
				{
					// The queue is empty at this time as we have processed each item
					if (Queue.Count == 0)
					{
						m_IsEmpty = true;
						m_QueueEmptiedEvent.Set();
					}
				}
			}

			// OK, we're done here
			m_ThreadStoppedEvent.Set();
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Uninitialize can block for up to 5000 ms, also when reached from the finalizer. The
			// events are not closed here.
			if (!m_Disposed)
			{
				// Ensure that thread goes down before we close our events
				Uninitialize();
			}
			// Set even on the second call, so Uninitialize runs at most once.
			m_Disposed = true;
		}
		/// <summary>
		/// Releases all resource used by this <see cref="EventQueueWorker"/> object.
		/// </summary>
		/// <remarks>Call when you are finished using the <see cref="EventQueueWorker" />. The
		/// <see cref="Dispose()" /> method leaves the <see cref="EventQueueWorker" /> in an unusable state. After
		/// calling <see cref="Dispose()" />, you must release all references to the <see cref="EventQueueWorker" /> so
		/// the garbage collector can reclaim the memory that the <see cref="EventQueueWorker" /> was occupying.</remarks>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
