using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Security.Permissions;

namespace ZENLELIO.MTB.Api
{
	/// <summary>
	/// Base class for event sinks which receive events from the MTB server.
	/// </summary>
	[Guid("E520277C-98DD-45AE-ADE4-28826E877274")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	public class MTBEventSink : MarshalByRefObject, IMTBEventSink
	{
		/// <summary>
		/// The worker which processes the events of this sink.
		/// </summary>
		protected EventQueueWorker m_EventQueueWorker;

		/// <summary>
		/// Keeps this object alive as long as the application runs.
		/// </summary>
		[PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
		public override object InitializeLifetimeService()
		{
			// A null lease means the remoting lifetime of this object never expires.
			return null;
		}

		/// <summary>
		/// Determines the identifier of the given server object.
		/// </summary>
		/// <param name="serverObject">The server object.</param>
		protected string GetIDOfObject(object serverObject)
		{
			// The identifier is tried in this order: the referenced ident's unique name, then the
			// object's own UniqueName, then its hash code. Failures from the remote calls fall
			// through to the next step.
			string id = string.Empty;
			try
			{
				if (serverObject is IMTBIdentElement && ((IMTBIdentElement)serverObject).MTBIdentReference != null)
				{
					id = ((IMTBIdentElement)serverObject).MTBIdentReference.UniqueName;
				}

				if (string.IsNullOrEmpty(id) && serverObject is IMTBIdent)
				{
					id = ((IMTBIdent)serverObject).UniqueName;
				}
			}
			catch
			{
				// Fall back to the hash code below
			}

			if (string.IsNullOrEmpty(id))
			{
				id = serverObject.GetHashCode().ToString();
			}

			return id;
		}

		/// <summary>
		/// Gets the event queue worker for the given server instance if it is a remote object.
		/// </summary>
		/// <param name="serverInstance">The server instance.</param>
		/// <param name="identifier">The optional identifier of the worker.</param>
		protected void GetEventQueueWorker(object serverInstance, string identifier = null)
		{
			// Only remote proxies get a worker. For local objects the field is left unchanged.
			// Each call adds one reference that needs its own release.
			if (RemotingServices.IsTransparentProxy(serverInstance))
			{
				m_EventQueueWorker = EventQueueWorkerFactory.Instance.GetEventQueueWorker(identifier ?? GetIDOfObject(serverInstance));
			}
		}

		/// <summary>
		/// Releases the event queue worker of this sink.
		/// </summary>
		protected void ReleaseEventQueueWorker()
		{
			// The field is not cleared afterwards, so every call releases one more reference from
			// the shared count.
			if (m_EventQueueWorker != null)
			{
				EventQueueWorkerFactory.Instance.ReleaseEventQueueWorker(m_EventQueueWorker);
			}
		}

		public virtual void Advise(object toAdvise)
		{
		}

		public virtual void Unadvise(object toUnadvise)
		{
		}

		public string ClientID { get; set; } = "";
	}
}
