using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using log4net;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Creates and shares <see cref="EventQueueWorker"/> instances per identifier and keeps a reference count for each of them.
	/// </summary>
	public class EventQueueWorkerFactory : IDisposable
	{
		/// <summary>
		/// Logger for this class
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Both dictionaries always hold the same keys. A worker's count is at least 1 while it is
		/// stored, because it is removed when the count reaches 0.
		/// </summary>
		private readonly Dictionary<string, EventQueueWorker> m_EventQueueWorkers;
		private readonly Dictionary<string, int> m_EventQueueWorkerReferenceCounts;
		/// <summary>
		/// Created on first access of Instance and then kept for the life of the process.
		/// </summary>
		private static EventQueueWorkerFactory m_Instance;
		private bool m_Disposed;

		/// <summary>
		/// Private lock object.
		/// </summary>
		private object Lock { get; set; }

		private EventQueueWorkerFactory()
		{
			Lock = new object();
			m_EventQueueWorkers = new Dictionary<string, EventQueueWorker>();
			m_EventQueueWorkerReferenceCounts = new Dictionary<string, int>();
		}

		/// <summary>
		/// Finalizer for <see cref="EventQueueWorkerFactory"/> class
		/// </summary>
		~EventQueueWorkerFactory()
		{
			Dispose(false);
		}

		/// <summary>
		/// Gets the single instance of the factory.
		/// </summary>
		public static EventQueueWorkerFactory Instance
		{
			get
			{
				if (m_Instance == null)
				{
					m_Instance = new EventQueueWorkerFactory();
				}
				return m_Instance;
			}
		}

		/// <summary>
		/// Returns the worker for the given identifier, creating and initializing it when needed, and increments its reference count.
		/// </summary>
		/// <param name="identifier">The identifier of the worker.</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public EventQueueWorker GetEventQueueWorker(string identifier)
		{
			EventQueueWorker worker;
			lock (Lock)
			{
				// Every request for the same identifier returns the same worker. Its thread is
				// started only on the first request.
				if (m_EventQueueWorkers.ContainsKey(identifier))
				{
					worker = m_EventQueueWorkers[identifier];
				}
				else
				{
					worker = new EventQueueWorker(identifier);
					worker.Initialize();
					m_EventQueueWorkers.Add(identifier, worker);
					// Starts at 0; the increment below makes the first holder's count 1.
					m_EventQueueWorkerReferenceCounts.Add(identifier, 0);
					log.Debug(string.Format("Total number of event queue workers: {0}", m_EventQueueWorkers.Count));
				}
				m_EventQueueWorkerReferenceCounts[identifier]++;
			}
			return worker;
		}

		/// <summary>
		/// Decrements the reference count of the worker for the given identifier and disposes it when it is no longer referenced.
		/// </summary>
		/// <param name="identifier">The identifier of the worker.</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void ReleaseEventQueueWorker(string identifier)
		{
			// Releasing an identifier that was never obtained, or has already been fully released,
			// only logs a warning.
			if (!m_EventQueueWorkerReferenceCounts.ContainsKey(identifier))
			{
				log.Warn("Event queue worker for " + identifier + " is not available, so cannot be released.");
				return;
			}

			if (m_EventQueueWorkerReferenceCounts[identifier] == 0)
			{
				log.Warn("Event queue worker for " + identifier + " is already empty, so cannot release further.");
				return;
			}

			lock (Lock)
			{
				m_EventQueueWorkerReferenceCounts[identifier]--;
				if (m_EventQueueWorkerReferenceCounts[identifier] == 0)
				{
					// Dispose stops the thread and waits up to 5000 ms while the lock is held, so
					// requests for workers wait that long too.
					m_EventQueueWorkers[identifier].Dispose();
					m_EventQueueWorkers.Remove(identifier);
					m_EventQueueWorkerReferenceCounts.Remove(identifier);
					log.Debug(string.Format("Total number of event queue workers: {0}", m_EventQueueWorkers.Count));
				}
			}
		}

		/// <summary>
		/// Releases the given worker.
		/// </summary>
		/// <param name="worker">The worker to release.</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void ReleaseEventQueueWorker(EventQueueWorker worker)
		{
			if (worker == null)
			{
				return;
			}

			// Looked up by ID, so the worker is only found while its ID still equals the
			// identifier it was requested with.
			ReleaseEventQueueWorker(worker.ID);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (!m_Disposed)
			{
				if (disposing)
				{
					// Only stops the threads. The dictionaries and counts are left as they are,
					// and the finalizer path does nothing.
					foreach (KeyValuePair<string, EventQueueWorker> entry in m_EventQueueWorkers)
					{
						entry.Value.Uninitialize();
					}
				}
			}
			m_Disposed = true;
		}

		/// <summary>
		/// Releases all resource used by this <see cref="EventQueueWorkerFactory"/> object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
